/*
 * Handles the server's replies for PvE attacks: processing gems, listing cleared maps, preparing,
 * starting and ending a PvE war, showing its result, and the gacha items sent with a castle
 * level-up. Nearly every handler casts the packet to its protocol type and, on a non-success code,
 * passes the code to Check, logs, and returns before touching game state. The ready handler builds
 * a new CombatResult as the active player's battle info, and the end-result handler later fills
 * the same object with acquired buildings, heroes, chest item and kingdom values. Game stage moves
 * through NowPveAttackPreview (ready), NowPveAttack (start), PveAttackResult (result) and
 * NormalMyWorld (end). Ready and end both use ApplyDataAfterPveAttack to copy the PvE owner record
 * onto a player.
 */
using System.Collections.Generic;
using System;
using ObraRo;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
	void Handle_SNProcessGemResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNProcessGemResponse");
		GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES p = packet as GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES;

		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNProcessGemResponse error!!");
			return;
		}

		// The lookup key is built from the target's object ID, Relation.OTHER and its serial ID,
		// so the same three values must match how the map registered the object; an unmatched key
		// throws and skips all item changes below.
		ulong targetObjId = GenerateID.CreateIsoObjectID((ulong)p.m_iTargetObjectID, Relation.OTHER, p.m_iTargetObjectSerialID);
		AIObject targetObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(targetObjId);
		if (targetObject == null)
		{
			UnityEngine.Debug.Log("No ai object.");
			throw new Exception();
		}

		MyGameManager gameManager = MyGameManager.instance;
		ItemManager itemManager = gameManager.m_ActivePlayer.m_ItemManager;

		// gem --
		if (p.m_iGetGemReqAddRoundID != 0)
		{
			// The gem section runs only for a non-zero round ID. The gem in use is unregistered,
			// and a new gacha item is registered under the round number with the old group, type
			// and level and bound to the target object.
			UsingGachaItem usingGemItem = itemManager.FindUsingGachaItem((ulong)p.m_iGetGemReqAddRoundID);
			bool isSuccessUseGem = itemManager.UnregistUsingItem(usingGemItem);
			GachaItem gemItem = itemManager.RegisterGachaItem((ulong)p.m_iGetGemReqAddRoundNum,
													 usingGemItem.m_ObjectGroup,
													 usingGemItem.m_ObjectType,
													 usingGemItem.m_Level,
													 1, 0, -1);
			gemItem.targetObjID = p.m_iTargetObjectID;
		} // if

		// normal -- 
		UsingGachaItem usingNormalItem = null;
		if (p.m_iGetReqAddRoundID != 0)
		{
			// The item is fetched before DecItem, so its group, type, level and stored target are
			// still available for the check and the new using item.
			GachaItem normalItem = itemManager.FindGachaItem((ulong)p.m_iGetReqAddRoundID);
			bool isSuccessUseNormal = itemManager.DecItem((ulong)p.m_iGetReqAddRoundID);
			// The stored target must equal the request's target object, otherwise the handler
			// throws before any using item is made.
			if (normalItem.targetObjID != p.m_iReqTargetObjectID)
			{
				throw new Exception();
			}

			// The new using item takes the server's target item ID, copies the consumed item's
			// group, type and level, and is placed on the looked-up target object with its serial
			// ID.
			usingNormalItem = itemManager.MakeUsingItem((ulong)p.m_iTargetItemID,
												   normalItem.m_ObjectGroup,
												   normalItem.m_ObjectType,
												   normalItem.m_Level,
												   0,
												   targetObjId,
												   0,
												   p.m_iTargetObjectSerialID,
												   ItemState.NONE,
												   true,
												   false);
		} // if
	}

	void Handle_SNEditBuildingResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNEditBuildingResponse");
		GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES p = packet as GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES;

		// Only the result code is checked; a successful edit changes no client state here.
		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNEditBuildingResponse error!!");
			return;
		}
	}

	void Handle_SNGetClearPveMapListResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNGetClearPveMapListResponse");
		GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES p = packet as GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES;

		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNGetClearPveMapListResponse error!!");
			return;
		}

		Dictionary<int, ClearPveAttackMap> mapClearList = MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_MapClearList;
		// The list is cleared first, so after this reply it holds exactly the maps the server
		// sent; a repeated map ID in one reply would make Dictionary.Add throw.
		mapClearList.Clear();

		int clearedPveMapID = 0;
		foreach (GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__ clearMap in p.m_stListClearMapInfo)
		{
			ClearPveAttackMap map = new ClearPveAttackMap();
			{
				map.m_iMaxGetGoldRate = clearMap.m_iMaxGetGoldRate;
				map.m_iMaxStarsMine = clearMap.m_iMaxStarsMine;
				map.m_iMaxStarsLumberMill = clearMap.m_iMaxStarsLumberMill;
				map.m_iMapId = clearMap.m_iMapId;

				// 별 숫자
				int iStarCnt = CombatResult.GetRateToRound(clearMap.m_iMaxGetGoldRate / 100f);
				map.m_bCleared = CombatResult.IsRoundWin(iStarCnt);
			} // map--

			mapClearList.Add(clearMap.m_iMapId, map);
			if (map.m_bCleared)
			{
				// Only cleared maps raise the running maximum; with cleared maps 3 and 7 and an
				// uncleared map 9, the value saved is 7.
				clearedPveMapID = Math.Max(clearedPveMapID, clearMap.m_iMapId);
			}
		} // foreach

		if (0 < clearedPveMapID)
		{
			// Nothing is written when no map is cleared, so an earlier saved value is kept.
			UnityEngine.PlayerPrefs.SetInt("CLEARED_PVEMAP_ID", clearedPveMapID);
		}

		// The map list window is refreshed only when it is open; otherwise the data waits in the
		// record for its next opening.
		if (MyUIManager.instance.PveMapListWin.IsActivated() == true)
		{
			MyUIManager.instance.PveMapListWin.OnRecvClearPveList();
		} // if
	}

	void Handle_SNStartPveWarResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNStartPveWarResponse");
		GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES p = packet as GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES;

		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNStartPveWarResponse error!!");
			return;
		}

		// The stage becomes NowPveAttack only after success, and the server's gold and lumber caps
		// replace the player's acquirable amounts before the attack menu reads them.
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowPveAttack;

		MyGameManager.instance.m_ActivePlayer.m_AcquirableGold = p.m_iMaxChoiceGold;
		MyGameManager.instance.m_ActivePlayer.m_AcquirableLumber = p.m_iMaxChoiceLumber;

		MyUIManager.instance.m_AttackMenuManager.UpdateWarRscChange();
		MyUIManager.instance.m_AttackMenuManager.StartCheckCanDamageToOpponent();

		// The war's serial ID is kept on the UI manager for later use by the UI side.
		MyUIManager.instance.m_Serialize = p.m_iSerialID;

	}

	void Handle_SNEndPveWarResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNEndPveWarResponse");
		GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES p = packet as GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES;

		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNEndPveWarResponse error!!");
			return;
		}

		GameProtocol.__PVE_PLAYER_DATA__ getResourceData = p.m_stGetResource;
		// 공격 서버 검증 값 없었던 부분 갱신
		MyGameManager.instance.m_ActivePlayer.m_AttackRecordInfo.UpdateRecord();

		MyZone playerZone = new MyZone(MyGameManager.instance.m_ActivePlayer);

		// 알림 : 변경 사항은 MyZone의 적용 이후에 적용할 것
		// 마을의 정보는 PROTOCOL_SN_GET_MY_WORLD_INFO_RES에도 담겨 있으므로, 해당 메시지로 받은 정보로 MyGameManager.instance.m_ActivePlayer를 갱신 후,
		// MyZone에 적용하기 때문에, 순서가 바뀌면 오류가 발생할 수 있음.
		ApplyDataAfterPveAttack(MyGameManager.instance.m_ActivePlayer, getResourceData, Relation.OTHER);

		// After the zone and owner data are applied the stage returns to NormalMyWorld and the
		// info bar is redrawn; the two requests below then ask the server for fresh village and
		// item data.
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
		if (MyUIManager.instance)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);

		// 마을의 정보
		GamePacketSend.instance.GetZone();

		// 내가 가진 아이템 받기
		GamePacketSend.instance.Send_CSGetItemList();
	}

	// 공격종료 전투결과를 다시 표시하는 명령.
	void Handle_SNEndPveWarResultResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNEndPveWarResultResponse");
		GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES p = packet as GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES;
		MyUIManager myUiManager = MyUIManager.instance;
		// The saved war result is released before the code check, so it is dropped on failure too;
		// a failure also shows a restart message box with the code.
		myUiManager.ReleaseSaveWarResult();

		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNEndPveWarResultResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndPveWarResultResponse error!!" + p.m_enCode, (int)p.m_enCode, ret);
			return;
		}

		// 내 마을에 남은 pveadvice 아이템
		for (int i = 0; i < p.m_stListPveAdviceItemData.Count; ++i)
		{
			// Advice items are matched by serial ID; entries with no item in use are skipped, and
			// matched ones get the target object the server reports.
			UsingGachaItem usingGachaItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)p.m_stListPveAdviceItemData[i].m_iItemSerialID);
			if (usingGachaItem != null)
			{
				usingGachaItem.targetObjID = p.m_stListPveAdviceItemData[i].m_iTargetObjectID;
			} // if
		} // for

		// 획득 건물 -----
		if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo != null)
		{
			// Create New. overwrite
			if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety == null)
			{
				// The dictionary is created only when absent, so counts already in it are kept and
				// added to.
				MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety =
					new Dictionary<ObjectTypeEnum, int>();
			}

			// Counts are summed per building type: entries of the same type with 2 and 3 give 5,
			// and a type absent before is added with its own count.
			for (int i = 0; i < p.m_stListAcquiredBuildingType.Count; ++i)
			{
				ObjectTypeEnum acquiredBuildingType = (ObjectTypeEnum)p.m_stListAcquiredBuildingType[i].m_enAcquiredBuildingTypeId;
				if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety.ContainsKey(acquiredBuildingType))
				{
					int oldVariety = MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety[acquiredBuildingType];
					MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety[acquiredBuildingType] =
						oldVariety + p.m_stListAcquiredBuildingType[i].m_iAcquiredBuildingTypeCnt;
				} // if
				else
				{
					MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_MapAcquiredBuildingVariety.Add(acquiredBuildingType,
						p.m_stListAcquiredBuildingType[i].m_iAcquiredBuildingTypeCnt);
				} // else
			} // for
		} // if
		// 획득 건물 -----

		// battle endhero
		if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo != null)
		{
			// Heroes are rebuilt only when the list already exists; the old entries are dropped
			// and each hero from the reply is added and also pushed to the item manager to update
			// its item data.
			if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_UsedHeros != null)
			{
				// overwrite
				MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_UsedHeros.Clear(); // 기존 데이타 클리어

				for (int i = 0; i < p.m_stListEndPveWarHero.Count; ++i)
				{
					CombatHero newHero = new CombatHero();
					{
						newHero.m_iGachaItemID = (int)p.m_stListEndPveWarHero[i].m_iGachaItemID;
						newHero.m_iLevel = p.m_stListEndPveWarHero[i].m_iLevel;
						newHero.m_iExp = p.m_stListEndPveWarHero[i].m_iExp;
					} // newHero
					MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_UsedHeros.Add(newHero);

					// 아이템 캐릭 데이타 업데이트 (str, hp)
					MyGameManager.instance.m_ActivePlayer.m_ItemManager.SetUsingGachaItem(newHero);
				} // for
			} // if
		} // if
		// battle --

		if (p.m_stGetChestItemInfo != null && (ObjectTypeEnum)p.m_stGetChestItemInfo.m_enKind != ObjectTypeEnum.NONE)
		{
			// A chest item is registered only when its info exists and its kind is not NONE, and
			// its unique ID becomes the battle's acquired hero item ID when battle info exists.
			GachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem((ulong)p.m_stGetChestItemInfo.m_iSerialID,
												(ObjectGroupEnum)p.m_stGetChestItemInfo.m_enGroup,
												(ObjectTypeEnum)p.m_stGetChestItemInfo.m_enKind,
												p.m_stGetChestItemInfo.m_iLevel,
												p.m_stGetChestItemInfo.m_iObjid,
												0, -1);
			if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo != null)
			{
				MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_iAcquiredHeroItemID = (int)item.m_UniqueID;
			} // if
		} // if

		// wish gacha_token ---------
		MyGameManager.instance.m_ActivePlayer.numGachaToken += p.m_iGetWishGachaToken;

		// The UI keeps its own token count, so it is set from the player's total after the reply's
		// tokens are added.
		MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.numGachaToken;
		// wish gacha_token ---------
		if (MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo != null)
		{
			// Both kingdom fields are written only when battle info exists, with the level-up item
			// count reset to zero.
			MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_iGettedKingdomExp = p.m_iKingdomLevel;
			MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo.m_iGettedKingdomLvUpItemCount = 0;
		}
		// The stage is set to PveAttackResult before the result window opens.
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.PveAttackResult;
		MyUIManager.instance.OpenPveResultWindow();
	} // Handle_SNEndPveWarResultResponse

	void Handle_SNReadyPveWarResponse(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNReadyPveWarResponse");
		GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES p = packet as GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES;
		if (p.m_enCode != GameProtocol.RET.RET_SUCCESS)
		{
			bool ret = Check(p.m_enCode);
			FPacket.Log("Recv Handle_SNReadyPveWarResponse error!! : " + p.m_enCode);
			return;
		}
		// The target ID takes the reply's map ID before any local-map substitution below, so it
		// keeps the server's value even when the local map ID replaces the packet's.
		MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_iTargetID = p.m_iMapID;

		GameProtocol.__PVE_PLAYER_DATA__ playerData = p.m_stPvePlayerInfo;
		{
			// local pvemap 으로 진행(서버에서 제공해준 값이 null 이면 서버에 보낸 값을 씀 (local 갱신 여부는 서버에서 착!!))
			if (playerData == null)
			{
				// Without owner data from the server, the local map is used only while the file
				// manager is refreshing its file; otherwise the war cannot start.
				if (PveMapFileManager.instance.pveMapSaveState == PVEMAPSAVE_STATE.REFRESHING_FILE)
				{
					FPacket.Log("got ack from server for using local pvemap : " + p.m_iMapID);

					// From here the packet's map ID is the one the file manager holds, so the XML
					// map data and combat result below use the local map's ID.
					p.m_iMapID = PveMapFileManager.instance.serverPveMapID; // update pvemap id

					// The map's owner and buildings are read from the local map file, the one whose
					// checksum went to the server.
					GameProtocol.SNPlayer localMap = PveMapFileManager.instance.m_MapMaxInfo;
					// The owner record comes from the local map's info, with the nickname used
					// when present and the player name as fallback; each zone object adds a
					// building entry carrying only its type.
					playerData = new GameProtocol.__PVE_PLAYER_DATA__ { m_iOwnerPID = localMap.info.PlayerDbKey, m_iOwnerPlayerLevel = localMap.info.PlayerLevel, m_strOwnerPlayerName = localMap.nick ?? localMap.info.PlayerName, m_iOwnerPlayerRP = localMap.info.Trophy };
					foreach (GameProtocol.ZoneInfoAck.ZoneObject zoneObject in localMap.info.Objects)
						playerData.m_stListBuildingInfo.Add(new GameProtocol.__PVE_BUILDING_DATA__ { m_iBuildingInfoID = zoneObject.Type });
					// Writing the built data back into the packet lets the combat result below
					// read owner fields from the packet in both paths.
					p.m_stPvePlayerInfo = playerData;
					PveMapFileManager.instance.CommitCurrentFile();
				}
				else
				{
					FPacket.Log("failed to connect pve map");

					// A GOOD_PVE target asks the server to change to a PvE attack again, a MY
					// target returns to the normal world, and any other zone type leaves the stage
					// as it is before returning.
					if (MyGameManager.instance.m_ActivePlayer.m_AttackRecordInfo.targetZoneType == ZoneType.GOOD_PVE)
					{
						MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
						GamePacketSend.instance.Send_CSChangeToPveAttack();
					}
					else
					{
						if (MyGameManager.instance.m_ActivePlayer.m_AttackRecordInfo.targetZoneType == ZoneType.MY)
						{
							MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
						}
					}
					return;
				} // else
			} // if
		}
		// 공격 전투 준비 상태로 진행(서버에서 제공해준 값을 씀)

		// PvE Map
		PveMapXml pveMapData = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.GetFromIndex(p.m_iMapID);

		CombatResult combatResult = new CombatResult();
		// The new combat result replaces any previous battle info, and the end-result handler
		// later writes into this same object.
		MyGameManager.instance.m_ActivePlayer.m_CurrentBattleInfo = combatResult;
		int iResourceBuildingCnt = 0;
		int iLumberHouseBuildingCnt = 0;
		{
			combatResult.m_PveMapID = p.m_iMapID;
			combatResult.m_MyPlayerLevel = MyGameManager.instance.m_ActivePlayer.playerLevel;
			combatResult.m_EnemyID = p.m_stPvePlayerInfo.m_iOwnerPID;
			combatResult.m_EnemyPlayerLevel = p.m_stPvePlayerInfo.m_iOwnerPlayerLevel;
			combatResult.m_EnemyName = p.m_stPvePlayerInfo.m_strOwnerPlayerName;
			combatResult.m_EnemyHonorPoint = p.m_stPvePlayerInfo.m_iOwnerPlayerRP;


			// The star-rate counts are updated after the player and enemy levels and honor points
			// are set.
			combatResult.UpdatePlayerStarRateUpCnt();
			combatResult.UpdateEnemyStarRateUpCnt();


			int iBuildingTotalCount = playerData.m_stListBuildingInfo.Count;
			int iBuildingTotalHp = p.m_iMapValue;
			// Each building's class type comes from the AI record table by its info ID;
			// LUMBERHOUSE or FOREST count toward lumber and GOLDMINE or BANK toward gold, and
			// others are not counted.
			foreach (GameProtocol.__PVE_BUILDING_DATA__ pveBuildingData in playerData.m_stListBuildingInfo)
			{
				var classType = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData((ObjectTypeEnum)pveBuildingData.m_iBuildingInfoID);
				if (classType.m_ObjectClassType == ObjectClassTypeEnum.LUMBERHOUSE || classType.m_ObjectClassType == ObjectClassTypeEnum.FOREST)
				{
					++iLumberHouseBuildingCnt;
				}
				else if (classType.m_ObjectClassType == ObjectClassTypeEnum.GOLDMINE || classType.m_ObjectClassType == ObjectClassTypeEnum.BANK)
				{
					++iResourceBuildingCnt;
				}
			} //

			// 보스
			for (int i = 0; i < playerData.m_stListPveObjectInfo.Count; ++i)
			{
				var data = playerData.m_stListPveObjectInfo[i];
				const int BOSS = 11; // $ 보스
				// Only PvE object entries whose info ID equals the BOSS constant add to the boss
				// count.
				if (data.m_iBuildingInfoID == BOSS)
				{
					combatResult.m_iBossCnt++;
				} //
			} //

			Dictionary<int, ClearPveAttackMap> mapClearList = MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_MapClearList;
			// Maps with no clear record subtract nothing from the caps below.
			ClearPveAttackMap clearPveAttackMap = mapClearList.ContainsKey(p.m_iMapID) ? mapClearList[p.m_iMapID] : null;

			int iMaxStarsMine = 0;
			int iMaxStarsLumberMill = 0;

			if (clearPveAttackMap != null)
			{
				iMaxStarsMine = clearPveAttackMap.m_iMaxStarsMine;
				iMaxStarsLumberMill = clearPveAttackMap.m_iMaxStarsLumberMill;
			}

			combatResult.m_MaxBuildingSize = iBuildingTotalHp;
			combatResult.m_MaxHeroToBeKilled = 0;
			// The caps are the map's acquirable amounts minus the best stars recorded for this
			// map; with 500 gold and a recorded 120, the gold cap is 380.
			combatResult.m_MaxGoldToBeAcquired = pveMapData.m_AcquirableGold - iMaxStarsMine;
			combatResult.m_MaxWoodToBeAcquired = pveMapData.m_AcquirableLumber - iMaxStarsLumberMill;
			combatResult.m_MaxFoodToBeAcquired = 0;

			combatResult.m_EvtLootUpRate = p.m_iEvtLootUpRate;

			combatResult.m_ChestItem = null;
			combatResult.m_AcquiredChestItem = null;
		} // combatResult --

		// ------------------
		MyGameManager.instance.m_ActivePlayer.m_AttackRecordInfo.Init();
		CopiedPlayer copiedPlayer = new CopiedPlayer();
		PveAttackZone pveAttackZone = new PveAttackZone(MyGameManager.instance.m_ActivePlayer, copiedPlayer, pveMapData);

		ApplyDataAfterPveAttack(copiedPlayer, playerData, Relation.PVE);


		// 획득 한도
		Dictionary<ulong, IsoObject> mapObjects = IsoMapManager.instance.m_IsoObjectManager.GetObjectDict();


		int iCntGoldGetBuilding = 0;
		int iCntWoodGetBuilding = 0;
		{
			foreach (KeyValuePair<ulong, IsoObject> pair in mapObjects)
			{
				// Gold buildings split the gold cap evenly and the one whose running count reaches
				// the gold building count takes the remainder: 1000 gold over 3 buildings gives
				// 333, 333 and 333 + (1000 - 999) = 334.
				if (pair.Value.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.GOLDMINE || pair.Value.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.BANK) // mine
				{
					AIBuilding aiBuilding = pair.Value.m_AIO as AIBuilding;
					++iCntGoldGetBuilding;
					// The divisor is the count taken from the reply's building list, and the
					// remainder is added only when the running count over map objects equals it.
					aiBuilding.m_MaxResouceToBeAcquired = combatResult.m_MaxGoldToBeAcquired / iResourceBuildingCnt;

					if (iCntGoldGetBuilding == iResourceBuildingCnt)
					{
						aiBuilding.m_MaxResouceToBeAcquired +=
							combatResult.m_MaxGoldToBeAcquired - (aiBuilding.m_MaxResouceToBeAcquired * iResourceBuildingCnt);
					} // if // 마지막에 나누어 떨어지지 않는 나머지 추가
				}
				else if (pair.Value.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.LUMBERHOUSE || pair.Value.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.FOREST) // sawmill, basecastle
				{
					AIBuilding aiBuilding = pair.Value.m_AIO as AIBuilding;
					++iCntWoodGetBuilding;
					// Lumber is split the same way: 700 over 3 lumber buildings gives 233, 233 and
					// 233 + (700 - 699) = 234.
					aiBuilding.m_MaxResouceToBeAcquired = combatResult.m_MaxWoodToBeAcquired / iLumberHouseBuildingCnt;
					if (iCntWoodGetBuilding == iLumberHouseBuildingCnt)
					{
						aiBuilding.m_MaxResouceToBeAcquired +=
							combatResult.m_MaxWoodToBeAcquired - (aiBuilding.m_MaxResouceToBeAcquired * iLumberHouseBuildingCnt);
					} // if // 마지막에 나누어 떨어지지 않는 나머지 추가
				} // else if
			} // for
		} //

		// ----------------
		if (MyUIManager.instance)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		// The stage is set to NowPveAttackPreview only after the zone and per-building caps are
		// ready; the owner info panel and advice close follow.
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowPveAttackPreview;


		if (MyUIManager.instance)
			MyUIManager.instance.m_AttackMenuManager.SetPveZoneOwnerInfo(copiedPlayer.m_AttackRecordInfo.GetOwnerLevelText(), 5, -5, 0);

		MyUIManager.instance.m_AdviceMgr.Close();
	} // Handle_SNReadyPveWarResponse

	void Handle_SNGachaItemListServerSend(PlayerSessionProxy playerProxy, object packet, System.Action<PlayerSessionProxy, object> callback)
	{
		FPacket.Log("Recv Handle_SNGachaItemListServerSend");
		GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND p = packet as GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND;

		var itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		for (int i = 0; i < p.m_stListGachaItem.Count; ++i)
		{
			// Bonus entries are items the client already has and are only looked up; other entries
			// are registered as new gacha items. Either kind is added to the reward list only when
			// an item results.
			if (p.m_stListGachaItem[i].m_bIsBonus)
			{
				var item = itemManager.FindGachaItem((ulong)p.m_stListGachaItem[i].m_iSerialID, false);
				if (item != null)
				{
					MyUIManager.instance.m_ListCastleUpgradeBonusItems.Add(item);
				} // if
			} // if
			else
			{
				var item = itemManager.RegisterGachaItem((ulong)p.m_stListGachaItem[i].m_iSerialID,
												(ObjectGroupEnum)p.m_stListGachaItem[i].m_enGroup,
												(ObjectTypeEnum)p.m_stListGachaItem[i].m_enKind,
												p.m_stListGachaItem[i].m_iLevel,
												p.m_stListGachaItem[i].m_iObjid,
												0, -1);
				if (item != null)
				{
					MyUIManager.instance.m_ListCastleUpgradeBonusItems.Add(item);
				} // if
			} // else
		} // for

		// The reward window opens after all listed items are collected, including when the list is
		// empty.
		MyUIManager.instance.OpenCastleLvUpRewardWindow();
	}

	// The PvE side's owner record (id, name, level, rank points) goes onto the player that stands
	// for it: the copied PvE player when the attack starts, the own player when it ends.
	private void ApplyDataAfterPveAttack(GameClient player, GameProtocol.__PVE_PLAYER_DATA__ data, Relation relation)
	{
		player.m_PlayerDbKey = data.m_iOwnerPID;
		player.m_NickName = data.m_strOwnerPlayerName;
		player.m_Level = data.m_iOwnerPlayerLevel;
		player.m_HonorPoint = data.m_iOwnerPlayerRP;
		// A PvE map's defender: its village is the map file the map file manager read for this war.
		if (relation == Relation.PVE && PveMapFileManager.instance.m_MapMaxInfo != null)
			HandlePveWorld(player, PveMapFileManager.instance.m_MapMaxInfo, Relation.ENEMY);
	}
}
