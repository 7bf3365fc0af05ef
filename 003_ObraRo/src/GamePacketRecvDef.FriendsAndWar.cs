/*
 * Applies server responses to the single active player, its zone and the UI managers reached
 * through static instances. The responses cover saving the world, collecting resources, moving and
 * selling buildings, visiting and searching friends, and starting, ending and replaying wars. Many
 * handlers cast the untyped command to one response type and check its Ret code. On success a
 * handler either patches local state or releases the current zone, builds a new MyZone, FriendZone
 * or BattleZone and fills it through HandlePveWorld. Several handlers move the GameStage state
 * machine and send follow-up requests, such as starting or stopping emulation.
 * Handle_SSendIsoMapInfoToClient spawns map objects of one type from a list of tile locations into
 * the active zone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using ObraRo;
using SecureTypeForUnity;


public partial class GamePacketRecvDef : IGamePacketRecvDef
{
	/// <summary>
	/// Changes no state; it only checks that the response belongs to the active player and that the
	/// save succeeded, and throws otherwise.
	/// </summary>
	void Handle_SSavePveWorldResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		// cmd를 명세하는 프로토콜 파일에서 정의된 값을 대입해준다.
		SSavePveWorldResponse packet = cmd as SSavePveWorldResponse;

		FPacket.dle("save pve world response");

		// _Session안의 GameClient를 받아두고, 이를 이 함수에서 다시 캐스팅하여 로컬변수화하여 사용한다.
		GameClient oGameClient = (GameClient)_Session.Object;
		// The session's GameClient must carry the same db key as the active player. A mismatch
		// throws to the caller that dispatched this handler instead of being ignored.
		if (MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey != oGameClient.m_PlayerDbKey)
		{
			throw new System.Exception();
		}

		if (packet.Ret != RET.RET_SUCCESS)
		{
			throw new System.Exception();
		}
	}

	#region isocollect_isocollid_keyid
	/// <summary>
	/// Only a successful Ret does anything; a failed collect response is dropped without feedback.
	/// </summary>
	void Handle_SResourceCollectResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got resource collect response");

		SResourceCollectResponse packet = cmd as SResourceCollectResponse;

		if (packet.Ret == RET.RET_SUCCESS)
		{
			Zone myZone = MyGameManager.instance.m_ActivePlayer.m_zone;

			// PlayerId is compared with the loaded zone's index. A collect response that arrives
			// while another zone is shown brings up a restart box instead of touching that zone's
			// objects.
			if ((ulong)packet.PlayerId != myZone.zoneIndex)
			{
				MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SResourceCollectResponse Player ID error!!" + packet.PlayerId.ToString(), (int)packet.PlayerId, true);
			}
			else
			{
				// 오브젝트 찾아서
				IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.GenerateIndex((ulong)packet.IsoObjectId, Relation.RELATION_SELF, packet.PlayerId));

				// The object is looked up by an index built from the object id, RELATION_SELF and
				// PlayerId. An unknown id also ends in the restart box.
				if (isoObject == null)
				{
					MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SResourceCollectResponse IsoObject null error!!" + packet.PlayerId.ToString(), (int)packet.PlayerId, true);
				}
				else
				{
					// 값 셋팅.
					int newRes = 0;
					// Only the total of all entries is applied, whatever their type. For example,
					// entries of 30 and 12 give newRes 42.
					for (int k = 0; k < packet.Resource.Count; ++k)
					{
						newRes += packet.Resource[k].RscAmount;
					}
					// The silo check runs before the object's stored amount is replaced with the
					// server total.
					MyUIManager.instance.CheckSilosWithServer("recvRscCollect", packet.silos);
					isoObject.m_AIO.ChangeRscFromServer(packet.IsoObjectId, newRes);

					// Refreshes the player info panel after the object's amount has changed.
					if(MyUIManager.instance != null)
						MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// A null Work marks a failed visit. The fallback depends on the zone the player is in when the
	/// response arrives.
	/// </summary>
	void Handle_SVisitFriendResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
        FPacket.dle("got visitfriend response");

        SVisitFriendResponse packet = cmd as SVisitFriendResponse;

        if (packet.Work == null)
        {
            FPacket.dle("failed to visit friend");

            // Leaving a friend zone also stops the running emulation. Being in the player's own
            // zone only resets the stage, and any other zone type keeps its state.
            if (MyGameManager.instance.m_ActivePlayer.m_zone.zoneType == ZoneType.ZONE_FRIEND)
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromFriend;
                GamePacketSend.instance.CS_StopEmulate_Request();
            }
            else if (MyGameManager.instance.m_ActivePlayer.m_zone.zoneType == ZoneType.ZONE_MY)
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
            }

			return;
        }

        // The current zone is released before the FriendZone is built from the active player and
        // the copy. The visit menu later reads the zone back through m_ActivePlayer.m_zone as a
        // FriendZone, not through fz.
        MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();

        CopiedPlayer cp = new CopiedPlayer();
        FriendZone fz = new FriendZone(MyGameManager.instance.m_ActivePlayer, cp);

        // The friend's world is loaded into the copy, not into the active player, with
        // RELATION_FRIEND.
        HandlePveWorld(cp, packet.Work, Relation.RELATION_FRIEND);

        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowFriend;

        if (MyUIManager.instance != null)
            MyUIManager.instance.m_VisitMenuManager.UpdateInfo(MyGameManager.instance.m_ActivePlayer.m_zone as FriendZone);

        if (MyUIManager.instance != null)
            MyUIManager.instance.m_AdviceMgr.Close();
    }

    /// <summary>
    /// Replaces the whole friend list with the response. Only Userdbkey is kept per friend, and an
    /// empty response leaves an empty list.
    /// </summary>
    void Handle_SFriendListResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
    {
        FPacket.dle("got friendlist response");

        SFriendListResponse packet = cmd as SFriendListResponse;

        MyGameManager.instance.m_ActivePlayer.m_Friends.m_FriendList.Clear();

        foreach(var f in packet.Friends)
        {
            Friend newFriend = new Friend();
            newFriend.Userdbkey = f.Userdbkey;
            MyGameManager.instance.m_ActivePlayer.m_Friends.m_FriendList.Add(newFriend);
        }

        if (MyUIManager.instance != null)
            MyUIManager.instance.m_SeleteFriendHeroWindow.SetFriendHeroBtns();
    }

    /// <summary>
    /// Only traces the outcome; neither success nor failure changes player or UI state.
    /// </summary>
    void Handle_SRegisterFriendResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
    {
        FPacket.dle("got registerfriend response");

        SRegisterFriendResponse packet = cmd as SRegisterFriendResponse;

        if (packet.Ret == RET.RET_SUCCESS)
            FPacket.dle("registerfriend success");
        else
            FPacket.dle("registerfriend failed");
    }

    #region iso_building
    /// <summary>
    /// A successful move changes no local state here. On failure the Ret code is shown in a restart
    /// box, and its numeric value is passed as the box's code.
    /// </summary>
    void Handle_SMoveBuildingResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got movebuilding response");

		SMoveBuildingResponse packet = cmd as SMoveBuildingResponse;

        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.GenerateIndex(packet.PlayerId, Relation.RELATION_SELF, packet.Id));

		if (packet.Ret != RET.RET_SUCCESS) // 실패시 먼지 파악하고, string으로 에러 출력
        {
			bool bFriendEmu = handleServerRetError(packet.Ret);
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SMoveBuildingResponse error!!" + packet.Ret.ToString(), (int)packet.Ret, true);
			return;
		}
	}

	/// <summary>
	/// Success and failure both depend on the building found by PlayerId and IsoObjectId.
	/// </summary>
	void Handle_SSellBuildingResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got sellbuilding response");

		SSellBuildingResponse packet = cmd as SSellBuildingResponse;

        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.GenerateIndex(packet.PlayerId, Relation.RELATION_SELF, packet.IsoObjectId));
        if (packet.Ret != RET.RET_SUCCESS) // 실패시 먼지 파악하고, string으로 에러 출력
        {
            // On failure, a building that is present and has a state is put back to BIdle before
            // the restart box appears.
            if(io != null)
            {
                if(io.m_AIO != null)
                {
                    if (io.m_AIO.currentState != null)
                    {
                        io.m_AIO.currentState = AIBuilding.AIBuildingStates.BIdle;
                    }
                }
            }
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SSellBuildingResponse error!!" + packet.Ret.ToString(), (int)packet.Ret, true);
			return;
		}

        // A successful sell is applied only to a building the client had put into BTrySell. Any
        // other state means client and server disagree, and the game is quit.
        if(io.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BTrySell) == false)
        {
            MyGameManager.MustQuitGame("wrong local sell state");
            return;
        }

        GameClient oClient = (GameClient)_Session.Object;

        // The selection is reset, and WantToDespawn is set before DespawnIsoObject runs with the
        // effect enabled.
        MoveWidget.ResetSelectedIsoObject();

        io.m_AIO.WantToDespawn = true;
        bool eff = true;
        IsoMapManager.instance.m_IsoObjectManager.DespawnIsoObject(io, eff);

        // Resources are added only for ResourceType 0 or 2, cast to RscTypeEnum, followed by a
        // silo check. Other types still get the power change below.
        if (packet.ResourceType == 0 || packet.ResourceType == 2)
        {
            int newRsc = MyGameManager.instance.m_ActivePlayer.AddResource((RscTypeEnum)packet.ResourceType, packet.AddResource); // update player resource
            MyUIManager.instance.CheckSilosWithServer("Handle_SSellBuildingResponse", packet.silos);
        }
        MyGameManager.instance.m_ActivePlayer.AddPower(packet.AddPower);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
        // The selection is released with the AIO of the object that was just despawned, after the
        // info panel has been refreshed.
        MyUIManager.instance.m_SelectManager.ReleaseSelected(io.m_AIO);
    }

    #endregion



	
	/// <summary>
	/// Returns home by releasing the zone, creating a MyZone and loading the player's own world
	/// with RELATION_SELF. The end-war and end-friend handlers use the same sequence, and the
	/// myZone local is not read again.
	/// </summary>
	void Handle_SEndReplayResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got endreplay response");

		SEndReplayResponse packet = cmd as SEndReplayResponse;
		SNPlayer serverWork = packet.Work;

		MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();
        MyZone myZone = new MyZone(MyGameManager.instance.m_ActivePlayer);
		HandlePveWorld(MyGameManager.instance.m_ActivePlayer, serverWork, Relation.RELATION_SELF);
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;

		if (MyUIManager.instance != null)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
	}

	/// <summary>
	/// Closes out a finished war: it stores hero, building and reward results on the player and its
	/// last branch, saves the replay, and opens the result window.
	/// </summary>
	void Handle_SEndWarResultResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got end war result response");

        // Without a UI manager the response is dropped entirely, so no hero, building or token
        // update happens.
        if (MyUIManager.instance != null)
            MyUIManager.instance.ReleaseSaveWarResult();
        else
            return;

		SEndWarResultResponse packet = cmd as SEndWarResultResponse;

		if (packet.Ret != RET.RET_SUCCESS)
		{
			bool bFriendEmu = handleServerRetError(packet.Ret);

			FPacket.dle("Recv Handle_SEndWarResultResponse error!!");
			// Here the third argument is the flag returned by handleServerRetError, where the move
			// and sell handlers pass true.
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SEndWarResultResponse error!!" + packet.Ret.ToString(), (int)packet.Ret, bFriendEmu);
			return;
		}

		// Copies each consumed hero's HP into the matching gacha item by GachaitemId. Ids not
		// found in the gacha box are skipped.
		for (int i = 0; i < packet.ConsumedHero.Count; ++i)
		{
			UsingGachaItem usedGacha = MyGameManager.instance.m_ActivePlayer.m_GachaBox.FindUsingGachaItem((ulong)packet.ConsumedHero[i].GachaitemId);

			if (usedGacha != null)
			{
				usedGacha.m_iHP = packet.ConsumedHero[i].HpPoint;
			}
		}

		// Persistance : using hero update
		if (MyGameManager.instance.m_ActivePlayer.m_LastBranch != null)
		{
			if (MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_UsedHeros != null)
			{
				// The used-hero list is rebuilt from the response, not merged, and each hero is
				// also passed to SetUsingGachaItem. Nothing happens if LastBranch or its list is
				// null.
				MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_UsedHeros.Clear();

				for (int i = 0; i < packet.ConsumedHero.Count; ++i)
				{
					CombatHero ch = new CombatHero();
					ch.m_iGachaItemID = (int)packet.ConsumedHero[i].GachaitemId;
					ch.m_iExp = packet.ConsumedHero[i].Exp;
					ch.m_iLevel = packet.ConsumedHero[i].Level;
					MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_UsedHeros.Add(ch);
					MyGameManager.instance.m_ActivePlayer.m_GachaBox.SetUsingGachaItem(ch);
				}
			}
		}

		if (MyGameManager.instance.m_ActivePlayer.m_LastBranch != null)
		{
			if (MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt == null)
			{
				MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt = new Dictionary<ObjectTypeEnum, int>();
			}

			// Counts accumulate per object type across responses. With 2 stored for a type and
			// LocInfoCnt 3 arriving, the count becomes 5; a new type starts at its LocInfoCnt.
			for (int i = 0; i < packet.Buildings.Count; ++i)
			{
				ObjectTypeEnum eobjType = (ObjectTypeEnum)packet.Buildings[i].Objtype;

				if (MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt.ContainsKey(eobjType))
				{
					int oldVal = MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt[eobjType];
					MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt[eobjType] = oldVal + packet.Buildings[i].LocInfoCnt;
				}
				else
				{
					MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_dicBuildingCnt.Add(eobjType, packet.Buildings[i].LocInfoCnt);
				}
			}
		}

		if (MyGameManager.instance.m_ActivePlayer.m_LastBranch != null)
		{
			// The save request uses the attacker and defender ids still held by the ReplayManager.
			// The recording is cleared only after this request has been sent.
			GamePacketSend.instance.CS_SaveReplayData_Request(ReplayManager.Instance.m_AttackerId, ReplayManager.Instance.m_DefenserId);
		}

        ReplayManager.Instance.ClearRecordingData();

        // The token total grows by the reward and is mirrored into the UI counter.
        MyGameManager.instance.m_ActivePlayer.m_GachaToken += packet.AddGachaToken;
        MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.m_GachaToken;

        if (MyGameManager.instance.m_ActivePlayer.m_LastBranch != null)
        {
            MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_iGetRsc = packet.AddResource;
            MyGameManager.instance.m_ActivePlayer.m_LastBranch.m_iGetPower = packet.AddPower;
        }

        // The stage moves to WarResult before the result window opens.
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.WarResult;

        if (MyUIManager.instance != null)
            MyUIManager.instance.OpenWarResultWindow();
    }

    #region iso_attack
    /// <summary>
    /// Returns to the player's own world, then asks the server to start the PvE replay emulation.
    /// </summary>
    void Handle_SEndWarResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got endwar response");

		SEndWarResponse packet = cmd as SEndWarResponse;
		SNPlayer serverWork = packet.Work;

		MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();
        MyZone myZone = new MyZone(MyGameManager.instance.m_ActivePlayer);
		HandlePveWorld(MyGameManager.instance.m_ActivePlayer, serverWork, Relation.RELATION_SELF);
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;

		if (MyUIManager.instance != null)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

		// The emulation request is sent only after the own world has been rebuilt and the stage is
		// back to NormalMyWorld.
		GamePacketSend.instance.CS_StartEmulatePveReplay_Request(); // request start emuldate
	}
    #endregion

    /// <summary>
    /// Same return-home sequence as the end-war handler, but with no follow-up request.
    /// </summary>
    void Handle_SEndFriendResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got endfriend response");

		SEndFriendResponse packet = cmd as SEndFriendResponse;
		SNPlayer serverWork = packet.Work;

		MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();
        MyZone myZone = new MyZone(MyGameManager.instance.m_ActivePlayer);
		HandlePveWorld(MyGameManager.instance.m_ActivePlayer, serverWork, Relation.RELATION_SELF);
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;

		if (MyUIManager.instance != null)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }

    /// <summary>
    /// Mirrors the visit handler, using the FriendSearch variants of the stage states.
    /// </summary>
    void Handle_SSearchFriendResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
    {
        FPacket.dle("got searchfriend response");

        SSearchFriendResponse packet = cmd as SSearchFriendResponse;

        // A null Work marks failure. Leaving a friend zone stops emulation; the player's own zone
        // only resets to NormalMyWorld.
        if (packet.Work == null)
        {
            FPacket.dle("failed to search friend");

            if (MyGameManager.instance.m_ActivePlayer.m_zone.zoneType == ZoneType.ZONE_FRIEND)
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromFriendSearch;
                GamePacketSend.instance.CS_StopEmulate_Request();
            }
            else if (MyGameManager.instance.m_ActivePlayer.m_zone.zoneType == ZoneType.ZONE_MY)
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
            }

			return;
        }

        MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();

        CopiedPlayer cp = new CopiedPlayer();
        FriendZone fz = new FriendZone(MyGameManager.instance.m_ActivePlayer, cp);

        HandlePveWorld(cp, packet.Work, Relation.RELATION_FRIEND);

        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowFriendSearch;

        // The menu shows the searched player's copy, not the active player.
        if (MyUIManager.instance != null)
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(cp);
    }

    void Handle_SSearchEnemyResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
    {
        // The cheat flag is cleared before anything else, whether the search succeeds or fails.
        MyUIManager.instance.m_InGameLoadManager.m_bCheat = false;

        FPacket.dle("got searchenemy response");

        SSearchEnemyResponse packet = cmd as SSearchEnemyResponse;

        SNPlayer serverWork = packet.Work;

        if (packet.Ret != RET.RET_SUCCESS)
        {
            // Ret -32 gets its own localized message box with the code in parentheses. The general
            // error handling below still runs for it.
            if((int)packet.Ret == -32)
            {
                int errCode = -32;

                MsgBoxManager.instance.ShowRMsgBox(	Localization.instance.Get("ERR_COMBAT_REVENGE_GUILDMEMBER") + "(" + errCode + ")",
													null, true, Localization.instance.Get("AGREE"), string.Empty);
            }

            bool bFriendEmu = handleServerRetError(packet.Ret);

            FPacket.dle("failed to search enemy : " + packet.Ret);

            // After a failure, a battle zone or a zone with used heroes goes back from the war
            // preview and stops battle emulation. The player's own zone stays or returns to
            // NormalMyWorld.
            if (MyGameManager.instance.m_ActivePlayer.m_zone.isBattleZoneOrHasUsedHeros())
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromWarPreview;
                GamePacketSend.instance.CS_StopEmulateBattle_Request();
            }
            else if (MyGameManager.instance.m_ActivePlayer.m_zone.zoneType == ZoneType.ZONE_MY)
            {
                // When the stage is already NormalMyWorld, the game menu is re-initialised instead
                // of the same state being set again.
                if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
                {
                    if (MyUIManager.instance != null)
                        MyUIManager.instance.m_GameMenuManager.Init(true);
                }
                else
                {
                    MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
                }
            }

			return;
        }


        // beforeZone only records whether the player came from a battle zone or had used heroes.
        // In that case heroes are not retrieved again before the zone is released.
        BattleZone beforeZone = null;

        if (MyGameManager.instance.m_ActivePlayer.m_zone.isBattleZoneOrHasUsedHeros())
        {
            beforeZone = (BattleZone)MyGameManager.instance.m_ActivePlayer.m_zone;
        }

        if (beforeZone == null)
        {
            MyGameManager.instance.m_ActivePlayer.RetreiveHeros();
        }

        //이전 존 정리
        MyGameManager.instance.m_ActivePlayer.m_zone.ReleaseZone();

        // The enemy's world goes into a copied player inside a new BattleZone, with
        // RELATION_ENEMY.
        CopiedPlayer cp = new CopiedPlayer();
        BattleZone bz = new BattleZone(MyGameManager.instance.m_ActivePlayer, cp);
        HandlePveWorld(cp, packet.Work, Relation.RELATION_ENEMY);

        // Battle emulation is requested with the enemy's db key from the response, after the enemy
        // world has been loaded.
        GamePacketSend.instance.CS_StartEmulateBattle_Request(packet.Work.query.playerDbKey); // request start emuldate

        MyUIManager.instance.m_FriendDataManager.ResetTempGuestHeroData(); // clear guest hero list

        // The war friend hero is cleared to NONE with zeros. It is set again only when the
        // response carries ReplayData.
        MyGameManager.instance.m_ActivePlayer.m_WarFriendHero.SetHero(ObjectTypeEnum.NONE, 0, 0);

        if (packet.ReplayData != null)
        {
            MyUIManager.instance.OnRecvFriendHeroInWar((ObjectTypeEnum)packet.ReplayData.ObjType, packet.ReplayData.Level, packet.FriendGachaItemId, packet.FriendUserDbKey);
        }

        //save temp data
        MyUIManager.instance.m_FriendDataManager.m_tempFriendHeros = packet.ReplayData;
        // Besides the friend hero data stored just before, the enemy world is kept in the
        // ReplayManager. Each successful search replaces both.
        ReplayManager.Instance.SetSaveTempEnemyData(serverWork);

        MyUIManager.instance.m_AdviceMgr.Close();
    }

    /// <summary>
    /// A failed start only reports the error through handleServerRetError and leaves zone, stage
    /// and resources as they were.
    /// </summary>
    void Handle_SStartWarResponse(PlayerSessionProxy _Session, object cmd, Action<PlayerSessionProxy, object> _HANDLER)
	{
		FPacket.dle("got startwar response");

		SStartWarResponse packet = cmd as SStartWarResponse;

		if (packet.Ret != RET.RET_SUCCESS)
		{
			bool bFriendEmu = handleServerRetError(packet.Ret);

			FPacket.dle("failed to startwar");
			return;
		}

        MyUIManager.instance.m_Serialize = packet.WarSerialize;
		MyGameManager.instance.m_ActivePlayer.m_zone.m_zoneState = ZoneState.ZONESTATE_NOWWAR;
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowWar;
        // Resource and power are replaced with the server's totals rather than adjusted, unlike
        // the sell handler, which adds deltas.
        MyGameManager.instance.m_ActivePlayer.m_Resource = packet.TotalResource;
        MyGameManager.instance.m_ActivePlayer.m_Power = packet.TotalPower;

		MyUIManager.instance.m_AttackMenuManager.UpdateWarRscChange();
		// The war resource display is refreshed before the opponent damage check starts.
		MyUIManager.instance.m_AttackMenuManager.StartCheckCanDamageToOpponent();
	}



    #region ioProtocolHandler

    /// <summary>
    /// Nothing is spawned when the object set has no prefab for objtype or the prefab lacks an
    /// IsoObject.
    /// </summary>
    void Handle_SSendIsoMapInfoToClient(List<Loc_t> loclist, Relation relation, ObjectTypeEnum objtype)
    {
        int BUILDABLE_AREA = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;

        IsoDefObjectSet objSetRef = IsoMapManager.m_ObjectLayer.GetObjectSet();

        GameObject pfRef = objSetRef.GetPrefabRef(objtype);

        uint maxLevel = 3;

        if (pfRef != null)
        {
            for (int i = 0; i < loclist.Count; i++)
            {
                AIObject newAIO;
                IsoObject newObj;
                // The prefab's IsoObject is only the template passed to SpawnObject; newObj
                // receives the spawned instance.
                IsoObject newIsoObject = pfRef.GetComponent<IsoObject>();

                if (newIsoObject != null)
                {
                    Vector2 tileKeyVec = new Vector2();
                    tileKeyVec.x = loclist[i].X;
                    tileKeyVec.y = loclist[i].Y;
                    // Tiles inside the outer border are skipped silently. With a border of 2 and
                    // TILE_COUNT 40×40, a tile is kept only if both x and y lie in 2..37.
                    if (BUILDABLE_AREA > tileKeyVec.x || BUILDABLE_AREA > tileKeyVec.y 
                        || tileKeyVec.x >= IsoMapManager.m_ObjectLayer.TILE_COUNT.x - BUILDABLE_AREA
                        || tileKeyVec.y >= IsoMapManager.m_ObjectLayer.TILE_COUNT.y - BUILDABLE_AREA)
                        continue;

                    bool teffect = false;

                    // The id combines the server id, the relation and the object type, and the
                    // level comes from the location entry. A failed spawn throws and stops the
                    // rest of the list.
                    if (!IsoMapManager.m_ObjectLayer.SpawnObject(newIsoObject.gameObject, tileKeyVec, out newObj, GenerateID.GenerateIndex(
                        (ulong)loclist[i].Id, relation, (int)objtype), relation, loclist[i].Lv, teffect))
                    {
                        throw new System.Exception();
                    }
                    else
                    {
                        newAIO = newObj.m_AIO;
                        // The object is given zero remaining time and flagged as server-created
                        // before it joins the active zone with a max level of 3.
                        newAIO.SetRemainedTime(0);
                        newAIO.m_CreatedFromServer = true;

                        MyGameManager.instance.m_ActivePlayer.m_zone.AddIsoObject(newAIO, maxLevel);

                        newAIO.GetProperModule(newAIO.m_IO.m_CurrentMapLocIndex, true);
                    }
                }

            }
        }


    }

    #endregion


    /// <summary>
    /// Returns true for every object and effect flag; neither argument is read.
    /// </summary>
    bool CanDespawnIsoObject(IsoObject isoObject, bool effect)
    {
        return true;
    }
}
