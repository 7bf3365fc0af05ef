/*******************************************
 * 	Auto managed by ObraRoCodeGenerator
 ************************************************/

using System;
using System.Collections.Generic;
// import global types


using ObraRo;
using GameProtocol;
using A = GameProtocol;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
	/// <summary>
	/// Applies the server's end-of-war result to local state in a fixed order: building counters,
	/// item durability, guild house items, resource totals, army camps and heroes, then player
	/// stats. Player info is refreshed and the result window is opened before the unit production
	/// data is applied.
	/// </summary>
	void Handle_SNoEndWarResultResponse(ObraRo.PlayerSessionProxy proxy, object data , System.Action<ObraRo.PlayerSessionProxy, object> nextHandler)
	{
		FPacket.Log("Recv SNoEndWarResultResponse");

		A.SNoEndWarResultResponse msg = data as A.SNoEndWarResultResponse;

		// The saved war result is released before the ret check, so it is released on failure as
		// well.
		MyUIManager.instance.ReleaseSaveWarResult();
		// On failure the error handler's return value is passed to the restart message box as its
		// redownload flag, and the early return leaves all local state unchanged.
		if (msg.ret != GameProtocol.RET.RET_SUCCESS)
		{
			bool redownload = Process_Handle_Error_Exception(msg.ret);
			FPacket.Log("Recv SNoEndWarResultResponse error!!");

			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNoEndWarResultResponse error!! : " + msg.ret.ToString(), (int)msg.ret, redownload);
			return;
		}

		for (int i = 0; i < msg.listBuildingHit.Count; ++i)
		{
			// Object IDs come from the building UID, Relation.NONE and the building type. A hit
			// whose building is missing or has no AI object is skipped.
			IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.CreateObjectID(msg.listBuildingHit[i].nBuildingUID, Relation.NONE, msg.listBuildingHit[i].nBuildingType));
			if (io != null)
			{
				if (io.m_AIO != null)
				{
					io.m_AIO.m_Counter = msg.listBuildingHit[i].nCounter;
				}
			}
		}

		// Only items the item manager still tracks as in use are changed.
		for (int i = 0; i < msg.listDestroyGachaItem.Count; ++i)
		{
			UsingGachaItem usingItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem(msg.listDestroyGachaItem[i].nGachaUID);
			if (usingItem != null)
			{
				// 파괴되었음..
				usingItem.m_iMaxUsingTime = msg.listDestroyGachaItem[i].nDurabilityMax;
			}
		}

		// When the fight was at a guild house, every gacha item equipped on each of the player's
		// guild house objects is unregistered.
		if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null && MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_IsGuildHouse)
		{
			// 해당 가챠아이템 삭제...
			Dictionary<ulong, IsoObject> lstGuildHouse = MyGameManager.instance.m_ActivePlayer.GetIsoObjectTypes(ObjectTypeEnum.GUILDHOUSE);
			if (lstGuildHouse != null)
			{
				foreach (KeyValuePair<ulong, IsoObject> kv in lstGuildHouse)
				{
					List<UsingGachaItem> usingItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.GetEquipedObject(kv.Key);
					if (usingItem != null)
					{
						for (int i = 0; i < usingItem.Count; ++i)
						{
							MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem(usingItem[i]);
						}
					}
				}
			}
		}

		// 자원 누적..
		if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null)
		{
			// The map is created on first use so that totals can build up across results.
			if (MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted == null)
			{
				MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted = new Dictionary<ObjectTypeEnum, int>();
			}

			for (int i = 0; i < msg.listResHit.Count; ++i)
			{
				ObjectTypeEnum ot = (ObjectTypeEnum)msg.listResHit[i].nBuildingType;
				// An existing entry grows by nDelta, and a new entry starts from nDelta.
				if (MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted.ContainsKey(ot))
				{
					// For example, a stored 300 for a type plus an nDelta of 50 leaves 350.
					int count = MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted[ot];
					MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted[ot] = count + msg.listResHit[i].nDelta;
				}
				else
				{
					MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_dicResourceHitted.Add(ot, msg.listResHit[i].nDelta);
				}
			}
		}

		// Every defense camp the player owns recounts its units, whatever this message holds.
		Dictionary<ulong, IsoObject> lstArmyCamp = MyGameManager.instance.m_ActivePlayer.GetIsoObjectTypes(ObjectTypeEnum.HABITAT_DEFENSE);
		if (lstArmyCamp != null)
		{
			foreach (KeyValuePair<ulong, IsoObject> kv in lstArmyCamp)
			{
				IsoObject io = kv.Value;
				AIArmyCamp ac = io.m_AIO as AIArmyCamp;
				if (ac != null)
				{
					ac.AdjustUnitCount();
				}
			}
		}

		// 영웅 침대 탑뷰티 업데이트.. (체력은 업데이트되어 있음)
		if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null)
		{
			// If the used-hero list is null, the heroes in the message are skipped entirely,
			// including the update to their items.
			if (MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_UsedHeros != null)
			{
				// The used-hero list is rebuilt from the server, so any local entries are
				// discarded. Each hero's item takes the server's exp and level.
				MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_UsedHeros.Clear();
				for (int i = 0; i < msg.listUsedHero.Count; ++i)
				{
					CombatHero hero = new CombatHero();
					// The UID is stored as int here and cast back to ulong for the lookup further
					// down.
					hero.m_iGachaItemID = (int)msg.listUsedHero[i].nGachaUID;
					hero.m_iExp = msg.listUsedHero[i].nExp;
					hero.m_iLevel = msg.listUsedHero[i].nLevel;
					MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_UsedHeros.Add(hero);
					// 실제 아이템에 반영도..
					MyGameManager.instance.m_ActivePlayer.m_ItemManager.SetUsingGachaItem(hero);

					// A positive remaining time marks a hero that has not arrived. Its altar is
					// found through the item's parent AI object, takes the remaining time and is
					// put into BHeroSleep. Items not flagged as used this time are left alone.
					if (msg.listUsedHero[i].nRemainedTime > 0)
					{
						// 도착하지 않은 영웅..
						UsingGachaItem ugi = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)hero.m_iGachaItemID);
						if ((ugi != null) && ugi.m_bUsingThisTime == true)
						{
							IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(ugi.m_ParentAIO);
							if (io != null)
							{
								if (io.m_AIO != null)
								{
									AIHeroAltar aiHeroAltar = io.m_AIO as AIHeroAltar;
									if (aiHeroAltar != null)
									{
										aiHeroAltar.SetRemainedTime(msg.listUsedHero[i].nRemainedTime);
										aiHeroAltar.currentState = AIBuilding.AIBuildingStates.BHeroSleep;
									}
								}
							}
						}
					}
				}
			}
		}

		// The castle index is truncated to ushort.
		MyGameManager.instance.m_ActivePlayer.m_iCastleID = (ushort)msg.nCastleIndex;
		MyGameManager.instance.m_ActivePlayer.SetGoldInControl(msg.nMyGold);
		MyGameManager.instance.m_ActivePlayer.m_iMyHonorPoint = msg.nMyHonorPoint;
		MyGameManager.instance.m_ActivePlayer.m_iMyAttackWin = msg.nWinAttack;
		// Experience is added to the current total, while gold, honor and attack wins are replaced
		// by the server values.
		MyGameManager.instance.m_ActivePlayer.m_iCurExp += msg.nExpGain;

		// The UI token count comes from the player's current token value, not from nGachaToken in
		// this message.
		MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.m_iCurGachaToken;

		if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null)
		{
			// These fields hold only this battle's gains for display.
			MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_iPlayerExp = msg.nExpGain;
            MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_iGachaToken = msg.nGachaToken;
		}

		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
		MyUIManager.instance.OpenWarResultWindow();

		// For each camp whose units did not arrive, production is stopped and reset, and then the
		// server's remaining time and state are applied.
		for (int i = 0; i < msg.listNotReachUnit.Count; ++i)
		{
			ulong uid = IntConverter.ToUlong(msg.listNotReachUnit[i].nBuildingUID);
			ulong id = GenerateID.CreateObjectID(uid, Relation.NONE, msg.listNotReachUnit[i].nBuildingType);

			IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(id);
			if (io != null)
			{
				if (io.m_AIO != null)
				{
					AIArmyCamp ai = io.m_AIO as AIArmyCamp;
					if (ai != null)
					{
						bool bStoped = ai.StopProducingUnit(true);
						ai.InitProducingUnits();
						ai.SetRemainedTime(msg.listNotReachUnit[i].nRemainTime);
						ai.SetCurrentStateFromInt(msg.listNotReachUnit[i].nState);
					}
				}
			}
		}

		// Town hall hits update item durability in the same way as the destroyed-item list above.
		for (int i = 0; i < msg.listTownHallHit.Count; ++i)
		{
			ItemManager im = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
			UsingGachaItem ugi = im.FindUsingGachaItem(msg.listTownHallHit[i].nGachaUID);
			if (ugi != null)
			{
				ugi.m_iMaxUsingTime = msg.listTownHallHit[i].nDurabilityMax;
			}
		}

		// Camps are collected without duplicates, so each camp starts producing once, after all of
		// its queued units have been added.
		List<AIArmyCamp> listArmyCmp = new List<AIArmyCamp>();
		for (int i = 0; i < msg.listProducingUnit.Count; ++i)
		{
			long uid = msg.listProducingUnit[i].nBuildingUID;
			// The object type is always HABITAT_DEFENSE here. Entries whose object is not an army
			// camp are skipped.
			ulong id = GenerateID.CreateObjectID((ulong)uid, Relation.NONE, (int)ObjectTypeEnum.HABITAT_DEFENSE);
			AIObject aititem = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(id);
			AIArmyCamp ai = aititem as AIArmyCamp;
			if (ai == null)
			{
				continue;
			}
			bool adding = ai.AddProduceUnitQ((ulong)msg.listProducingUnit[i].nUnitUID, msg.listProducingUnit[i].nKind, false);
			if (listArmyCmp.Contains(ai) == false)
			{
				listArmyCmp.Add(ai);
			}
		}

		for (int i = 0; i < listArmyCmp.Count; ++i)
		{
			listArmyCmp[i].TryStartProducingSoldier(false);
		}
	}
	
	/// <summary>
	/// Fills the defense history window from the server's list. This handler does no ret check.
	/// </summary>
	void Handle_SNDefenseResultResponse(ObraRo.PlayerSessionProxy proxy, object data , System.Action<ObraRo.PlayerSessionProxy, object> nextHandler)
	{
		FPacket.Log("Recv Handle_SNDefenseResultResponse");

		A.SNDefenseResultResponse msg = data as A.SNDefenseResultResponse;

		// An empty list leaves both the window and the new-message counter unchanged.
		if (msg.listDefenceResult.Count > 0)
		{
			if (MyUIManager.instance.mDefenceHistoryWin != null)
			{
				// Sums honor over all entries. For example, entries worth 10, 20 and 5 give 35.
				int todayHonor = 0;
				// The window is cleared first, so it shows only the entries from this response.
				MyUIManager.instance.mDefenceHistoryWin.ClearDefenceInfos();
				for (int i = 0; i < msg.listDefenceResult.Count; ++i) {
					SNDefenseResultResponse.SNDefenceResult info = msg.listDefenceResult[i];
					MyUIManager.instance.mDefenceHistoryWin.AddDefenceInfo(info.nAttackerId, 
						info.nAttackerName, info.nBuildingType, info.nHonor, info.nDurabilityAtack, info.nTime);
					todayHonor += msg.listDefenceResult[i].nHonor;
				}

			    MyUIManager.instance.mDefenceHistoryWin.SetDefenceHonorPoint(todayHonor);
				MyUIManager.instance.mDefenceHistoryWin.OpenWindow();
			}
			
			// The counter is set even when the history window is null.
			MyUIManager.instance.m_iNumNewDefenceMsg = msg.listDefenceResult.Count;
		}
	}

	/// <summary>
	/// Shows the result of a gacha run and registers the items it produced. Resource results go to
	/// the UI, and all other results become gacha items.
	/// </summary>
	void Handle_SNRunGachaResponse(ObraRo.PlayerSessionProxy proxy, object data , System.Action<ObraRo.PlayerSessionProxy, object> nextHandler)
	{
		FPacket.Log("Recv Handle_SNRunGachaResponse");

		A.SNRunGachaResponse msg = data as A.SNRunGachaResponse;


		// The network lock is released before the ret check, so a failed run also unlocks input.
		MyUIManager.instance.m_bNetLock = false;
		if (msg.ret != GameProtocol.RET.RET_SUCCESS)
		{
			bool redownload = Process_Handle_Error_Exception(msg.ret);
			FPacket.Log("Recv Handle_SNRunGachaResponse error!!");

			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNRunGachaResponse error!! : " + msg.ret.ToString(), (int)msg.ret, redownload);
			return;
		}

		int ngacha = msg.listGachaResult.Count;
		// Only single and ten-pull results are handled. Any other count returns without a UI
		// update or a token change.
		if (ngacha != 1 && ngacha != 10)
			return;

		if (MyUIManager.instance.GachaResultWin == null)
			return;
		
		// The ten-pull layout is chosen before the results are added to their slots.
		MyUIManager.instance.GachaResultWin.OnRecvSetTenGacha(ngacha == 10 ? true : false);
		for (int i = 0; i < ngacha; ++i)
		{
			SNRunGachaResponse.SNGachaResult result = msg.listGachaResult[i];
			ObjectGroupEnum type = (ObjectGroupEnum)result.nKind;
			ulong uid = (ulong)result.nUID;
			// ObjectGroupEnum.RESOURCE results are shown as resource rewards. The loop index i
			// gives the result's slot in the window.
			if (type == ObjectGroupEnum.RESOURCE)
			{
				MyUIManager.instance.ProcessRscItem((ObjectTypeEnum)result.nType);
				MyUIManager.instance.GachaResultWin.OnRecvRscItem((ObjectTypeEnum)result.nType, i);
			}
			else
			{
				GachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem(uid, type, (ObjectTypeEnum)result.nType, result.nLevel, result.nX, 0, -1);

				// A failed registration returns mid-loop. Items registered earlier stay
				// registered, and the success flag and token are left unchanged.
				if (item == null)
					// 무언가 문제가 있다...
					return;

                if(MyUIManager.instance.GachaResultWin != null)
                {
                    MyUIManager.instance.GachaResultWin.OnRecvGachaItem(item, i);
                }
			}
		}

		MyUIManager.instance.m_bSuccGachaRes = true;
        // If the run window is not active, the result window is opened. Otherwise the run window
        // is told that results have arrived.
        if (!MyUIManager.instance.GachaRunWin.IsActivated())
        {
            MyUIManager.instance.OpenGachaResultWindow();
        }
        else
        {
            MyUIManager.instance.GachaRunWin.OnRecvGacha();
        }

        // The token count is taken from the server value, not worked out locally.
        MyGameManager.instance.m_ActivePlayer.SetGachaTokenInControl(msg.nMyGachaToken);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

		Process_Handle_Error_Exception(msg.ret);
	}

	/// <summary>
	/// On failure only the error handler runs, with no message box. On success each returned
	/// inventory item is registered with the item manager in the same way as gacha results, with 0
	/// and -1 as the last arguments.
	/// </summary>
	void Handle_SNBuildingWithdrawResponse(ObraRo.PlayerSessionProxy proxy, object data , System.Action<ObraRo.PlayerSessionProxy, object> nextHandler)
	{
		FPacket.Log("Recv Handle_SNBuildingWithdrawResponse");

		A.SNBuildingWithdrawResponse msg = data as A.SNBuildingWithdrawResponse;

		if (msg.ret != GameProtocol.RET.RET_SUCCESS)
		{
			bool redownload = Process_Handle_Error_Exception(msg.ret);
		}
		else
		{
			for (int i = 0; i < msg.listNewInventoryItem.Count; ++i)
			{
				// The signed UID from the message is converted to ulong before registration.
				ulong uid = IntConverter.ToUlong(msg.listNewInventoryItem[i].nGachaUID);
				GachaItem newitem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem(uid, (ObjectGroupEnum)msg.listNewInventoryItem[i].nKind,
							(ObjectTypeEnum)msg.listNewInventoryItem[i].nType, msg.listNewInventoryItem[i].nLevel, msg.listNewInventoryItem[i].nX, 0, -1);
			}
		}
	}
}
