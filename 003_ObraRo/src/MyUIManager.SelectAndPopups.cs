/*
 * Turns touches on the player's own world map into selection, moving, wall dragging and fence
 * building, and also handles building enchant swaps, the follow-up after a build finishes, and the
 * opening of popup windows. A press goes to SelectProcessStart, each drag step to SelectProcess,
 * and the release to OnUpEvent. The three share state through m_SelectManager.m_SelectEnum, the
 * drag flags and m_bNeedAllFingerRelease, which OnTwoFingerTouch sets so that all three ignore
 * input. Enchants are queued by RegisterEnchantBuilding, released by OnEnchantBuildingTimeEnd and
 * carried out by ApplyBuildingEnchant. ActivatePopupUI keeps a reference count so that nested
 * popups share one root.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class MyUIManager : MonoBehaviour
{
	/// <summary>
	/// Press handler that advances the selection state machine. From NONE it goes to NEW with a
	/// candidate; from NORMAL it goes to MOVE when the press hits the current target, starts a
	/// fence drag, or picks another object as NEW; from MOVE_NEW it goes to MOVE; from MOVE_WALL it
	/// goes to MOVE_WALL_START.
	/// </summary>
	public void SelectProcessStart()
	{
		if (this.m_bNeedAllFingerRelease)
		{
			return;
		}
		// The tile is computed once, before the stage check, and every branch below reuses it.
		Vector2 tileIndexFromScreenPoint = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			return;
		}
		// While the state is CHECK_STATION, presses change nothing.
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.CHECK_STATION)
		{
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.NONE)
		{
			// Only static objects become candidates here. The press start time is in seconds since
			// the scene loaded.
			IsoObject staticUnderIndex = IsoMapManager.m_ObjectLayer.GetStaticUnderIndex(tileIndexFromScreenPoint);
			if (staticUnderIndex != null)
			{
				this.m_SelectManager.m_SelectCandidate = staticUnderIndex;
				this.m_SelectManager.m_SelectEnum = SelectEnum.NEW;
				this.m_SelectManager.m_SteadyPressStartTime = Time.timeSinceLevelLoad;
				// m_TouchDownObj is set only on this path from NONE, not when another object is
				// chosen while one is already selected.
				this.m_TouchDownObj = staticUnderIndex;
			}
		}
		else if (this.m_SelectManager.m_SelectEnum == SelectEnum.NORMAL)
		{
			if (this.m_SelectManager.m_CurrentTarget != null)
			{
				// The hit test uses a footprint scaled by TileSize, or by 1 in arrange mode.
				int iTileByteSize = MyDefinition.TileSize;
				if (this.m_SelectManager.m_bArrangeMode)
				{
					iTileByteSize = 1;
				}
				if (IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(this.m_SelectManager.m_CurrentTarget.m_IO, this.m_SelectManager.m_CurrentTarget.m_IO.m_CurrentMapLocIndex, (int)tileIndexFromScreenPoint.x, (int)tileIndexFromScreenPoint.y, iTileByteSize))
				{
					this.m_bFenceBuildDragging = false;
					this.m_bTargetObjPressed = true;
					// The touch is aligned to the object's grid before the offset is taken, so the
					// offset is in the same aligned units the drag uses.
					this.m_SelectManager.m_SelectTouchPoint = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileIndexFromScreenPoint);
					// This grab offset keeps the object from jumping to the finger. For example, a
					// start of (10,10) and a touch of (11,12) give a diff of (-1,-2), so a later
					// drag to (15,15) moves the object to (14,13).
					this.m_SelectManager.m_SelectDiff = this.m_SelectManager.m_CurTargetStartPos - this.m_SelectManager.m_SelectTouchPoint;
					this.m_SelectManager.m_SelectEnum = SelectEnum.MOVE;
				}
				else if (this.m_SelectManager.IsFenceDragBuildStart(tileIndexFromScreenPoint))
				{
					// A fence drag takes priority over picking a new object, and OnUpEvent ends
					// it.
					this.m_bFenceBuildDragging = true;
				}
				else if (!this.m_bFenceBuildDragging)
				{
					this.m_bFenceBuildDragging = false;
					IsoObject staticUnderIndex2 = IsoMapManager.m_ObjectLayer.GetStaticUnderIndex(tileIndexFromScreenPoint);
					// Pressing empty ground, or the target itself outside its footprint, keeps the
					// current selection. Only a different static object becomes the NEW candidate.
					if (staticUnderIndex2 != null && staticUnderIndex2 != this.m_SelectManager.m_CurrentTarget.m_IO)
					{
						this.m_SelectManager.m_SelectCandidate = staticUnderIndex2;
						this.m_SelectManager.m_SelectEnum = SelectEnum.NEW;
						this.m_SelectManager.m_SteadyPressStartTime = Time.timeSinceLevelLoad;
					}
				}
			}
		}
		else if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_NEW)
		{
			// The test uses the point where the template was placed, m_SelectMovePoint, and always
			// TileSize. A press outside that footprint leaves the state at MOVE_NEW.
			if (!IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(this.m_SelectManager.m_CurrentTarget.m_IO, this.m_SelectManager.m_SelectMovePoint, (int)tileIndexFromScreenPoint.x, (int)tileIndexFromScreenPoint.y, MyDefinition.TileSize))
			{
				return;
			}
			this.m_SelectManager.m_SelectTouchPoint = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileIndexFromScreenPoint);
			this.m_SelectManager.m_SelectEnum = SelectEnum.MOVE;
			// The offset is measured from the template's move point rather than from a map
			// location, so the drag continues from where it was placed.
			this.m_SelectManager.m_SelectDiff = this.m_SelectManager.m_SelectMovePoint - this.m_SelectManager.m_SelectTouchPoint;
		}
		else if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_WALL)
		{
			this.m_SelectManager.m_SelectTouchPoint = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileIndexFromScreenPoint);
			// The state stays MOVE_WALL unless the aligned touch lands on a selected wall.
			if (this.m_SelectManager.IsThereSeletedWall(this.m_SelectManager.m_SelectTouchPoint))
			{
				this.m_SelectManager.m_SelectEnum = SelectEnum.MOVE_WALL_START;
				this.m_SelectManager.m_SelectDiff = this.m_SelectManager.GetDiffFromBaseWall(this.m_SelectManager.m_SelectTouchPoint);
				// The base wall position is stored here so that later MoveSelectedWall calls have
				// a reference point.
				this.m_SelectManager.SetBaseWallPos();
			}
		}
	}
	/// <summary>
	/// Drag handler that receives the tile under the pointer. Besides the press guards, it also
	/// requires m_bEnableMoveBuilding.
	/// </summary>
	private void SelectProcess(Vector2 tileindex)
	{
		if (this.m_bNeedAllFingerRelease)
		{
			return;
		}
		if (!this.m_SelectManager.m_bEnableMoveBuilding)
		{
			return;
		}
		if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.CHECK_STATION)
		{
			return;
		}
		// Once a move has started, each drag step only repositions the object at the aligned tile
		// plus the grab offset.
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_KEEP_NEW)
		{
			tileindex = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileindex);
			this.m_SelectManager.m_SelectMovePoint = tileindex + this.m_SelectManager.m_SelectDiff;
			this.m_SelectManager.Move(this.m_SelectManager.m_SelectMovePoint);
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_WALL_START)
		{
			tileindex = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileindex);
			this.m_bTargetObjDragging = true;
			// The wall offset is the touch point minus the current tile, the reverse sign of the
			// building offset. Passing true marks the move as still in progress; OnUpEvent passes
			// false.
			Vector2 vector = this.m_SelectManager.m_SelectTouchPoint - tileindex;
			this.m_SelectManager.MoveSelectedWall(vector, true);
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE || this.m_SelectManager.m_SelectEnum == SelectEnum.SELECT_DIMM)
		{
			tileindex = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileindex);
			// A move starts only when the aligned tile differs from the pressed tile, so small
			// jitter within one tile does not start a drag.
			if (this.m_SelectManager.m_SelectTouchPoint != tileindex)
			{
				this.m_SelectManager.m_SelectMovePoint = tileindex + this.m_SelectManager.m_SelectDiff;
				// The state switches to MOVE_KEEP_NEW so that later drag frames take the branch
				// above instead of calling StartMove again.
				this.m_SelectManager.m_SelectEnum = SelectEnum.MOVE_KEEP_NEW;
				this.m_bTargetObjDragging = true;
				this.m_SelectManager.StartMove(this.m_SelectManager.m_SelectMovePoint);
			}
		}
	}
	/// <summary>
	/// Release handler. It clears the pressed flag even in CHECK_STATION. The checks go in this
	/// order: fence drag, wall drag, building drag, dimmed select, plain tap.
	/// </summary>
	public void OnUpEvent()
	{
		if (this.m_bNeedAllFingerRelease)
		{
			return;
		}
		this.m_bTargetObjPressed = false;
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.CHECK_STATION)
		{
			return;
		}
		Vector2 tileIndexFromScreenPoint = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		if (this.m_bFenceBuildDragging)
		{
			// Ending a fence drag takes priority over every selection state.
			this.m_SelectManager.OnEndTakeOutBuildFence();
			this.m_bFenceBuildDragging = false;
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_WALL_START)
		{
			tileIndexFromScreenPoint = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileIndexFromScreenPoint);
			Vector2 leftTileIndex = this.m_SelectManager.m_SelectTouchPoint - tileIndexFromScreenPoint;
			// Passing false commits the wall move that the drag steps previewed with true.
			this.m_SelectManager.MoveSelectedWall(leftTileIndex, false);
			this.m_bTargetObjDragging = false;
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.MOVE_KEEP_NEW)
		{
			tileIndexFromScreenPoint = this.AlignDoubleCoordinate(this.m_SelectManager.m_CurrentTarget.m_IO, tileIndexFromScreenPoint);
			this.m_SelectManager.m_SelectMovePoint = tileIndexFromScreenPoint + this.m_SelectManager.m_SelectDiff;
			// The final position is computed the same way as during the drag and then committed
			// with KeepCurMove.
			this.m_SelectManager.KeepCurMove(this.m_SelectManager.m_SelectMovePoint);
			this.m_bTargetObjDragging = false;
			return;
		}
		if (this.m_SelectManager.m_SelectEnum == SelectEnum.SELECT_DIMM)
		{
			// A release in SELECT_DIMM only returns the state to NORMAL, without selecting the
			// tile.
			this.m_SelectManager.m_SelectEnum = SelectEnum.NORMAL;
			return;
		}
		if (this.IsMouseDragged())
		{
			return;
		}
		// The tile is selected only on a tap; a release after a drag was filtered out above.
		this.SetSelectedTarget(tileIndexFromScreenPoint);
	}
	public void OnTwoFingerTouch()
	{
		this.m_bNeedAllFingerRelease = true;
	}
	public bool ProcessCastleUpgradeBonusitems()
	{
		// Always clears the current bonus item and reports false.
		this.m_curBonusItem = null;
		return false;
	}
	public void CloseAllPopupWindows()
	{
		// The loop ends only if each window's CloseWindow removes it from m_listWindows, since it
		// always closes the last entry. With DontRequireReceiver, a window without that method
		// stays in the list.
		while (BasePopupWindow.m_listWindows.Count > 0)
		{
			BasePopupWindow.m_listWindows[BasePopupWindow.m_listWindows.Count - 1].SendMessage("CloseWindow", this.gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
	public void OnRecvEnchantBuilding()
	{
		if (this.m_CBuildingEnchantWindow != null && NGUITools.GetActive(this.m_CBuildingEnchantWindow.gameObject))
		{
			return;
		}
	}
	/// <summary>
	/// Queues a building swap to newID and newType. It also repoints the first in-use gacha item
	/// attached to the old building's unique id at the new id and type, so the item follows the
	/// replacement.
	/// </summary>
	public void RegisterEnchantBuilding(AIObject aibuilding, ulong newID, ObjectTypeEnum newType)
	{
		EnchantBuildingCmd enchantBuildingCmd = new EnchantBuildingCmd();
		enchantBuildingCmd.ai = aibuilding;
		enchantBuildingCmd.newID = newID;
		enchantBuildingCmd.newType = newType;
		this.m_ListEnchantBuildingCmd.Add(enchantBuildingCmd);
		ItemManager m_ItemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		int count = m_ItemManager.m_UsingItems.Count;
		for (int i = 0; i < count; i++)
		{
			UsingGachaItem usingGachaItem = m_ItemManager.m_UsingItems[i];
			if (usingGachaItem.m_ParentAIO == aibuilding.m_IO.m_UniqueId)
			{
				m_ItemManager.SetEnchantItemUID(newID, usingGachaItem);
				m_ItemManager.SetEnchantItemType(newType, usingGachaItem);
				break;
			}
		}
	}
	private void ApplyBuildingEnchant()
	{
		// Carries out at most one command per call, namely the first whose bCounting is false. The
		// method returns after that command whether or not the swap happened.
		for (int i = 0; i < this.m_ListEnchantBuildingCmd.Count; i++)
		{
			if (this.m_ListEnchantBuildingCmd[i].bCounting)
			{
				continue;
			}
			EnchantBuildingCmd enchantBuildingCmd = this.m_ListEnchantBuildingCmd[i];
			// The command is removed before the stage and null checks, so a command that fails
			// them is dropped, not retried.
			this.m_ListEnchantBuildingCmd.RemoveAt(i);
			if (MyGameManager.instance.GameStage._AIstate.enumState != GameStageFsm.GameStageState.NormalMyWorld)
			{
				return;
			}
			AIObject ai = enchantBuildingCmd.ai;
			if (ai == null)
			{
				return;
			}
			AIBuilding aibuilding = ai as AIBuilding;
			if (aibuilding)
			{
				bool flag = false;
				// Records whether the old building was selected or owned the item window, because
				// both references go stale once it is destroyed.
				if (this.m_SelectManager.m_CurrentTarget == aibuilding)
				{
					this.m_SelectManager.RegisterSelected(null);
					flag = true;
				}
				bool flag2 = false;
				if (MyUIManager.instance.ItemMainWin.m_ParentAI == ai)
				{
					flag2 = true;
				}
				// Location, level and counter are captured before DestroyMe so that the
				// replacement can reuse them.
				Vector2 curMapTileIndex = aibuilding.m_IO.m_CurrentMapLocIndex;
				int level = aibuilding.Level;
				int counter = aibuilding.m_Counter;
				aibuilding.WantToDespawn = true;
				aibuilding.m_IO.DestroyMe(true, false);
				IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
				GameObject original = objectSet.GetObjectPrefab(enchantBuildingCmd.newType);
				IsoObject isoObject = original.GetComponent<IsoObject>();
				IsoObject isoObject2 = null;
				if (isoObject != null)
				{
					bool displayModelOnly = false;
					// The new type is spawned on the same tile with the new id and the old level.
					if (IsoMapManager.m_ObjectLayer.SpawnObject(isoObject.gameObject, curMapTileIndex, out isoObject2, enchantBuildingCmd.newID, Relation.USER, level, displayModelOnly))
					{
						AIObject m_AIO = isoObject2.m_AIO;
						// Timers and targets are reset, and the old counter is carried over to the
						// new building.
						m_AIO.SetRemainedTime(0);
						m_AIO.TargetGuid = 0uL;
						m_AIO.TargetLoc = default(Vector2);
						m_AIO.TargetLoc.x = 0f;
						m_AIO.TargetLoc.y = 0f;
						m_AIO.m_Counter = counter;
						m_AIO.m_CreatedFromServer = true;
						m_AIO.SetIdle();
						AIBuilding aibuilding2 = (AIBuilding)m_AIO;
						aibuilding2.UpdateUnUseEnchantItemMark();
						aibuilding2.CreateTransformEffect();
						// The item window is repointed only if it was open for the old building
						// and is still activated.
						if (flag2 && MyUIManager.instance.ItemMainWin.IsActivated())
						{
							MyUIManager.instance.ItemMainWin.m_ParentAI = m_AIO;
						}
					}
					this.m_SelectManager.OnNewBuilding(isoObject2);
					if (flag)
					{
						// Reselects the replacement when the old building was selected, then calls
						// OnPostUpEvent as a release would.
						this.m_SelectManager.RegisterSelected(isoObject2.m_AIO);
						this.OnPostUpEvent();
					}
				}
			}
			return;
		}
	}
	public void OnEnchantBuildingTimeEnd(AIObject ai)
	{
		// Releases only the first queued command for this object, which makes it eligible for
		// ApplyBuildingEnchant, and sends the enchant tutorial condition with the type name.
		for (int i = 0; i < this.m_ListEnchantBuildingCmd.Count; i++)
		{
			if (this.m_ListEnchantBuildingCmd[i].ai == ai)
			{
				this.m_ListEnchantBuildingCmd[i].bCounting = false;
				MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.RES_SIEG_ENCHANT, ai.m_AIRecord.m_ObjectTypeEnum.ToString(), 0uL));
				break;
			}
		}
	}
	public void OnBuildingLevelUp(AIObject ai)
	{
		if (ai == null)
		{
			return;
		}
		// Only a castle level-up refreshes the number of shop items that can be enabled.
		if (ai.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CASTLE)
		{
			this.UpdateNumEnableShopItem();
		}
	}
	/// <summary>
	/// Follow-up after a build or upgrade finishes. It refreshes the menus and counts, then
	/// branches on the object's type or class. An attack camp skips all of those branches, and the
	/// level tutorial message runs in every case.
	/// </summary>
	public void OnBuildCompletion(IsoObject iso, bool bIsUpgrade = false)
	{
		if (this.m_SelectManager.m_CurrentTarget != null && this.m_SelectManager.m_CurrentTarget == iso.m_AIO)
		{
			this.m_SelectManager.UpdateTargetMenu(iso.m_AIO);
		}
		this.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		ObjectClassTypeEnum objectClassType = iso.m_AIO.m_AIRecord.m_ObjectClassType;
		// A new build always refreshes the shop count, but an upgrade refreshes it only for a
		// castle.
		if (bIsUpgrade)
		{
			if (objectClassType == ObjectClassTypeEnum.CASTLE)
			{
				this.UpdateNumEnableShopItem();
			}
		}
		else
		{
			this.UpdateNumEnableShopItem();
		}
		ObjectTypeEnum objectTypeEnum = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;
		if (objectTypeEnum != ObjectTypeEnum.ATTACKCAMP)
		{
			if (objectTypeEnum == ObjectTypeEnum.RSC_SILO_GOLD || objectTypeEnum == ObjectTypeEnum.RSC_SILO_LUMBER || objectTypeEnum == ObjectTypeEnum.RSC_SILO_FOOD)
			{
				this.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
			}
			else if (objectClassType == ObjectClassTypeEnum.WAREHOUSE)
			{
				this.UpdateWareHouseCapacity(MyGameManager.instance.m_ActivePlayer);
			}
			else if (iso.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV)
			{
				IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
				GameObject original = objectSet.GetObjectPrefab(objectTypeEnum);
				// For environment objects placed from a gacha item, completion tries to use the
				// same item again while any remain in its stack.
				if (original != null && this.m_SelectManager.m_nBuildingGachaItemID != 0uL)
				{
					ulong nBuildingGachaItemID = this.m_SelectManager.m_nBuildingGachaItemID;
					GachaItem gachaItemByAID = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem(nBuildingGachaItemID);
					if (gachaItemByAID != null && gachaItemByAID.m_Stack > 0)
					{
						bool flag = this.m_SelectManager.TryUseItem(gachaItemByAID, SelectEnum.ENV_BUY);
					}
				}
			}
			else if (IsoObjectHelper.IsBuilding(objectClassType))
			{
				IsoDefObjectSet objectSet2 = IsoMapManager.m_ObjectLayer.GetObjectSet();
				GameObject original2 = objectSet2.GetObjectPrefab(objectTypeEnum);
				if (original2 != null)
				{
					// The completed building is deselected before any continuous build starts.
					this.m_SelectManager.RegisterSelected(null);
					if (!bIsUpgrade)
					{
						if (this.m_SelectManager.m_bItemUseFromShop)
						{
							// The gacha id is cleared on the shop path so that the item branch
							// below cannot also fire.
							this.m_SelectManager.m_nBuildingGachaItemID = 0uL;
							if (this.m_SelectManager.CheckCanBuild(objectTypeEnum, iso.m_AIO.Level, false))
							{
								this.m_SelectManager.OnWallBuildComplete(iso);
								this.m_SelectManager.m_ContinueBuildBuilding = true;
								// Starts another template of the same type and level when one more
								// can be built. The two flags are set afterwards so that they hold
								// for that next template.
								bool flag2 = this.m_SelectManager.CreateBuildingTemplateForBuild(objectTypeEnum, 0uL, iso.m_AIO.Level, false);
								this.m_SelectManager.m_bItemUseFromShop = true;
								this.m_SelectManager.m_bNeedBuyItem = true;
							}
						}
						else if (this.m_SelectManager.m_nBuildingGachaItemID != 0uL)
						{
							ulong nBuildingGachaItemID2 = this.m_SelectManager.m_nBuildingGachaItemID;
							GachaItem gachaItemByAID2 = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem(nBuildingGachaItemID2);
							// The next placement is chained only when the item still has stock and
							// matches the finished building's type and level.
							if (gachaItemByAID2 != null && gachaItemByAID2.m_Stack > 0 && gachaItemByAID2.m_ObjectType == objectTypeEnum && gachaItemByAID2.m_Level == iso.m_AIO.Level)
							{
								bool flag3 = this.m_SelectManager.TryUseItem(gachaItemByAID2, SelectEnum.ENV_BUY);
							}
						}
					}
				}
			}
			else if (objectTypeEnum == ObjectTypeEnum.CASTLE)
			{
				this.UpdateBuildingCapacity(MyGameManager.instance.m_ActivePlayer);
				MyGameManager.instance.m_ActivePlayer.OnUpgradeCastle(iso.m_AIO.Level);
			}
		}
		// Only levels that map to a tutorial condition produce a message.
		ProcConditionType conditionTypeByObjectLevel = ProcConditionHelper.GetConditionTypeByObjectLevel(iso.m_AIO.Level);
		if (conditionTypeByObjectLevel != ProcConditionType.NONE)
		{
			this.m_NewTutorialMgr.SendTutorialMessage(new ProcCondition(conditionTypeByObjectLevel, iso.m_AIO.m_AIRecord.m_ObjectTypeEnum.ToString(), 0uL));
		}
	}
	public void ActivateAllNormalMenu(bool set)
	{
		if (this.m_SelectManager != null)
		{
			this.m_SelectManager.Activate(set);
		}
		if (this.m_GameMenuManager != null)
		{
			this.m_GameMenuManager.Init(set);
		}
	}
	public void ActivateGameUIPanel(bool bActive)
	{
		NGUITools.SetActive(this.GameUITopPanel, bActive);
	}
	public void FindEnemy(GameObject sender)
	{
	}
	/// <summary>
	/// Reference counts the popup root. The first activation shows it, and the last deactivation
	/// hides it and clears loaded texture resources.
	/// </summary>
	public float ActivatePopupUI(bool bActive, GameObject target = null)
	{
		if (bActive)
		{
			if (this.m_iPopupUIRootRef == 0)
			{
				this.m_PopupUIRoot.SetActive(bActive);
			}
			this.m_iPopupUIRootRef++;
		}
		else
		{
			this.m_iPopupUIRootRef--;
			if (this.m_iPopupUIRootRef == 0)
			{
				this.m_PopupUIRoot.SetActive(bActive);
				this.ClearLoadedTexRes();
			}
		}
		// Returns the depth offset for the newest panel, -interval × (count − 1). With an interval
		// of 10 and a count of 3 it returns -20; a count of 1 returns 0.
		return this.m_fIntervalBetweenUIPanels * -1f * (float)(this.m_iPopupUIRootRef - 1);
	}
	public void OpenBuffPopupMenu(BasePopupWindow prev, GachaItem heroItem, GachaItem targetBuff, int islot)
	{
		if (this.mBuffPopupMenu != null)
		{
			this.mBuffPopupMenu.OpenBuffPopupMenu(prev, heroItem, targetBuff, islot);
		}
	}
	public void OpenBuffInfoWindow(BasePopupWindow prev, ObjectTypeEnum bufftype, int ilevel, bool bPlayEffect = false)
	{
		// Like the other Open methods below, this returns when the related window object is
		// already active and skips the open when its component reference is null.
		if (this.m_CBuffInfoWindow != null && NGUITools.GetActive(this.m_CBuffInfoWindow))
		{
			return;
		}
		if (this.mBuffInfoWin != null)
		{
			this.mBuffInfoWin.OpenBuffInfoWindow(prev, bufftype, ilevel, bPlayEffect);
		}
	}
	public void OpenSkillInfoWindow(BasePopupWindow prev, ObjectTypeEnum skilltype, int ilevel)
	{
		if (this.m_CSkillInfoWindow != null && NGUITools.GetActive(this.m_CSkillInfoWindow))
		{
			return;
		}
		if (this.mSkillInfoWin != null)
		{
			this.mSkillInfoWin.OpenSkillInfoWindow(prev, skilltype, ilevel);
		}
	}
	public void OpenConfirmUseMatItem(BasePopupWindow prev, List<GachaItem> items, GameObject eventReceiver, string szOk, string szCancel)
	{
		if (this.m_CConfirmUseMatItemWin != null && NGUITools.GetActive(this.m_CConfirmUseMatItemWin))
		{
			return;
		}
		if (this.mConfirmUseMatItem != null)
		{
			this.mConfirmUseMatItem.OpenConfirmUseMat(items, eventReceiver, szOk, szCancel);
		}
	}
	public void OpenFriendsWindow()
	{
		if (this.m_CFriendsWindow != null && NGUITools.GetActive(this.m_CFriendsWindow))
		{
			return;
		}
		if (this.mFriendsWin != null)
		{
			this.mFriendsWin.OpenFriendWindow(null);
		}
	}
	public void OpenFriendsInviteWindow(FriendWindowMode mode)
	{
		if (PlatformManager.instance != null)
		{
			// A friend list that is not in the game is requested from FB only in
			// NoInstalledFBFriends mode when FB is enabled. Every other case, including that mode
			// with FB disabled, falls through to HIVE. The result flags are unused.
			if (mode == FriendWindowMode.NoInstalledFBFriends && PlatformManager.m_bEnableRequestNoPlayFBFriends)
			{
				bool flag = PlatformManager.instance.LoadNotGamePlayFriends(PlatformManager.PlatformTypeEnum.FB, base.gameObject);
			}
			else if (PlatformManager.m_bEnableRequestNoPlayHiveFriends)
			{
				bool flag2 = PlatformManager.instance.LoadNotGamePlayFriends(PlatformManager.PlatformTypeEnum.HIVE, base.gameObject);
			}
		}
		if (this.m_CInviteFriendsWindow != null && NGUITools.GetActive(this.m_CInviteFriendsWindow))
		{
			return;
		}
		if (this.mInviteFriendsWin != null)
		{
			this.mInviteFriendsWin.OpenInviteFriendsWin(null, mode);
		}
	}
	public void OpenFacebookUploadImgWindow()
	{
		if (this.m_CUploadScreenShotWindow != null && NGUITools.GetActive(this.m_CUploadScreenShotWindow))
		{
			return;
		}
		if (this.mUploadScreenShotWin != null)
		{
			this.mUploadScreenShotWin.OpenUploadImgWindow(null);
		}
	}
	public void OpenAttackFriendPostWindow()
	{
		if (this.m_CAttackFriendPostWindow != null && NGUITools.GetActive(this.m_CAttackFriendPostWindow))
		{
			return;
		}
		if (this.mFriendAttackPostWin != null)
		{
			this.mFriendAttackPostWin.OpenFriendAttackPostWin(null, this.m_AttackMenuManager.m_FriendPlatformID);
		}
	}
	public void OpenNicknameWindow()
	{
		if (this.m_CCreateNickNameWindow != null && NGUITools.GetActive(this.m_CCreateNickNameWindow))
		{
			return;
		}
		if (this.mCreateNickWin != null)
		{
			this.mCreateNickWin.OpenWindow(null);
		}
	}
	public void OpenOptionPopupWindow(GameObject sender)
	{
		if (this.mOptionWin != null)
		{
			this.mOptionWin.OpenWindow(null);
		}
	}
	public void OpenPlayerPopupMenu(BasePopupWindow prev, ulong nPlayerID, string szName, int nGuildID)
	{
		if (this.mPlayerPopupMenu != null)
		{
			this.mPlayerPopupMenu.OpenPlayerPopupMenu(prev, nPlayerID, szName, nGuildID);
		}
	}
	public void OpenCampWindowDelay(CampPopupWindow prev, AIObject camp, bool bAttackCamp, float fDelay, bool bDirToLeft)
	{
		// The delay runs as a coroutine on this MonoBehaviour, so it stops if this object is
		// deactivated or destroyed.
		base.StartCoroutine(this.OpenCampWinCoroutine(prev, camp, bAttackCamp, fDelay, bDirToLeft));
	}
	// Opens the camp window once fDelay seconds have passed (the previous one slides away first).
	private System.Collections.IEnumerator OpenCampWinCoroutine(CampPopupWindow prev, AIObject camp, bool bAttackCamp, float fDelay, bool bDirToLeft)
	{
		yield return new WaitForSeconds(fDelay);
		this.OpenCampWindow(prev, camp, bAttackCamp);
	}
	public void OpenCampWindow(BasePopupWindow prev, AIObject camp, bool bAttackCamp)
	{
		if (this.mCampPopupWin != null)
		{
			// A null camp opens nothing.
			if (camp != null)
			{
				this.mCampPopupWin.OpenCampTrainWindow(prev, camp, bAttackCamp);
			}
		}
	}
	/// <summary>
	/// Duplicates the info window under the same parent with the same local transform so that a
	/// second window can stack over one already showing. The clones are tracked in
	/// m_ClonedInfoWins, and an item takes precedence over objtype.
	/// </summary>
	private void OpenCloneInfoWindow(BasePopupWindow prev, GachaItem item, GameObject src, ObjectTypeEnum objtype = ObjectTypeEnum.NONE, int ilevel = 0, bool bPlayEffect = false)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(src) as GameObject;
		gameObject.transform.parent = src.transform.parent;
		gameObject.transform.localPosition = src.transform.localPosition;
		gameObject.transform.localRotation = src.transform.localRotation;
		gameObject.transform.localScale = src.transform.localScale;
		this.m_ClonedInfoWins.Add(gameObject);
		InfoWindow2 component = gameObject.GetComponent<InfoWindow2>();
		if (component)
		{
			if (item != null)
			{
				component.OpenInfoWindow(prev, null, item);
				if (bPlayEffect)
				{
					component.PlayNormalEffect();
				}
			}
			else if (objtype != ObjectTypeEnum.NONE)
			{
				component.OpenObjTypeInfoWindow(prev, objtype, ilevel);
			}
		}
	}
	public void OpenInfoWindowAI(BasePopupWindow prev, AIObject aio)
	{
		if (this.mInfoWin != null)
		{
			this.mInfoWin.OpenInfoWindow(prev, aio, null);
		}
	}
	public void OpenInfoWindowItem(BasePopupWindow prev, GachaItem item, bool bPlayEffect = false)
	{
		if (this.mInfoWin != null)
		{
			// If the main info window is already active, a clone is opened instead, and that path
			// passes no effect flag.
			if (NGUITools.GetActive(this.mInfoWin.gameObject))
			{
				this.OpenCloneInfoWindow(prev, item, this.mInfoWin.gameObject, ObjectTypeEnum.NONE, 0, false);
			}
			else
			{
				this.mInfoWin.OpenInfoWindow(prev, null, item);
				if (bPlayEffect)
				{
					this.mInfoWin.PlayNormalEffect();
				}
			}
		}
	}
	public void OpenInfoWindowGradeUp(BasePopupWindow prev, GachaItem item)
	{
		if (this.mInfoWin != null)
		{
			if (NGUITools.GetActive(this.mInfoWin.gameObject))
			{
				this.OpenCloneInfoWindow(prev, item, this.mInfoWin.gameObject, ObjectTypeEnum.NONE, 0, false);
			}
			else
			{
				this.mInfoWin.OpenInfoWindow(prev, null, item);
				this.mInfoWin.PlayGradeUpEffect();
			}
		}
	}
	public void OpenInfoWindowObjtype(BasePopupWindow prev, ObjectTypeEnum objtype, int ilevel)
	{
		// Routing order: a buff-skill record opens the buff window, the SKILL group opens the
		// skill window, and anything else opens the general info window, cloned if it is busy.
		BuffSkillXml buffSkill = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
		if (buffSkill != null)
		{
			this.OpenBuffInfoWindow(prev, objtype, ilevel, false);
			return;
		}
		AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
		if (data != null && data.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
		{
			this.OpenSkillInfoWindow(prev, objtype, ilevel);
		}
		else if (this.mInfoWin != null)
		{
			if (NGUITools.GetActive(this.mInfoWin.gameObject))
			{
				this.OpenCloneInfoWindow(prev, null, this.mInfoWin.gameObject, objtype, ilevel, false);
			}
			else
			{
				this.mInfoWin.OpenObjTypeInfoWindow(prev, objtype, ilevel);
			}
		}
	}
	public void OpenWarResultWindow()
	{
		// The queue flag is set before OpenWindow so the window can read it. It is false when the
		// stage is already WarResult and true otherwise.
		if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.WarResult))
		{
			WarResultWin.m_bRegPopUpQ = false;
		}
		else
		{
			WarResultWin.m_bRegPopUpQ = true;
		}
		WarResultWin.OpenWindow(null);
	}
	public void OpenPveResultWindow()
	{
		if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
		{
			PveResultWin.m_bRegPopUpQ = false;
		}
		else
		{
			PveResultWin.m_bRegPopUpQ = true;
		}
		PveResultWin.OpenWindow(null);
	}
	public void OpenLevelupWindow()
	{
		if (MyGameManager.instance.m_ActivePlayer == null)
		{
			return;
		}
		int ilv = MyGameManager.instance.m_ActivePlayer.ilv;
		// The first call only seeds the stored level. Later calls store a higher level: with 0
		// stored and the player at 5 it stores 5, and then 6 once the player reaches 6.
		if (this.m_CurPlayerLevel < 1)
		{
			this.m_CurPlayerLevel = ilv;
			return;
		}
		if (this.m_CurPlayerLevel >= ilv)
		{
			return;
		}
		this.m_CurPlayerLevel = ilv;
	}
	public void OpenItemInven()
	{
		this.mInvenWin.OpenWindow(null, InvenMode.ITEM_ENCHANT);
	}
	public void OpenEnchantItemInvenForEquip(BasePopupWindow prev, ulong nObjID, ObjectTypeEnum objtype, int nLevel, EnchantResultItem curitem, bool bMyHeroEquipInven, GameObject retReceiver, string szFunctionName)
	{
		ItemInventory itemInventory = null;
		// When the main inventory is already open, the second one is used so the equip inventory
		// stacks on top. If the second is missing, nothing opens.
		if (this.m_ItemInvenWindow.activeSelf)
		{
			if (this.m_ItemInvenWindow2 != null)
			{
				itemInventory = this.m_ItemInvenWindow2.GetComponent<ItemInventory>();
			}
		}
		else
		{
			itemInventory = this.m_ItemInvenWindow.GetComponent<ItemInventory>();
		}
		if (itemInventory)
		{
			itemInventory.OpenWindow(prev);
			itemInventory.SetEquipInven(nObjID, objtype, nLevel, curitem, bMyHeroEquipInven, retReceiver, szFunctionName);
		}
	}
}
