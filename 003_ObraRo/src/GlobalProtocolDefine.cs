public class GlobalProtocolDefine
{
	public const int C_TO_S_REQUEST_MIN = 200;

	public const int C_TO_S_REQUEST_MAX = 300;

	public const int S_TO_C_NOTIFY_START = 700;

	public const int S_TO_C_NOTIFY_END = 800;

	public const int S_TO_C_REPLY_START = 1000;

	public const int S_TO_C_REPLY_END = 1100;

	public const int S_TO_C_REGULATED_NOTIFY_START = 1200;

	public const int STOC_REGULATED_NOTIFY_END = 1500;

	public const int S_TO_C_GENERAL_NOTIFY_START = 1700;

	public const int S_TO_C_GENERAL_NOTIFY_END = 1800;

    public const int S_TO_C_CONNECT_NOTIFY_START = 1801;
    public const int S_TO_C_GENERAL_REPLY_START = 1900;
    public const int S_TO_C_GROUP_REPLY_START = 1950;
    public const int S_TO_C_GENERAL_REPLY_END = 2000;
    public const int S_TO_C_PROTOCOL_END = 2100;


    public static bool _UsePacketHeaderSequence = true;

	public static bool _EnablePingPongLogger;

	public static bool _EnableLobbyServerLogger;

    /// <summary>
    /// Acknowledged mode: each received packet outside the control range is answered with a 1800
    /// ack carrying its index, sent groups wait for that ack, and the receive sequence accepts the
    /// current or the next index. Off: packets go out at once and sequences must match exactly.
    /// </summary>
    public static bool RecvWrapWithNoPing = false;
    public static bool dyh { get { return RecvWrapWithNoPing; } }
    public static bool isEncryption { get { return RecvWrapWithNoPing; } }
    public static bool ACK_USE { get { return RecvWrapWithNoPing; } }

    /// <summary>
    /// When on, a closed game session reconnects (GameClient.OnClosedNet: a new connection asks
    /// the server for the player again with 1901, answered 1803, or 1802 and the client's message).
    /// </summary>
    public static bool bForceLogIn = true;

    /// <summary>Control packets (1800-2000) are never acknowledged.</summary>
    public static bool IncludeNoPingType(int eProtocol)
    {
        return CheckConnectServerPacket(eProtocol);
    }

    /// <summary>Connect-server packets carry the header sequence as their step (see dxd).</summary>
    public static bool AssertRecvStepType(int eProtocol)
    {
        return CheckConnectServer(eProtocol);
    }

    /// <summary>Lobby packets carry the lobby sequence as their step; a repeat of it is dropped.</summary>
    public static bool AssertUDPProtocol(int eProtocol)
    {
        return CheckLobbyServer(eProtocol);
    }

    /// <summary>
    /// Server notifies (700-800, 1200-1500, 1700-1800) answer no request: their sequence is
    /// neither checked nor taken over.
    /// </summary>
    public static bool isNotNeedCheckReceiveSeq(int eProtocol)
    {
        return (S_TO_C_NOTIFY_START <= eProtocol && eProtocol <= S_TO_C_NOTIFY_END)
            || (S_TO_C_REGULATED_NOTIFY_START <= eProtocol && eProtocol < STOC_REGULATED_NOTIFY_END)
            || (S_TO_C_GENERAL_NOTIFY_START <= eProtocol && eProtocol <= S_TO_C_GENERAL_NOTIFY_END);
    }
    public static bool IsC2sAbnormalOpcode(int eProtocol) { return isNotNeedCheckReceiveSeq(eProtocol); }
    public static bool IsClientAttribute(int eProtocol) { return isNotNeedCheckReceiveSeq(eProtocol); }
    public static bool is_must_increasement_after_receive(int eProtocol) { return !isNotNeedCheckReceiveSeq(eProtocol); }

    public static bool IsServerToClientPacket(int eProtocol)
    {
        // Starts at 1100, the reply end, rather than at any named start constant.
        if (1100 <= eProtocol)
        {
            if (eProtocol <= 2100)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Ids whose body is raw bytes, not a protobuf message: 1500 up to the general-notify range,
    /// the ids GamePacketRecvDef registers with a bytes handler (1500, 1501).
    /// </summary>
    public static bool IncludeNoDeserialize(int eProtocol)
    {
        return STOC_REGULATED_NOTIFY_END <= eProtocol && eProtocol < S_TO_C_GENERAL_NOTIFY_START;
    }

    public static bool CheckConnectServerPacket(int eProtocol)
	{
		// Spans 1800-2000, so it also covers 1800, which is the end of the general-notify range.
		if (1800 <= eProtocol)
		{
            //when add packet, be attention this line
			if (eProtocol <= 2000)
			{
				return true;
			}
		}
		return false;
	}

    public static bool IsCryptPacket(int eProtocol)
    {
        // 1950-2000 is the group-reply range. The 1000 range is excluded at 1100 here, while the
        // other two ranges include their upper bounds.
        if (1950 <= eProtocol)
        {
            if (eProtocol <= 2000)
            {
                return true;
            }
        }
        if ((200 <= eProtocol && eProtocol <= 300) || (700 <= eProtocol && eProtocol <= 800) || (1000 <= eProtocol && eProtocol < 1100))
        {
            return true;
        }
        return false;
    }

    public static bool CheckConnectServer(int eProtocol)
	{
		// Every id up to 300 counts, including zero and negative ids.
		if ((int)eProtocol <= 300)
		{
			return true;
		}
		if (1200 <= eProtocol)
		{
			if (eProtocol < 1500)
			{
				return true;
			}
		}
		return false;
	}

	public static bool CheckLobbyServer(int eProtocol)
	{
        // The lower bound is exclusive, so 300 stays with the connect server.
        if (300 < eProtocol && eProtocol <= 800)
		{
			return true;
		}
		if (1500 <= eProtocol && eProtocol <= 1700)
		{
			return true;
		}
		return false;
	}

	public static bool CheckConnectServerPacket_NOTIFY(int eProtocol)
	{
		if (1801 <= eProtocol)
		{
			if (eProtocol <= 2000)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Only 1900-1949; group replies from 1950 are excluded and are instead encrypted.
	/// </summary>
	public static bool CheckConnectServerPacket_REPLY(int eProtocol)
	{
		if (1900 <= eProtocol)
		{
			if (eProtocol < 1950)
			{
				return true;
			}
		}
		return false;
	}
}
