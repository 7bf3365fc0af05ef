/*
 * Runs one skill instance on the isometric battle map. Once its state is set to run, it plays its
 * sound and then either does a type-specific action (revive, slime split, coin or lumber effect)
 * or takes the generic path. The generic path attaches abnormal states and then shoots a
 * projectile or applies heal or damage at once, and after a timed wait the skill removes itself.
 * Caster and target are held as unique ids and looked up through the map's object manager on each
 * use, so either may already be gone. Revives and abnormal removals are written to the replay
 * manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

public class AISkill : AIMan
{
    /// <summary>
    /// Unique id of the object that cast the skill. It is resolved with GetIsoObject on each use
    /// and cleared to 0 on despawn.
    /// </summary>
    [NonSerialized] public ulong m_SkillParentId;
    /// <summary>
    /// Unique id of the skill's target. When it resolves to nothing, the generic run treats the
    /// skill's own object as the target.
    /// </summary>
    [NonSerialized] public ulong m_SkillTargetId;
    /// <summary>
    /// Map location the skill's zone effect is aimed at. Several steps of SkillRunNormal write it,
    /// and the last write wins.
    /// </summary>
    [NonSerialized] public Vector3 m_TargetPosForZoneEffect;
    [NonSerialized] public int m_TempInt;
    /// <summary>
    /// Pooled effect spawned by TryCreateSkillFX or Robbery. At most one is tracked, and
    /// OnDespawned returns it to pool "p".
    /// </summary>
    private GameObject m_SkillEffect;

    /// <summary>
    /// Tells the active player's skill observer first, while the ids are still set. It then returns
    /// the effect only if it is still active and clears the ids and zone position, so a reused
    /// pooled instance starts without stale values.
    /// </summary>
    public override void OnDespawned()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_SkillObserver != null)
        {
            MyGameManager.instance.m_ActivePlayer.m_SkillObserver.OnSkillDespawn(this);   
        }

        if (m_SkillEffect)
        {
            if (m_SkillEffect.activeSelf)
                PoolManager.Pools["p"].Despawn(m_SkillEffect);
            m_SkillEffect = null;
        }

        m_SkillParentId = 0;
        m_SkillTargetId = 0;
        base.OnDespawned();
        m_TargetPosForZoneEffect.Set(0, 0, 0);
    }

    /// <summary>
    /// Spawns the skill's effect once per instance; a second call is ignored while one is tracked.
    /// With diff 0 and a hero caster the effect sits at the hero's pre-attack position. Otherwise
    /// the helper gives a shot position from this object and diff (Resurrection passes 2). The
    /// height is then replaced by the current effect layer depth value.
    /// </summary>
    public void TryCreateSkillFX(IsoObject parent, float diff)
    {
        if (m_SkillEffect != null)
            return;
        GameObject fx = IsoMapManager.instance.db.GetEffectObject(m_AIRecord.m_EffectEnum);
        if (fx == null)
            return;
        Vector3 pos;
        if (diff == 0)
        {
            if (parent && parent.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) //이펙트의 방향을 히어로스킬공격중엔 어택앤드포인트로 벡터를 전환합니다
            {
                var ai = parent.m_AIO as AISkillMan;
                pos = ai.GetPreAttackPos();
            }
            else
            {
                pos = AttackHelper.CurrentSkillShotPos(m_IO, diff);
            }
        }
        else
        {
            pos = AttackHelper.CurrentSkillShotPos(m_IO, diff);
        }

        pos.y = IsoMapManager.instance.m_IsoObjectManager.CurrentEffectLayerDepthValue(IsoMapManager.m_ObjectLayer);
        m_SkillEffect = PoolManager.Pools["p"].Spawn(fx, pos, fx.transform.localRotation);
    }

    /// <summary>
    /// Removes abnormal states from every object in the player's layer lists whose grid distance to
    /// this skill is strictly below the influenced range. For example, cells 3 across and 4 up give
    /// 5, so range 5 skips that object and range 6 includes it. Nothing happens while skill effects
    /// are blocked.
    /// </summary>
    public void TryRemoveAbnormal(bool cure, bool despell)
    {
        if (MyGameManager.instance.m_ActivePlayer.m_BattleData.IsSkillEffectBlocked())
            return;
        var lays = MyGameManager.instance.m_ActivePlayer.m_BattleData.GetLayerTypeDic(m_IO);
        Vector2 diff;
        List<AIObject> list = new List<AIObject>();
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> lobs in lays)
        {
            foreach (KeyValuePair<ulong, IsoObject> keyValuePair in lobs.Value)
            {
                diff = m_IO.m_CurrentMapLocIndex - keyValuePair.Value.m_CurrentMapLocIndex;
                if (diff.magnitude < m_AIRecord.m_InfluencedRange)
                {
                    list.Add(keyValuePair.Value.m_AIO);
                }
            }
        }

        if (list.Count == 0)
            return;
        foreach (AIObject aiObject in list)
        {
            AbnormalManager.instance.Despell(aiObject,cure, despell);
            // During a replay the removal is still applied but not recorded again, so replayed
            // entries are not added twice.
            if (MyGameManager.instance.m_ActivePlayer.m_BattleData.IsReplaying())
                continue;
            GameProtocol.__n14c85afd45ee6028313acea4 data = new GameProtocol.__n14c85afd45ee6028313acea4()
            {
                __ndbc1b4c900ffe48d575b5da5 = 13,
                __n051e035252be9931151b6eb5 = (uint)aiObject.m_IO.m_UniqueId
            };
            var ret = ReplayManager.Instance.Add(data);
        }
    }

    /// <summary>
    /// Plays the first sound, then runs a type-specific action; the generic path is skipped only
    /// when that action reports it handled the skill. The state change comes last, so the timed
    /// removal starts after the effects are applied.
    /// </summary>
    public override void SetSkillToRun()
    {
        MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1);
        if (!TryDirectSkillRun())
            SkillRunNormal();
        // SkillRun: the skill's own run (MeteorSkill's volley, AllCureDespellSkill's cleanse; the
        // plain skill waits and despawns as SkillDelayDie does).
        SetCurrentStateFromInt((int)AIManStates.SkillRun);
    }
    /// <summary>
    /// Same timed removal as SkillRun: waits 5 s plus the level record's abnormal value, then flags
    /// despawn and removes the object.
    /// </summary>
    IEnumerator SkillDelayDie_EnterState()
    {
        yield return new WaitForSeconds(5f + m_ObjectLevelRecord.m_AbnormalValue);
        WantToDespawn = true;
        bool exitSkill = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(this.m_IO, exitSkill);
        yield return null;
    }
    
    /// <summary>
    /// Returns true when the type's action replaces the generic run. SPLIT_SKILL spawns slimes but
    /// returns false, so SkillRunNormal still runs for it; unlisted types also return false.
    /// </summary>
    private bool TryDirectSkillRun()
    {
        bool ret = false;
        IsoObject g;
        switch (m_AIRecord.m_ObjectTypeEnum)
        {
            case ObjectTypeEnum.RESURRECTIONSELF_SKILL:
                Resurrection(m_SkillParentId);
                ret = true;
                break;
            case ObjectTypeEnum.SPLIT_SKILL:
                SplitSlime();
                break;
            case ObjectTypeEnum.ROBBERY_SKILL:
            case ObjectTypeEnum.SOLAR_RAY_SKILL:
                Robbery();
                ret = true;
                break;

            case ObjectTypeEnum.HEAL_RESURRECTION_SKILL:
            {
                g = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_SkillTargetId);
                // A healing revive whose target is this hero type revives nothing and also
                // suppresses the generic run, since true is returned.
                if (g != null && g.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.IRONGOLEM_1_HERO)
                    return true;
                Resurrection(m_SkillTargetId);
                ret = true;
            }
                break;
        }

        return ret;
    }
    
    /// <summary>
    /// Spawns four SMALLSLIME objects with the caster's level and relation at random free cells
    /// around a free cell next to the caster. Nothing happens if the caster is gone.
    /// </summary>
    private void SplitSlime()
    {
        IsoObject g = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_SkillParentId);
        if (g == null)
            return;
        var pos = g.m_CurrentMapLocIndex;
        pos = IsoMapManager.m_ObjectLayer.GetFreeCellAround((int)pos.x, (int)pos.y);
        for (int i = 0; i < 4; i++)
        {
            int lvl = g.m_AIO.Level;
            var tar = IsoMapManager.m_ObjectLayer.GetRandomAroundFreeCell((int)pos.x, (int)pos.y);
            IsoObject loadedObject = IsoObjectHelper.CreateAndLoadAIObject(ObjectTypeEnum.SMALLSLIME,lvl,g.m_AIO.m_Relation,tar);
        }
    }
    
    /// <summary>
    /// Shows a lumber effect when the target is a building and a coin effect otherwise. It is
    /// placed at the target's shot position with effect-layer depth and tracked, so despawn returns
    /// it to the pool.
    /// </summary>
    private void Robbery()
    {
        IsoObject g = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_SkillTargetId);
        if (g == null)
            return;
        ObjectTypeEnum mt;
        if (g.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            mt = ObjectTypeEnum.LUMBERCOLLECT_EFFECT;
        else
            mt = ObjectTypeEnum.COINCOLLECT_EFFECT;
        GameObject fx = IsoMapManager.instance.db.GetEffectObject(mt);
        if (fx == null)
            return;
        Vector3 pos = AttackHelper.CurrentSkillShotPos(g, 0);
        pos.y = IsoMapManager.instance.m_IsoObjectManager.CurrentEffectLayerDepthValue(IsoMapManager.m_ObjectLayer);
        m_SkillEffect = PoolManager.Pools["p"].Spawn(fx, pos,fx.transform.rotation);
    }
    
    /// <summary>
    /// Revives the object with the given id as a new object of the same type and relation on a free
    /// cell near it. It skips when the battle forbids revival, when the id no longer resolves, or
    /// when the object is itself a revived one, which stops chains of revives.
    /// </summary>
    private void Resurrection(ulong pid)
    {
        if (!MyGameManager.instance.m_ActivePlayer.m_BattleData.CanResurrect())
            return;
        IsoObject pio = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(pid);
        if (pio == null)
            return;
        if (pio.m_AIO.m_ResurrectionState == AIResurrectionState.RESURRECT)
            return;
        TryCreateSkillFX(null, 2f);
        if (pio == null)
            throw new Exception();
        Vector2 pos = pio.m_CurrentMapLocIndex;
        pos = IsoMapManager.m_ObjectLayer.GetFreeCellAround((int)pos.x, (int)pos.y);
        // GetFreeCellAround gives the unit's own cell when no neighbour is free, and -1 only for a
        // unit off the map; then nothing is revived and the skill runs on to its end.
        if (pos.x == -1 || pos.y == -1)
            return;
        IsoObject loadedObject = null;
        int lvl = 1;
        // The new object is created at level 1 and then passed the original's level through
        // LevelUp.
        loadedObject = IsoObjectHelper.CreateAndLoadAIObject(pio.m_AIO.m_AIRecord.m_ObjectTypeEnum,
            lvl, pio.m_AIO.m_Relation, pos);
        loadedObject.m_AIO.LevelUp(pio.m_AIO.Level);
        float percent = m_ObjectLevelRecord.m_AbnormalValue2;
        // The value is a fraction of max HP no higher than 1: with 1000 hit points and 0.4 the
        // revived unit gets 400 max HP; a record above 1 gives full HP.
        if (percent > 1)
            percent = 1;
        // Max HP comes from the original's level record, not from its current health.
        float hp = pio.m_AIO.m_ObjectLevelRecord.m_HitPoints * percent;
        loadedObject.m_AIO.m_Health.SetMaxHP((int)hp);
        // This mark makes the new object fail the revive check above, so it cannot be revived
        // again.
        loadedObject.m_AIO.m_ResurrectionState = AIResurrectionState.RESURRECT;
        // Records the revive for replay with the new id, the original's type and level packed into
        // one int, and the new cell index.
        GameProtocol.__n14c85afd45ee6028313acea4 packetData = new GameProtocol.__n14c85afd45ee6028313acea4()
        {
            __ndbc1b4c900ffe48d575b5da5 = 0,
            __n051e035252be9931151b6eb5 = (uint)loadedObject.m_UniqueId,
            __n084fed08b978af4d7d196a74 = 0u,
            __ne52d9c508c502347344d8c07 = IsoMapManager.m_ObjectLayer.MakeShiftIntFrom2Int((int) pio.m_AIO.m_AIRecord.m_ObjectTypeEnum,
                pio.m_AIO.Level),
            __ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(loadedObject.m_CurrentMapLocIndex)
        };
        var ret = ReplayManager.Instance.Add(packetData);
        // Both UI references are null-checked, so revival still completes without an attack menu.
        if (MyUIManager.instance != null)
            if (MyUIManager.instance.m_AttackMenuManager != null)
                MyUIManager.instance.m_AttackMenuManager.OnResurrection(loadedObject, m_SkillParentId, m_SkillTargetId);
    }
    
    /// <summary>
    /// Generic skill run. The target falls back to the skill's own object, so target-based steps
    /// then use the skill's location. With a projectile effect in the level record, abnormal states
    /// are attached by attach mode and a projectile is shot. Without one, abnormal states are
    /// attached and heal or damage is applied at once.
    /// </summary>
    public void SkillRunNormal()
    {
        var recXml = m_AIRecord;
        if(recXml == null)
            throw new Exception();
        IsoObject smio = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_SkillParentId);
        IsoObject emio = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_SkillTargetId);
        TryCreateSkillFX(smio, 0);

        if (emio == null)
            emio = m_IO;

        if (m_ObjectLevelRecord.m_PrjEffect != ObjectTypeEnum.NONE)
        {
            // SELF attaches with the caster as carrier when it exists, else with this skill;
            // TARGET always uses this skill.
            if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.SELF)
            {
                if (smio)
                {
                    m_TargetPosForZoneEffect = smio.m_CurrentMapLoc;
                   AbnormalManager.instance.Decorate(this, smio.m_AIO, emio.m_AIO);
                }
                else
                {
                    AbnormalManager.instance.Decorate(this, this, emio.m_AIO);
                }
            }
            else if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.TARGET)
            {
                m_TargetPosForZoneEffect = m_IO.m_CurrentMapLoc;
                AbnormalManager.instance.Decorate(this, this, emio.m_AIO);
            }
            
            // Hero casters shoot from their shot point and other casters from the helper's
            // position between caster and target. A skill with no caster shoots from its own
            // location.
            Vector3 shotpos;
            if (emio != null)
            {
                if (smio)
                {
                    if (smio.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
                    {
                        var ai = smio.m_AIO as AISkillMan;
                        shotpos = ai.GetShotPoint();
                    }
                    else
                        shotpos = AttackHelper.AttackInProjectileShootPosFromSkill(smio, emio);
                }
                else
                {
                    shotpos = m_IO.m_CurrentMapLoc;
                }
            }
            else
                shotpos = m_IO.m_CurrentMapLoc;
            MyProjectile MP = null;
            if (emio)
                MP = ProjectileManager.instance.ShootProjectile(m_ObjectLevelRecord.m_PrjEffect, shotpos, m_IO.gameObject.transform.rotation,
                    this, emio.m_AIO, (AudioClip) null, true, Vector3.zero);
            else
                MP = ProjectileManager.instance.ShootProjectile(m_ObjectLevelRecord.m_PrjEffect, shotpos, m_IO.gameObject.transform.rotation,
                    this, null, (AudioClip) null, true, Vector3.zero);
            // Only a projectile that was actually created moves the zone position to the target.
            if (MP)
            {
                if (emio)
                {
                    m_TargetPosForZoneEffect = emio.m_CurrentMapLoc;
                }
            }
        }

        if (m_ObjectLevelRecord.m_PrjEffect == ObjectTypeEnum.NONE)
        {
            if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.SELF)
            {
                if (smio)
                {
                    m_TargetPosForZoneEffect = smio.m_CurrentMapLoc;
                    AbnormalManager.instance.Decorate(this, smio.m_AIO, emio.m_AIO);
                }
                else
                {
                    AbnormalManager.instance.Decorate(this, this, emio.m_AIO);
                }
            }
            else if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.TARGET)
            {
                m_TargetPosForZoneEffect = m_IO.m_CurrentMapLoc;
                AbnormalManager.instance.Decorate(this, this, emio.m_AIO);
            }else if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.CONST)
            {
                if (emio)
                {
                    m_TargetPosForZoneEffect = emio.m_CurrentMapLoc;
                }
                AbnormalManager.instance.Decorate(this, this, emio.m_AIO);
            }else if (m_ObjectLevelRecord.m_DamageOrHealTypeEnum == AIDamageRangeType.POSITION_RANGE)
            {
                if (emio)
                {
                    m_TargetPosForZoneEffect = emio.m_CurrentMapLoc;
                    AbnormalManager.instance.Decorate(this, emio.m_AIO, emio.m_AIO);
                    
                }
                else
                {
                    AbnormalManager.instance.Decorate(this, this, this);
                }
            }

            // HELPER records heal at the target's cell and all others deal damage there. When the
            // target resolves, the zone position ends at its location, overriding any earlier
            // write.
            if (recXml.m_ProperActionAI == ProperActionAI.HELPER)
            {
                if (emio)
                {
                    m_TargetPosForZoneEffect = emio.m_CurrentMapLoc;
                    MakeHeal(emio.m_AIO, emio.m_CurrentMapLocIndex);
                }
                else
                {
                    MakeHeal(null, m_IO.m_CurrentMapLocIndex);
                }
            }
            else
            {
                if (emio)
                {
                    m_TargetPosForZoneEffect = emio.m_CurrentMapLoc;
                    int val = GetTotalDamage(emio.m_AIO);
                    MakeDamage(emio.m_AIO, emio.m_CurrentMapLocIndex);
                }
                else
                {
                    MakeDamage(null, m_IO.m_CurrentMapLocIndex);
                }
            }
           
        }
    }
    /// <summary>
    /// Waits 5 s plus the level's abnormal value (a value of 3 gives 8 s), then flags despawn and
    /// removes the object, which leads to OnDespawned.
    /// </summary>
    IEnumerator SkillRun_EnterState()
    {
        yield return new WaitForSeconds(5f+m_ObjectLevelRecord.m_AbnormalValue);
        WantToDespawn = true;
        bool exitSkill = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(this.m_IO, exitSkill);
        yield return null;
    }
}
