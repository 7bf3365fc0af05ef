/*
 * Handles server responses for withdrawing units, equipping, selling, reducing time and upgrading
 * items. Every handler casts the response to its message type and, when eRes is not RET_SUCCESS,
 * stops after CheckErrorRes; several also show a restart message box. On success, server serials
 * become local IDs through GenerateID.ItemID with Relation.MY and the continent. The handlers then
 * change the active player's ItemManager, the matching IsoObject and its AI object on the map, and
 * finally refresh the UI through MyUIManager.
 */
using System;
using System.Collections.Generic;
using GameProtocol;


public partial class GamePacketRecvDef : ObraRo.IGamePacketRecvDef
{
	/// <summary>
	/// Removes the withdrawn unit from the map and registers the items the server returned. If no
	/// local object matches the unit ID, it returns before any item is registered or any UI is
	/// updated, so eGachaItemInfo is then ignored.
	/// </summary>
	private void Handle_SNEndWithdrawResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		ObraRo.FPacket.Logger.Log("Recv Handle_SNEndWithdrawResponse");

		SNEndWithdrawResponse data = arg as SNEndWithdrawResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNEndWithdrawResponse error!!");
			return;
		}

		IsoObject targetUnit = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.ItemID( (ulong)data.eUnitID, Relation.MY, data.eContinent));
		if (targetUnit == null)
			return;

		// The despawn flag is set before the object is removed and destroyed, and m_AIO is still
		// read afterwards to release the selection.
		targetUnit.m_AIO.WantToDespawn = true;

		bool bDestroyGameObject = true;
		IsoMapManager.instance.m_IsoObjectManager.RemoveIsoObject(targetUnit, bDestroyGameObject);

		MyUIManager.instance.m_SelectManager.ReleaseSelected(targetUnit.m_AIO);

		// Each entry is registered with its group and type cast to the local enums, its No value
		// as the fifth argument, and hero index -1.
		for(int n=0;n<data.eGachaItemInfo.Count;n++)
        {
			GachaItem gachaItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem( (ulong)data.eGachaItemInfo[n].ItemAssetID, (ObjectGroupEnum)data.eGachaItemInfo[n].ItemGroup, (ObjectTypeEnum)data.eGachaItemInfo[n].ItemType, data.eGachaItemInfo[n].PileSerial,
				data.eGachaItemInfo[n].No, 0,
				-1 );
		}

		// These refresh calls run after the loop, so they read the player state with all returned
		// items already added.
		MyUIManager.instance.UpdateBuildingCapacity(MyGameManager.instance.m_ActivePlayer);
		MyGameManager.instance.m_ActivePlayer.SetTargetBuildingID( data.eTargetBuildingID);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
	}

	/// <summary>
	/// Applies an equip change in up to two independent steps. When offset_sub_item_id is nonzero,
	/// an in-use item becomes a stored item. When target_item_id is nonzero, a stored item becomes
	/// an in-use item tied to the building and dinos_index. A zero ID skips its step, so one
	/// response can only unequip, only equip, or do both.
	/// </summary>
	private void Handle_SNProcessGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
        // Cleared before the result check, so the UI lock is released on error as well as on
        // success.
        MyUIManager.instance.m_bNetLock = false;

		ObraRo.FPacket.Logger.Log("Recv Handle_SNProcessGachaItemResponse");

		SNProcessGachaItemResponse data = arg as SNProcessGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNProcessGachaItemResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNProcessGachaItemResponse error!! : " + data.eRes, (int)data.eRes);
			return;
        }

		// Local ID of the building, passed to MakeUsingItem for the newly equipped item.
		ulong offset_itemUid = GenerateID.ItemID( (ulong)data.building_item_serial, Relation.MY, data.continent);

		ItemManager imgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;


		// Stays -1 when target_unit_id is 0; otherwise FindGachaIndex supplies the index given to
		// the stored copy.
		int hero_index = -1;

		if (data.target_unit_id != 0)
		    hero_index = imgr.FindGachaIndex( (ulong)data.target_unit_id);

		GachaItem dstItem = null;
		if (data.offset_sub_item_id != 0)
		{
			UsingGachaItem srcItem = imgr.FindUsingGachaItem( (ulong)data.offset_sub_item_id);
			// The stored copy takes group, type and level from the in-use item, then gets
			// offset_cap as its durability and keeps the same ItemEnderType.
			dstItem = imgr.RegisterGachaItem( (ulong)data.offset_item_id, srcItem.m_ObjectGroup, srcItem.m_ObjectType, srcItem.m_Level,
				1, 0,
				hero_index );
			dstItem.Durability = data.offset_cap;
			dstItem.ItemEnderType = srcItem.ItemEnderType;

			// For a HERO, every item found by FindUsingGachaSkillItems under the old unique ID is
			// moved to the new stored ID before the old item is unregistered.
			if (srcItem.m_ObjectGroup == ObjectGroupEnum.HERO)
            {
				ulong uid = (ulong)data.offset_item_id;
				List<UsingGachaItem> equipItemList = imgr.FindUsingGachaSkillItems(srcItem.m_UniqueID, false);
				if( equipItemList != null )
                {
					for( int n=0;n<equipItemList.Count;n++)
                    {
						imgr.ChangeHeroHaveToOtherHero(equipItemList[n], uid ) ;
					}
				}
            }

			// Unregistered last, because srcItem's fields and unique ID are read above.
			bool b = imgr.UnregistGachaItem(srcItem);
		}

		UsingGachaItem goodItem = null;

		if (data.target_item_id != 0)
		{
			GachaItem objItem = imgr.FindGachaItem((ulong)data.target_item_id);

			List<UsingGachaItem> equipItemList = null;
			// The skill list is read while the hero is still registered and is reassigned only
			// after the new in-use item exists.
			if (objItem.m_ObjectGroup == ObjectGroupEnum.HERO)
				equipItemList = imgr.FindUsingGachaSkillItems( objItem.m_UniqueID, false);

			bool r = imgr.UnregistGachaItem((ulong)data.target_item_id);

			// Throws when the stored durability differs from the server's cap.
			if ( objItem.Durability != data.cap )
				throw new Exception();


			// SCROLL items pass 1 as the using handle; all other groups pass 0.
			int using_handle = 0;
			if( objItem.m_ObjectGroup == ObjectGroupEnum.SCROLL)
				using_handle = 1;

			goodItem = imgr.MakeUsingItem( (ulong)data.target_sub_item_id, objItem.m_ObjectGroup, objItem.m_ObjectType, objItem.m_Level,
				using_handle,
				offset_itemUid, data.dinos_index,
				data.continent, ItemState.USING, true);

			goodItem.ItemEnderType = objItem.ItemEnderType;

			if (equipItemList != null)
            {
				for (int n = 0; n < equipItemList.Count; n++)
				{
					imgr.ChangeHeroHaveToOtherHero(equipItemList[n], goodItem.m_UniqueID);
				}
			}
		}

		// goodItem stays null when nothing was equipped, so the UI then receives only the slot
		// index.
		MyUIManager.instance.OnUnitEquipChange( data.dinos_index, goodItem);
	}

	/// <summary>
	/// Removes the sold items, sets the resource amount from the server's value, checks the silos
	/// against the server and informs the inventory window.
	/// </summary>
	private void Handle_SNSellGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		MyUIManager.instance.m_bNetLock = false;

		ObraRo.FPacket.Logger.Log("Recv Handle_SNSellGachaItemResponse");

		SNSellGachaItemResponse data = arg as SNSellGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNSellGachaItemResponse error!!");
			return;
		}


		// DecItem runs eSellItemIDCount times on the same eGachaItemID. A count of 0 removes
		// nothing, but the remaining steps still run.
		for (int n=0;n<data.eSellItemIDCount;n++)
        {
			bool r = MyGameManager.instance.m_ActivePlayer.m_ItemManager.DecItem((ulong)data.eGachaItemID, false);

		}
		// eObjGroup is cast to RscTypeEnum to choose which resource eMineral_GN is written to.
		int remained = MyGameManager.instance.m_ActivePlayer.SetMinerals((RscTypeEnum)data.eObjGroup, data.eMineral_GN);

		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
		MyUIManager.instance.CheckSilosWithServer("Handle_SNSellGachaItemResponse", data.silos);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
		MyUIManager.instance.mInvenWin.OnSellItem((ulong)data.eGachaItemID);

	}

	/// <summary>
	/// Unregisters the item named by exp_item_id and updates a resource with target_item_count.
	/// target_item_id is cast to RscTypeEnum here to pick that resource. If the target unit is on
	/// the map and has an AI object, its remaining time is also set.
	/// </summary>
	private void Handle_SNReduceTimeResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		ObraRo.FPacket.Logger.Log("Recv Handle_SNReduceTimeResponse");

		SNReduceTimeResponse data = arg as SNReduceTimeResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNReduceTimeResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNReduceTimeResponse error!! : " + data.eRes, (int)data.eRes);
			return;
		}

		bool removeSuc = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem( (ulong)data.exp_item_id);

		bool bret3 = MyGameManager.instance.m_ActivePlayer.UpdateMinerals( (RscTypeEnum)data.target_item_id, data.target_item_count);

		IsoObject targetUnit = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.ItemID( (ulong)data.targetUnitAssetID, Relation.MY, data.continent));
		if (targetUnit != null)
		{
			if (targetUnit.m_AIO != null)
				MyUIManager.instance.ChangeRemainedTime(targetUnit.m_AIO, data.remainedTime);
		}

		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

	}

	/// <summary>
	/// Starts upgrading src_item_id inside the building whose local ID comes from offset_item_id.
	/// Normally the stored item is replaced by an in-use item in state UPGRADE. With isImmediately
	/// set, the found item is reused and marked IMMEDIATELY_UPGRADE instead. The building then gets
	/// the time from GetUpgradeTime, and an academy also gets the upgrading unit.
	/// </summary>
	private void Handle_SNUpgradeGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
        MyUIManager.instance.m_bNetLock = false;

		ObraRo.FPacket.Logger.Log("Recv Handle_SNUpgradeGachaItemResponse");

		SNUpgradeGachaItemResponse data = arg as SNUpgradeGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNUpgradeGachaItemResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUpgradeGachaItemResponse error!! : " + data.eRes, (int)data.eRes);
			return;
		}

		ulong newItemSerial = GenerateID.ItemID( (ulong)data.offset_item_id, Relation.MY, data.continent);

		int upgradeTime = 0;
		// isImmediately is passed to the lookup too. If nothing is found, upgradeTime stays 0 and
		// next_item stays null, and the building and UI still receive these values.
		GachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem( (ulong)data.src_item_id, data.isImmediately);
		UsingGachaItem next_item = null;
		if (item != null)
		{
			int remainedDay = 0;
			upgradeTime = MyUIManager.instance.GetUpgradeTime(item.m_ObjectType, item.m_Level, out remainedDay);

			if ( data.isImmediately == false)
			{
				// The in-use item is created before the stored one is unregistered, because its
				// group, type and level are copied from the stored item.
				next_item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.MakeUsingItem((ulong)data.target_item_id, item.m_ObjectGroup, item.m_ObjectType, item.m_Level,
					1, newItemSerial, -1, 
					0,
					ItemState.UPGRADE, true);

				MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem( (ulong)data.src_item_id);
				next_item.m_ItemState = ItemState.UPGRADE;
			}
			else
			{
				// The immediate path reuses the found object as a UsingGachaItem.
				next_item = item as UsingGachaItem;
				next_item.m_ItemState = ItemState.IMMEDIATELY_UPGRADE;
			}
		}

		IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( newItemSerial);
		if (obj != null)
		{
			if (obj.m_AIO != null)
			{
				obj.m_AIO.SetRemainedTime( upgradeTime);
				AIBuilding aibuilding = obj.m_AIO as AIBuilding;
				if (aibuilding != null)
				{
					// Academies also get the item as their upgrading unit before the
					// SetUpgradeGachaItem call that every building receives.
					if (aibuilding.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.ACADEMY)
					{
						AIAcademy aiacademy = aibuilding as AIAcademy;
						if (aiacademy != null)
						{
							IsoObject otherObject = aiacademy.SetUpgradingUnit(next_item);
						}
					}
					bool reb = aibuilding.SetUpgradeGachaItem(next_item);
				}
			}
		}

		MyUIManager.instance.OnRecvUpgradeItem(next_item);

		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);


	}

	/// <summary>
	/// Finishes an upgrade at once. It first stops the building's upgrade. Then either the in-use
	/// item gains one level and returns to USING, or a stored item one level higher is registered
	/// under next_item_id and the old item is unregistered. Only a complete finish calls
	/// OnRecvUpgradeItemEnd.
	/// </summary>
	private void Handle_SNImmediatelyUpgradeGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		ObraRo.FPacket.Logger.Log("Recv Handle_SNImmediatelyUpgradeGachaItemResponse");

		SNImmediatelyUpgradeGachaItemResponse data = arg as SNImmediatelyUpgradeGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNImmediatelyUpgradeGachaItemResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNImmediatelyUpgradeGachaItemResponse error!! : " + data.eRes, (int)data.eRes);
			return;
		}

		ulong fundingBuildingItemSerial = GenerateID.ItemID( (ulong)data.building_item_serial, Relation.MY, data.continent);

		IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(fundingBuildingItemSerial);
        if (obj != null)
        {
            if (obj.m_AIO != null)
            {
				AIBuilding aibuilding = obj.m_AIO as AIBuilding;
				if (aibuilding != null)
                {
					bool tret = aibuilding.TryStopUpgradeGachaItem();
				}
			}
		}

		GachaItem nextItem = null;

		UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem( (ulong)data.item_id);
        // Example: with isCompletelyUpgradeFinish true, an item at level 3 becomes level 4 in
        // place; otherwise a new stored item at level 4 replaces it.
        if (data.isCompletelyUpgradeFinish)
        {
			item.m_Level += 1;
			((UsingGachaItem)item).m_ItemState = ItemState.USING;
		}
		else
        {
			nextItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem((ulong)data.next_item_id, item.m_ObjectGroup, item.m_ObjectType, item.m_Level + 1,
				1, 0,
				-1);
			bool b = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem( item);
		}

		// The target building is set from itemChangedBuildingID in both branches.
		MyGameManager.instance.m_ActivePlayer.SetTargetBuildingID( data.itemChangedBuildingID);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

		if( data.isCompletelyUpgradeFinish )
			MyUIManager.instance.OnRecvUpgradeItemEnd( item);
	}


	/// <summary>
	/// Stops the building's upgrade. When isFinish is set, the item goes back to USING; otherwise a
	/// stored item at the same level replaces it under next_item_id, with no level added, unlike
	/// the end and immediate handlers.
	/// </summary>
	private void Handle_SNCancelUpgradeGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		ObraRo.FPacket.Logger.Log("Recv Handle_SNCancelUpgradeGachaItemResponse");

		SNCancelUpgradeGachaItemResponse data = arg as SNCancelUpgradeGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNCancelUpgradeGachaItemResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNCancelUpgradeGachaItemResponse error!! : " + data.eRes, (int)data.eRes);
			return;
		}


		ulong fundingBuildingItemSerial = GenerateID.ItemID( (ulong)data.building_item_serial, Relation.MY, data.continent);

		IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(fundingBuildingItemSerial);
		if (obj != null)
        {
			if (obj.m_AIO != null)
            {
				AIBuilding aibuilding = obj.m_AIO as AIBuilding;
				if (aibuilding != null)
                {
					bool tret = aibuilding.TryStopUpgradeGachaItem();
				}
			}
		}

		GachaItem nextItem = null;

		UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)data.item_id);
		if( data.isFinish)
			((UsingGachaItem)item).m_ItemState = ItemState.USING;
		else
        {
			nextItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem((ulong)data.next_item_id, item.m_ObjectGroup, item.m_ObjectType, item.m_Level,
				1, 0,
				-1);
			bool b = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem( item);
		}

		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

		// obj was found before the item changed and is reused here to refresh the building's menu
		// after the player info.
		if( obj != null )
        {
			if (obj.m_AIO != null)
			{
				MyUIManager.instance.m_SelectManager.UpdateTargetMenu(obj.m_AIO);
			}
		}

	}

	/// <summary>
	/// Handles the normal end of an upgrade. The building's timer is set to 0, its state to BIdle,
	/// and its menu is refreshed before the item itself changes.
	/// </summary>
	private void Handle_SNEndUpgradeGachaItemResponse(ObraRo.PlayerSessionProxy sender, object arg, System.Action<ObraRo.PlayerSessionProxy, object> nextHandle)
    {
		ObraRo.FPacket.Logger.Log("Recv Handle_SNEndUpgradeGachaItemResponse");

		SNEndUpgradeGachaItemResponse data = arg as SNEndUpgradeGachaItemResponse;

		if (data.eRes != GameProtocol.RET.RET_SUCCESS)
		{
			bool b = CheckErrorRes(data.eRes);
			ObraRo.FPacket.Logger.Log("Recv Handle_SNEndUpgradeGachaItemResponse error!!");
			MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndUpgradeGachaItemResponse error!! : " + data.eRes, (int)data.eRes);
			return;
		}


		ulong fundingBuildingItemSerial = GenerateID.ItemID( (ulong)data.building_item_serial, Relation.MY, data.continent);

		IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(fundingBuildingItemSerial);
		if (obj != null)
		{
			if (obj.m_AIO != null)
			{
				AIBuilding aibuilding = obj.m_AIO as AIBuilding;
				if (aibuilding != null)
				{
					//time reset
					aibuilding.SetRemainedTime(0);
					aibuilding.currentState = AIBuilding.AIBuildingStates.BIdle;

					MyUIManager.instance.m_SelectManager.UpdateTargetMenu(obj.m_AIO);
				}
			}
		}

		GachaItem nextItem = null;

		UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)data.item_id);
		// On isFinish, LevelUpGachaItem raises the level, whereas the immediate handler adds 1 to
		// m_Level directly. Otherwise, a stored item at level + 1 replaces the in-use one.
		if( data.isFinish)
        {
			MyGameManager.instance.m_ActivePlayer.m_ItemManager.LevelUpGachaItem(item);
			((UsingGachaItem)item).m_ItemState = ItemState.USING;
		}
		else
		{
			nextItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem((ulong)data.next_item_id, item.m_ObjectGroup, item.m_ObjectType, item.m_Level + 1,
				1, 0,
				-1);
			bool b = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem( item);
		}
		if (data.isFinish)
			MyUIManager.instance.OnRecvUpgradeItemEnd(item);


	}



}
