/*
 * Keeps a canal piece's sprite layers in step with the canals around it on the map. Setting a
 * state, building, upgrading, moving and entering idle all call GetProperModule. It turns the
 * neighbours into an AutoTile mask and asks the shared AutoTileSet for a list of tile indices in
 * m_IndexList. SetWall then uses that list to switch the four child layers and set their sprites.
 * A main call also refreshes each neighbour found, so both sides of a join redraw. The layers
 * exist only between OnAddRenderObject and OnRemoveRenderObject or despawn; outside that window
 * SetWall draws nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class AICanal : AIBuilding
{
    /// <summary>
    /// Offset in map indices from this canal to each neighbour that GetProperModule looks up,
    /// applied on x, on y or on both.
    /// </summary>
    const int OUTERCELLSIZEINSYSTEM = 2;
    /// <summary>
    /// Raised while GetProperModule runs, so a nested call on the same canal returns at once
    /// instead of refreshing again.
    /// </summary>
    public bool m_Recursive = false;
    /// <summary>
    /// Tile indices filled by AutoTileSet.GetMatchingIndex; after a pass the first entry is 1, and
    /// entry i drives layer i in SetWall.
    /// </summary>
    public List<int> m_IndexList = new List<int>();
    /// <summary>
    /// Child objects l0 to l3, cached on the first OnAddRenderObject and null whenever no render
    /// object is attached.
    /// </summary>
    private GameObject[] m_Layer = new GameObject[4];

    /// <summary>
    /// Copy of the index list SetWall last drew, so an unchanged list skips the layer and sprite
    /// work. It is cleared whenever the layers are dropped, so a fresh set of layers is always
    /// redrawn.
    /// </summary>
    List<int> BackIndex = new List<int>();

    private void Update()
    {
        TryLateInit();
    }

    public override void OnDespawned()
    {
        // The layers are switched back on before their references are dropped, so a reused object
        // gives OnAddRenderObject its children all active, which is the state it expects before
        // hiding l1 to l3.
        if (m_Layer[0] != null)
        {
            m_Layer[0].SetActive(true);
            m_Layer[1].SetActive(true);
            m_Layer[2].SetActive(true);
            m_Layer[3].SetActive(true);
        }
        m_Layer[0] = null;
        m_Layer[1] = null;
        m_Layer[2] = null;
        m_Layer[3] = null;

        m_MovingSelection = false;

        // With BackIndex and the index list emptied, the next placement starts with nothing
        // remembered, and SetWall cannot skip the first draw.
        BackIndex.Clear();

        m_IndexList.Clear();

        base.OnDespawned();
    }       

    public override void SetCurrentStateFromInt(int i)
    {
        FromSpawnStartFlag = false;
        // The int is cast straight to the state enum, and the tile refresh runs before ChangeState
        // so the entered state starts from current layers.
        AIBuilding.AIBuildingStates state = (AIBuilding.AIBuildingStates)i;
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        ChangeState(state);
    }

    public override void OnStartMove(UnityEngine.Vector2 tileindex, bool canset)
    {
        m_MovingSelection = true;        
        // The neighbourhood of the cell being left is re-evaluated before the base move logic
        // runs.
        UnityEngine.Vector2 beforetileindex = m_IO.m_CurrentMapLocIndex;
        CheckApart(beforetileindex);
        base.OnStartMove(tileindex, canset);
    }

    /// <summary>
    /// Re-evaluates the tiles at a cell and, through a main GetProperModule call, those of its
    /// neighbours.
    /// </summary>
    public void CheckApart(UnityEngine.Vector2 curindex)
    {
        GetProperModule(curindex, true);
    }

    public override void OnSpawned()
    {
        SetInitValue();
        BootFsm();
        // The piece is flattened to y = 0 after the state machine boots; OnPostMove does the same
        // after each move.
        UnityEngine.Vector3 pos = transform.localPosition;
        pos.y = 0f;
        transform.localPosition = pos;
    }

    public override void OnMove(UnityEngine.Vector2 beforetileindex, UnityEngine.Vector2 tileindex, bool canset)
    {
        // Only a placeable target triggers tile work, first around the old cell and then around
        // the new one; the base move runs either way.
        if (canset == true)
        {
            CheckApart(beforetileindex);
            GetProperModule(tileindex, true);
        }
        base.OnMove(beforetileindex, tileindex, canset);
    }

    public override void OnBuildMove(UnityEngine.Vector2 beforetileindex, UnityEngine.Vector2 tileindex, bool canset)
    {
        // Same tile refresh as OnMove, but with no hand-off to the base class.
        if (canset == true)
        {
            CheckApart(beforetileindex);
            GetProperModule(tileindex, true);
        }
    }    

    public override void OnPostMove(UnityEngine.Vector2 tileindex, bool recaldepth)
    {
        m_MovingSelection = false;

        // Running tweens are stopped before the final refresh, so the layers and the height are
        // set at the final cell. The base call always receives recaldepth false, whatever was
        // passed in.
        iTween.Stop();
        GetProperModule(tileindex, true);
        UnityEngine.Vector3 pos = transform.localPosition;
        pos.y = 0f;
        transform.localPosition = pos;
        base.OnPostMove(tileindex, false);
    }

    IEnumerator BSelfBuild_EnterState()
    {
        // The result feeds the progress bar: with m_BuildTime 60 and a result of 15, the bar
        // starts at (60 - 15) / 60 = 0.75.
        int elapsedtime = GetRealRemainedTime();

        UnityEngine.MonoBehaviour.print("building start");
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);

        int time = m_AIRecord.m_BuildTime;
        // The timer overlay is only registered, updated and removed when the build takes time,
        // which also keeps a zero out of the divisor.
        if (time > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.TIMER_BAR, m_IO, time);
        }
        if (time > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.TIMER_BAR, m_IO, (float)(time - elapsedtime) / (float)time, elapsedtime);
        }
        yield return WaitForBuild(time, false);

        // After the wait, the bar is removed, experience is granted and the UI is told the build
        // finished; the state goes to idle before the end effect is spawned.
        if (time > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.TIMER_BAR, m_IO);
        }
        bool ret = MyGameManager.instance.m_ActivePlayer.m_Exp.IncreaseForBuild(this, ExpEnum.EXP_BUILD);

        MyUIManager.instance.OnBuildCompletion(m_IO, false);
        ChangeState(AIBuilding.AIBuildingStates.BIdle);
        CreateBuildEndEffect();
    }

    IEnumerator BUpgrade_EnterState()
    {
        // If this flag is found set after the wait, the level and experience steps are skipped,
        // but the state still returns to idle.
        m_bUpgradeStop = false;
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        int time = m_ObjectLevelRecord.m_UpgradeTime;        

        if(time > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.TIMER_BAR, m_IO, time);
        }

        int elapsedtime = GetRealRemainedTime();
        if (time > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.TIMER_BAR, m_IO, (float)(time-elapsedtime) / (float)time, elapsedtime);
        }
       
        yield return WaitForBuild(time, false);

        if (time > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.TIMER_BAR, m_IO);
        }

        if (!m_bUpgradeStop)
        {
            // The next level is applied only while it stays within m_MaxLevel: Level 3 with a
            // maximum of 5 becomes 4. At the maximum the level is unchanged, but experience is
            // still granted.
            UInt16 level = (UInt16)(Level + 1);
            if (level <= m_AIRecord.m_MaxLevel)
            {
                LevelUp(level);
                GetProperModule(m_IO.m_CurrentMapLocIndex, true);
            }
            bool ret = MyGameManager.instance.m_ActivePlayer.m_Exp.IncreaseForBuild(this, ExpEnum.EXP_BUILD_UPGRADE);
            CreateUpgradeEndEffect();
        }

        ChangeState(AIBuilding.AIBuildingStates.BIdle);
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        yield return null;
    }


    bool CanSell()
    {
        // Selling is allowed only in BIdle or BProduceRsc; with no current state it is refused.
        if (currentState == null)
        {
            return false;
        }

        if (currentState.Equals(AIBuilding.AIBuildingStates.BIdle) ||
            currentState.Equals(AIBuilding.AIBuildingStates.BProduceRsc))
        {
            return true;
        }
        return false;
    }

    public override void TrySell(int rsc, RscTypeEnum rsctype)
    {
        if (CanSell())
        {            
            // Only server-held items send a removal request; the state moves to BTrySell in both
            // cases.
            if (m_IO.IsServerItem())
            {
                GamePacketSend.instance.RequestFieldObjectRemove(this, rsc, rsctype);
            }
            ChangeState(AIBuilding.AIBuildingStates.BTrySell);
        }
    }

    IEnumerator BSimIdle_EnterState()
    {
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        yield return null;
    }

    IEnumerator BIdle_EnterState()
    {
        // Reaching idle while experience setup is pending waits a frame before the module check.
        if (MyGameManager.instance.m_ActivePlayer.m_Exp.IsSetupPending())
        {
            yield return null;
        }
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        yield return null;
    }

    public override void OnAddRenderObject(UnityEngine.GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);

        // On the first attach, the four layers are cached and l1 to l3 are hidden, leaving only l0
        // until SetWall decides which extra layers to show. Later attaches keep the cached
        // references.
        if (m_Layer[0] == null)
        {
            m_Layer[0] = MyUtil.GetChildByName(gameObject, "l0");
            m_Layer[1] = MyUtil.GetChildByName(gameObject, "l1");
            m_Layer[2] = MyUtil.GetChildByName(gameObject, "l2");
            m_Layer[3] = MyUtil.GetChildByName(gameObject, "l3");

            m_Layer[1].SetActive(false);
            m_Layer[2].SetActive(false);
            m_Layer[3].SetActive(false);
        }        
    }

    public override void OnRemoveRenderObject()
    {
        // Mirrors the despawn cleanup: all layers are re-enabled and forgotten, and BackIndex is
        // cleared so the next attach redraws.
        if (m_Layer[0] != null)
        {
            m_Layer[0].SetActive(true);
            m_Layer[1].SetActive(true);
            m_Layer[2].SetActive(true);
            m_Layer[3].SetActive(true);
        }
        m_Layer[0] = null;
        m_Layer[1] = null;
        m_Layer[2] = null;
        m_Layer[3] = null;               

        BackIndex.Clear();
    }

    public void SetWall()
    {
        // An empty list, as before any GetProperModule pass, leaves the layers untouched.
        if (m_IndexList.Count == 0)
        {           
            return;
        }

        // A list identical to the last one drawn means nothing changed, so the method returns
        // early.
        if (BackIndex.Count == m_IndexList.Count)
        {
            bool bequal = true;
            for (int i = 0; i < m_IndexList.Count; i++)
            {
                if (BackIndex[i] != m_IndexList[i])
                {
                    bequal = false;                    
                }
            }
            if (bequal)
            {
                return;
            }
        }

        int count = m_IndexList.Count;
        // At most four entries are drawn, one per layer, and entries past the fourth are ignored.
        if (count > 4)
        {
            count = 4;
        }

        // Without cached layers nothing is drawn and BackIndex is not updated, so the first call
        // after attaching still redraws.
        if (m_Layer[0] == null || m_Layer[1] == null || m_Layer[2] == null || m_Layer[3] == null)
        {
            return;
        }       

        // Each draw starts with l0 on and the other layers off; the loop then turns on one layer
        // per entry.
        m_Layer[0].SetActive(true);
        m_Layer[1].SetActive(false);
        m_Layer[2].SetActive(false);
        m_Layer[3].SetActive(false);

        BackIndex.Clear();
        for (int i = 0; i < count; i++)
        {
            BackIndex.Add(m_IndexList[i]);
            // An entry of 1 leaves its layer as set above and sets no sprite. Any other entry N
            // turns layer i on and sets its first tk2dSprite, inactive children included, to
            // "c_N". Example: [1, 15, 17] keeps l0, shows l1 as c_15 and l2 as c_17, and leaves l3
            // hidden.
            if (m_IndexList[i] == 1)
            {
                continue;
            }
            m_Layer[i].SetActive(true);
            String spritename = "c";
            spritename += "_";
            spritename += m_IndexList[i];
            tk2dSprite [] sprites = m_Layer[i].transform.GetComponentsInChildren<tk2dSprite>(true);
            // A layer with no tk2dSprite ends the draw at that entry.
            if (sprites.Length == 0)
            {                
                return;
            }
            bool ret = sprites[0].SetSprite(spritename);
        }
    }    
    
    public override void GetProperModule(UnityEngine.Vector2 curindex, bool main)
    {
        if (m_Recursive)
        {
            return;
        }

        m_Recursive = true;

        // Looks up canals at this cell and at the eight cells offset around it. Each canal found
        // sets one AutoTile bit: own cell UL, left UR, right UM, upper BL, lower ML, lower-left
        // C1, lower-right BM, upper-left C2, upper-right BR.
        IsoObject my = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x, curindex.y);
        IsoObject left = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject right = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject upper = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject lower = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject lowerleft = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject lowerright = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject upperleft = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject upperright = IsoMapManager.m_ObjectLayer.GetCanal(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y - OUTERCELLSIZEINSYSTEM);       
        
        AutoTile at = new AutoTile();
        if (my != null)
        {
            at.Set(AutoTile.UL);
        }
        if (left != null)
        {
            at.Set(AutoTile.UR);
        }
        if (right != null)
        {
            at.Set(AutoTile.UM);
        }
        if (upper != null)
        {
            at.Set(AutoTile.BL);
        }
        if (lower != null)
        {
            at.Set(AutoTile.ML);
        }
        if (lowerleft != null)
        {
            at.Set(AutoTile.C1);
        }
        if (lowerright != null)
        {
            at.Set(AutoTile.BM);
        }
        if (upperleft != null)
        {
            at.Set(AutoTile.C2);
        }
        if (upperright != null)
        {
            at.Set(AutoTile.BR);
        }

        // Example: canals on the left and below give bits UL, UR and ML, so flags are 13; the list
        // becomes [1, 15], plus 17 when there is no lower-left canal.
        bool ret = AutoTileSet.instance.GetMatchingIndex(at, ref m_IndexList);
        
        // The match result is replaced by true, so SetWall runs on every pass. When no canal was
        // found, the list holds only 1, which leaves just l0 showing.
        ret = true;

        if (ret == true)
        {
            SetWall();
        }


        // A main call refreshes each neighbour found with main false. Each neighbour re-picks its
        // own tiles from its own map index without refreshing its own neighbours in turn.
        if (main)
        {
            if (left != null)
            {
                AICanal canal = left.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (right != null)
            {
                AICanal canal = right.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (upper != null)
            {
                AICanal canal = upper.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (lower != null)
            {
                AICanal canal = lower.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (lowerleft != null)
            {
                AICanal canal = lowerleft.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (lowerright != null)
            {
                AICanal canal = lowerright.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (upperleft != null)
            {
                AICanal canal = upperleft.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
            if (upperright != null)
            {
                AICanal canal = upperright.m_AIO as AICanal;
                canal.GetProperModule(canal.m_IO.m_CurrentMapLocIndex, false);
            }
        }        
        // The flag is cleared only at the end, so the guard also covers the neighbour refreshes.
        m_Recursive = false;
    }

    public override void CreateMoveBuildingEndEffect()
    {
        // The move-end effect is spawned from pool "p" at the canal position, with its height
        // taken from the object layer; if the database has no such effect, nothing is spawned.
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.MOVEWALLEND_EFFECT);
        if (effect == null)
        {
            return;
        }
        UnityEngine.Vector3 pos = m_IO.gameObject.transform.position;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.CalYpos(IsoMapManager.m_ObjectLayer);        
        GameObject go = PoolManager.Pools["p"].Spawn(effect, pos, effect.transform.localRotation);        
    }

    public override void CreateDestructEffect()
    {        
        // Destruction uses the effect named in the building record and keeps the object's own
        // height.
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(m_AIRecord.m_EffectEnum);
        if (effect == null)
        {
            return;
        }
        UnityEngine.Vector3 pos = m_IO.gameObject.transform.position;       
        GameObject go = PoolManager.Pools["p"].Spawn(effect, pos, effect.transform.localRotation);                
    }    

    public override void SetDirectionWallImage(bool bXDir, bool bYDir)
    {
        // The direction flags are ignored: the look always comes from the neighbour scan, and only
        // when the map object is present.
        if (m_IO != null)
        {
            GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        }        
    }
}
