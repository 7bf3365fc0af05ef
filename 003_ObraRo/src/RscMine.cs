/*
 * Runs a resource building whose class chooses gold (GOLDWORKER, stored in BANK) or lumber
 * (LUMBERWORKER, stored in LUMBERHOUSE). The state-enter methods spawn a single worker unit. While
 * the mine is in BProduceRsc, a coroutine credits production to the shared m_Counter in
 * whole-second batches, clamped to the level's capacity. Taps, selection, upgrade, withdraw and
 * building change go through RewardTouched, which credits pending time, moves stored units via
 * CheckSendRscSilo and passes the mine and eligible storage buildings to GamePacketSend.
 * Fractional output carries over in m_fInnerAddCounter, and m_fLastUpdateRealTime marks where
 * uncredited time starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ObraRo;
using UnityEngine;
using A = GameProtocol;

public class RscMine : AIBuilding
{
    // 광산의 명령을 받고 광물을 채취하러 갈 유닛
    AIRscWorker m_RscWorker;

    // 내부 증가량. 보너스가 있을 때를 위해서 보관하는 것.
    float m_fInnerAddCounter = 0f;

    // 비로 모은 자원. 유실을 체크하기 위한 것임...
    float fTotalCollected = 0f;

    /// <summary>
    /// Pooled rain effect, parented to this mine while it plays; null when no rain is shown.
    /// </summary>
    GameObject m_RainEffect;
    /// <summary>
    /// Remaining TryCreateRainEffect calls before the rain is removed; set to 20 on spawn and
    /// decremented once per call.
    /// </summary>
    int m_RainCount = 0;

    // This value determines when we have to show 'reward touch mark'.
    float m_fLastCollectTime = -1f;

    // The interval for 'reward' to be shown when user did not touch
    float m_fShowRewardMarkInterval = 300f;

    public static bool m_bShowRscLog = false;

    // Update is called once per frame
    void Update()
    {
        // Production is not driven from here but by the WaitForProduceRsc loop that BProduceRsc
        // runs.
        TryLateInit();
    }
  
    public override void OnDespawned()
    {
        // The per-instance timers are reset before the object goes back to the pool, so a reused
        // mine starts with no collect time and an open hit-effect throttle.
        m_fLastCollectTime = -1f;
        createeffecttime = 0f;
        TryRscWorkerDead();
        TryDeleteRainEffect();
        base.OnDespawned();
    }
    
    public override void OnPostMove(Vector2 tileindex, bool recaldepth)
    {
        // move worker too
        if(m_RscWorker)
        {
            // Idling first and then re-issuing the work move makes the existing worker start a
            // fresh route to the moved mine.
            m_RscWorker.SetIdle();
            m_RscWorker.SetMoveToWork();
        }
        base.OnPostMove(tileindex, recaldepth);
    }
    
    // 내 유닛이나 유닛이 아닌 다른것이 나를 클릭하였다면
    public override void OnSelected()
    {
        base.OnSelected();
        
        // The worker reacts only while the mine is idle or producing; in other states only the
        // collect attempt below runs.
        if (currentState.Equals(AIBuildingStates.BIdle) ||
            currentState.Equals(AIBuildingStates.BProduceRsc))
        {
            if (m_RscWorker != null)
                m_RscWorker.TrySocial();
        }        

        // Selecting the mine also counts as a collect tap; RewardTouched itself returns early
        // outside the player's own world or outside the idle states.
        RewardTouched();
    }

    public override void SetWorkerNull()
    {
        // Only the reference is dropped, without despawning, so the next TryCreateRscWorker spawns
        // a new worker.
        m_RscWorker = null;
    }

    ObjectTypeEnum GetRscWorkerType()
    {
        ObjectClassTypeEnum eClassType = m_AIRecord.m_ObjectClassType;

        // GOLDMINE maps to GOLDWORKER and FOREST to LUMBERWORKER; any other class yields NONE,
        // which TryCreateRscWorker rejects by throwing.
        switch(eClassType)
        {
            case ObjectClassTypeEnum.GOLDMINE:
                {
                    return ObjectTypeEnum.GOLDWORKER;
                }
            case ObjectClassTypeEnum.FOREST:
                {
                    return ObjectTypeEnum.LUMBERWORKER;
                }
        }

        return ObjectTypeEnum.NONE;
    }

    private void TryCreateRscWorker()
    {
        // Spawns at most one worker per mine, so the state-enter methods can call this repeatedly.
        if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
            return;

        // 이미 생성 되어 있으면 나간다.
        if (m_RscWorker != null)
        {
            return;
        }

        bool bViewingGoodColor = true;

        // Picks a random free tile inside the mine's area; -1 on either axis means none was found,
        // and the spawn is aborted with an exception.
        Vector2 objpoint = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(m_IO, null);
        if (objpoint.x == -1f || objpoint.y == -1f)
		{
			throw new Exception();
		}

        IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();

        ObjectTypeEnum eWorkerType = GetRscWorkerType();
        if (eWorkerType == ObjectTypeEnum.NONE)
        {
            throw new Exception();
        }

        GameObject Instant = objectSet.GetPrefab(eWorkerType).GetComponent<IsoObject>().gameObject;
        
        IsoObject objout = null;

        bool bFromServer = false;
        bool result = IsoMapManager.m_ObjectLayer.SpawnObject(Instant, objpoint, out objout, 0, GetWorkerRelation(), 1, bFromServer);
        // Success is judged by whether objout was filled.
        if(objout == null)
        {
            throw new Exception();
        }

        m_RscWorker = objout.m_AIO as AIRscWorker;

        // Links the worker back to this mine through the mine's unique id.
        m_RscWorker.m_ParentCampId = this.m_IO.m_UniqueId;

        m_RscWorker.SetMoveToWork();
    }

    void TryRscWorkerIdle()
    {
        if (m_RscWorker != null)
        {
            // Called when storage reaches capacity. It passes true here, while CheckSendRscSilo
            // passes false once space frees up.
            m_RscWorker.ReserveToIdle(true);
        }
    }

    void TryRscWorkerDead()
    {
        if (m_RscWorker != null)
        {
            // SetDisappear is issued only to a worker that still has a state. The reference is
            // cleared in every case, so a later TryCreateRscWorker spawns a fresh worker.
            if (m_RscWorker.currentState != null)
            {
                m_RscWorker.SetDisappear(false);
            }
        }
        m_RscWorker = null;
    }

    void BSimIdle_EnterState()
    {
        // Entering BSimIdle makes sure a worker exists and zeroes the remaining-time display.
        TryCreateRscWorker();

        SetRemainedTime(0);
    }

    void BIdle_EnterState()
    {
        // BIdle must not be entered when this check, the one TryCreateRscWorker returns early on,
        // holds; here it throws instead.
        if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
        {
            throw new Exception();
        }

        TryCreateRscWorker();

        SetRemainedTime(0);

        // For the human race, idle moves straight on to BProduceRsc, so production starts as soon
        // as the mine is idle.
        if (MyGameManager.instance.m_ActivePlayer.czx.fqa == RaceTypeEnum.RT_HUMAN)
        {
            ChangeState(AIBuildingStates.BProduceRsc);
        }
    }

    //현재 채굴중
    IEnumerator BProduceRsc_EnterState()
    {
        SetRemainedTime(0);

        TryCreateRscWorker();

        if (MyGameManager.instance.m_ActivePlayer.czx.fqh()) { throw new Exception(); }

        if (m_Counter > 0)
        {
            // Stored resources show the reward mark on entry if no collect has happened yet (-1)
            // or the last one was at least m_fShowRewardMarkInterval (300 s) ago.
            if (m_fLastCollectTime < 0f || (m_fLastCollectTime + m_fShowRewardMarkInterval) <= Time.time)
                MyUIManager.instance.m_RewardManager.Register(m_IO);
        }

        // Run as a step of this state, so it ends when the mine leaves BProduceRsc (an upgrade).
        yield return WaitForProduceRsc();
    }

    void BProduceRsc_ExitState()
    {
    }

    int GetCurrentRscMineLevel()
    {
        return Level;
    }

    int GetCurrentCheckTime()
    {
        // Batch period in seconds: WaitForProduceRsc credits production only once at least 5 whole
        // seconds have passed.
        return 5;
    }

    //비! rain
    public void TryCreateRainEffect()
    {
        // Returns early when the mrk check holds, leaving any existing rain untouched.
        if (MyGameManager.instance.m_ActivePlayer.czx.mrk())
            return;

        if (m_RainEffect != null)
        {
            // While rain is shown, each call only counts down. Starting from 20, the effect is
            // deleted on the 21st call after spawning, about 21 seconds at the one-call-per-second
            // pace of WaitForProduceRsc.
            m_RainCount--;
            if (m_RainCount < 0)
            {
                m_RainCount = 0;
                TryDeleteRainEffect();
            }
            return;
        }

        int iRand = DRandom.dpf.dpg(0, 100);
        // A new rain starts only when the random draw equals 5, so most calls spawn nothing.
        if (iRand != 5)
            return;

        GameObject prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.RAIN_EFFECT);        
        if (prefab == null)
            return;

        Vector3 pos = m_IO.gameObject.transform.position;
        // The effect is placed 50 units further along z than the mine, at the object layer's
        // height.
        pos.z = pos.z + 50f;        
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetYPosition(IsoMapManager.m_ObjectLayer);
        m_RainEffect = PoolManager.pools["p"].Spawn(prefab, pos, prefab.transform.localRotation);

        // Parenting keeps the effect with the mine; TryDeleteRainEffect unparents it before
        // returning it to the pool.
        m_RainEffect.transform.parent = this.transform;

        m_RainCount = 20;
    }

    public void StopRainLoop()
    {
        if (m_RainEffect == null)
            return;

        // Only stops the particle loop; the object stays referenced until TryDeleteRainEffect
        // runs.
        MyParticleControl.StopLoop(m_RainEffect);        
    }

    public void TryDeleteRainEffect()
    {
        if (m_RainEffect == null)
            return;

        m_RainCount = 0;

        m_RainEffect.transform.parent = null;

        // Only an active object is despawned, but the field is cleared either way so a new rain
        // can start.
        if (m_RainEffect.activeSelf == true)
            PoolManager.pools["p"].Despawn(m_RainEffect);

        m_RainEffect = null;
    }

    /// <summary>
    /// Time.timeSinceLevelLoad of the last combat collect effect, or 0 when the next hit may show
    /// one; see TakeDamage.
    /// </summary>
    float createeffecttime = 0f;
    
    /// <summary>
    /// Loops for as long as BProduceRsc keeps it running, ticking the rain effect every second and
    /// crediting production in batches.
    /// </summary>
    protected IEnumerator WaitForProduceRsc()
    {
        while (true)
        {
            TryCreateRainEffect();
            yield return new WaitForSeconds(1.0f);

            // Uses real time, which Time.timeScale does not affect. m_fLastUpdateRealTime is also
            // read by CheckSendRscSilo and CreditPassedTime.
            float fDiff = (Time.realtimeSinceStartup - m_fLastUpdateRealTime);
            int nDiff = (int)fDiff;

            // Example: fDiff 7.4 gives nDiff 7, which is at least 5, so 7 seconds of production
            // are added.
            if (nDiff >= GetCurrentCheckTime())
            {
                AddToSelfBank(nDiff);

                SetRemainedTime(0);

                float fRemain = fDiff - nDiff;
                // Keeps the fraction pending: after 7.4 s the start moves to now minus 0.4 s, so
                // those 0.4 s count toward the next batch.
                m_fLastUpdateRealTime = Time.realtimeSinceStartup - fRemain;
            }
        }
    }
        
    // Credits the production of the time passed since the last batch at once (whole seconds; the
    // fraction stays pending, as in WaitForProduceRsc).
    public void CreditPassedTime()
    {
        float fDiff = (Time.realtimeSinceStartup - m_fLastUpdateRealTime);
        int nDiff = (int)fDiff;
        // Unlike the loop, no 5-second minimum applies. A call under one second credits nothing
        // and leaves the start where it was, though AddToSelfBank still refreshes the mark and
        // menu.
        AddToSelfBank(nDiff);
        m_fLastUpdateRealTime = Time.realtimeSinceStartup - (fDiff - nDiff);
    }

    /// <summary>
    /// Turns elapsed seconds into whole units: base per-second output plus the buff and event
    /// percentages, accumulated so that fractions carry over.
    /// </summary>
    int GetTotalRsc(int etime)
    {
        int nEventBonus = 0;

        EventInfo evntInfo = MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_RSC_PRODUCE_UP);
        // m_Count is read as a percentage; the bonus stays 0 when no production event is active.
        if (evntInfo != null) { nEventBonus = evntInfo.m_Count; }

        // checking buff skill
        int nBuffEffectBonus = MyGameManager.instance.m_ActivePlayer.czn.GetBuffSkillValue(BuffSkillTypeEnum.RESOURCE_PRODUCE_UP, false);

        //게임 유닛 방정식.txt -> json 데이터..
        float eSec = (float)etime;
        float eUnitProduce = m_ObjectLevelRecord.GetProduceUnitPerSecond();
        float eUnitProduceBuff = eUnitProduce * ((float)nBuffEffectBonus * .01f);
        float eEventProduceBuff = eUnitProduce * ((float)nEventBonus * .01f);

        // Example: 0.3 per second with a 10% buff and no event, over 5 s, gives 5 × (0.3 + 0.03) =
        // 1.65.
        float eProduce = eSec * (eUnitProduce + eUnitProduceBuff + eEventProduceBuff);

        // #16253 이벤트 중 계산 있는 보너스 퍼센티지가 1% 이하일경우 미채집되는 현상
        m_fInnerAddCounter += eProduce;
        // Continuing the example, the accumulator holds 1.65, so 1 unit is returned and 0.65 stays
        // for the next call. The epsilon lets a value such as 1.9999 count as 2 despite float
        // error.
        int nCollect = (int)(m_fInnerAddCounter + MyUIManager.m_fEpsilon);

        float fTemp = nCollect;
        m_fInnerAddCounter -= fTemp;

        // 비로 모은 거랑 체크 한번..
        fTotalCollected += nCollect; 

        return nCollect;
    }

    float GetBonusRatio()
    {
        float b = 0f;
        float e = 0f;

        EventInfo evntInfo = MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_RSC_PRODUCE_UP);
        if (evntInfo != null)
            e = evntInfo.m_Count;

        // checking buff skill        
        float i = MyGameManager.instance.m_ActivePlayer.czn.GetBuffSkillValue(BuffSkillTypeEnum.RESOURCE_PRODUCE_UP, false);

        // Uses the same buff and event percentages as GetTotalRsc, as a fraction: a 10% buff plus
        // a 5% event gives 0.15. RewardTouched uses it to split collected units into base and
        // bonus.
        float fBonus = ( i + e) * .01f;

        return fBonus;
    }

    void AddToSelfBank(int etime)
    {
        // m_Counter is the shared stored amount that CheckSendRscSilo, ResetRewardCount, withdraw
        // and building change also modify.
        m_Counter += GetTotalRsc(etime);

        if (m_Counter > 0)
        {
            //-- 광부가 움직이는것은 광부의 onRSCCounter~~가 호출되면 알아서 한다.
            if (m_Counter >= m_ObjectLevelRecord.m_MineCapacity)
            {
                // Once full, further production is clamped away and the worker is told to idle
                // until CheckSendRscSilo frees space.
                m_Counter = m_ObjectLevelRecord.m_MineCapacity;
                TryRscWorkerIdle();
            }
        }

        if (m_Counter > 0)
        {
            // 지난 번에 보상 마크를 보이게 한게 5분 지나도록 보상을 안했으면 다시 보상 마크를 보이게 한다.
            if (m_fLastCollectTime + m_fShowRewardMarkInterval <= Time.time)
                RegisterIcon();
        }

        UpdateBSelectMenu();
    }

    void UpdateBSelectMenu()
    {
        // The select menu hears about counter changes only for the human race, in the player's own
        // world and when the UI manager exists.
        if (MyGameManager.instance.m_ActivePlayer.czx.fqa == RaceTypeEnum.RT_HUMAN)
        {
            if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) == true)
            {
                if (MyUIManager.instance)
                {
                    MyUIManager.instance.m_SelectManager.OnChangeRscCounter(this);
                }
            }
        }
    }

    //F66 자원포인터 표시
    public void RegisterIcon()
    {
        MyUIManager.instance.m_RewardManager.Register(m_IO);
    }

    //F66 드래그앤 드랍
    public override void ResetRewardCount()
    {
        // Drops the stored amount without moving it to storage.
        m_Counter = 0;
    }

    ObjectClassTypeEnum GetTargetSiloEnum()
    {
        // GOLDMINE stores in BANK and FOREST in LUMBERHOUSE; any other class throws.
        ObjectClassTypeEnum eClassType = m_AIRecord.m_ObjectClassType;

        switch (eClassType)
        {
            case ObjectClassTypeEnum.GOLDMINE:
                {
                    return ObjectClassTypeEnum.BANK;
                }
            case ObjectClassTypeEnum.FOREST:
                {
                    return ObjectClassTypeEnum.LUMBERHOUSE;
                }
        }

        throw new Exception();
    }

    //------------------------------------
    // Function which can be call by faction

    public override bool TryUpgrade()
    {
        if (MyGameManager.instance.m_ActivePlayer.czx.fqa != RaceTypeEnum.RT_HUMAN)
            return false;

        if (CanUpgrade() == false)
            return false;

        // Stored resources are collected before the base upgrade, and the worker is removed
        // afterwards. A later idle or production state entry spawns a new one via
        // TryCreateRscWorker.
        RewardTouched();

        bool bUpgradeResult = base.TryUpgrade();

        TryRscWorkerDead();

        return bUpgradeResult;
    }
    
    public override void RewardTouched()
    {
        // Collection requires the human race, the player's own world and an idle-type state;
        // otherwise nothing changes.
        if (MyGameManager.instance.m_ActivePlayer.czx.fqa != RaceTypeEnum.RT_HUMAN)
            return;


        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) == false)
            return;
            
        if (IsComprehensiveIdleState() == false)
            return;

        // Recording the touch time before the send check postpones the 300 s reward-mark reminder
        // even when nothing is sent.
        m_fLastCollectTime = Time.time;

        int nCount = 0;
        int nBeforeCount = 0;
        float fRate = 0f;
        // CheckSendRscSilo credits pending time, moves what fits into storage, and reports the
        // moved amount (nCount) and the amount before the move (nBeforeCount).
        if (CheckSendRscSilo(ref nCount, ref nBeforeCount))
        {
            if (nBeforeCount > 0)
                fRate = (float)nCount / (float)nBeforeCount; // 만약 창고 꽉차서 전부 못 보내는 경우는 계수를 적용해서 더해지는 값을 작게 하자
            // A rate above 1 would mean more was moved than was stored, and that is raised as an
            // exception.
            if (fRate > 1f)
            {
                throw new Exception();
            }

            CreateCollectEffect(nCount, false);

            if(nCount > 0)
            {
                // If it is terran, and if you have an upgrade, we can gain more resources
                // So that total resource you gained can be different from the amount of resources actually brought from mine to base                
                float fResourceUpgradeBonusRatio = GetBonusRatio();

                float fTotalGainedResources = nCount;
                // Example: nCount 110 with a 0.1 bonus ratio gives round(110 / 1.1) = 100 base
                // units and 10 from bonuses; the clamp keeps the base at most nCount.
                int nDefaultResources = Mathf.RoundToInt(fTotalGainedResources / (1f + fResourceUpgradeBonusRatio)); // This means the resources we brought from mine to base
                if (nDefaultResources > nCount)
                    nDefaultResources = nCount;
                int nGainedResourcesByUpgrade = nCount - nDefaultResources;
                                
                MyUIManager.instance.m_DamageManager.RegisterRscCollect(this.m_IO, nDefaultResources, nGainedResourcesByUpgrade);
            }

            List<IsoObject> silos = new List<IsoObject>();
            Dictionary<ulong, IsoObject> bankS = MyGameManager.instance.m_ActivePlayer.GetObjects(GetTargetSiloEnum());
            if (bankS != null)
            {
                foreach (KeyValuePair<ulong, IsoObject> _Pair in bankS)
                {
                    IsoObject obj = _Pair.Value;

                    if (obj == null)
                        continue;

                    // NULL check
                    if (obj.m_AIO == null)
                        continue;

                    // Only storage buildings with AI that are neither build proxies nor waiting
                    // for their server spawn are listed as destinations.
                    if (obj.m_BuildProxy == true)
                        continue;

                    if (obj.m_AIO.currentState != null && obj.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BSpawnWaitFromServer) == true)
                        continue;                    

                    silos.Add(obj);
                }

                //silo로 보낸다.
            }

            // 보너스를 포함한 자원 카운터는 받기 이벤트 타이밍(B_IDLE)에 클라로 받기 때문에 보너스를 배제한 값을 보낸다(보낸시점에 클라에서 보너스를 추가해서 반영)
            GamePacketSend.dvq.dvr(this.m_IO, silos);

            // 여기서 리셋
            fTotalCollected = 0f;
            m_fInnerAddCounter = 0f; // 사실 이 값은 비싼 정보가 아니다.

            if (MyUIManager.instance)
            {
                MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer.czx.__nf299791cddd3d6664f667084(), false);
            }
        }

        // Runs whether or not anything was sent, so tapping a gold mine during the collect
        // tutorial advances it.
        if (MyUIManager.instance.m_NewTutorialMgr.IsCollectRscTutorial() 
            && this.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.GOLDMINE)
        {
            MyUIManager.instance.m_NewTutorialMgr.SetCollectResource(RscTypeEnum.RSC_GOLD);
        }
    }

    void CreateCollectEffect(float size, bool combat)
    {
        // #13677 건물 효과음과 사운드 건물 파괴 효과음 #3
        MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);

        // Plays the mine's sound, then bursts a coin or lumber particle sized by size; collects
        // pass combat false and hits pass true. Classes other than GOLDMINE and FOREST throw after
        // the sound.
        ObjectTypeEnum objtype;
        if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.GOLDMINE)
            objtype = ObjectTypeEnum.COINCOLLECT_EFFECT;
        else if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.FOREST)
            objtype = ObjectTypeEnum.LUMBERCOLLECT_EFFECT;
        else
            throw new Exception();

        GameObject prefab = IsoMapManager.instance.db.GetEffectObject(objtype);
        if (prefab == null)
            return;

        // Centre of the building, lowered to the object layer's height.
        Vector3 pos = AttackHelper.GetCenterOfBuilding(m_IO, 2f);
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetYPosition(IsoMapManager.m_ObjectLayer);

        GameObject effect = PoolManager.pools["p"].Spawn(prefab, pos, prefab.transform.rotation);
        MyParticleControl particle = effect.GetComponent<MyParticleControl>();
        if (particle == null)
            return;

        particle.SetStartBurst( CalRscEmissionRate(size, combat));        
    }
        
    bool CheckSendRscSilo(ref int diff, ref int basecounter)
    {
        // Returns false when the mine is not idle, holds nothing, or the storage call left a
        // positive counter unchanged; otherwise diff receives the moved amount.
        if (IsComprehensiveIdleState() == false)
            return false;

        if (m_Counter <= 0)
            return false;

        float now = Time.realtimeSinceStartup;
        float fDiff = (now - m_fLastUpdateRealTime);
        int nDiff = (int)fDiff;

        // Pending time is credited first, so the collect includes production up to now.
        AddToSelfBank(nDiff);

        SetRemainedTime(0);

        basecounter = m_Counter;
        int nBeforeCounter = m_Counter;

        // The counter is passed by reference; whatever remains in m_Counter afterwards is treated
        // as still held by the mine.
        bool bForcelyMoveWorker = MyGameManager.instance.m_ActivePlayer.czx.Plus_res(GetTargetSiloEnum(), ref m_Counter);

        if (m_Counter > 0)
        {            
            // A positive, unchanged counter means storage took nothing, so there is nothing to
            // report.
            if (nBeforeCounter == m_Counter)
                return false;
        }
        else
        {
            // An emptied mine loses its reward mark.
            MyUIManager.instance.m_RewardManager.UnRegister(m_IO);
        }
                
        if (nBeforeCounter > m_Counter)
        {
            if (m_RscWorker != null)
            {
                // When anything moved, the worker's idle reservation is cancelled and it resumes
                // trips, undoing the full-state idle from TryRscWorkerIdle.
                m_RscWorker.ReserveToIdle(false);
                m_RscWorker.SetMoveToWork();                                          
            }
        }

        // Example: 120 before and 20 after gives diff 100, with basecounter 120.
        diff = nBeforeCounter - m_Counter;

        UpdateBSelectMenu();

        return true;
    }

    public override void ChangeRscFromServer(int CollectRsc, int TotalRsc)
    {        
        // Both values being zero is treated as a server failure: a closing error window opens and
        // resources are left alone.
        if(CollectRsc == 0 && TotalRsc == 0)
        {
            FPacket.eav.__n67586e98fad27da0b9968bc0(" gold catch server error");
            MyUIManager.instance.OpenAppCloseWindowWithLocalMsg(null, "ERR_MINE_RSC_SERVER");
            return;
        }

        Zone zone = MyGameManager.instance.m_ActivePlayer.czx;

        // 자원은 현지환산 또는 클라환산으로 TotalRsc 에 반영되므로 set만 하고 자원 증가는 하면 안된다
        RscTypeEnum rscType = AIHelper.TargetRsrcType(this);
        zone.DoHouseResourceChange(rscType, TotalRsc);
    }

    //-----------------------------

    // BDead 에 진입하는 경우는 destruct 도중 이거나 healthpoint 가 zero 가 된 이후인 것 같음
    IEnumerator BDead_EnterState()
    {
        // play destruct animation

        if (!MyGameManager.instance.m_ActivePlayer.czx.mri())
        {
            // 브레이크 상태가 아닐때만, 리플레이 파일에 쓰자.
            A.__n14c85afd45ee6028313acea4 replayData = new A.__n14c85afd45ee6028313acea4();
            {
                replayData.__ndbc1b4c900ffe48d575b5da5 = 4u;
                replayData.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            }
            bool bAdded = ReplayManager.Instance.Add(replayData);
        }

        // The worker is removed before the game-result check and the destruct effect.
        TryRscWorkerDead();

        // 해당 유닛 파괴에 대한 Game Conditions 체크
        if (MyGameManager.instance.m_ActivePlayer.czm != null)
        {
            MyGameManager.instance.m_ActivePlayer.czm.OnKilledAndCheckGameResult(this);
        } 


        CreateDestructEffect();

        // wait for play destruct animation
        yield return new WaitForSeconds(0.5f);
        
        // 맵에서 제거해서 파괴
        GroundManager.instance.RemoveGround(m_IO);
        bool bFromServer = false;
        // The 0.5 s wait lets the destruct effect play before the ground and the object are
        // removed; WantToDespawn is set just before RemoveObject.
        WantToDespawn = true;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, bFromServer);
    }

    public override void TakeDamage(AIObject src, int point)
    {
        // if no point to minus, don't need to create effect
        if(point == 0)
        {
            // Zero damage returns before any effect, as does a hit on a dead mine.
            return;
        }

        if (IsDead() == true)
            return;

        base.TakeDamage(src, point);

        // 전쟁 벌게
        float rsc = 0f;

        if (MyGameManager.instance.m_ActivePlayer.czm != null)
        {
            // The value returned by czm.mqj for this hit sizes the collect effect below; without
            // czm it stays 0.
            rsc = MyGameManager.instance.m_ActivePlayer.czm.mqj(this, point);
            MyUIManager.instance.m_AttackMenuManager.UpdateWarRscChange();
        }

        // Throttle: a hit shows an effect only when createeffecttime is 0. The first later hit
        // more than 1 s after it clears the value, and the hit after that shows the next effect.
        // Example: effect at 0 s, hit at 1.2 s clears, hit at 1.5 s shows.
        if (createeffecttime == 0)
        {
            CreateCollectEffect(rsc, true);
            createeffecttime = Time.timeSinceLevelLoad;
        }
        else
        {
            float timestandard = Time.timeSinceLevelLoad - createeffecttime;
            if (timestandard > 1f)
                createeffecttime = 0f;
        }
    }

    public override void TryWithdraw(GameObject evtReceiver, string sucessMsg)
    {
        if (CheckCanWithdraw() == false)
            return;

        // Collects what storage can take, then discards the rest before the base withdraw.
        RewardTouched();

        //cancel
        m_Counter = 0;

        base.TryWithdraw(evtReceiver, sucessMsg);
    }

    public override bool TryChangeBuilding(GachaItem item)
    {
        if (CheckCanChangeBuilding() == false)
            return false;

        if (item == null)
            return false;

        if (ItemManager.IsUpgradeTask(item.m_ObjectType) == true)
            return false;

        ObjectClassTypeEnum BeforeClass = m_AIRecord.m_ObjectClassType;

        ObjectClassTypeEnum eClassType = ObjectClassTypeEnum.NONE;
        AIRecordXml xmlrecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(item.m_ObjectType);
        if (xmlrecord == null)
            return false;

        if (xmlrecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
            return false;

        eClassType = xmlrecord.m_ObjectClassType;

        // As with withdraw, the stored amount is collected and the remainder discarded only after
        // every check has passed, just before the base change.
        RewardTouched();
        m_Counter = 0;

        return base.TryChangeBuilding(item);
    }

    public override void OnZoneEditMode(bool bEditMode)
    {
        // Edit mode removes the worker; leaving it spawns a new one, subject to the early returns
        // in TryCreateRscWorker.
        if (bEditMode == true)
        {
            TryRscWorkerDead();
        }
        else
        {
            TryCreateRscWorker();
        }

        base.OnZoneEditMode(bEditMode);
    }

    public void TryUpdateRewardTouchMark()
    {
        // 현재 보상 마크를 보내는 중이면,
        if (MyUIManager.instance.m_RewardManager.IsRegistered(m_IO))
        {
            // 보상 카운트를 갱신한다.
            MyUIManager.instance.m_RewardManager.UnRegister(m_IO);
            // Re-registering an already shown mark refreshes its displayed count; a mine without a
            // mark stays without one.
            MyUIManager.instance.m_RewardManager.Register(m_IO);
        }
    }
}
