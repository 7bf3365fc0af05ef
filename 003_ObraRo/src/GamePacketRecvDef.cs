using ObraRo;
using System.Collections.Generic;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
    private int protocolCount;
	private GameProtocolModel protoTypeList = new GameProtocolModel();
	private Dictionary<int, ProtocolHelp> mapHandles = new Dictionary<int, ProtocolHelp>();

	public GamePacketRecvDef()
	{
		// Registration runs during construction, so both collections are filled before any getter
		// can be called.
		this.RegisterHandlers();
	}

	public override GameProtocolModel _getmodel_()
	{
		return this.protoTypeList;
	}

	/// <summary>
	/// Returns the live dictionary, not a copy; callers' changes affect dispatch.
	/// </summary>
	public override Dictionary<int, ProtocolHelp> _protodef_()
	{
		return this.mapHandles;
	}
}
