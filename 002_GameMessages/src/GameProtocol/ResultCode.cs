using ProtoBuf;

namespace GameProtocol
{
	/// <summary>
	/// Errors are negative, RET_SUCCESS is 1 and FAILED is 2. No member is 0, so an unset RET
	/// (default 0) matches none of them.
	/// </summary>
	public enum RET
	{
		// ERROR FLAG
		
		// Codes the client's error handling (GamePacketRecvDef.PveResultWallsCash, GamePacketRecvDef.LoginAndErrors) compares against, numbered on
		// from -37 in the order that handling names them.
		ERR_PURCHASE_EMPTY_RECEIPT = -65,
		ERR_PURCHASE_GET_RECEIPT = -64,
		ERR_ALREADY_HANDLED_GIFTLIST = -63,
		ERR_After_VipTask_Camp = -62,
		ERR_Already_Get_Mail = -61,
		ERR_WorkerIsBusy = -60,
		ERR_Build_DisableArea = -59,
		ERR_INVEN_FULL = -58,
		ERR_Packet_WarResult_Error_Cheat = -57,
		ERR_Packet_WarResult_Error = -56,
		ERR_AlreadyRecvVIPTask = -55,
		ERR_AlreadyRecvMail = -54,
		ERR_AlreadyRecvContinuousCheck = -53,
		ERR_Fail_Execution_SelectGuildCommand = -52,
		ERR_ReceivedRequestGuildList = -51,
		ERR_InGuild = -50,
		ERR_AlreadyRecvVIPTaskGetAll = -49,
		ERR_VIP_TaskRemainsCount = -48,
		ERR_GuildHouse_BuildingRemainsChunk = -47,
		ERR_AlreadyRecvGetAll = -46,
		ERR_Already_Join_Guild = -45,
		ERR_Packet_NoExist_BasicItem = -44,
		ERR_Packet_NotEnough_ItemGold = -43,
		ERR_Not_Set_Condition = -42,
		ERR_Already_TaskState = -41,
		ERR_Guild_Donation_Failed = -40,
		ERR_Not_Choose_Task = -39,
		ERR_Guild_Not_Auth = -38,
		ERR_Already_Join_GuildMember = -37,

		ERR_FORCE_APPQUIT           = -36,
		/// <summary>
		/// Error values run contiguously from -1 to -65; -66 is the next unused one.
		/// </summary>
		ERR_LENGTH_NICKNAME         = -35,
		ERR_No_GuildInfo         = -34,
		ERR_NOT_EXIST_GUILDMEMBER   = -33,
		ERR_COMBAT_REVENGE_GUILDMEMBER = -32,
		ERR_INAPP_VERIPICATIONERR	= -31,
		Error_CHAT_Chat_NumberOver			= -30,
		ERR_AUTH_FORCELOGOUT		= -29,
		ERR_INAPP_UNKNOWNERR		= -28,
		ERR_INAPP_WRONGITEM		    = -27,
		ERR_INAPP_ALREADYREG		= -26,
		ERR_INAPP_CHECKSERVERERR	= -25,
		ERR_OVER_MAXSILOVALUE       = -24,
		ERR_EXIST_NICKNAME          = -23,
		ERR_CASTLE_LV_NOTENOUGH     = -22,
		ERR_LIMIT_KICKMAIL			= -21,
		ERR_GuildServerNotConnected       = -20,
		ENV_STATUS_NOT_REMOVED      = -19,
		ERR_Already_Remove_Env          = -18,
        FAIL_REG_TIMER              = -17,
        ERR_XML_DATA                = -16,
        NOT_EXIST_ENVOBJECT         = -15,
        ERR_Packet_NotEnough_Rsc        = -14,
		ERR_Packet_NoExist_GuildHouse			= -13,
		ERR_Packet_Fail_SearchEnemy         = -12,
		ERR_Packet_NoExist_EnemyPlayerInfo     = -11,
		ERR_Packet_NotEnough_Stamina          = -10,
		CALCULATE_UNIT_ERROR        = -9,
		NOEXIST_COMBATRESULT 		= -8,
		ERR_Packet_NoExist_PveMap 				= -7,
		ERR_Packet_NotMatch_Grade             = -6,
		NOT_ENOUGH_WAREHOUSE        = -5,
		CREATE_BUILDING_WRONGPOS	= -4,
		CREATE_BUILDING_BUSYHUT     = -3,
		ERR_Packet_Duplicate_GuildName = -2,
        ERR_Packet_Fail_Create_Guild        = -1 ,
		
		// SUCCESS FLAG
		
		RET_SUCCESS = 1,
			
		// FAILED FLAG
		
		FAILED    = 2
	}
}
