/*
 * Applies, refreshes and removes one status effect on a game unit. _AttachToOwner stores the
 * owner's unique id and calls TakeAbnormalIn, which sets the owner's flags and multipliers by
 * effect kind and may spawn a pooled visual. _OnDestroy despawns the visuals and resets those
 * flags. _UpdateEffectPos looks the owner up by id on each call, runs heals or area ticks at most
 * about once per second (or on the first call), and keeps non-zone visuals over the owner's head.
 * Area ticks scan the active zone for units in range and decorate them with the record's added
 * effect, while the golem and split kinds create units and log each creation with ReplayManager.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class Abnormal
{
    /// <summary>
    /// Effect kind that every switch in this class branches on, so it must be set before
    /// _AttachToOwner is called.
    /// </summary>
    public ObjectTypeEnum m_ObjectTypeEnum;

    /// <summary>
    /// m_EffectTimer holds the time of the last periodic tick, which _UpdateEffectPos compares against
    /// Time.time.
    /// </summary>
    public float m_StartTime;

    public float m_HealTickTimer;

    // Start of the current period and its length, set by MyAbnormal: the effect runs out once
    // m_Duration + m_Timing is earlier than Time.time.
    public float m_Duration;
    public float m_Timing;

    /// <summary>
    /// Example: with the last tick at 10.0, the next periodic branch runs on the first call after
    /// 11.0; a call at exactly 11.0 still skips, because the test is strictly greater than 1.0.
    /// </summary>
    public float m_EffectTimer;

    /// <summary>
    /// Owner's unique id, set by _AttachToOwner. Methods resolve the owner through GetIsoObject
    /// with it instead of holding a reference, so a removed owner shows up as null and they return
    /// early, or throw in the polymorph and split paths.
    /// </summary>
    public ulong m_IOID;

    public ulong m_ReservedData;

    /// <summary>
    /// Effect record that supplies m_IsZoneAbnormal, m_EffectEnum, m_InfluencedRange and
    /// m_AddedAbnormal; it must be set before _AttachToOwner and _UpdateEffectPos, which read it
    /// directly.
    /// </summary>
    public AIRecordXml m_AIRecordXmlData;

    /// <summary>
    /// Casting skill: heal ticks read m_HealPerHit from its level record, and the golem spawn uses
    /// its target position, level and relation.
    /// </summary>
    public AISkill m_SkillCaster;

    /// <summary>
    /// Besides being copied onto the owner when applied, it is passed to Decorate for each unit an
    /// area tick reaches.
    /// </summary>
    public float m_AbValue2;

    /// <summary>
    /// Main pooled visual from Abnormal_SetOnEffectOnObject; while it is non-null no second one is
    /// spawned, and _OnDestroy despawns it.
    /// </summary>
    public GameObject m_EffectObj;

    /// <summary>
    /// Secondary pooled visual from Abnormal_SetObjectHasCollider, handled like m_EffectObj but
    /// with its own spawn cap.
    /// </summary>
    public GameObject m_EffectRandomObj;

    /// <summary>
    /// Spawn point used for zone effects' visuals; non-zone visuals use the owner's head position
    /// instead.
    /// </summary>
    public Vector3 m_vCasterPos;

    /// <summary>
    /// Set after the first pass of the polymorph-area and smash-once kinds so their area pass runs
    /// just once per instance.
    /// </summary>
    private bool m_OnlyOnce;

    public Abnormal()
    {
    }

    /// <summary>
    /// Clears both visual references first so the null guards in the spawn methods let new visuals
    /// be spawned; bOnlyEffect true allows the record's visual to be spawned.
    /// </summary>
    public void _AttachToOwner(AIObject aIO, bool bOnlyEffect)
    {
        m_EffectObj = null;
        m_EffectRandomObj = null;

        m_IOID = aIO.m_IO.m_UniqueId;

        // Must follow storing m_IOID, since the polymorph, split and area paths look the owner up
        // by that id.
        TakeAbnormalIn(aIO, bOnlyEffect);
    }

    /// <summary>
    /// bFirst forces the periodic branches to run regardless of m_EffectTimer. A missing or dead
    /// owner stops both the tick and the visual move.
    /// </summary>
    public void _UpdateEffectPos(bool bFirst)
    {
        IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (isoObject == null || isoObject.m_AIO.IsDead())
        {
            return;
        }
        switch (m_ObjectTypeEnum)
        {
            case ObjectTypeEnum.HEAL_ABNORMAL:
                // Example: with m_EffectTimer at 5.0, a call at 5.8 skips, and one at 6.01 heals
                // by the caster's per-hit amount and resets the timer to 6.01.
                if (bFirst || Time.time - m_EffectTimer > 1.0f)
                {
                    isoObject.m_AIO.TakeHeal(m_SkillCaster, m_SkillCaster.m_ObjectLevelRecord.m_HealPerHit);
                    m_EffectTimer = Time.time;
                }
                break;
            // This kind does nothing per tick.
            case ObjectTypeEnum.EACHCUREDDESPELL_ABNORMAL:
                break;
            case ObjectTypeEnum.POLYMORPH_AREA_ABNORMAL:
            case ObjectTypeEnum.SMASHHITONCE_AREA_ABNORMAL:
                // These two run a once-per-unit area pass on the first call only, independent of
                // the timer.
                if (!m_OnlyOnce)
                {
                    Abnormal_SetPerFrame_OneTimeRun();
                    m_OnlyOnce = true;
                }
                break;
            case ObjectTypeEnum.RESURECTIONAREA_ABNORMAL:
            case ObjectTypeEnum.HEALAREA_ABNORMAL:
            case ObjectTypeEnum.DESPELLAREA_ABNORMAL:
            case ObjectTypeEnum.MIST_ABNORMAL:
            case ObjectTypeEnum.CRAZYHEAT_ABNORMAL:
            case ObjectTypeEnum.TAKEDAMAGEDECREASE_AREA_ABNORMAL:
            case ObjectTypeEnum.IMMUNE_AREA_ABNORMAL:
            case ObjectTypeEnum.DRAIN_AREA_ABNORMAL:
                // Repeating area kinds use the pass without m_HitOnce, so a unit that stays in
                // range is hit again on every tick.
                if (bFirst || Time.time - m_EffectTimer > 1.0f)
                {
                    Abnormal_SetPerFrame();
                    m_EffectTimer = Time.time;
                }
                break;
            case ObjectTypeEnum.POISION_ABNORMAL:
            case ObjectTypeEnum.FIRESTUN_AREA_ABNORMAL:
            case ObjectTypeEnum.CANNOTMOVE_AREA_ABNORMAL:
            case ObjectTypeEnum.CONFUSIONUNIT_AREA_ABNORMAL:
            case ObjectTypeEnum.CONFUSIONALL_AREA_ABNORMAL:
            case ObjectTypeEnum.ICESKIN_AREA_ABNORMAL:
            case ObjectTypeEnum.BLAZINGBREATH_ABNORMAL:
            case ObjectTypeEnum.TAMING_ABNORMAL:
            case ObjectTypeEnum.ICENET_ABNORMAL:
            case ObjectTypeEnum.FLAMEHARPOON_ABNORMAL:
            case ObjectTypeEnum.STUNAREA_ABNORMAL:
            case ObjectTypeEnum.FROZENAREA_ABNORMAL:
            case ObjectTypeEnum.LAVAERUPT_ABNORMAL:
            case ObjectTypeEnum.LAVAAREA_ABNORMAL:
                // These use the once variant on a one-second timer, so later ticks reach only
                // units that entered range and are not yet in m_HitOnce.
                if (bFirst || Time.time - m_EffectTimer > 1.0f)
                {
                    Abnormal_SetPerFrame_OneTimeRun();
                    m_EffectTimer = Time.time;
                }
                break;
        }

        // Zone effects stay where they were spawned; other visuals are moved to the owner's head
        // each call.
        if (m_AIRecordXmlData.m_IsZoneAbnormal == false)
        {
            if (m_EffectObj != null)
            {
                Vector3 gap = isoObject.gameObject.transform.position;
                gap = IsoObjectHelper.GetEffectPosOnHead(isoObject.m_AIO);

                m_EffectObj.transform.localPosition = gap;
            }
            if (m_EffectRandomObj != null)
            {
                Vector3 gap = isoObject.gameObject.transform.position;
                gap = IsoObjectHelper.GetEffectPosOnHead(isoObject.m_AIO);
                m_EffectRandomObj.transform.localPosition = gap;
            }
        }
    }

    /// <summary>
    /// Returns true only for the heal-area and added-heal kinds; every other kind gives false.
    /// </summary>
    private bool SaveByAbnormalEnum(ObjectTypeEnum obEnum)
    {
        switch (obEnum)
        {
            case ObjectTypeEnum.HEALAREA_ABNORMAL:
            case ObjectTypeEnum.HEAL_ADDED_ABNORMAL:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false when the unit is outside the group: buildings for ALL_UNIT, non-buildings for
    /// ALL_BUILDING, buildings or air movers for GROUND, non-air movers for AIR_UNIT. Any other
    /// group type accepts every unit.
    /// </summary>
    private bool TargetObjectGroupCheck(AIAbnormalTargetGroupType targetGroupType, AIObject aIO)
    {
        switch (targetGroupType)
        {
            case AIAbnormalTargetGroupType.ALL_UNIT:
                if (aIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING) return false;
                break;
            case AIAbnormalTargetGroupType.ALL_BUILDING:
                if (aIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING) return false;
                break;
            case AIAbnormalTargetGroupType.GROUND:
                if (aIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ||
                    aIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.MT_AIR) return false;
                break;
            case AIAbnormalTargetGroupType.AIR_UNIT:
                if (aIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.MT_AIR) return false;
                break;
        }
        return true;
    }

    /// <summary>
    /// Same as _OnDestroy: despawns the visuals and undoes the owner's state for this kind.
    /// </summary>
    public void ResetAbnormal()
    {
        _OnDestroy();
    }
    // Units already hit by a one-time area effect.
    private System.Collections.Generic.HashSet<ulong> m_HitOnce = new System.Collections.Generic.HashSet<ulong>();

    /// <summary>
    /// Area tick: every unit within the record's influenced range (tiles) of the owner gets the
    /// record's added abnormal for one tick; healing kinds reach the owner's side, the rest the other side.
    /// </summary>
    private void Abnormal_SetPerFrame()
    {
        Abnormal_SetPerFrameArea(false);
    }

    // The same, but each unit is hit once for the life of this effect.
    private void Abnormal_SetPerFrame_OneTimeRun()
    {
        Abnormal_SetPerFrameArea(true);
    }

    /// <summary>
    /// bOnce true makes m_HitOnce filter out units already reached, while false allows repeat hits.
    /// Returns without effect if the owner is gone or no record is set.
    /// </summary>
    private void Abnormal_SetPerFrameArea(bool bOnce)
    {
        IsoObject owner = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (owner == null || m_AIRecordXmlData == null)
            return;
        // A unit is kept only when its same-relation result equals bFriendly: for example HEALAREA
        // keeps units sharing the owner's relation, while MIST keeps units with any other
        // relation.
        bool bFriendly = m_ObjectTypeEnum == ObjectTypeEnum.HEALAREA_ABNORMAL || m_ObjectTypeEnum == ObjectTypeEnum.RESURECTIONAREA_ABNORMAL
            || m_ObjectTypeEnum == ObjectTypeEnum.IMMUNE_AREA_ABNORMAL || m_ObjectTypeEnum == ObjectTypeEnum.TAKEDAMAGEDECREASE_AREA_ABNORMAL
            || m_ObjectTypeEnum == ObjectTypeEnum.CRAZYHEAT_ABNORMAL || m_ObjectTypeEnum == ObjectTypeEnum.DELICIOUSCOOKIE_ABNORMAL;
        // Scans all of the active player's zone objects rather than only nearby ones, so the cost
        // grows with the zone's object count.
        foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetAllZoneObjects().Values)
        {
            // Only living AIMan units count, so objects of other AI types are skipped.
            if (!(io.m_AIO is AIMan) || io.m_AIO.IsDead())
                continue;
            if ((io.m_AIO.m_Relation == owner.m_AIO.m_Relation) != bFriendly)
                continue;
            // Distance is measured between tile indices. Example: owner at (10,10) and unit at
            // (13,14) gives 5, kept only if the range is at least 5.
            if ((io.m_CurrentMapLocIndex - owner.m_CurrentMapLocIndex).magnitude > m_AIRecordXmlData.m_InfluencedRange)
                continue;
            // HashSet.Add returns false for an id already present, so each unit is decorated at
            // most once per instance; this class never clears the set.
            if (bOnce && !m_HitOnce.Add(io.m_UniqueId))
                continue;
            // Applies the record's added effect with 1.0 as the third argument and m_AbValue2 as
            // the fourth.
            AbnormalManager.instance.Decorate(m_AIRecordXmlData.m_AddedAbnormal, io.m_AIO, 1.0f, m_AbValue2);
        }
    }

    /// <summary>
    /// Spawns the secondary visual at the unit's head from pool "p". It skips when one already
    /// exists, when the prefab DB has none for the kind, or when more than 5 of that prefab are
    /// out, so this path spawns only while 5 or fewer are active.
    /// </summary>
    public void Abnormal_SetObjectHasCollider(AIObject aIO, ObjectTypeEnum obTypeEnum)
    {
        if (this.m_EffectRandomObj != null)
        {
            return;
        }
        IsoPrefabDB currEffectDB = IsoMapManager.instance.db;
        GameObject effectPrefab = currEffectDB.GetEffectObject(obTypeEnum);
        if (effectPrefab == null)
        {
            return;
        }

        if (PoolManager.Pools["p"].GetSpawnedCount(effectPrefab) > 5)
        {
            return;
        }

        Vector3 pos = this.m_vCasterPos;
        pos = IsoObjectHelper.GetEffectPosOnHead(aIO);
        this.m_EffectRandomObj = PoolManager.Pools["p"].Spawn(effectPrefab, pos, effectPrefab.transform.localRotation);

    }

    /// <summary>
    /// Spawns the main visual with the same guards as the secondary one, but allows spawning while
    /// 7 or fewer of that prefab are out. TakeAbnormalIn calls it when bOnlyEffect is true.
    /// </summary>
    public void Abnormal_SetOnEffectOnObject(AIObject aIO, ObjectTypeEnum obTypeEnum)
    {
        if (this.m_EffectObj != null)
        {
            return;
        }
        IsoPrefabDB currEffectDB = IsoMapManager.instance.db;
        GameObject effectPrefab = currEffectDB.GetEffectObject(obTypeEnum);
        if (effectPrefab == null)
        {
            return;
        }
        if (PoolManager.Pools["p"].GetSpawnedCount(effectPrefab) > 7)
        {
            return;
        }
        Vector3 pos = this.m_vCasterPos;
        // Zone effects keep m_vCasterPos. Other effects use the head position. In both cases the
        // height is then replaced by the object layer height.
        if(!m_AIRecordXmlData.m_IsZoneAbnormal) pos = IsoObjectHelper.GetEffectPosOnHead(aIO);
        pos.y = IsoMapManager.instance.m_IsoObjectManager.HeightAdd(IsoMapManager.m_ObjectLayer);

        this.m_EffectObj = PoolManager.Pools["p"].Spawn(effectPrefab, pos, effectPrefab.transform.localRotation);
    }

    /// <summary>
    /// Puts a living hero or moving unit into the Polymorphed state unless it is already
    /// polymorphed; other groups are left alone, and a missing owner throws.
    /// </summary>
    private void Abnormal_SetMakePolymorph()
    {
        IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (isoObject == null)
        {
            throw new System.Exception();
        }
        if ((isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO) &&
             (isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT))
        {
            return;
        }
        if (isoObject.m_AIO.IsPolymorphed())
        {
            return;
        }
        if (isoObject.m_AIO.IsDead())
        {
            return;
        }
        AIMan man = isoObject.m_AIO as AIMan;
        man.ChangeState(AIMan.AIManStates.Polymorphed);
    }
    /// <summary>
    /// Leaves polymorph for a living hero or moving unit: it goes to SearchEnemy when the active
    /// player's data is its own, otherwise to SimIdle.
    /// </summary>
    private void Abnormal_SetRestoreFromPoly()
    {
        IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (isoObject == null ||
            isoObject.m_AIO.IsDead())
        {
            return;
        }
        if ((isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO) &&
            (isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT))
        {
            return;
        }
        AIMan man = isoObject.m_AIO as AIMan;
        // The branch depends on the active player's data, not on the unit's relation.
        if (MyGameManager.instance.m_ActivePlayer.m_MyData.IsMyData())
        {
            man.ChangeState(AIMan.AIManStates.SearchEnemy);
        }
        else man.ChangeState(AIMan.AIManStates.SimIdle);
    }

    /// <summary>
    /// Runs only when the active player's data is its own. Places a BASIC_GOLEM with the caster's
    /// level and relation on a free cell around the skill's target tile, then records the creation
    /// for replay.
    /// </summary>
    private void Abnormal_SetMakeGolem()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyData.IsMyData() == false)
        {
            return;
        }
        Vector2 currCenterLoc = m_SkillCaster.m_TargetPosForZoneEffect;
        // Converts the world target to a tile index; GetFreeCellAround returns -1 coordinates when
        // no free cell is found, which throws below.
        currCenterLoc = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(currCenterLoc);
        currCenterLoc = IsoMapManager.m_ObjectLayer.GetFreeCellAround((int)currCenterLoc.x, (int)currCenterLoc.y);
        if (currCenterLoc.x == -1 || currCenterLoc.y == -1)
        {
            throw new System.Exception();
        }
        int newLevel = m_SkillCaster.Level;

        IsoObject newMonsterIO = IsoObjectHelper.CreateAndLoadAIObject(ObjectTypeEnum.BASIC_GOLEM, newLevel, m_SkillCaster.m_Relation, currCenterLoc);

        // Replay record of the spawn: the unique id is narrowed to uint, type and level are packed
        // into one int by MakeShiftIntFrom2Int, and the tile becomes a cell index.
        GameProtocol.__n14c85afd45ee6028313acea4 proto = new GameProtocol.__n14c85afd45ee6028313acea4();
        proto.__ndbc1b4c900ffe48d575b5da5 = 0;
        proto.__n051e035252be9931151b6eb5 = (uint)newMonsterIO.m_UniqueId;
        proto.__n084fed08b978af4d7d196a74 = 0;
        proto.__ne52d9c508c502347344d8c07 = IsoMapManager.m_ObjectLayer.MakeShiftIntFrom2Int((int)ObjectTypeEnum.BASIC_GOLEM, newLevel);
        proto.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(newMonsterIO.m_CurrentMapLocIndex);

        ReplayManager.Instance.Add(proto);
    }

    /// <summary>
    /// Creates 4 SMALLSLIME units with the owner's level and relation, each logged for replay like
    /// the golem; runs only for the active player's own data and throws if the owner or a free cell
    /// is missing.
    /// </summary>
    private void Abnromal_SetSplit()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyData.IsMyData() == false)
        {
            return;
        }
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (io == null)
        {
            throw new System.Exception();
        }
        
        Vector2 currCenterLoc = io.m_CurrentMapLocIndex;
        
        // A skill object attached to its target position spawns the slimes around that target tile
        // instead of its own map location.
        if(io.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL &&
           io.m_AIO.m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.ON_TARGET_POS)
        {
            AISkill skill = io.m_AIO as AISkill;
            currCenterLoc = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(skill.m_TargetPosForZoneEffect);
        }

        currCenterLoc = IsoMapManager.m_ObjectLayer.GetFreeCellAround((int)currCenterLoc.x, (int)currCenterLoc.y);
        if (currCenterLoc.x == -1 || currCenterLoc.y == -1)
        {
            throw new System.Exception();
        }


        // All four slimes use the single free cell found before the loop.
        for (int rightN = 0; rightN < 4; ++rightN)
        {
            int newLevel = io.m_AIO.Level;

            IsoObject newMonsterIO = IsoObjectHelper.CreateAndLoadAIObject(ObjectTypeEnum.SMALLSLIME, newLevel, io.m_AIO.m_Relation, currCenterLoc);

            GameProtocol.__n14c85afd45ee6028313acea4 proto = new GameProtocol.__n14c85afd45ee6028313acea4();
            proto.__ndbc1b4c900ffe48d575b5da5 = 0;
            proto.__n051e035252be9931151b6eb5 = (uint)newMonsterIO.m_UniqueId;
            proto.__n084fed08b978af4d7d196a74 = 0;
            proto.__ne52d9c508c502347344d8c07 = IsoMapManager.m_ObjectLayer.MakeShiftIntFrom2Int((int)ObjectTypeEnum.SMALLSLIME, newLevel);
            proto.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(newMonsterIO.m_CurrentMapLocIndex);

            ReplayManager.Instance.Add(proto);
        }
    }
    /// <summary>
    /// Applies the kind's effect to aIO, then spawns the record's visual if one is named and
    /// bOnlyEffect is true. The flag and multiplier changes made here are reversed by the matching
    /// cases in _OnDestroy.
    /// </summary>
    private void TakeAbnormalIn(AIObject aIO, bool bOnlyEffect)
    {
        switch (m_ObjectTypeEnum)
        {
            case ObjectTypeEnum.SPLIT_ABNORMAL:
                Abnromal_SetSplit();
                break;

            case ObjectTypeEnum.DELICIOUSCOOKIE_ABNORMAL:
                Abnormal_SetPerFrame();
                break;

            case ObjectTypeEnum.RESURECTION_ADDED_ABNORMAL:
                // Marks resurrection as available unless it has already finished; removal sets it
                // back to None under the same condition.
                if(aIO.m_ResurrectionState != AIResurrectionState.Finished)
                aIO.m_ResurrectionState = AIResurrectionState.Available;
                break; 

            case ObjectTypeEnum.GOLEMSPAWN_ABNORMAL:
                Abnormal_SetMakeGolem();
                break; 
            case ObjectTypeEnum.DRAIN_ABNORMAL:
            case ObjectTypeEnum.DRAIN_AREA_ABNORMAL:
                // For drain, m_AbValue2 is the drain percent. For the buff cases below it is
                // the multiplier, and undoing resets it to 1.
                aIO.m_DrainPercent = m_AbValue2;
                break;
            case ObjectTypeEnum.POLYMORP_ABNORMAL:
            case ObjectTypeEnum.POLYMORPH_AREA_ABNORMAL:
            case ObjectTypeEnum.POLYMORPH_ADDED_ABNORMAL:
                Abnormal_SetMakePolymorph();
                break;
            case ObjectTypeEnum.UNDAMAGED_ABNORMAL:
                aIO.m_Invinsible = true;
                break;
            case ObjectTypeEnum.INVINCIBLE_ABNORMAL:
                // Calls ChangeColor with 0.5 as a visible marker; removal calls it with 1.0.
                AIMan man = aIO as AIMan;
                man.m_Ani.ChangeColor(0.5f);
                man.m_Invinsible = true;
                break;
            case ObjectTypeEnum.CANNOTMOVE_ABNORMAL:
            case ObjectTypeEnum.CANNOTMOVE_AREA_ABNORMAL:
                aIO.m_MoveEnableFlag = false;
                break;
            case ObjectTypeEnum.UNITCANNOTATTACK_ABNORMAL:
                aIO.m_UnitAttackEnableFlag = false;
                break;
            case ObjectTypeEnum.BUILDINGCANNOTATTACK_ABNORMAL:
                aIO.m_BuildingAttackEnableFlag = false;
                break;
            // Hard-disable kinds freeze the unit and clear all three action flags; removal
            // restores all of them and unfreezes.
            case ObjectTypeEnum.STUN_ABNORMAL:
            case ObjectTypeEnum.SLEEP_ABNORMAL:
            case ObjectTypeEnum.FROST_ABNORMAL:
            case ObjectTypeEnum.FLY_FROZEN_ADDED_ABNORMAL:
            case ObjectTypeEnum.STUN_ADDED_ABNORMAL:
            case ObjectTypeEnum.FROZEN_ADDED_ABNORMAL:
                aIO.SetFrozen(true);
                aIO.m_BuildingAttackEnableFlag = false;
                aIO.m_UnitAttackEnableFlag = false;
                aIO.m_MoveEnableFlag = false;

                break;
            case ObjectTypeEnum.CONFUSION_ABNORMAL:
            case ObjectTypeEnum.CONFUSIONUNIT_ABNORMAL:
                aIO.m_Confused = true;
                // SetSearchEnemy is called after setting the flag, as removal does after clearing
                // it.
                aIO.SetSearchEnemy();
                break;
            // Heal kinds change no state here; HEAL_ABNORMAL heals through the timer in
            // _UpdateEffectPos.
            case ObjectTypeEnum.HEAL_ABNORMAL:
            case ObjectTypeEnum.EACHCUREDDESPELL_ABNORMAL:
            case ObjectTypeEnum.HEAL_ADDED_ABNORMAL:
                break;
            case ObjectTypeEnum.SPEEDUP_ABNORMAL:
                // The agent speed is refreshed from GetMoveSpeed after the flag changes; with no
                // agent the flag is not set and only the multiplier changes.
                if (aIO.GetAgent() != null)
                {
                    aIO.m_MoveSpeedUp = true;
                    aIO.GetAgent().speed = aIO.GetMoveSpeed();
                }
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                break;

            // Unlike SPEEDUP_ABNORMAL, these leave m_PassiveInfluenceMultiPlier unchanged,
            // although removal resets it to 1.
            case ObjectTypeEnum.CRAZYHEAT_ABNORMAL:
            case ObjectTypeEnum.SPEEDUP_ADDED_ABNORMAL:
                if (aIO.GetAgent() != null)
                {
                    aIO.m_MoveSpeedUp = true;
                    aIO.GetAgent().speed = aIO.GetMoveSpeed();
                }
                break;
            case ObjectTypeEnum.ATTACKSPEED_INC_ABNORMAL:
                aIO.m_SpeedMultiPlier = m_AbValue2;
                break;
            case ObjectTypeEnum.ATTACK_BUFF_ABNORMAL:
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                break;
            case ObjectTypeEnum.ICESKIN_AREA_ABNORMAL:
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                aIO.m_IceSkin = true;
                break;
            case ObjectTypeEnum.TAKEDAMAGEDECREASE_ABNORMAL:
            case ObjectTypeEnum.TAKEDAMAGEDECREASE_AREA_ABNORMAL:
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                break;

            case ObjectTypeEnum.MISTPROTECTION_ADDED_ABNORMAL:
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                break;

            case ObjectTypeEnum.FIREDAMAGE_ADDED_ABNORMAL:
            case ObjectTypeEnum.BLAZINGBREATH_ABNORMAL:
                aIO.m_PassiveInfluenceMultiPlier = m_AbValue2;
                break;

            case ObjectTypeEnum.IMMUNE_ABNORMAL:
            case ObjectTypeEnum.IMMUNE_AREA_ABNORMAL:
                aIO.m_Immune = true;
                break;
        }
        // The visual is spawned after the state change; a record whose m_EffectEnum is NONE never
        // spawns one.
        if (m_AIRecordXmlData.m_EffectEnum != ObjectTypeEnum.NONE && bOnlyEffect == true)
        {
            Abnormal_SetOnEffectOnObject(aIO, m_AIRecordXmlData.m_EffectEnum);
        }
    }

    /// <summary>
    /// Despawns visuals first, even when the owner is gone, then undoes the kind's state change
    /// only for a living owner still found by id.
    /// </summary>
    public void _OnDestroy()
    {
        if (m_EffectObj)
        {
            // Only active objects are returned to pool "p"; the reference is cleared either way so
            // later spawns are not blocked.
            if (m_EffectObj.activeSelf)
                PoolManager.Pools["p"].Despawn(m_EffectObj);
            m_EffectObj = null;
        }
        if (m_EffectRandomObj)
        {
            if (m_EffectRandomObj.activeSelf)
                PoolManager.Pools["p"].Despawn(m_EffectRandomObj);
            m_EffectRandomObj = null;
        }

        IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_IOID);
        if (isoObject == null || isoObject.m_AIO.IsDead())
        {
            return;
        }
        switch (m_ObjectTypeEnum)
        {
            case ObjectTypeEnum.POLYMORP_ABNORMAL:
            case ObjectTypeEnum.POLYMORPH_ADDED_ABNORMAL:
            case ObjectTypeEnum.POLYMORPH_AREA_ABNORMAL:
                Abnormal_SetRestoreFromPoly();
                break;
            case ObjectTypeEnum.RESURECTION_ADDED_ABNORMAL:
                if (isoObject.m_AIO.m_ResurrectionState != AIResurrectionState.Finished)
                    isoObject.m_AIO.m_ResurrectionState = AIResurrectionState.None;
                break;
            case ObjectTypeEnum.DRAIN_ABNORMAL:
            case ObjectTypeEnum.DRAIN_AREA_ABNORMAL:
                // Drain resets to 0, unlike the multipliers below, which reset to 1.
                isoObject.m_AIO.m_DrainPercent = 0;
                break;
            case ObjectTypeEnum.UNDAMAGED_ABNORMAL:
                isoObject.m_AIO.m_Invinsible = false;
                break;
            case ObjectTypeEnum.INVINCIBLE_ABNORMAL:
                AIMan man = isoObject.m_AIO as AIMan;
                man.m_Ani.ChangeColor(1.0f);
                man.m_Invinsible = false;
                break;
            case ObjectTypeEnum.CANNOTMOVE_AREA_ABNORMAL:
            case ObjectTypeEnum.CANNOTMOVE_ABNORMAL:
                isoObject.m_AIO.m_MoveEnableFlag = true;
                break;
            case ObjectTypeEnum.UNITCANNOTATTACK_ABNORMAL:
                isoObject.m_AIO.m_UnitAttackEnableFlag = true;
                break;
            case ObjectTypeEnum.BUILDINGCANNOTATTACK_ABNORMAL:
                isoObject.m_AIO.m_BuildingAttackEnableFlag = true;
                break;
            case ObjectTypeEnum.STUN_ABNORMAL:
            case ObjectTypeEnum.STUN_ADDED_ABNORMAL:
            case ObjectTypeEnum.FROZEN_ADDED_ABNORMAL:
            case ObjectTypeEnum.FLY_FROZEN_ADDED_ABNORMAL:
            case ObjectTypeEnum.SLEEP_ABNORMAL:
            case ObjectTypeEnum.FROST_ABNORMAL:
                isoObject.m_AIO.m_BuildingAttackEnableFlag = true;
                isoObject.m_AIO.m_UnitAttackEnableFlag = true;
                isoObject.m_AIO.m_MoveEnableFlag = true;
                isoObject.m_AIO.SetFrozen(false);

                break;
            case ObjectTypeEnum.CONFUSION_ABNORMAL:
            case ObjectTypeEnum.CONFUSIONUNIT_ABNORMAL:
                isoObject.m_AIO.m_Confused = false;
                isoObject.m_AIO.SetSearchEnemy();
                break;
            case ObjectTypeEnum.SPEEDUP_ABNORMAL:
            case ObjectTypeEnum.SPEEDUP_ADDED_ABNORMAL:
            case ObjectTypeEnum.CRAZYHEAT_ABNORMAL:
                if (isoObject.m_AIO.GetAgent() != null)
                {
                    isoObject.m_AIO.m_MoveSpeedUp = false;
                    isoObject.m_AIO.GetAgent().speed = isoObject.m_AIO.GetMoveSpeed();
                }
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                break;
            case ObjectTypeEnum.ATTACKSPEED_INC_ABNORMAL:
                isoObject.m_AIO.m_SpeedMultiPlier = 1;
                break;
            case ObjectTypeEnum.ATTACK_BUFF_ABNORMAL:
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                break;
            case ObjectTypeEnum.ICESKIN_AREA_ABNORMAL:
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                isoObject.m_AIO.m_IceSkin = false;
                break;
            case ObjectTypeEnum.TAKEDAMAGEDECREASE_AREA_ABNORMAL:
            case ObjectTypeEnum.TAKEDAMAGEDECREASE_ABNORMAL:
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                break;

            case ObjectTypeEnum.MISTPROTECTION_ADDED_ABNORMAL:
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                break;
            case ObjectTypeEnum.BLAZINGBREATH_ABNORMAL:
            case ObjectTypeEnum.FIREDAMAGE_ADDED_ABNORMAL:
                isoObject.m_AIO.m_PassiveInfluenceMultiPlier = 1;
                break;
            case ObjectTypeEnum.IMMUNE_ABNORMAL:
            case ObjectTypeEnum.IMMUNE_AREA_ABNORMAL:
                isoObject.m_AIO.m_Immune = false;
                break;
        }
    }
}
