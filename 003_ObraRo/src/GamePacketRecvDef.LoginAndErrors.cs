/*
 * Handles server messages for login, registration, forced logout, level-up notices and map-load
 * replies, and maps server result codes to UI feedback. Typed handlers cast an incoming object to
 * the expected message. Raw handlers read fields from an FPacket in a fixed wire order. Their
 * results set GameStage.currentState and often close or shut down the session. Handle_RetMessage
 * is the shared result-code mapper: it shows a localized message box for codes that have a text
 * key and returns a flag that is false only for a listed subset; many alias methods forward to it.
 */
using System;
using System.IO;
using ObraRo;
using GameProtocol;

//--------------------------------------------------------------------------------
// GamePacketRecvDef
//--------------------------------------------------------------------------------
public partial class GamePacketRecvDef : IGamePacketRecvDef
{
	/// <summary>
	/// Counter shared by LoadMapOne calls. Each call reads it twice with a post-increment, so the
	/// two log lines show consecutive numbers: the first call prints 0 and 1, the next prints 2 and
	/// 3.
	/// </summary>
	int dpr = 0;

	//--------------------------------------------------------------------------------
	private void Handle_SNLevelupNoticeServerSend(PlayerSessionProxy sender, object msg, Action<PlayerSessionProxy, object> cont)
	{
		FPacket.Log("Recv Handle_SNLevelupNoticeServerSend");
		// The handler expects msg to be an SNLevelupNoticeServerSend; the as cast gives null for
		// any other type, and TableID is then read from that result.
		SNLevelupNoticeServerSend recvMsg = msg as SNLevelupNoticeServerSend;

		// A TableID of -1 marks a level-up from a document command; it goes to the UI without the
		// mail and event reward details passed in the other branch.
		if(recvMsg.TableID == -1) // document command process(Do not see reward log)
		{
			MyUIManager.instance.TryLevelUpAction(recvMsg);
		}
		else
		{
			MyUIManager.instance.TryLevelUpAction(recvMsg, true, recvMsg.MailType, recvMsg.EventType, recvMsg.EventRewardType, recvMsg.MailID);
			// The new-mail count is raised only when a positive MailID came with the notice.
			if(recvMsg.MailID > 0) MyMailManager.Instance.OnIncreaseNewMail();
		}
	}


	//--------------------------------------------------------------------------------
	private void Handle_SNForceLogoutServerSend(PlayerSessionProxy sender, object msg, Action<PlayerSessionProxy, object> cont)
	{
		SNForceLogoutServerSend recvMsg = msg as SNForceLogoutServerSend;
		bool ggh = false;

		// UserOut is read as an ErrCode. Duplicate login quits through the game manager and leaves
		// ggh false, so it still falls through to the session shutdown below.
		if((ErrCode)recvMsg.UserOut == ErrCode.ERR_CharAlreadyDuplicateLogin)
		{
			MyGameManager.QuitByDuplicateLogin();
		}
		else
		{
			if((ErrCode)recvMsg.UserOut == ErrCode.ERR_BACK_TO_MAIN)
			{
				ggh = true;
			}
		}
		// Player preferences are saved before either shutdown path runs, so they are written
		// however the logout ends.
		UnityEngine.PlayerPrefs.Save();
		// Only ERR_BACK_TO_MAIN uses netgameshutdown; every other code, duplicate login included,
		// shuts down the active player's session proxy.
		if (ggh) MyGameManager.instance.netgameshutdown();
		else
		{
			FPacket.Log("force logout shutdown");
			MyGameManager.instance.m_ActivePlayer.m_SessionProxy.Shutdown();
		}
	}

	//--------------------------------------------------------------------------------
	private void LoadMapOne(PlayerSessionProxy sender, ArraySegment<byte> bytes, Action<PlayerSessionProxy, object> cont)
	{
		FPacket.Log(string.Format("savemap response {0}",dpr++));
		Console.WriteLine("savemap response {0}",dpr++);
		// The reply payload is ignored; the handler only sends the next map-load request on the
		// same session.
		GamePacketSend.instance.LoadMapOne(sender);
	}

	//--------------------------------------------------------------------------------
	private void LoadMap(PlayerSessionProxy sender, ArraySegment<byte> bytes, Action<PlayerSessionProxy, object> cont)
	{
		FPacket.Log("loadmap response");
		GamePacketSend.instance.LoadMap(sender);
	}

	//--------------------------------------------------------------------------------
	public void Handle_SNTutorialFlagPrefsServerSend(IPacketInterface sender, FPacket packet)
	{
	}

	//--------------------------------------------------------------------------------
	public void Handle_SNLoginServerSend(IPacketInterface sender, FPacket packet)
	{
		// Fields are read in wire order: a type byte that is not used, the result byte, then an
		// 8-byte session key. Each must be read even if unused so the later offsets stay aligned.
		byte __tmpType = packet.PaReadByte();
		byte __tmpByte = packet.PaReadByte();
		LoginResult _Result = (LoginResult)__tmpByte;
		ulong _SessionKey = packet.PaReadUlong();

		// Succeed and BeNewbie both count as success; Failed still stores the session key. Any
		// other result value leaves the state and the key unchanged.
		switch(_Result)
		{
		case LoginResult.Succeed:
		case LoginResult.BeNewbie:
			MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginSuccess;
			sender.m_PlayerSessionProxy.m_Session.m_PlayerSessionKey = _SessionKey;
			FPacket.Log("i am loggin succeed");
			break;
		case LoginResult.Failed:
			MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginFailed;
			sender.m_PlayerSessionProxy.m_Session.m_PlayerSessionKey = _SessionKey;
			break;
		}
	}

	//--------------------------------------------------------------------------------
	public void Handle_SNAPPSRegisterServerInfoSend(IPacketInterface sender, FPacket packet)
	{

	}

	//--------------------------------------------------------------------------------
	public void Handle_SNAPPSRegisterErrorSend(IPacketInterface sender, FPacket packet)
	{
		// Same layout as the login reply: a type byte, a result byte, then an 8-byte session key
		// that this handler reads but does not use.
		byte __tmpType = packet.PaReadByte();
		byte __tmpByte = packet.PaReadByte();
		RegisterResult _Result = (RegisterResult)__tmpByte;
		ulong _SessionKey = packet.PaReadUlong();

		// Success and failure both return to LoginStage and differ only in the log line.
		switch(_Result)
		{
		case RegisterResult.Succeed:
			{
				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginStage;
				FPacket.Log("i succeeded in registering");
			}
			break;
		case RegisterResult.Failed:
			{
				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginStage;
				FPacket.Log("i failed in registering");
			}
			break;
		}

		FPacket.Log("sregister response shutdown");
		// The session is closed whatever the result, including result values that match no case.
		sender.m_PlayerSessionProxy.m_Session.Close();
	}
	

	//--------------------------------------------------------------------------------
	public void Handle_SNKatokLobbyRegisterErrorSend(IPacketInterface sender, FPacket packet)
	{
		// This reply carries a 4-byte account id after the type and result bytes, not a session
		// key.
		byte __tmpType = packet.PaReadByte();
		byte __tmpByte = packet.PaReadByte();
		RegisterResult _Result = (RegisterResult)__tmpByte;
		int _AccountId = packet.PaReadInt();
		
		switch(_Result)
		{
		// On success the tutorial is marked finished for that account, the lobby connection is
		// shut down, and the state moves to LobbyToLogin. A result value outside the listed cases
		// leaves the connection open and the state unchanged.
		case RegisterResult.Succeed:
		case RegisterResult.BeNewbie:
			{				
				GameClient gameClient = sender.m_PlayerSessionProxy.m_Session as GameClient;
				LoginManager.Instance.SetKatokServerTutorialFinished(_AccountId);
				MyNetManager.instance.Shutdown(gameClient);
				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LobbyToLogin;
				FPacket.Log("i succeeded in katok lobby registering");
			}
			break;
		case RegisterResult.Failed:
			{
				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginStage;
				FPacket.Log("i  failed in katok lobby registering");
				GameClient gameClient = sender.m_PlayerSessionProxy.m_Session as GameClient;
				MyNetManager.instance.Shutdown(gameClient);
			}
			break;
		}
	
	
	}

	/// <summary>
	/// Returns true unless the code is in the listed false cases. The text key chosen here decides
	/// whether a message box appears or the code is only logged.
	/// </summary>
	public bool Handle_RetMessage(RET msg)
	{
		bool retFlag = true;

		// strerror is used as the localization key; left empty, no box is shown.
		string strerror = string.Empty;

		switch(msg)
		{
		case RET.ERR_No_GuildInfo:
			strerror = "ERR_No_GuildInfo";
			break;
		case RET.ERR_Already_Join_GuildMember:
			break;
		case RET.ERR_Guild_Not_Auth:
			break;
		case RET.ERR_Not_Choose_Task:
		case RET.ERR_Guild_Donation_Failed:
		case RET.ERR_Already_TaskState:
		case RET.ERR_Not_Set_Condition:
			retFlag = false;
			break;
		case RET.ERR_Packet_NotEnough_ItemGold:
			break;
		case RET.ERR_Packet_NoExist_BasicItem:
			break;
		case RET.ERR_Already_Join_Guild:
			retFlag = false;
			break;
		case RET.ERR_AlreadyRecvGetAll:
			break;
		case RET.ERR_GuildHouse_BuildingRemainsChunk:
			break;
		case RET.ERR_VIP_TaskRemainsCount:
			break;
		case RET.ERR_AlreadyRecvVIPTaskGetAll:
			break;
		// Both guild windows are told about the lost guild-server connection, each only if it is
		// currently activated.
		case RET.ERR_InGuild:
			{
				MyUIManager ui = MyUIManager.instance;
				GuildMainWindow guildMainWin = ui.GuildMainWin;
				if(guildMainWin.IsActivated())
				{
					MyUIManager myui = MyUIManager.instance;
					GuildMainWindow guildMain = myui.GuildMainWin;
					guildMain.OnRecvDisconnectGServer();
				}
				MyUIManager myUI = MyUIManager.instance;
				GuildInfoWindow guildInfoWin = myUI.GuildInfoWin;
				if(guildInfoWin.IsActivated())
				{
					MyUIManager myui = MyUIManager.instance;
					GuildInfoWindow guildinfo = myui.GuildInfoWin;
					guildinfo.OnRecvDisconnectGServer();
				}
				break;
			}
		case RET.ERR_GuildServerNotConnected:
			break;
		case RET.ERR_ReceivedRequestGuildList:
			break;
		case RET.ERR_Fail_Execution_SelectGuildCommand:
			break;
		case RET.ERR_AlreadyRecvContinuousCheck:
			break;
		case RET.ERR_AlreadyRecvMail:
			break;
		case RET.ERR_AlreadyRecvVIPTask:
			break;
		case RET.ERR_Packet_NotEnough_Rsc:
			strerror = "ERR_Packet_NotEnough_Rsc";
			break;
		case RET.ERR_Packet_NoExist_GuildHouse:
			strerror = "ERR_Packet_NoExist_GuildHouse";
			break;
		case RET.ERR_Packet_Fail_SearchEnemy:
			strerror = "ERR_Packet_Fail_SearchEnemy";
			retFlag = false;
			break;
		case RET.ERR_Packet_NoExist_EnemyPlayerInfo:
			strerror = "ERR_Packet_NoExist_EnemyPlayerInfo";
			break;
		case RET.ERR_Packet_NotEnough_Stamina:
			strerror = "ERR_Packet_NotEnough_Stamina";
			break;
		case RET.ERR_Packet_WarResult_Error:
			strerror = "ERR_Packet_WarResult_Error";
			break;
		// The cheat case reuses the WarResult_Error key, so the player sees the same text as the
		// plain error, but the method returns false.
		case RET.ERR_Packet_WarResult_Error_Cheat:
			strerror = "ERR_Packet_WarResult_Error";
			retFlag = false;
			break;
		case RET.ERR_Packet_NoExist_PveMap:
			strerror = "ERR_Packet_NoExist_PveMap";
			break;
		case RET.ERR_Packet_NotMatch_Grade:
			strerror = "ERR_Packet_NotMatch_Grade";
			break;
		case RET.ERR_INVEN_FULL:
			strerror = "ERR_INVEN_FULL";
			break;
		case RET.ERR_Build_DisableArea:
			strerror = "ERR_Build_DisableArea";
			break;
		case RET.ERR_WorkerIsBusy:
			strerror = "ERR_WorkerIsBusy";
			break;
		case RET.ERR_Packet_Duplicate_GuildName:
			strerror = "ERR_Packet_Duplicate_GuildName";
			retFlag = false;
			break;
		case RET.ERR_Packet_Fail_Create_Guild:
			strerror = "ERR_Packet_Fail_Create_Guild";
			break;
		case RET.ERR_Already_Get_Mail:
			break;
		case RET.ERR_After_VipTask_Camp:
			break;
		case RET.ERR_ALREADY_HANDLED_GIFTLIST:
			// Returns before the logging step, so this code produces no log line and no message
			// box.
			return true;
		}

		// Example: ERR_INVEN_FULL shows the localized "ERR_INVEN_FULL" text and returns true.
		// ERR_Already_Join_Guild has no key, so it is logged as undefined and returns false.
		if(string.IsNullOrEmpty(strerror))
		{
			FPacket.Log("undefined network return value(" + msg + ")");
		}
		else
		{
			MyUIManager.instance.CreateMsgBox(Localization.instance.Get(strerror));
		}

		return retFlag;
	}

	// The handlers reach Handle_RetMessage under these names as well.
	public bool Check_Progress_Return_State(RET msg) { return Handle_RetMessage(msg); }
	public bool CommonHandler_ErrorCode(RET msg) { return Handle_RetMessage(msg); }
	public bool Handle_RET_Error(RET msg) { return Handle_RetMessage(msg); }
	public bool IsCommonResult(RET msg) { return Handle_RetMessage(msg); }
	public bool CheckErrorRes(RET msg) { return Handle_RetMessage(msg); }
	public bool Check(RET msg) { return Handle_RetMessage(msg); }
	public bool handleServerRetError(RET msg) { return Handle_RetMessage(msg); }
	public bool Process_Handle_Error_Exception(RET msg) { return Handle_RetMessage(msg); }
	public bool IsRetIgnore(RET msg) { return Handle_RetMessage(msg); }
	public bool ProcErrCode(RET msg) { return Handle_RetMessage(msg); }
	public bool Handle_ErrorCode(RET msg) { return Handle_RetMessage(msg); }
	public bool RollbackAndDelete(RET msg) { return Handle_RetMessage(msg); }
	/// <summary>
	/// The int is cast to RET unchecked. A value with no matching case falls through the switch, is
	/// logged as undefined and returns true.
	/// </summary>
	public bool RollbackAndDelete(int msg) { return Handle_RetMessage((RET)msg); }
	// Some replies carry the result as a plain int; it is the same code.
	public bool Check_Progress_Return_State(int msg) { return Handle_RetMessage((RET)msg); }
	public bool Handle_RET_Error(int msg) { return Handle_RetMessage((RET)msg); }
	public bool Handle_ErrorCode(int msg) { return Handle_RetMessage((RET)msg); }

	/// <summary>
	/// Logs a failed reply under the handler's name with its result; with bShowMsg the result also
	/// goes through Handle_RetMessage (message box for known codes).
	/// </summary>
	public bool Handle_lastError(string szLog, RET result, bool bShowMsg = false)
	{
		// Without bShowMsg the result is only logged and the method returns false whatever the
		// code.
		FPacket.Log(szLog + " (" + result + ")");
		if (bShowMsg)
		{
			return Handle_RetMessage(result);
		}
		return false;
	}

	/// <summary>
	/// Guild state push: logs the new guild id, position and state with the result; a failed
	/// result goes through Handle_RetMessage. Returns true on success.
	/// </summary>
	public bool Handle_lastError(string szLog, int result, int guildId, GuildPositionEnum position, GuildMemberStateEnum state)
	{
		FPacket.Log(szLog + " (" + (RET)result + ") guild " + guildId + " " + position + " " + state);
		// Only RET_SUCCESS returns true. Any other code goes through the mapper, whose return
		// value is discarded, so the method returns false.
		if ((RET)result != RET.RET_SUCCESS)
		{
			Handle_RetMessage((RET)result);
			return false;
		}
		return true;
	}
	//--------------------------------------------------------------------------------
}

//--------------------------------------------------------------------------------
// The End of File.
//--------------------------------------------------------------------------------
