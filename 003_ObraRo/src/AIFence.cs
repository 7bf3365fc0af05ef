/*
 * Drives one fence segment: it picks which of three child parts ("joint", "tb", "lr") are visible
 * from the fences found two cells away on each axis, and runs the building's build, upgrade, idle
 * and sell state coroutines. GetProperModule is the hub: every move, state change and upgrade goes
 * through it, and it calls SetWall to toggle the parts. It also refreshes each neighbouring fence
 * once, with a flag that stops the neighbours from calling back in. The child references are
 * looked up by name and cached on first render or SetWall, then cleared on despawn or render
 * removal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class AIFence : AIBuilding
{
	/// <summary>
	/// Distance in tile-index units between adjacent fence positions; every neighbour lookup adds
	/// or subtracts this value.
	/// </summary>
	const int OUTERCELLSIZEINSYSTEM = 2;
	GameObject m_Joint = null;
	GameObject m_TB = null;
	GameObject m_LR = null;
	/// <summary>
	/// Set while GetProperModule runs, so a call that comes back into this same fence during that
	/// pass returns at once.
	/// </summary>
	public bool m_Recursive = false;
	/// <summary>
	/// Last wall index given to SetWall (0 to 3), or -1 when none has been set since despawn or the
	/// last upgrade.
	/// </summary>
	public int m_BackCounter = -1;

	void Update()
	{
		TryLateInit();
	}
	
	/// <summary>
	/// The three parts are switched back on before the references are dropped, so a pooled instance
	/// is not left with parts hidden when it is reused.
	/// </summary>
	public override void OnDespawned()
	{		
		if (m_Joint!=null)
		{
			m_Joint.SetActive(true);			
			m_TB.SetActive(true);
			m_LR.SetActive(true);
		}
		m_Joint = null;
		m_TB = null;
		m_LR = null;
		m_BackCounter = -1;
		m_MovingSelection = false;
		base.OnDespawned();
	}

	/// <summary>
	/// The neighbour layout is resolved before ChangeState, so the entered state already sees the
	/// correct wall parts.
	/// </summary>
	public override void SetCurrentStateFromInt(int i)
	{
		FromSpawnStartFlag = false;
		AIBuildingStates newstate = (AIBuildingStates)i;
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		ChangeState(newstate);
	}

	public override void OnStartMove(Vector2 tileindex, bool canset)
	{
		m_MovingSelection = true;

		// Shows only the joint while the segment is lifted. The re-evaluation at the current tile
		// below then recomputes this fence and its neighbours.
		SetWall(0);
		Vector2 curindex = m_IO.m_CurrentMapLocIndex;
		CheckApart(curindex);
		base.OnStartMove (tileindex, canset);		
	}

	public void CheckApart(Vector2 curindex)
	{
		GetProperModule(curindex, true);		
	}

	public override void OnMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
	{
		// When the new tile is not valid, neither location is recomputed and the old wall layout
		// stays.
		if (canset)
		{
			// The old location is refreshed first, so its neighbours drop their link to this fence
			// before the new neighbours gain one.
			CheckApart(beforetileindex);
			GetProperModule(tileindex, true);
		}
		base.OnMove(beforetileindex, tileindex, canset);
	}

	/// <summary>
	/// Same recompute as OnMove, but it does not call the base move handler.
	/// </summary>
	public override void OnBuildMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
	{
		if (canset)
		{
			CheckApart(beforetileindex);
			GetProperModule(tileindex, true);
		}
	}

	public override void OnPostMove(Vector2 tileindex, bool recaldepth)
	{	
		m_MovingSelection = false;
		iTween.Stop();
		GetProperModule(tileindex, true);
		base.OnPostMove(tileindex, recaldepth);
	}
	
	IEnumerator BSelfBuild_EnterState()
	{
		int remainedtime = GetRealRemainedTime();
		print("building start");
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);		
		int totaltime = m_AIRecord.m_BuildTime;
		if (totaltime>0)
		{
			MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.PROGRESS, m_IO, totaltime);
        }
        if (totaltime > 0)
        {
            // The fraction is the elapsed share of the build. For example, totaltime 100 with 40
            // remaining gives 0.6.
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.PROGRESS, m_IO, (float)(totaltime - remainedtime) / (float)totaltime, remainedtime);
        }
		yield return WaitForBuild(totaltime);
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.PROGRESS, m_IO);
        }
		bool ret = MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.OnBuildingComplete(this, ExpEnum.BUILD);		
		MyUIManager.instance.OnBuildCompletion(m_IO);
		ChangeState(AIBuildingStates.BIdle);
		CreateBuildEndEffect();
	}
	
	/// <summary>
	/// m_bUpgradeStop is cleared on entry. If it is set while WaitForBuild runs, the level-up,
	/// completion report and effect are skipped, but the state still returns to BIdle.
	/// </summary>
	IEnumerator BUpgrade_EnterState()
	{
		m_bUpgradeStop = false;		
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);

		int totaltime = m_ObjectLevelRecord.m_UpgradeTime;
	    if (totaltime > 0)
        {
			MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.PROGRESS, m_IO, totaltime);
        }
		if (totaltime>0)
		{
		    int remainedtime = GetRealRemainedTime();
			MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.PROGRESS, m_IO, (float)(totaltime - remainedtime) / (float)totaltime, remainedtime);
		}
		yield return WaitForBuild(totaltime);
	    if (totaltime>0)
		{
			MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.PROGRESS, m_IO);
        }
        if (!m_bUpgradeStop)
        {
			ushort uplevel = (ushort)(Level + 1);
			// At the maximum level no LevelUp happens, but completion is still reported below.
			if (uplevel <= m_AIRecord.m_MaxLevel)
			{
				LevelUp(uplevel);				
				// After a level change a recorded wall index is discarded, and the layout is
				// rebuilt from the neighbours.
				if (m_BackCounter!=-1)
				{
					m_BackCounter = -1;
					GetProperModule(m_IO.m_CurrentMapLocIndex, true);
				}
			}
			bool ret = MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.OnBuildingComplete(this, ExpEnum.UPGRADE);
			CreateUpgradeEndEffect();
		}        
		ChangeState(AIBuildingStates.BIdle);
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);		
		yield return null;
	}

	public override void CreateMoveBuildingEndEffect()
	{
		GameObject go = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.MOVEWALLEND_EFFECT);
		if (go==null)
		{
			return;
		}
		Vector3 pos = m_IO.gameObject.transform.position;
		// Keeps the object's x and z but places the effect at the map layer's default height.
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetDefaultMapHeight(IsoMapManager.m_ObjectLayer);
		GameObject effect = PoolManager.EffectPools["p"].Spawn(go, pos, go.transform.localRotation);
	}

	/// <summary>
	/// Only the BIdle and BProduceRsc states allow selling. A null state also refuses.
	/// </summary>
	bool CanSell()
	{
		if (currentState == null)
		{
			return false;
		}
		if (currentState.Equals(AIBuildingStates.BIdle) || currentState.Equals(AIBuildingStates.BProduceRsc))
		{
			return true;
		}		
		return false;
	}

    public override void TrySell(int rsc, RscTypeEnum rsctype)
    {
        if (CanSell())
        {            			
            // The packet is sent only for server items, but the state becomes BTrySell either way.
            if (m_IO.IsServerItem())
            {
                GamePacketSend.instance.TrySell(this, rsc, rsctype);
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
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.IsFieldAlertMode()==true)
        {
            throw new Exception();
        }
		GetProperModule(m_IO.m_CurrentMapLocIndex, true);
		yield return null;
	}

	public override void OnAddRenderObject(GameObject rendergameobject)
	{
		rendergameobject.SetActive(true);
		// The child parts are looked up once per render object. Later calls keep the cached
		// references and only activate the render object.
		if (m_Joint==null)
		{			
			m_Joint = MyUtil.Search(gameObject, "joint");
        
			m_TB = MyUtil.Search(gameObject, "tb");
			
			m_LR = MyUtil.Search(gameObject, "lr");		

			m_Joint.SetActive(true);			
			m_TB.SetActive(false);
			m_LR.SetActive(false);
		}		
	}

	public override void OnRemoveRenderObject()
	{
		if (m_Joint!=null)
		{
			m_Joint.SetActive(true);			
			m_TB.SetActive(true);
			m_LR.SetActive(true);
		}
		m_Joint = null;
		m_TB = null;
		m_LR = null;		
	}

	public override void SetWall(int index)
	{
		m_BackCounter = index;
		m_Counter = index;
		if (m_Joint==null)
		{
			m_Joint = MyUtil.Search(gameObject, "joint");
			m_TB = MyUtil.Search(gameObject, "tb");
			m_LR = MyUtil.Search(gameObject, "lr");		
		}
		// If any named child is missing, the method returns after recording the index, so the
		// counters change even though nothing is shown.
		if (m_Joint==null || m_TB==null || m_LR==null)
		{
			return;
		}
		if (index==0)
		{
			//nothing
			m_Joint.SetActive(true);			
			m_TB.SetActive(false);
			m_LR.SetActive(false);
		}
		else if (index==1)
		{
			//x
			m_Joint.SetActive(true);			
			m_TB.SetActive(false);
			m_LR.SetActive(true);
		}
		else if (index==2)
		{
			//y
			m_Joint.SetActive(true);			
			m_TB.SetActive(true);
			m_LR.SetActive(false);
		}
		else
		{
			//t
			m_Joint.SetActive(true);			
			m_TB.SetActive(true);
			m_LR.SetActive(true);
		}
	}

	/// <summary>
	/// Sets a flag for each fence found at the own cell and the eight cells offset by ±2. Only
	/// flags 2 (fence at x−2) and 4 (fence at y−2) choose the wall. For example, a fence at x−2 and
	/// none at y−2 gives SetWall(1), which shows joint and lr. Both give 3, only y−2 gives 2, and
	/// neither gives 0.
	/// </summary>
	public override void GetProperModule(Vector2 curindex, bool main)
	{
		if (m_Recursive)
		{
			return;
		}		
		m_Recursive = true;
		IsoObject IOfence = IsoMapManager.m_ObjectLayer.GetFence(curindex.x, curindex.y);
		IsoObject IOxm = IsoMapManager.m_ObjectLayer.GetFence(curindex.x-OUTERCELLSIZEINSYSTEM, curindex.y);
		IsoObject IOxp = IsoMapManager.m_ObjectLayer.GetFence(curindex.x+OUTERCELLSIZEINSYSTEM, curindex.y);
		IsoObject IOym = IsoMapManager.m_ObjectLayer.GetFence(curindex.x, curindex.y-OUTERCELLSIZEINSYSTEM);
		IsoObject IOyp = IsoMapManager.m_ObjectLayer.GetFence(curindex.x, curindex.y+OUTERCELLSIZEINSYSTEM);	
		
		IsoObject IOxpyp = IsoMapManager.m_ObjectLayer.GetFence(curindex.x-OUTERCELLSIZEINSYSTEM, curindex.y+OUTERCELLSIZEINSYSTEM);
		IsoObject IOxmyp = IsoMapManager.m_ObjectLayer.GetFence(curindex.x+OUTERCELLSIZEINSYSTEM, curindex.y+OUTERCELLSIZEINSYSTEM);
		IsoObject IOxpym = IsoMapManager.m_ObjectLayer.GetFence(curindex.x-OUTERCELLSIZEINSYSTEM, curindex.y-OUTERCELLSIZEINSYSTEM);
		IsoObject IOxmym = IsoMapManager.m_ObjectLayer.GetFence(curindex.x+OUTERCELLSIZEINSYSTEM, curindex.y-OUTERCELLSIZEINSYSTEM);
		AutoTile autotile = new AutoTile();
		if (IOfence!=null)
		{
			autotile.Set(0);
		}
		if (IOxm!=null)
		{
			autotile.Set(2);
		}
		if (IOxp!=null)
		{
			autotile.Set(1);
		}
		if (IOym!=null)
		{
			autotile.Set(4);
		}
		if (IOyp!=null)
		{
			autotile.Set(3);
		}
		if (IOxpyp!=null)
		{
			autotile.Set(7);
		}
		if (IOxmyp!=null)
		{
			autotile.Set(5);
		}
		if (IOxpym!=null)
		{
			autotile.Set(8);
		}
		if (IOxmym!=null)
		{
			autotile.Set(6);
		}
		if (autotile.CheckFlag(2))
		{
			if (autotile.CheckFlag(4))
			{
				SetWall(3);
			}
			else 
			{
				SetWall(1);
			}
		}
		else 
		{
			if (autotile.CheckFlag(4))
			{
				SetWall(2);
			}
			else
			{
				SetWall(0);
			}
		}
		// Only the main call refreshes the neighbours, and it passes false to them so the update
		// stops after one ring of fences.
		if (main)
		{
			if (IOxm!=null)
			{
				IOxm.m_AIO.GetProperModule(IOxm.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOxp!=null)
			{
				IOxp.m_AIO.GetProperModule(IOxp.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOym!=null)
			{
				IOym.m_AIO.GetProperModule(IOym.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOyp!=null)
			{
				IOyp.m_AIO.GetProperModule(IOyp.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOxpyp!=null)
			{
				IOxpyp.m_AIO.GetProperModule(IOxpyp.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOxmyp!=null)
			{
				IOxmyp.m_AIO.GetProperModule(IOxmyp.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOxpym!=null)
			{
				IOxpym.m_AIO.GetProperModule(IOxpym.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
			if (IOxmym!=null)
			{
				IOxmym.m_AIO.GetProperModule(IOxmym.m_AIO.m_IO.m_CurrentMapLocIndex, false);
			}
		}
		// Cleared at the end so the next call is not skipped.
		m_Recursive = false;
	}

    public override void SetDirectionWallImage(bool bXDir, bool bYDir)
    {
        // x takes precedence when both directions are true.
        if (bXDir)
        {
            SetWall(1);
        }
        else if (bYDir)
        {
            SetWall(2);
        }
        else
        {
            SetWall(0);
        }
    }



}
