using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Uses an item on a building of the village (in game.unity, on MyUIManager's object). When an
/// item is chosen, ReadyItemActionToBuilding marks the buildings it can act on; the building the
/// player then taps gets the item's action, chosen by the select mode:
///   NEED_TO_SELECT_HUT_FOR_UPGRADE_ITEM: an idle hut opens the item upgrade window;
///   NEED_TO_SELECT_BUILDING_FOR_REDUCE_TIME: a building at work takes the time-reduce item;
///   otherwise a building item changes a building of its class, a unit or hero item opens the
///   camp (or headquarters) it can go into.
/// </summary>
public class ItemActionManager : MonoBehaviour
{
	[System.NonSerialized] public GachaItem m_Item = null;
	[System.NonSerialized] public List<IsoObject> m_Targets = new List<IsoObject>();
	[System.NonSerialized] public float m_fZoom = 1.0f;

	bool IsTarget(IsoObject io, GachaItem item)
	{
		if (io == null || io.m_AIO == null || item == null)
			return false;
		if (item.m_ObjectGroup == ObjectGroupEnum.BUILDING)
			return MyUIManager.instance.OnSelectIsoToChangeBuilding(io, item);
		if (item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT || item.m_ObjectGroup == ObjectGroupEnum.HERO)
			return MyUIManager.instance.OnSelectIsoToInsertUnit(io, item);
		return false;
	}

	/// <summary>
	/// Marks every building of the player's village the item can act on. False when there is none.
	/// </summary>
	public bool ReadyItemActionToBuilding(GachaItem item, SelectEnum mode)
	{
		OnReleaseIsoSelectMode();
		if (item == null)
			return false;

		GameClient player = MyGameManager.instance.m_ActivePlayer;
		foreach (KeyValuePair<ulong, IsoObject> kv in player.m_BuildList)
		{
			if (IsTarget(kv.Value, item))
			{
				m_Targets.Add(kv.Value);
				SelectIsoObjCursor.CreateSelectCursor(IsoMapManager.m_ObjectLayer, kv.Value.m_CurrentMapLocIndex);
			}
		}
		if (m_Targets.Count == 0)
			return false;
		m_Item = item;
		return true;
	}

	/// <summary>
	/// Runs the item's action on the tapped building. False when the building does not take it.
	/// </summary>
	public bool OnSelectIsoForItemAction(IsoObject io)
	{
		SelectManager select = MyUIManager.instance.m_SelectManager;
		GachaItem item = select.m_ItemForIsoAction;
		if (io == null || io.m_AIO == null || item == null)
			return false;

		switch (select.m_SelectEnum)
		{
			case SelectEnum.NEED_TO_SELECT_HUT_FOR_UPGRADE_ITEM:
				if (MyUIManager.instance.OnSelectIsoToUpgradeItem(io, item) == false)
					return false;
				select.ReleaseIsoSelectMode();
				MyUIManager.instance.OpenUnitUpWindow(null, io.m_AIO);
				return true;

			case SelectEnum.NEED_TO_SELECT_BUILDING_FOR_REDUCE_TIME:
				if (select.IsInTimeWork(io.m_AIO) == false)
					return false;
				MyUIManager.instance.StartCoroutine(MyUIManager.instance.OnSelectIsoToReduceTime(io, item));
				select.ReleaseIsoSelectMode();
				return true;
		}

		if (m_Targets.Contains(io) == false || IsTarget(io, item) == false)
			return false;

		if (item.m_ObjectGroup == ObjectGroupEnum.BUILDING)
		{
			AIBuilding ab = io.m_AIO as AIBuilding;
			if (ab == null)
				return false;
			// As in ChangeBuildingWindow: a busy building is not changed.
			if (!ab.IsComprehensiveIdleState())
			{
				string strErr = Localization.instance.Get("ERR_CHANGEBUILDING_Building_IsBusy");
				MyUIManager.instance.CreateMsgBox(strErr, false, false, NoticeMsgType.eOK);
				return true;
			}
			if (ab.TryChangeBuilding(item) == false)
				return false;
			select.ReleaseIsoSelectMode();
			return true;
		}

		select.ReleaseIsoSelectMode();
		MyUIManager.instance.OpenCampWindow(null, io.m_AIO, false);
		return true;
	}

	/// <summary>
	/// A marked building that is gone (sold, destroyed) is no longer a target.
	/// </summary>
	public void UpdateItemActions()
	{
		for (int i = m_Targets.Count - 1; i >= 0; i--)
		{
			if (m_Targets[i] == null || m_Targets[i].m_AIO == null)
				m_Targets.RemoveAt(i);
		}
	}

	public void OnZoom(float scale)
	{
		m_fZoom = scale;
	}

	public void OnReleaseIsoSelectMode()
	{
		m_Item = null;
		m_Targets.Clear();
	}
}
