/*
 * Handles server replies about instantly finished builds, cancelled builds, battle history, enemy
 * state before an attack, and a few replies that are only logged. Each handler casts the untyped
 * msg to its response type and branches on ret, handing failures to ProcErrCode. Success paths
 * write into shared singletons: IsoMapManager's object manager for buildings and camps,
 * MyGameManager's active player for items, history and combat results, and MyUIManager for menus.
 * The camp and item refresh after an instant build repeats SetRespawnCamp's three passes inline. A
 * cancel is rolled back through the two NotifyRollbackBuildTarget overloads.
 */
using System;
using System.Collections.Generic;
using GameProtocol;

public partial class GamePacketRecvDef : ObraRo.IGamePacketRecvDef
{
	private void Handle_SNImmediatelyBuildBuildingResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		MyUIManager instance = MyUIManager.instance;
		// The network lock is cleared before ret is checked, so it is released on both the success
		// and the error path.
		instance.m_bNetLock = false;
		GDebug.Log("Recv ImmediatelyBuildBuildingResponse");
		SNImmediatelyBuildBuildingResponse sNImmediatelyBuildBuildingResponse = msg as SNImmediatelyBuildBuildingResponse;
		if (sNImmediatelyBuildBuildingResponse.ret == RET.RET_SUCCESS)
		{
			// The key combines the server's buildingID with Relation.FRIEND and the response's
			// worldID. Only an AIBuilding found under that key gets its target menu and completion
			// display refreshed, and isBuilt is passed through unchanged.
			ulong key = GenerateID.Generate(sNImmediatelyBuildBuildingResponse.buildingID, Relation.FRIEND, sNImmediatelyBuildBuildingResponse.worldID);
			AIObject aiObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(key);
			if (aiObject != null)
			{
				AIBuilding aIBuilding = aiObject as AIBuilding;
				if (aIBuilding != null)
				{
					MyUIManager.instance.m_SelectManager.UpdateTargetMenu(aiObject);
					MyUIManager.instance.OnBuildCompletion(aiObject.m_IO, sNImmediatelyBuildBuildingResponse.isBuilt);
				}
			}
			// The three passes below run only when the building counts as built, and they match
			// SetRespawnCamp step for step.
			if (sNImmediatelyBuildBuildingResponse.isBuilt)
			{
				for (int i = 0; i < sNImmediatelyBuildBuildingResponse.respawnCampList.Count; i++)
				{
					ulong key2 = GenerateID.Generate((ulong)((long)sNImmediatelyBuildBuildingResponse.respawnCampList[i].objectID), Relation.FRIEND, sNImmediatelyBuildBuildingResponse.respawnCampList[i].worldID);
					IsoObject iO = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key2);
					if (!(iO == null))
					{
						if (iO.m_AIO != null)
						{
							AIArmyCamp aIArmyCamp = iO.m_AIO as AIArmyCamp;
							if (!(aIArmyCamp == null))
							{
								// Same reset order as in SetRespawnCamp: stop and reinitialise
								// first, then apply the server's timer, exit work and state.
								aIArmyCamp.StopProducingUnit(true);
								aIArmyCamp.InitProducingUnits();
								aIArmyCamp.SetRemainedTime(sNImmediatelyBuildBuildingResponse.respawnCampList[i].spawnLeftSec);
								aIArmyCamp.RunUpgradeExitWork();
								((AIBuilding)aIArmyCamp).SetCurrentStateFromInt((int)sNImmediatelyBuildBuildingResponse.respawnCampList[i].action);
							}
						}
					}
				}
				for (int j = 0; j < sNImmediatelyBuildBuildingResponse.temporaryIAPItemList.Count; j++)
				{
					UsingGachaItem consumableItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)sNImmediatelyBuildBuildingResponse.temporaryIAPItemList[j].itemTimeIDX);
					if (consumableItem != null)
					{
						consumableItem.m_expireTime = sNImmediatelyBuildBuildingResponse.temporaryIAPItemList[j].expireTime;
					}
				}
				// Collects each touched camp once, so production restarts only after all of its
				// queue entries are added.
				List<AIArmyCamp> list = new List<AIArmyCamp>();
				for (int k = 0; k < sNImmediatelyBuildBuildingResponse.updateUnitCount.Count; k++)
				{
					ulong key3 = GenerateID.Generate((ulong)sNImmediatelyBuildBuildingResponse.updateUnitCount[k].targetAIObjectID, Relation.FRIEND, 1004);
					AIArmyCamp aIArmyCamp2 = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(key3) as AIArmyCamp;
					if (!(aIArmyCamp2 == null))
					{
						aIArmyCamp2.AddProduceUnitQ((ulong)((long)sNImmediatelyBuildBuildingResponse.updateUnitCount[k].produceUnitInfo), sNImmediatelyBuildBuildingResponse.updateUnitCount[k].extraUnitCount, false);
						if (!list.Contains(aIArmyCamp2))
						{
							list.Add(aIArmyCamp2);
						}
					}
				}
				for (int l = 0; l < list.Count; l++)
				{
					list[l].TryStartProducingSoldier(false);
					list[l].AdjustUnitCount();
				}
			}
		}
		else
		{
			RET ret = sNImmediatelyBuildBuildingResponse.ret;
			// ProcErrCode handles the code first. A restart message box showing the code's name
			// and numeric value follows in every failure case.
			bool showRMsgBox = ProcErrCode(sNImmediatelyBuildBuildingResponse.ret);
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNImmediatelyBuildBuildingResponse error!! : " + ret.ToString(), (int)sNImmediatelyBuildBuildingResponse.ret, true);
		}
	}

	private void SetRespawnCamp(List<ObjectRespawnAction> respawnCampList, List<ObjProductItemData> updateUnitCount, List<UseTimeItemData> temporaryIAPItemList)
	{
		// Camps are looked up by objectID and worldID as Relation.FRIEND objects. Iso objects with
		// no AI object, or whose AI object is not an AIArmyCamp, are skipped.
		for (int i = 0; i < respawnCampList.Count; i++)
		{
			ulong key = GenerateID.Generate((ulong)((long)respawnCampList[i].objectID), Relation.FRIEND, respawnCampList[i].worldID);
			IsoObject iO = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key);
			if (!(iO == null))
			{
				if (iO.m_AIO != null)
				{
					AIArmyCamp aIArmyCamp = iO.m_AIO as AIArmyCamp;
					if (!(aIArmyCamp == null))
					{
						// Production is stopped and reinitialised before the server's remaining
						// seconds, upgrade exit work and action state are applied. The server
						// values therefore land on a freshly reset camp.
						aIArmyCamp.StopProducingUnit(true);
						aIArmyCamp.InitProducingUnits();
						aIArmyCamp.SetRemainedTime(respawnCampList[i].spawnLeftSec);
						aIArmyCamp.RunUpgradeExitWork();
						((AIBuilding)aIArmyCamp).SetCurrentStateFromInt((int)respawnCampList[i].action);
					}
				}
			}
		}
		for (int j = 0; j < temporaryIAPItemList.Count; j++)
		{
			// Items are matched by itemTimeIDX. Entries with no matching in-use item are skipped,
			// and only the expiry time is overwritten.
			UsingGachaItem consumableItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)temporaryIAPItemList[j].itemTimeIDX);
			if (consumableItem != null)
			{
				consumableItem.m_expireTime = temporaryIAPItemList[j].expireTime;
			}
		}
		// Deduplication example: entries for camps A, A, B give list [A, B]. A gets both queue
		// additions, then TryStartProducingSoldier and AdjustUnitCount run once per camp.
		List<AIArmyCamp> list = new List<AIArmyCamp>();
		for (int k = 0; k < updateUnitCount.Count; k++)
		{
			// Unit-count targets are keyed with the literal world id 1004, not with a world id
			// from the response.
			ulong key2 = GenerateID.Generate((ulong)updateUnitCount[k].targetAIObjectID, Relation.FRIEND, 1004);
			AIArmyCamp aIArmyCamp2 = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(key2) as AIArmyCamp;
			if (!(aIArmyCamp2 == null))
			{
				aIArmyCamp2.AddProduceUnitQ((ulong)((long)updateUnitCount[k].produceUnitInfo), updateUnitCount[k].extraUnitCount, false);
				if (!list.Contains(aIArmyCamp2))
				{
					list.Add(aIArmyCamp2);
				}
			}
		}
		for (int l = 0; l < list.Count; l++)
		{
			list[l].TryStartProducingSoldier(false);
			list[l].AdjustUnitCount();
		}
	}

	private void Handle_SNCancelBuildBuildingResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		GDebug.Log("Recv CancelBuildBuildingResponse");
		SNCancelBuildBuildingResponse sNCancelBuildBuildingResponse = msg as SNCancelBuildBuildingResponse;
		// On failure nothing is rolled back. The player only gets the localized Net_Error box,
		// whose AGREE button carries the "restartgame" callback name.
		if (sNCancelBuildBuildingResponse.ret != RET.RET_SUCCESS)
		{
			bool showRMsgBox = ProcErrCode(sNCancelBuildBuildingResponse.ret);
			MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("Net_Error"), MyGameManager.instance.gameObject, true, Localization.instance.Get("AGREE"), "restartgame", false, string.Empty, string.Empty, MsgBoxType.MBT_CANCEL, 0f);
		}
		else
		{
			// The type-based rollback always runs on success. The id-based one runs in addition
			// when either the destination or the object type id equals 1004.
			NotifyRollbackBuildTarget(sNCancelBuildBuildingResponse.ret, (ObjectTypeEnum)sNCancelBuildBuildingResponse.destObjectTypeID, (ObjectTypeEnum)sNCancelBuildBuildingResponse.objectTypeID);
			if (sNCancelBuildBuildingResponse.destObjectTypeID == 1004 || sNCancelBuildBuildingResponse.objectTypeID == 1004)
			{
				NotifyRollbackBuildTarget(sNCancelBuildBuildingResponse.ret, sNCancelBuildBuildingResponse.itemSN, sNCancelBuildBuildingResponse.objectID);
			}
		}
	}

	private void Handle_SNBattleListResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		GDebug.Log("Recv BattleListResponse");
		SNBattleListResponse sNBattleListResponse = msg as SNBattleListResponse;
		PlayerInfo playerInfo = MyGameManager.instance.m_ActivePlayer.m_playerInfo;
		// isAttacker selects which history list this reply refills, and it is also stored so the
		// player info records which list was fetched last.
		playerInfo.m_bGetAttackHistory = sNBattleListResponse.isAttacker;
		playerInfo.m_unreadBattleCount = sNBattleListResponse.unreadBattle;
		// The chosen list is cleared before rebuilding, so a repeated reply replaces entries
		// instead of appending. The other list is left untouched.
		if (sNBattleListResponse.isAttacker)
		{
			playerInfo.m_attackHistoryList.Clear();
		}
		else
		{
			playerInfo.m_defenceHistoryList.Clear();
		}
		// Each server battle entry becomes one BattleHistoryItemData, with its used and remaining
		// units copied into separate lists in server order.
		for (int i = 0; i < sNBattleListResponse.battleInfo.Count; i++)
		{
			BattleHistoryItemData battleHistoryItemData = new BattleHistoryItemData();
			battleHistoryItemData.m_Index = sNBattleListResponse.battleInfo[i].index;
			battleHistoryItemData.m_DateCreated = sNBattleListResponse.battleInfo[i].dateCreated;
			battleHistoryItemData.m_DueDate = sNBattleListResponse.battleInfo[i].dueTime;
			battleHistoryItemData.m_UserID = sNBattleListResponse.battleInfo[i].userID;
			battleHistoryItemData.m_Seed = sNBattleListResponse.battleInfo[i].battleSeed;
			battleHistoryItemData.m_GoldToGet = sNBattleListResponse.battleInfo[i].goldLooted;
			battleHistoryItemData.m_WoodToGet = sNBattleListResponse.battleInfo[i].wanLooted;
			battleHistoryItemData.m_HonorToGet = sNBattleListResponse.battleInfo[i].honorPoint;
			battleHistoryItemData.m_PetalseDissectPoint = sNBattleListResponse.battleInfo[i].dissectCampNum;
			battleHistoryItemData.m_AcquiredGoldAmt = sNBattleListResponse.battleInfo[i].addedGold;
			battleHistoryItemData.m_AcquiredWoodAmt = sNBattleListResponse.battleInfo[i].addedWood;
			battleHistoryItemData.m_HonorpointAmt = sNBattleListResponse.battleInfo[i].USERHP;
			battleHistoryItemData.m_MaxLevel = sNBattleListResponse.battleInfo[i].maxLevel;
			battleHistoryItemData.m_UserLevel = sNBattleListResponse.battleInfo[i].userLevel;
			battleHistoryItemData.m_WorldID = sNBattleListResponse.battleInfo[i].worldID;
			battleHistoryItemData.m_ObjTypeID = (ObjectTypeEnum)sNBattleListResponse.battleInfo[i].objTypeID;
			// The commander field is filled from secondTypeID, and honor amount from USERHP. The
			// mapping here is the only place these names are tied together.
			battleHistoryItemData.m_FirstCommander = (ObjectTypeEnum)sNBattleListResponse.battleInfo[i].secondTypeID;
			int j = 0;
			while (j < sNBattleListResponse.battleInfo[i].usedUnits.Count)
			{
				BattleUnitInfoData battleUnitInfoData = new BattleUnitInfoData();
				battleUnitInfoData.m_Lv = sNBattleListResponse.battleInfo[i].usedUnits[j].level;
				battleUnitInfoData.m_TypeID = (ObjectTypeEnum)sNBattleListResponse.battleInfo[i].usedUnits[j].unitTypeID;
				battleUnitInfoData.m_UsedNum = sNBattleListResponse.battleInfo[i].usedUnits[j].num;
				battleHistoryItemData.m_UsedUnitList.Add(battleUnitInfoData);
				j++;
			}
			int k = 0;
			while (k < sNBattleListResponse.battleInfo[i].remainUnits.Count)
			{
				BattleUnitInfoData battleUnitInfoData2 = new BattleUnitInfoData();
				battleUnitInfoData2.m_Lv = sNBattleListResponse.battleInfo[i].remainUnits[k].level;
				battleUnitInfoData2.m_TypeID = (ObjectTypeEnum)sNBattleListResponse.battleInfo[i].remainUnits[k].unitTypeID;
				// Remaining units store their count in m_UsedNum too. Only the list they are added
				// to tells used and remaining units apart.
				battleUnitInfoData2.m_UsedNum = sNBattleListResponse.battleInfo[i].remainUnits[k].num;
				battleHistoryItemData.m_RemainUnitList.Add(battleUnitInfoData2);
				k++;
			}
			battleHistoryItemData.m_IsMultajoongUsed = sNBattleListResponse.battleInfo[i].multaJjongUsed;
			battleHistoryItemData.m_PlayerName = sNBattleListResponse.battleInfo[i].playerName;
			if (sNBattleListResponse.isAttacker)
			{
				playerInfo.m_attackHistoryList.Add(battleHistoryItemData);
			}
			else
			{
				playerInfo.m_defenceHistoryList.Add(battleHistoryItemData);
			}
		}
		// The UI event fires only after every entry is added, so listeners see the complete list.
		if (sNBattleListResponse.isAttacker)
		{
			RUIEventMgr.instance.SendEvent("OnRecv_AttackHistoryData", null);
		}
		else
		{
			RUIEventMgr.instance.SendEvent("OnRecv_DefenceHistoryData", null);
		}
	}

	private void Handle_SNSearchChestItemResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		GDebug.Log("Recv SearchChestItemResponse");
		SNSearchChestItemResponse sNSearchChestItemResponse = msg as SNSearchChestItemResponse;
		// Logs the reply and converts childBuilding to ObjectTypeEnum; no game or UI state is
		// changed.
		ObjectTypeEnum childBuilding = (ObjectTypeEnum)sNSearchChestItemResponse.childBuilding;
	}

	private void Handle_SNEnemyStateResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		GDebug.Log("Recv EnemyStateResponse");
		SNEnemyStateResponse sNEnemyStateResponse = msg as SNEnemyStateResponse;
		// The revenge flag is read and then reset before ret is checked, so it is consumed even
		// when the request failed.
		bool isRevenge = MyGameManager.instance.m_ActivePlayer.m_playerInfo.m_isRevenge;
		MyGameManager.instance.m_ActivePlayer.m_playerInfo.m_isRevenge = false;
		if (sNEnemyStateResponse.ret == RET.RET_SUCCESS)
		{
			CombatResult combatResult = new CombatResult();
			// The new CombatResult is attached to the active player before it is filled, replacing
			// any previous result.
			MyGameManager.instance.m_ActivePlayer.m_CombatResult = combatResult;
			combatResult.m_bIsRevenge = isRevenge;
			combatResult.m_MyPlayerLevel = MyGameManager.instance.m_ActivePlayer.m_townHall;
			combatResult.m_EnemyID = MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo.GetPlayerId();
			combatResult.m_EnemyPlayerLevel = MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo.GetPlayerInfo().m_townHall;
			combatResult.m_EnemyName = MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo.GetPlayerInfo().m_name;
			combatResult.m_EnemyHonorPoint = MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo.GetPlayerInfo().m_honorPoint;
			// Backup and main data are initialised first, and the server's maxima and loot-up rate
			// are assigned after that.
			combatResult.InitBackupData();
			combatResult.InitData();
			combatResult.m_MaxBuildingSize = sNEnemyStateResponse.maxSize;
			combatResult.m_MaxHeroToBeKilled = sNEnemyStateResponse.unitTypeCount;
			combatResult.m_MaxGoldToBeAcquired = sNEnemyStateResponse.maxGold;
			combatResult.m_MaxWoodToBeAcquired = sNEnemyStateResponse.maxWood;
			combatResult.m_MaxGoldToBeAcquiredCastle = sNEnemyStateResponse.maxGoldCastle;
			combatResult.m_MaxWoodToBeAcquiredCastle = sNEnemyStateResponse.maxWoodCastle;
			combatResult.m_EvtLootUpRate = sNEnemyStateResponse.lootUpRate;
			// The stage switches to the war preview only on success. A failure leaves the stage
			// and any earlier combat result as they were.
			MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowWarPreview;
			// Unity's object truth test: the zone owner info and friend ids are set only while a
			// UI manager instance exists.
			if (MyUIManager.instance)
			{
				MyUIManager.instance.m_AttackMenuManager.SetZoneOwnerInfo(MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo.GetPlayerInfo(), 5, -5, 0);
				// Friend player and server ids are copied only when friend player info is present.
				// Otherwise they keep the defaults CombatResult gave them.
				if (MyUIManager.instance.m_FriendDataManager.m_FriendPlayerInfo != null)
				{
					combatResult.m_FriendPlayerID = MyUIManager.instance.m_FriendDataManager.m_FriendPlayerID;
					combatResult.m_FriendServerID = MyUIManager.instance.m_FriendDataManager.m_FriendServerID;
				}
			}
		}
		else
		{
			// On failure ProcErrCode is the only reaction; no combat result is created.
			bool showRMsgBox = ProcErrCode(sNEnemyStateResponse.ret);
		}
	}

	private void Handle_SNUpgradeUnitResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		GDebug.Log("Recv UpgradeUnitResponse");
		// Only logs and casts the reply; no state changes.
		SNUpgradeUnitResponse sNUpgradeUnitResponse = msg as SNUpgradeUnitResponse;
	}

	private void Handle_SNEndWarRewardResponse(ObraRo.PlayerSessionProxy proxy, object msg, Action<ObraRo.PlayerSessionProxy, object> hookFunc)
	{
		// Only logs; the message is not read.
		GDebug.Log("Recv SNEndWarRewardResponse");
	}

	// A cancelled build gives its worker back: the hut whose target was the cancelled building
	// (a building of the cancelled type) is freed, as AIHelper.SetAIObjectToTarget(ai) does.
	private void NotifyRollbackBuildTarget(RET ret, ObjectTypeEnum destType, ObjectTypeEnum objType)
	{
		// Only objType is used for the lookup. A null dictionary ends the call, and otherwise
		// every building of that type has its AI object passed to SetAIObjectToTarget.
		Dictionary<ulong, IsoObject> buildings = MyGameManager.instance.m_ActivePlayer.GetBuildingListByType(objType);
		if (buildings == null)
			return;
		foreach (IsoObject io in buildings.Values)
			AIHelper.SetAIObjectToTarget(io.m_AIO);
	}

	// The same for an army camp named by its server object id.
	private void NotifyRollbackBuildTarget(RET ret, int itemSN, int objectID)
	{
		// Unlike the lookups above, this key comes from GenerateID.MakeGuid with Relation.OWN and
		// the HABITAT_DEFENSE type value, built from objectID alone.
		AIHelper.SetAIObjectToTarget(IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)objectID, Relation.OWN, (int)ObjectTypeEnum.HABITAT_DEFENSE)));
	}
}
