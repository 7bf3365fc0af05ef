/*
 * Lets five typed enum readers be called through one untyped signature that takes an object and
 * returns an object. Each method unboxes the incoming value to its enum type, or uses that enum's
 * zero value when the value is null. It then passes the value and the same ProtoReader to the
 * matching typed reader and returns that reader's result boxed as object.
 */
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel
{
    internal static object ReadFirstReason(object value, ProtoReader reader)
    {
        // A null value means there is no prior value, so the typed reader gets
        // default(ReasonEnvelope.Reason), the enum's zero value.
        if (value != null)
        {
            return GameProtocolModel.ReadStatusReason((ReasonEnvelope.Reason)value, reader);
        }
        return GameProtocolModel.ReadStatusReason(default(ReasonEnvelope.Reason), reader);
    }

    internal static object ReadGameRet(object value, ProtoReader reader)
    {
        if (value != null)
        {
            return GameProtocolModel.ReadRet((RET)value, reader);
        }
        return GameProtocolModel.ReadRet(default(RET), reader);
    }

    /// <summary>
    /// The global:: qualifier selects GameProtocol.ReasonMessage.Reason, a different enum from the
    /// ReasonEnvelope.Reason used above.
    /// </summary>
    internal static object ReadSecondReason(object value, ProtoReader reader)
    {
        if (value != null)
        {
            return GameProtocolModel.ReadBattleReason((global::GameProtocol.ReasonMessage.Reason)value, reader);
        }
        return GameProtocolModel.ReadBattleReason(default(global::GameProtocol.ReasonMessage.Reason), reader);
    }

    /// <summary>
    /// ActionCodes.RET and LoginCodes.RET are separate enums that share the name RET, so each
    /// wrapper needs its own cast and typed reader.
    /// </summary>
    internal static object ReadFirstRet(object value, ProtoReader reader)
    {
        if (value != null)
        {
            return GameProtocolModel.ReadActionResult((ActionCodes.RET)value, reader);
        }
        return GameProtocolModel.ReadActionResult(default(ActionCodes.RET), reader);
    }

    internal static object ReadSecondRet(object value, ProtoReader reader)
    {
        if (value != null)
        {
            return GameProtocolModel.ReadLoginResult((LoginCodes.RET)value, reader);
        }
        return GameProtocolModel.ReadLoginResult(default(LoginCodes.RET), reader);
    }
}
