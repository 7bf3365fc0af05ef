/*
 * Keeps a wall gate turned to match the outer walls around it, and keeps archers on the walls in
 * step with it. GetProperModule looks up outer wall groups at nine offsets around a tile and picks
 * orientation 0 or 1. SetWall applies that choice by toggling the "tb" and "lr" children and
 * flipping the block definition; a main call then refreshes each neighbour it found. The move,
 * build, upgrade, idle and state-restore paths all rerun this pass, and during a move CanDeploy
 * can make an otherwise blocked spot placeable. The static helpers act only for friend players:
 * they walk the active player's base dictionary to clear and recheck archers on fences.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIWallGate : AIWallDefenseTower 
{
	//for angular position
	private const int OUTERCELLSIZEINSYSTEM = 2;

	//for flip state
	private GameObject m_TB = null;
  	/// <summary>
  	/// m_TB and m_LR are the "tb" and "lr" children, found by name on first need. They are always
  	/// set and cleared together, so the code checks only m_TB for null before touching both.
  	/// </summary>
  	private GameObject m_LR = null;
  	/// <summary>
  	/// Set while GetProperModule runs on this gate, so a re-entrant call on the same gate returns
  	/// at once instead of looping.
  	/// </summary>
  	private bool m_Recursive = false;
  	/// <summary>
  	/// Orientation last applied by SetWall, or -1 for none. SetWall skips any index equal to it, so
  	/// resetting it to -1 forces the next call to reapply.
  	/// </summary>
  	public int m_BackCounter = -1;
   
	void Update() 
	{
		TryLateInit();
	}
	
	public override void OnDespawned()
	{
		// Both children are re-enabled before their references are dropped, so a reused object
		// does not come back with one half hidden. The counter reset makes the next SetWall
		// reapply, and archers are rechecked after the base despawn.
		if(m_TB != null)
		{
			m_TB.SetActive(true);
			m_LR.SetActive(true);
		}
		m_TB = null;
		m_LR = null;
   		m_BackCounter = -1;
   		m_MovingSelection = false;
   		
   		base.OnDespawned();
   		CheckUnitOnWall();
	}
	
	public override void SetCurrentStateFromInt(int i)
   {
		FromSpawnStartFlag = false;
      	// The int is cast straight to AIBuildingStates with no range check. The orientation is
      	// worked out from the current tile before the state change, so the entered state starts
      	// with the right look.
      	AIBuildingStates state = (AIBuildingStates)i;
      	GetProperModule(m_IO.m_CurrentMapLocIndex, true);
     	 ChangeState(state);
   }
   
    //IsoEditor call
	public override void OnZoneEditMode(bool bEditMode)
	{
		// Archers are rechecked only when edit mode ends, and before the base handler runs.
		if(bEditMode == false)
			CheckUnitOnWall();
		base.OnZoneEditMode(bEditMode);
	}

	//in the moving state select
	
	public override void OnStartMove(Vector2 tileindex, bool canset)
	{
		// While this flag is set, every orientation change in SetWall redraws the move box lines
		// and rechecks placement.
		m_MovingSelection = true;
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		base.OnStartMove(tileindex, canset);
	}

	public override void OnPostMove(Vector2 tileindex, bool recaldepth)
	{
		m_MovingSelection = false;
		// Stops running iTween animations before the orientation is worked out at the final tile.
		// Archers are rechecked only outside arrange mode.
		iTween.Stop();
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		if(null != MyUIManager.instance)
		{
			if(false == MyUIManager.instance.m_SelectManager.m_bArrangeMode)
				CheckUnitOnWall();
		}
		base.OnPostMove(tileindex, recaldepth);
	}
	
	//이 메소드는 static이여야 하며, srcfence가 넘어가는 조건만 같이 적용.
	public static void ResetUnitOnWall(AIOuterFence srcfence)
	{
		// Only friend players are handled, and a null dictionary ends the call. A fence is cleared
		// only if it shares the source fence's counter and line: with counter 0 the map y must
		// match, with counter 2 the map x must match. Any other counter clears nothing, and no
		// recheck follows here.
		if(MyGameManager.instance.m_ActivePlayer.PlayerCityTile.m_PlayerKind != PlayerKind.Friend)
			return;
		
		Dictionary<ulong, IsoObject> stDict = MyGameManager.instance.m_ActivePlayer.PlayerCityTile.UpdatedBaseLocDictionary();
   		if(null == stDict)
   			return;
			
		foreach(KeyValuePair<ulong, IsoObject> kPair in stDict)
		{
			AIOuterFence fence = kPair.Value.m_AIO as AIOuterFence;
			if(fence != null)
			{
				if(srcfence.m_Counter == fence.m_Counter)
				{
					if((0 == srcfence.m_Counter && srcfence.m_IO.m_CurrentMapLocIndex.y == fence.m_IO.m_CurrentMapLocIndex.y)
					 || (2 == srcfence.m_Counter && srcfence.m_IO.m_CurrentMapLocIndex.x == fence.m_IO.m_CurrentMapLocIndex.x))
					{
						fence.TryArcherOnWallDisappear();
					}
				}
			}
		}
	}
	
	public static void CheckUnitOnWall()
	{
		// Calls TryCheckArcherOnWall on every outer fence in the base dictionary, for friend
		// players only.
		if(MyGameManager.instance.m_ActivePlayer.PlayerCityTile.m_PlayerKind != PlayerKind.Friend)
			return;
		
		Dictionary<ulong, IsoObject> stDict = MyGameManager.instance.m_ActivePlayer.PlayerCityTile.UpdatedBaseLocDictionary();
   		if(null == stDict)
   			return;
		
		foreach(KeyValuePair<ulong, IsoObject> kPair in stDict)
		{
			AIOuterFence fence = kPair.Value.m_AIO as AIOuterFence;
			if(fence != null)
			{
				fence.TryCheckArcherOnWall();
			}
		}
	}
	
	public static void RecreateUnitOnWall()
	{
		if(MyGameManager.instance.m_ActivePlayer.PlayerCityTile.m_PlayerKind != PlayerKind.Friend)
			return;
		
		Dictionary<ulong, IsoObject> stDict = MyGameManager.instance.m_ActivePlayer.PlayerCityTile.UpdatedBaseLocDictionary();
   		if(null == stDict)
   			return;
		
		// In a first full pass every fence clears its archer. Only then does the second pass
		// recheck each one, so no recheck runs while other fences are still uncleared.
		foreach(KeyValuePair<ulong, IsoObject> kPair in stDict)
		{
			AIOuterFence fence = kPair.Value.m_AIO as AIOuterFence;
			if(fence != null)
			{
				fence.TryArcherOnWallDisappear();
			}
		}
		
		foreach(KeyValuePair<ulong, IsoObject> kPair in stDict)
		{
			AIOuterFence fence = kPair.Value.m_AIO as AIOuterFence;
			if(fence != null)
			{
				fence.TryCheckArcherOnWall();
			}
		}
	}

    public override void OnMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
    {
        // When placement is allowed, both the old and the new tile are worked out again, so gates
        // and walls around the spot being left and the spot entered update their look.
        if (canset)
        {
        	GetProperModule(beforetileindex, true);
        	GetProperModule(tileindex, true);
        }
        else
        {           
            // Otherwise CanDeploy may find an orientation that fits between walls. If it does,
            // that orientation is applied and the move is passed to the base as placeable.
            int r = CanDeploy(tileindex);
            if(r != -1)
            {
                SetWall(r);
               
                canset = true;
            }
        }
            
        base.OnMove(beforetileindex, tileindex,  canset);
    }
    
    public override void OnBuildMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
    {
        // Same refresh as OnMove when placeable. Here the base handler is not called and CanDeploy
        // is never tried.
        if (canset)
        {
        	GetProperModule(beforetileindex, true);
        	GetProperModule(tileindex, true);
        }
    }
    
    IEnumerator BSelfBuild_EnterState()
	{
		print("building start");
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		// The overlay bar exists only for positive build times, so zero-time builds skip it. The
		// bar shows elapsed over total: with 100 total and 40 remaining it shows 0.6.
		int totalruntime = m_AIRecord.m_BuildTime;
		if(totalruntime > 0)
			MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.BuildTime, m_IO, totalruntime);
		if(totalruntime > 0)
		{
			int remain = GetRealRemainedTime();
			MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.BuildTime, m_IO, (float)(totalruntime - remain)/(float)totalruntime, remain);
		}
		yield return StartCoroutine(WaitForBuild(totalruntime, false));
		if(totalruntime > 0)
			MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.BuildTime, m_IO);
		// After the wait, the end of construction is reported, the state goes idle, the effect
		// plays and archers are rechecked.
		MyGameManager.instance.m_ActivePlayer.PlayerCityTile.OnConstructionEnd(this, ExpEnum.BuildConstruction);
		ChangeState(AIBuildingStates.BIdle);
		CreateBuildEndEffect();
		
		CheckUnitOnWall();
	}
	
	IEnumerator BUpgrade_EnterState()
	{
		// The stop flag is cleared on entry and read after the wait. If it is set during the wait,
		// there is no level-up and no end report, but the archer recheck and the return to idle
		// still happen.
		m_bUpgradeStop = false;
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
		int totalruntime = m_ObjectLevelRecord.m_UpgradeTime;
		if(totalruntime > 0)
			MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.BuildTime, m_IO, totalruntime);
		float rt = GetRemainedTime();
		float lapsedtime = Time.realtimeSinceStartup - m_fLastUpdateRealTime;
		rt = rt - lapsedtime;
		if(totalruntime > 0)
		{
			int remain = GetRealRemainedTime();
			MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.BuildTime, m_IO, (float)(totalruntime - remain)/(float)totalruntime, remain);
		}
		yield return StartCoroutine(WaitForBuild(totalruntime, false));
		if(totalruntime > 0)
			MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.BuildTime, m_IO);
   		if(false == m_bUpgradeStop)
   		{
   			// The next level is computed as a ushort and applied only if it does not exceed
   			// m_MaxLevel; level 4 with max 4 gives 5, so LevelUp is skipped, yet the end is still
   			// reported.
   			ushort ul = (ushort)(Level+1);
   			if (ul <= m_AIRecord.m_MaxLevel)
   			{
				LevelUp (ul);
   				// After a level-up, an applied orientation is reset so that SetWall does not skip
   				// it and applies it again.
   				if(m_BackCounter != -1)
   				{
   					m_BackCounter = -1;
					GetProperModule(m_IO.m_CurrentMapLocIndex, true);
   				}
			}
			MyGameManager.instance.m_ActivePlayer.PlayerCityTile.OnConstructionEnd(this, ExpEnum.Upgrade);
			CreateUpgradeEndEffect();
		}
		CheckUnitOnWall();
		ChangeState(AIBuildingStates.BIdle);
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
		yield return null;
	}

	private bool CanSell()
	{
		// Selling is allowed only in BIdle or BProduceRsc; a null state refuses.
		if(null == currentState)
			return false;
		if(currentState.Equals(AIBuildingStates.BIdle) ||
			currentState.Equals(AIBuildingStates.BProduceRsc))
			return true;
		return false;
	}
	
	public override void TrySell(int rsc, RscTypeEnum rsctype)
    {
    	if(CanSell() == true)
    	{
    		// The sell packet is sent only for server items, but the state moves to BTrySell
    		// either way. Outside the allowed states the call does nothing.
    		if(m_IO.IsServerItem())
            {
				GamePacketSend.instance.Send_AIEvent_Sell(this, rsc, rsctype);
            }
            ChangeState(AIBuildingStates.BTrySell);
    	}
    }
    
    IEnumerator BSimIdle_EnterState()
	{
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		yield return null;
	}

    IEnumerator BIdle_EnterState()
	{
		// When OnArrivedLocation returns true, one frame passes before the orientation is worked
		// out.
		if(MyGameManager.instance.m_ActivePlayer.PlayerCityTile.OnArrivedLocation())
		{
			yield return null;
		}
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		
		yield return null;
	}
    
    public override void OnAddRenderObject(GameObject rendergameobject)
	{
    	// The render object is enabled on every call, while the children are looked up only once.
    	// "tb" is hidden so the "lr" look shows until SetWall chooses.
    	rendergameobject.SetActive(true);
        if(m_TB == null)
        {
           m_TB = MyUtil.Child(this.gameObject, "tb");
           m_LR = MyUtil.Child(this.gameObject, "lr");
           m_TB.SetActive(false);
        }
    }
    
	public override void OnRemoveRenderObject()
	{
    	// Restores both children and drops the references. The next OnAddRenderObject or SetWall
    	// looks them up again.
    	if(m_TB != null)
        {
    		m_TB.SetActive(true);
    		m_LR.SetActive(true);
        }
    	m_TB = null;
        m_LR = null;
    }
    
    public bool IsLR()
	{
		// Counter 0 is the orientation in which SetWall shows the "lr" child.
		if(m_Counter == 0)
			return true;
		return false;
	}
    
    public override void SetWall(int index)
    {
    	// A repeat of the last applied index is ignored. Both counters are set before the children
    	// are fetched, if needed.
    	if(index == m_BackCounter)
    		return;
    	//성문 돌리고
        m_BackCounter = index;
        m_Counter = index;
        if(m_TB == null)
        {
	        m_TB = MyUtil.Child(this.gameObject, "tb");
			m_LR = MyUtil.Child(this.gameObject, "lr");
        }
			
        bool downbuild = false;
        // downbuild is true only in BFloatForBuild and is passed on to SetFlipBlockDefAndApply.
        if(null != currentState)
		{
			if(currentState.Equals(AIBuildingStates.BFloatForBuild))
			{
				downbuild = true;
			}
        }
		
        // Index 0 shows "lr" and applies no flip; index 1 shows "tb" and flips. Any other index
        // only stores the counters and changes nothing visible.
        if(index == 0)
       {
           m_TB.SetActive(false);
           m_LR.SetActive(true);

            m_IO.SetFlipBlockDefAndApply(false, downbuild);
   			// During a move drag, the box lines are cleared and placement is rechecked at the
   			// current tile, so the check reflects the block definition just applied.
   			if (m_MovingSelection)
			{
				MoveWidget.RemoveBoxLines ();
				MoveWidget.CheckCanSetPosition(IsoMapManager.m_ObjectLayer, m_IO, m_IO.m_CurrentMapLocIndex, true);
			}
       }
       else if(index == 1)
       {
           m_TB.SetActive(true);
           m_LR.SetActive(false);

            m_IO.SetFlipBlockDefAndApply(true, downbuild);
   			if (m_MovingSelection)
			{
				MoveWidget.RemoveBoxLines ();
				MoveWidget.CheckCanSetPosition(IsoMapManager.m_ObjectLayer, m_IO, m_IO.m_CurrentMapLocIndex, true);
			}
       }
    }
    
    public int CanDeploy(Vector2 tileindex)
    {
        // The probes are offset from the tile plus the definition's SettingTileStart. With a start
        // of (10,10), walls at (8,10) and (14,10) set flags 2 and 1, and walls at (10,8) and
        // (10,14) set flags 4 and 3. Flag 0 is the start itself, and flags 8, 6, 7 and 5 are the
        // corners.
        Vector2 settingStart = tileindex;
        settingStart.x += m_IO.Def.SettingTileStart.x;
        settingStart.y += m_IO.Def.SettingTileStart.y;

        IsoObject uppers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x, settingStart.y);
        IsoObject lowers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x - OUTERCELLSIZEINSYSTEM, settingStart.y);
        IsoObject uppert = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x + OUTERCELLSIZEINSYSTEM * 2, settingStart.y);
        IsoObject lowerx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x, settingStart.y - OUTERCELLSIZEINSYSTEM);
        IsoObject uppery= IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x, settingStart.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject loweryy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x - OUTERCELLSIZEINSYSTEM, settingStart.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject upperyy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x + OUTERCELLSIZEINSYSTEM * 2, settingStart.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject lowerxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x-OUTERCELLSIZEINSYSTEM, settingStart.y-OUTERCELLSIZEINSYSTEM);
        IsoObject upperxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(settingStart.x+OUTERCELLSIZEINSYSTEM*2, settingStart.y-OUTERCELLSIZEINSYSTEM);
        AutoTile nc = new AutoTile();
        if(uppers != null)
            nc.Set(0);
        if(lowers != null)
            nc.Set(2);
        if(uppert != null)
            nc.Set(1);
        if(lowerx != null)
            nc.Set(4);
        if (uppery != null)
            nc.Set(3);
        if(loweryy != null)
            nc.Set(7);
        if(upperyy != null)
            nc.Set(5);
        if(lowerxx != null)
            nc.Set(8);
        if(upperxx != null)
            nc.Set(6);
        
        int b = -1;
        // With walls on both x sides, all four tiles x to x+3 on the row must pass the move check
        // to give 0; in the example these are (10,10) through (13,10). If any tile fails, -1 is
        // returned and the y test is never tried.
        if(nc.CheckFlag(1))	//upper side
        {
        	if(nc.CheckFlag(2))	//not side
        	{
            	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x, settingStart.y), 1, 1))
            	{
                	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x+1, settingStart.y), 1, 1))
                	{
                    	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x+2, settingStart.y), 1, 1))
                    	{
                        	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x+3, settingStart.y), 1, 1))
                        	{
                        			b = 0;
                        	}
                    	}
                	}
            	}
            	return b;
        	}
        }
        // The same test runs down the column, y to y+3, to give orientation 1. Without walls on
        // both sides of either axis the result is -1.
        if(nc.CheckFlag(3))	//left side
        {
        	if(nc.CheckFlag(4))	//not side
        	{
            	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x, settingStart.y), 1, 1))
            	{
                	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x, settingStart.y+1), 1, 1))
                	{
                    	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x, settingStart.y+2), 1, 1))
                    	{
                        	if(true == IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_IO, new Vector2(settingStart.x, settingStart.y+3), 1, 1))
                        	{
                            	b = 1;
                        	}
                    	}
                	}
            	}
            	return b;
        	}
		}
       return b;
    }
    
    public static bool IsFlipping(Vector2 curindex)
    {
		// Mirrors the choice in GetProperModule: true exactly when it would pick orientation 1.
		// That is false with walls on both x sides, true on both y sides, false with only one x
		// side, and true otherwise, including with no walls. The probes use curindex directly,
		// without SettingTileStart.
		IsoObject uppers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y);
        IsoObject lowers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject uppert = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM * 2, curindex.y);
        IsoObject lowerx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject uppery= IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject loweryy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject upperyy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM * 2, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject lowerxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x-OUTERCELLSIZEINSYSTEM, curindex.y-OUTERCELLSIZEINSYSTEM);
        IsoObject upperxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x+OUTERCELLSIZEINSYSTEM*2, curindex.y-OUTERCELLSIZEINSYSTEM);
        AutoTile nc = new AutoTile();
        if(uppers != null)
            nc.Set(0);
        if(lowers != null)
            nc.Set(2);
        if(uppert != null)
            nc.Set(1);
        if(lowerx != null)
            nc.Set(4);
        if (uppery != null)
            nc.Set(3);
        if(loweryy != null)
            nc.Set(7);
        if(upperyy != null)
            nc.Set(5);
        if(lowerxx != null)
            nc.Set(8);
        if(upperxx != null)
            nc.Set(6);
            
		if(nc.CheckFlag(1))	//upper side
        {
        	if(nc.CheckFlag(2))	//not side
                return false;
        }
        if(nc.CheckFlag(3))	//left side
        {
        	if(nc.CheckFlag(4))	//not side
                return true;
        }
        if(nc.CheckFlag(1))
        	return false;
        if(nc.CheckFlag(2))
        	return false;
        return true;
    }
    
    public override void GetProperModule(Vector2 curindex, bool main)
    {
        // Returns at once if this gate is already being worked out.
        if (m_Recursive)
            return;
        m_Recursive = true;
        IsoObject uppers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y);
        IsoObject lowers = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject uppert = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM * 2, curindex.y);
        IsoObject lowerx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject uppery= IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject loweryy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject upperyy = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM * 2, curindex.y + OUTERCELLSIZEINSYSTEM * 2);
        IsoObject lowerxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x-OUTERCELLSIZEINSYSTEM, curindex.y-OUTERCELLSIZEINSYSTEM);
        IsoObject upperxx = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x+OUTERCELLSIZEINSYSTEM*2, curindex.y-OUTERCELLSIZEINSYSTEM);
        AutoTile nc = new AutoTile();
        if(uppers != null)
            nc.Set(0);
        if(lowers != null)
            nc.Set(2);
        if(uppert != null)
            nc.Set(1);
        if(lowerx != null)
            nc.Set(4);
        if (uppery != null)
            nc.Set(3);
        if(loweryy != null)
            nc.Set(7);
        if(upperyy != null)
            nc.Set(5);
        if(lowerxx != null)
            nc.Set(8);
        if(upperxx != null)
            nc.Set(6);
        
        // Walls on both x sides give 0, and on both y sides give 1. With only one x side the
        // result is 0; anything else, an isolated gate included, gives 1.
        if(nc.CheckFlag(1) && nc.CheckFlag(2))	//upper side
        {
            SetWall(0);
        }
        else if(nc.CheckFlag(3) && nc.CheckFlag(4))	//left side
        {
            SetWall(1);
        }
        else
        {
            if(nc.CheckFlag(1) || nc.CheckFlag(2))
                SetWall(0);
            else
                SetWall(1);
		}

        // A main call refreshes each of the eight surrounding groups it found, though not the one
        // at curindex itself. It passes false, so in this override a neighbour refreshes only
        // itself. m_Recursive stops a neighbour that calls back into this gate.
        if(main)
        {
            if(lowers != null)
            {
               AIObject obuilding = lowers.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(uppert != null)
            {
                AIObject obuilding = uppert.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(lowerx != null)
            {
                AIObject obuilding = lowerx.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if (uppery != null)
            {
                AIObject obuilding = uppery.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(loweryy != null)
            {
                AIObject obuilding = loweryy.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(upperyy != null)
            {
                AIObject obuilding = upperyy.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(lowerxx != null)
            {
                AIObject obuilding = lowerxx.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
            if(upperxx != null)
            {
                AIObject obuilding = upperxx.m_AIO;
                obuilding.GetProperModule(obuilding.m_IO.m_CurrentMapLocIndex, false);
            }
        }
        m_Recursive = false;
        return;
    }
}
