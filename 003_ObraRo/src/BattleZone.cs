/*
 * Runs one battle zone between two sides: the attacker in m_EnemyOwner and a CopiedPlayer in
 * m_MyOwner. It answers the Zone queries that AI objects make. Objects join and leave a side
 * through CheckRelation and IsMyObject, which pass them to that side's CreateAIObject or
 * DestroyAIObject. Most lookups map a Relation to one side's object dictionaries or attack cache,
 * some to the same side and some to the other. Entering the zone (OnLoadCompleted, then
 * OnEnterZone) sets the ground and fills both attack caches, and ReleaseZone tears the scene down.
 * CacheBattleResource fills effect pools before the fight and keeps its spawns in
 * m_StartBattleGoList until ClearZone despawns them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleZone : Zone
{
    /// <summary>
    /// Side for Relation.ENEMY: CheckRelation registers ENEMY objects here, and GetBF(ENEMY)
    /// returns it.
    /// </summary>
    public GameClient m_EnemyOwner;
    /// <summary>
    /// Side for Relation.ME. GetSelfAIObject finds its castle here, and IsAllBuildingDestroyed,
    /// OnLeaveZone and GetAllZoneObjects read only this side's objects.
    /// </summary>
    public CopiedPlayer m_MyOwner;
    // The sides as the guild house sees them: its own (offline copy) and the target's.
    public GameClient OfflineGameClient { get { return m_MyOwner; } }
    public GameClient TargetGameClient { get { return m_EnemyOwner; } }

    /// <summary>
    /// Objects spawned from pool "p" by CacheBattleResource and CacheBulletSoundEffectVfx;
    /// ClearZone despawns the active ones and empties the list.
    /// </summary>
    private List<GameObject> m_StartBattleGoList = new List<GameObject>();

    /// <summary>
    /// owner1 becomes the ENEMY side and owner2 the ME side, while the zone itself takes
    /// Relation.ME.
    /// </summary>
    public BattleZone(GameClient owner1, CopiedPlayer owner2)
    {
        m_Relation = Relation.ME;
        m_ZoneState = ZoneState.Normal;
        m_ZoneType = ZoneType.Battle;

        m_EnemyOwner = owner1;
        m_MyOwner = owner2;

        // Only the enemy side is linked to this zone here; m_MyOwner gets no such call.
        m_EnemyOwner.SetRelationToZone(this);

        IsoMapManager.m_ObjectLayer.ResetObjectCursor();

        m_EnemyOwner.SetIsoParameter();
        m_MyOwner.SetIsoParameter();

        // Runs last, once both owners and the zone's relation, state and type are set.
        OnStartZone();
    }

    /// <summary>
    /// Called from OnEnterZone; the background and the object layer's ground material are both set
    /// to GRASS.
    /// </summary>
    public override void InitZone()
    {
        ShowBackGround(MapLookEnum.GRASS);

        // ground material
        IsoMapManager.m_ObjectLayer.ChangeGroundMaterial(MapLookEnum.GRASS);
    }

    /// <summary>
    /// Stores relation on who before anything else, so EFFECT objects carry it too, even though
    /// they return true without joining a side. ENEMY objects go to m_EnemyOwner and ME objects to
    /// m_MyOwner, and the result is that side's CreateAIObject result. Any other relation throws.
    /// </summary>
    public override bool CheckRelation(AIObject who, Relation relation)
    {
        who.m_Relation = relation;

        // 없는 관계이면
        if (who.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
        {
            return true;
        }

        switch (relation)
        {
            case Relation.ENEMY:
                return m_EnemyOwner.CreateAIObject(who);
            case Relation.ME:
                return m_MyOwner.CreateAIObject(who);

            default:
                throw new Exception();
        }
    }

    /// <summary>
    /// Removes who from the side its stored m_Relation names, which CheckRelation set, and returns
    /// that side's DestroyAIObject result. EFFECT objects return true untouched, and any relation
    /// besides ENEMY and ME throws.
    /// </summary>
    public override bool IsMyObject(AIObject who)
    {
        // 없는 관계이면
        if (who.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
        {
            return true;
        }

        switch (who.m_Relation)
        {
            case Relation.ENEMY:
                return m_EnemyOwner.DestroyAIObject(who);
            case Relation.ME:
                // Ground or flying ME objects outside the NONE and SKILL groups are unregistered
                // from the SelectedByMyAttack ellipse before their side destroys them.
                if (who.m_AIRecord.m_MoveTypeEnum == MOVETYPE.Ground ||
                    who.m_AIRecord.m_MoveTypeEnum == MOVETYPE.Flying)
                {
                    if (who.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.NONE && who.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.SKILL)
                    {
                        MyUIManager.instance.m_EllipseTargetIndicator.UnRegister(EllipseKind.SelectedByMyAttack, who.m_IO);
                    }
                }
                return m_MyOwner.DestroyAIObject(who);

            default:
                throw new Exception();
        }
    }

    // AI

    public override Dictionary<UInt64, IsoObject> GetZoneObjects(Relation kind)
    {
        // Returns the other side's objects: ENEMY gives m_MyOwner's civil list and ME gives
        // m_EnemyOwner's. Any other kind throws.
        if (kind == Relation.ENEMY)
        {
            return m_MyOwner.m_EveryCivilListDict;
        }
        else if (kind == Relation.ME)
        {
            return m_EnemyOwner.m_EveryCivilListDict;
        }

        throw new Exception();
    }

    /// <summary>
    /// Looks up classType on the side opposite kind, so ENEMY reads m_MyOwner. GetClassTypeList is
    /// the same-side counterpart.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetEnemyClassTypeList(Relation kind, ObjectClassTypeEnum classType)
    {
        // The indexer throws if classType has no entry. Use GetAllyClassTypeList when a
        // missing key must give null.
        if (kind == Relation.ENEMY)
        {
            return m_MyOwner.m_ClassTypeListDict[classType];
        }
        else if (kind == Relation.ME)
        {
            return m_EnemyOwner.m_ClassTypeListDict[classType];
        }

        throw new Exception();
    }

    /// <summary>
    /// Same-side lookup: ENEMY reads m_EnemyOwner and ME reads m_MyOwner. The indexer throws when
    /// classType is missing, and any other kind throws as well.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetClassTypeList(Relation kind, ObjectClassTypeEnum classType)
    {
        if (kind == Relation.ENEMY)
        {
            return m_EnemyOwner.m_ClassTypeListDict[classType];
        }
        else if (kind == Relation.ME)
        {
            return m_MyOwner.m_ClassTypeListDict[classType];
        }

        throw new Exception();
    }

    /// <summary>
    /// Returns the whole class-type table of the side opposite kind. It is that side's own
    /// dictionary object, so changes through it show up in that side's lookups.
    /// </summary>
    public override Dictionary<ObjectClassTypeEnum, Dictionary<UInt64, IsoObject>> GetEnemyClassTypeDb(Relation kind)
    {
        if (kind == Relation.ENEMY)
        {
            return m_MyOwner.m_ClassTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            return m_EnemyOwner.m_ClassTypeListDict;
        }

        throw new Exception();
    }

    /// <summary>
    /// Returns the whole class-type table of kind's own side; any relation besides ENEMY and ME
    /// throws.
    /// </summary>
    public override Dictionary<ObjectClassTypeEnum, Dictionary<UInt64, IsoObject>> GetClassTypeDb(Relation kind)
    {
        if (kind == Relation.ENEMY)
        {
            return m_EnemyOwner.m_ClassTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            return m_MyOwner.m_ClassTypeListDict;
        }

        throw new Exception();
    }

    /// <summary>
    /// Picks the object-type table that who should target: normally the other side's, but a
    /// confused object gets its own side's table. Example: a confused ENEMY object receives
    /// m_EnemyOwner's table. A relation other than ENEMY or ME throws in both branches.
    /// </summary>
    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetTargetObjectTypeDb(IsoObject who)
    {
        if (!who.m_AIO.m_Confused)
        {
            if (who.m_AIO.m_Relation == Relation.ENEMY)
            {
                return m_MyOwner.m_ObjectTypeListDict;
            }
            else if (who.m_AIO.m_Relation == Relation.ME)
            {
                return m_EnemyOwner.m_ObjectTypeListDict;
            }
        }
        else
        {
            if (who.m_AIO.m_Relation == Relation.ENEMY)
            {
                return m_EnemyOwner.m_ObjectTypeListDict;
            }
            else if (who.m_AIO.m_Relation == Relation.ME)
            {
                return m_MyOwner.m_ObjectTypeListDict;
            }
        }

        throw new Exception();
    }

    /// <summary>
    /// Object-type table of the side opposite kind, without the confusion check that
    /// GetTargetObjectTypeDb makes.
    /// </summary>
    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetEnemyObjectTypeDb(Relation kind)
    {
        if (kind == Relation.ENEMY)
        {
            return m_MyOwner.m_ObjectTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            return m_EnemyOwner.m_ObjectTypeListDict;
        }

        throw new Exception();
    }

    /// <summary>
    /// Object-type table of kind's own side.
    /// </summary>
    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetObjectTypeDb(Relation kind)
    {
        if (kind == Relation.ENEMY)
        {
            return m_EnemyOwner.m_ObjectTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            return m_MyOwner.m_ObjectTypeListDict;
        }

        throw new Exception();
    }

    /// <summary>
    /// Moving-unit list of kind's own side, not the opposite one.
    /// </summary>
    public override List<IsoObject> GetObjectList(Relation kind)
    {
        if (kind == Relation.ENEMY)
        {
            return m_EnemyOwner.m_MoveUnitIsoObjectList;
        }
        else if (kind == Relation.ME)
        {
            return m_MyOwner.m_MoveUnitIsoObjectList;
        }

        throw new Exception();
    }

    /// <summary>
    /// Applies a state code to me. Only an ME building or TRAP_BOMB given the BBroken value takes
    /// that state directly. Everything else is set idle, including ME buildings with any other
    /// code. attackTypeEnum is read as an AIBuildingStates value only on that branch.
    /// </summary>
    public override void SetObjectStatus(AIObject me, uint attackTypeEnum)
    {
        if (me.m_Relation == Relation.ME)
        {
            if (
                (AIHelper.IsBuildingObject(me.m_AIRecord.m_ObjectClassType) == true) ||
                (me.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.TRAP_BOMB)
                )
            {
                AIBuilding.AIBuildingStates nCurrentState = (AIBuilding.AIBuildingStates)attackTypeEnum;
                if (nCurrentState == AIBuilding.AIBuildingStates.BBroken)
                {
                    // The raw code becomes the current state and SetIdle is skipped, so a broken
                    // building is not turned back to idle.
                    me.SetCurrentStateFromInt((int)attackTypeEnum);
                    return;
                }
            }
        }

        me.SetIdle();

        if (me.m_Relation == Relation.ME)
        {
            // After idling, a movable ME object that is an AIMan takes its current map cell as
            // m_BornLoc. Objects with MOVETYPE.None, and objects that are not AIMan, keep their
            // old value.
            if (me.m_AIRecord.m_MoveTypeEnum != MOVETYPE.None)
            {
                AIMan aiman = me as AIMan;
                if (aiman != null)
                {
                    aiman.m_BornLoc = me.m_IO.m_CurrentMapLocIndex;
                }
            }
        }
    }

    /// <summary>
    /// Own-side lookup that returns null for a missing key instead of throwing; an empty dictionary
    /// is still returned as it is.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetMyClassTypeList(ObjectClassTypeEnum classType)
    {
        if (m_MyOwner.m_ClassTypeListDict.ContainsKey(classType) == false)
        {
            return null;
        }

        return m_MyOwner.m_ClassTypeListDict[classType];
    }

    public override UInt64 GetMyDbKey()
    {
        return m_MyOwner.m_PlayerDbKey;
    }

    public override UInt64 GetEnemyDbKey()
    {
        return m_EnemyOwner.m_PlayerDbKey;
    }

    /// <summary>
    /// This zone takes no resources: every call throws.
    /// </summary>
    public override void AddResource(RscTypeEnum type, int count)
    {
        throw new Exception();
    }

    /// <summary>
    /// The ME side; GetBF returns the same object for every relation except ENEMY.
    /// </summary>
    public override GameClient MyBF()
    {
        return m_MyOwner;
    }

    // The players behind the sides go the other way round from the names: the attacked village's
    // owner is loaded into the copied player (m_MyOwner), while the attacker (m_EnemyOwner) holds
    // the enemy side's objects. The war's result asks for the players (the opponent's honor and
    // buffs, the own buffs) and for the enemy's castle (its level sets the loot).
    public override GameClient GetOppositePlayerGameClient()
    {
        return m_MyOwner;
    }

    /// <summary>
    /// ENEMY gives m_MyOwner, and ME or any other value gives m_EnemyOwner. GetBF maps the same
    /// input the other way round.
    /// </summary>
    public override GameClient GetPlayerGameClient(Relation relation)
    {
        return relation == Relation.ENEMY ? m_MyOwner : m_EnemyOwner;
    }

    /// <summary>
    /// For ENEMY, returns the enemy side's single castle. A missing CASTLE key, an empty table or
    /// more than one castle gives null. Every other relation goes to GetSelfAIObject, which answers
    /// only for ME.
    /// </summary>
    public override AIObject GetSpawnObject(Relation relation)
    {
        if (relation != Relation.ENEMY)
        {
            return GetSelfAIObject(relation);
        }
        Dictionary<UInt64, IsoObject> castles = GetObjectTypeList(Relation.ENEMY, ObjectTypeEnum.CASTLE);
        if (castles == null || castles.Count != 1)
        {
            return null;
        }
        // The loop runs at most once: it returns the first and only entry.
        foreach (var first in castles)
        {
            return first.Value.m_AIO;
        }
        return null;
    }

    /// <summary>
    /// ENEMY gives m_EnemyOwner and any other relation gives m_MyOwner, i.e. the side that holds
    /// that relation's objects.
    /// </summary>
    public override GameClient GetBF(Relation relation)
    {
        if (relation == Relation.ENEMY)
        {
            return m_EnemyOwner;
        }
        return m_MyOwner;
    }

    // Attack Search Info

    // The battle's village is in place (LoadZone's end): the zone is entered.
    public override void OnLoadCompleted()
    {
        OnEnterZone();
    }

    /// <summary>
    /// Sets the ground look, rebuilds both sides' attack caches and then resets AttackHelper's
    /// attack info. ReleaseZone ends with the same AttackHelper call.
    /// </summary>
    public override void OnEnterZone()
    {
        InitZone();
        InitAttackSearchInfo();
        AttackHelper.InitAttackInfo();
    }

    /// <summary>
    /// Each side's cache is emptied of the last war's lists and reset under its own relation before
    /// the first-priority info is copied into it.
    /// </summary>
    public void InitAttackSearchInfo()
    {
        m_EnemyOwner.m_AttackCache.ResetAll();
        m_MyOwner.m_AttackCache.ResetAll();
        // Each cache is reset under its own side's relation: ENEMY for m_EnemyOwner, ME for
        // m_MyOwner.
        m_EnemyOwner.m_AttackCache.ResetCache(Relation.ENEMY);
        m_MyOwner.m_AttackCache.ResetCache(Relation.ME);

        // Copying comes last, after both caches have been fully reset.
        m_EnemyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
        m_MyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
    }

    /// <summary>
    /// Unlike InitAttackSearchInfo, only the current attack info is cleared before the copy, and
    /// the caches are not reset. ReleaseZone calls this first.
    /// </summary>
    public void CopyCurrentPriorityAttackInfo()
    {
        m_EnemyOwner.m_AttackCache.ClearCurrentAttackInfo();
        m_MyOwner.m_AttackCache.ClearCurrentAttackInfo();

        m_EnemyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
        m_MyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
    }

    // for Ground Attack Info
    public override void RefreshZone()
    {
        // Copies the first-priority info again without clearing the current info first, unlike
        // CopyCurrentPriorityAttackInfo.
        m_EnemyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
        m_MyOwner.m_AttackCache.CopyFirstPriorityAttackInfo();
    }

    // battle attack search info
    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetTargetObjectTypeDb(IsoObject who, bool isNormalAttack)
    {
        // only during war or pve battle
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) == false &&
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack) == false)
        {
            return null;
        }

        // who's targets come from the other side's cache: an ENEMY object reads m_MyOwner's and an
        // ME object reads m_EnemyOwner's. Confusion is not considered here, unlike in
        // GetFriendObjectTypeDb.
        AttackCache attackcache = null;
        if (who.m_AIO.m_Relation == Relation.ENEMY)
        {
            attackcache = m_MyOwner.m_AttackCache;
        }
        else if (who.m_AIO.m_Relation == Relation.ME)
        {
            attackcache = m_EnemyOwner.m_AttackCache;
        }
        else
        {
            throw new Exception();
        }

        // A normal attack always takes the normal table, whatever the priority table holds.
        if (isNormalAttack == true)
        {
            return attackcache.m_NormalAttackInfo;
        }

        // The priority table for who's own object type is used only when it has an entry for that
        // type and IsSplashUnderConstruction answers true. A null table, a missing entry or a
        // false answer all fall through to the general table.
        if (attackcache.m_PriorityAttackInfo != null)
        {
            if (attackcache.m_PriorityAttackInfo.ContainsKey(who.m_AIO.m_AIRecord.m_ObjectTypeEnum) == true)
            {
                if (attackcache.IsSplashUnderConstruction(who.m_AIO.m_AIRecord.m_ObjectTypeEnum) == true)
                {
                    return attackcache.m_PriorityAttackInfo[who.m_AIO.m_AIRecord.m_ObjectTypeEnum];
                }
            }
        }
        // 그 외는 general building반환
        return attackcache.m_GeneralAttackInfo;
    }

    /// <summary>
    /// Chooses the same cache as GetTargetObjectTypeDb, the one of the side opposite who, and
    /// always returns its general table. There is no game-stage check, no confusion check and no
    /// priority lookup.
    /// </summary>
    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetAllyObjectTypeDb(IsoObject who)
    {
        AttackCache attackcache = null;

        if (who.m_AIO.m_Relation == Relation.ENEMY)
        {
            attackcache = m_MyOwner.m_AttackCache;
        }
        else if (who.m_AIO.m_Relation == Relation.ME)
        {
            attackcache = m_EnemyOwner.m_AttackCache;
        }
        else
        {
            throw new Exception();
        }

        return attackcache.m_GeneralAttackInfo;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> GetFriendObjectTypeDb(IsoObject who, bool isNormalAttack)
    {
        // only during war or pve battle
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) == false &&
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack) == false)
        {
            return null;
        }

        // A normal object reads its own side's cache and a confused one reads the other side's.
        // After that, the normal, priority and general tables are chosen exactly as in
        // GetTargetObjectTypeDb.
        AttackCache attackcache = null;
        if (who.m_AIO.m_Confused == false)
        {
            if (who.m_AIO.m_Relation == Relation.ENEMY)
            {
                attackcache = m_EnemyOwner.m_AttackCache;
            }
            else if (who.m_AIO.m_Relation == Relation.ME)
            {
                attackcache = m_MyOwner.m_AttackCache;
            }
            else
            {
                throw new Exception();
            }
        }
        else
        {
            if (who.m_AIO.m_Relation == Relation.ENEMY)
            {
                attackcache = m_MyOwner.m_AttackCache;
            }
            else if (who.m_AIO.m_Relation == Relation.ME)
            {
                attackcache = m_EnemyOwner.m_AttackCache;
            }
            else
            {
                throw new Exception();
            }
        }

        if (isNormalAttack == true)
        {
            return attackcache.m_NormalAttackInfo;
        }

        if (attackcache.m_PriorityAttackInfo != null)
        {
            if (attackcache.m_PriorityAttackInfo.ContainsKey(who.m_AIO.m_AIRecord.m_ObjectTypeEnum) == true)
            {
                if (attackcache.IsSplashUnderConstruction(who.m_AIO.m_AIRecord.m_ObjectTypeEnum) == true)
                {
                    return attackcache.m_PriorityAttackInfo[who.m_AIO.m_AIRecord.m_ObjectTypeEnum];
                }
            }
        }

        return attackcache.m_GeneralAttackInfo;
    }

    public override int GetZoneLevel()
    {
        // only during war or pve battle
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) == false &&
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack) == false)
        {
            // Outside war and PVE battle the result is 0 and no unit is touched.
            return 0;
        }

        // Counts the enemy-side AIMan objects that are alive, have a state, are in a real attack
        // state, are not WALLBREAKER and target an outer-wall object. Each counted unit also gets
        // SetRandomImmWallAttackTime, so the call changes those units as well as counting them.
        // Example: three such attackers, two on an outer wall and one on another building, give 2.
        int cnt = 0;

        foreach (var first in m_EnemyOwner.m_EveryCivilListDict)
        {
            IsoObject who = first.Value;
            AIMan aiman = who.m_AIO as AIMan;
            if (aiman == null)
            {
                continue;
            }

            if (who.m_AIO.IsDead() == true)
            {
                continue;
            }

            if (who.m_AIO.currentState == null)
            {
                continue;
            }

            if (who.m_AIO.IsRealAttackState() == false)
            {
                continue;
            }

            if (who.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
            {
                continue;
            }

            UInt64 targetGuid = who.m_AIO.TargetGuid;
            // The target is looked up by guid. A missing object, or one without an AI object, is
            // not counted.
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
            if (target != null)
            {
                if (target.m_AIO != null)
                {
                    if (IsoObjectHelper.IsOuterWallObject(target.m_AIO.m_AIRecord.m_ObjectClassType) == true)
                    {
                        aiman.SetRandomImmWallAttackTime();

                        ++cnt;
                    }
                }
            }
        }

        return cnt;
    }

    /// <summary>
    /// Tears the battle scene down in this order. Both caches' current info is cleared and copied
    /// again. Then move widgets, grounds, projectiles, attack cursors, camera shake and forms are
    /// cleared. Last, the object layer is deleted and AttackHelper's info is reset as in
    /// OnEnterZone.
    /// </summary>
    public override void ReleaseZone()
    {
        CopyCurrentPriorityAttackInfo();
        MoveWidget.ClearAll();
        GroundManager.instance.RemoveAllGround();
        ProjectileManager.instance.StopAllProjectiles();
        IsoAttackCursor.DestroyAll();
        MyUIManager.instance.m_GestureManager.ResetCameraShake();
        FormManager.instance.Clear();
        IsoMapManager.m_ObjectLayer.Delete();
        AttackHelper.InitAttackInfo();
    }

    /// <summary>
    /// Scans only m_MyOwner's objects and answers false at the first one that is not skipped.
    /// Skipped are dead objects, outer walls (tested by IO and by class type), the EFFECT,
    /// UNITONWALL, UNITTEMPLATE, NONE and DECO groups, and object types 5000 to 5999. An empty
    /// list, or one where every object is skipped, gives true.
    /// </summary>
    public virtual bool IsAllBuildingDestroyed()
    {
        foreach (var first in m_MyOwner.m_EveryCivilListDict)
        {
            IsoObject who = first.Value;
            AIObject aio = who.m_AIO;
            if (aio.IsDead() == true)
            {
                continue;
            }

            if (IsoObjectHelper.IsOuterWallObject(aio.m_IO) == true)
            {
                continue;
            }

            ObjectGroupEnum group = aio.m_AIRecord.m_ObjectGroupEnum;
            if (group == ObjectGroupEnum.EFFECT ||
                group == ObjectGroupEnum.UNITONWALL ||
                group == ObjectGroupEnum.UNITTEMPLATE ||
                group == ObjectGroupEnum.NONE ||
                group == ObjectGroupEnum.DECO)
            {
                continue;
            }

            ObjectClassTypeEnum classType = aio.m_AIRecord.m_ObjectClassType;
            if (IsoObjectHelper.IsOuterWallObject(classType) == true)
            {
                continue;
            }

            int objectType = (int)aio.m_AIRecord.m_ObjectTypeEnum;
            // Both ends are inclusive: 5000 and 5999 are skipped, while 4999 and 6000 are counted.
            if (objectType >= 5000 && objectType <= 5999)
            {
                continue;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// No experience is granted in this zone; every call returns true without changing who.
    /// </summary>
    public override bool AddExperience(AIObject who, ExpEnum type)
    {
        return true;
    }

    /// <summary>
    /// Only ME has a castle here. The CASTLE key is read with the indexer, so a side without that
    /// key throws rather than giving null. A null entry, or any count other than one, gives null.
    /// </summary>
    public override AIObject GetSelfAIObject(Relation kind)
    {
        if (kind != Relation.ME)
        {
            return null;
        }

        Dictionary<UInt64, IsoObject> castles = m_MyOwner.m_ObjectTypeListDict[ObjectTypeEnum.CASTLE];
        if (castles == null)
        {
            return null;
        }

        if (castles.Count != 1)
        {
            return null;
        }

        // With exactly one entry, that entry is returned if its record's type is CASTLE, and
        // otherwise null is returned.
        foreach (var first in castles)
        {
            if (first.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.CASTLE)
            {
                return first.Value.m_AIO;
            }
        }

        return null;
    }

    /// <summary>
    /// Unlike GetEnemyClassTypeList, this looks up kind's own side. A missing key and an empty
    /// dictionary both give null, so callers test only for null.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetAllyClassTypeList(Relation kind, ObjectClassTypeEnum classType)
    {
        if (kind == Relation.ENEMY)
        {
            if (m_EnemyOwner.m_ClassTypeListDict.ContainsKey(classType) == false)
            {
                return null;
            }

            if (m_EnemyOwner.m_ClassTypeListDict[classType].Count == 0)
            {
                return null;
            }

            return m_EnemyOwner.m_ClassTypeListDict[classType];
        }
        else if (kind == Relation.ME)
        {
            if (m_MyOwner.m_ClassTypeListDict.ContainsKey(classType) == false)
            {
                return null;
            }

            if (m_MyOwner.m_ClassTypeListDict[classType].Count == 0)
            {
                return null;
            }

            return m_MyOwner.m_ClassTypeListDict[classType];
        }

        return null;
    }

    /// <summary>
    /// Same pattern as GetAllyClassTypeList, keyed by object type on kind's own side: a missing
    /// key, an empty dictionary or another relation all give null.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetObjectTypeList(Relation kind, ObjectTypeEnum objectType)
    {
        if (kind == Relation.ENEMY)
        {
            if (m_EnemyOwner.m_ObjectTypeListDict.ContainsKey(objectType) == false)
            {
                return null;
            }

            if (m_EnemyOwner.m_ObjectTypeListDict[objectType].Count == 0)
            {
                return null;
            }

            return m_EnemyOwner.m_ObjectTypeListDict[objectType];
        }
        else if (kind == Relation.ME)
        {
            if (m_MyOwner.m_ObjectTypeListDict.ContainsKey(objectType) == false)
            {
                return null;
            }

            if (m_MyOwner.m_ObjectTypeListDict[objectType].Count == 0)
            {
                return null;
            }

            return m_MyOwner.m_ObjectTypeListDict[objectType];
        }

        return null;
    }

    /// <summary>
    /// Adds the counts of both sides for objectType, and a side without the key adds 0. Example: 2
    /// enemy and 3 own objects of the type give 5.
    /// </summary>
    public override int GetObjectCount(ObjectTypeEnum objectType)
    {
        int cnt = 0;

        if (m_EnemyOwner.m_ObjectTypeListDict.ContainsKey(objectType) == true)
        {
            cnt += m_EnemyOwner.m_ObjectTypeListDict[objectType].Count;
        }

        if (m_MyOwner.m_ObjectTypeListDict.ContainsKey(objectType) == true)
        {
            cnt += m_MyOwner.m_ObjectTypeListDict[objectType].Count;
        }

        return cnt;
    }

    /// <summary>
    /// Returns m_MyOwner's OUTERWALL dictionary, or null when that key is missing or its dictionary
    /// is empty.
    /// </summary>
    public override Dictionary<UInt64, IsoObject> GetAllZoneObjects()
    {
        if (m_MyOwner.m_ClassTypeListDict.ContainsKey(ObjectClassTypeEnum.OUTERWALL) == false)
        {
            return null;
        }

        if (m_MyOwner.m_ClassTypeListDict[ObjectClassTypeEnum.OUTERWALL].Count == 0)
        {
            return null;
        }

        return m_MyOwner.m_ClassTypeListDict[ObjectClassTypeEnum.OUTERWALL];
    }

    /// <summary>
    /// Resets AbnormalManager, then calls SetEndWar on every object of both sides that is alive and
    /// has a current state. Dead or stateless objects are left alone.
    /// </summary>
    public void InitAreaLine()
    {
        AbnormalManager.instance.Reset();

        foreach (var first in m_EnemyOwner.m_EveryCivilListDict)
        {
            if (first.Value.m_AIO.IsDead() == true)
            {
                continue;
            }

            if (first.Value.m_AIO.currentState == null)
            {
                continue;
            }

            first.Value.m_AIO.SetEndWar();
        }

        foreach (var first in m_MyOwner.m_EveryCivilListDict)
        {
            if (first.Value.m_AIO.IsDead() == true)
            {
                continue;
            }

            if (first.Value.m_AIO.currentState == null)
            {
                continue;
            }

            first.Value.m_AIO.SetEndWar();
        }
    }

    /// <summary>
    /// Sends only m_MyOwner's objects in the NONE group to shelter; objects in every other group
    /// are skipped.
    /// </summary>
    public override void OnLeaveZone()
    {
        foreach (var first in m_MyOwner.m_EveryCivilListDict)
        {
            if (first.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.NONE)
            {
                continue;
            }

            first.Value.m_AIO.SetGotoShelter();
        }
    }

    /// <summary>
    /// Re-places the building mark of every hero altar on both sides. GetObjectTypeList returns
    /// null when a side has no altar, and that side is then skipped.
    /// </summary>
    public override void UpdateZone()
    {
        Dictionary<UInt64, IsoObject> enemyregobjs = GetObjectTypeList(Relation.ENEMY, ObjectTypeEnum.HEROALTAR);
        if (enemyregobjs != null)
        {
            foreach (var first in enemyregobjs)
            {
                AIHeroAltar hero = first.Value.m_AIO as AIHeroAltar;
                if (hero != null)
                {
                    hero.AdjustBuildingMarkPos();
                }
            }
        }

        Dictionary<UInt64, IsoObject> muregobjs = GetObjectTypeList(Relation.ME, ObjectTypeEnum.HEROALTAR);
        if (muregobjs != null)
        {
            foreach (var first in muregobjs)
            {
                AIHeroAltar hero = first.Value.m_AIO as AIHeroAltar;
                if (hero != null)
                {
                    hero.AdjustBuildingMarkPos();
                }
            }
        }
    }

    /// <summary>
    /// True as soon as the enemy side holds any object in the MOVEUNIT or HERO group; there is no
    /// death check. An enemy side without such objects gives false.
    /// </summary>
    public override bool IsGameOver()
    {
        foreach (var first in m_EnemyOwner.m_EveryCivilListDict)
        {
            if (
                (first.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT) ||
                (first.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
               )
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Looks at only the first object of each object type on kind's side. It is true when such a
    /// first object is a MOVEUNIT or HERO moving on Ground. Example: a type whose first entry is a
    /// ground hero gives true, whatever its later entries are. Empty types are passed over, and
    /// other relations give false.
    /// </summary>
    public override bool IsWin(Relation kind)
    {
        Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> dict = null;
        if (kind == Relation.ENEMY)
        {
            dict = m_EnemyOwner.m_ObjectTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            dict = m_MyOwner.m_ObjectTypeListDict;
        }

        if (dict == null)
        {
            return false;
        }

        foreach (var first in dict)
        {
            foreach (var second in first.Value)
            {
                AIRecordXml aidata = second.Value.m_AIO.m_AIRecord;

                if ((aidata.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT) ||
                    (aidata.m_ObjectGroupEnum == ObjectGroupEnum.HERO))
                {
                    if (aidata.m_MoveTypeEnum == MOVETYPE.Ground)
                    {
                        return true;
                    }
                }
                // The break sits outside the group test, so only the first entry of each type is
                // ever examined.
                break;
            }
        }

        return false;
    }

    /// <summary>
    /// Same walk as IsWin, first entry per type only, but it answers true for a MOVEUNIT or HERO
    /// whose move type is Flying.
    /// </summary>
    public override bool IsLose(Relation kind)
    {
        Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> dict = null;
        if (kind == Relation.ENEMY)
        {
            dict = m_EnemyOwner.m_ObjectTypeListDict;
        }
        else if (kind == Relation.ME)
        {
            dict = m_MyOwner.m_ObjectTypeListDict;
        }

        if (dict == null)
        {
            return false;
        }

        foreach (var first in dict)
        {
            foreach (var second in first.Value)
            {
                AIRecordXml aidata = second.Value.m_AIO.m_AIRecord;

                if ((aidata.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT) ||
                    (aidata.m_ObjectGroupEnum == ObjectGroupEnum.HERO))
                {
                    if (aidata.m_MoveTypeEnum == MOVETYPE.Flying)
                    {
                        return true;
                    }
                }
                break;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks only the enemy side's objects; true if any of them, dead or alive, is in the given
    /// group.
    /// </summary>
    public override bool HasObjectGroup(ObjectGroupEnum type)
    {
        foreach (var first in m_EnemyOwner.m_EveryCivilListDict)
        {
            if (first.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == type)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns whichever of the own castle and own huts is nearest to who by map distance, with
    /// fMag at -1 meaning nothing found yet. Example: a castle at distance 5 and huts at 3 and 7
    /// give the hut at 3. With neither a castle nor a hut, the result is null.
    /// </summary>
    public override AIObject GetAIObject(IsoObject who)
    {
        AIObject Result = null;
        float fMag = -1;
        // GetSelfAIObject returns null for any relation other than ME, so for other relations only
        // huts can be chosen.
        AIObject maincastle = GetSelfAIObject(who.m_AIO.m_Relation);
        if (maincastle != null)
        {
            Result = maincastle;
            fMag = (maincastle.m_IO.m_CurrentMapLoc - who.m_CurrentMapLoc).magnitude;
        }
        //오두막
        Dictionary<UInt64, IsoObject> hutobjs = GetAllyClassTypeList(who.m_AIO.m_Relation, ObjectClassTypeEnum.HUT);
        if (hutobjs != null)
        {
            foreach (var first in hutobjs)
            {
                float cmpmag = (first.Value.m_CurrentMapLoc - who.m_CurrentMapLoc).magnitude;
                // fMag < 0 lets the first hut win when no castle was found. A hut must be strictly
                // nearer to replace an earlier pick, so on a tie the castle or the earlier hut
                // stays.
                if (fMag < 0 || cmpmag < fMag)
                {
                    Result = first.Value.m_AIO;
                    fMag = cmpmag;
                }
            }
        }

        // A castle at distance 0 sets fMag to 0, which still differs from -1, so it is returned.
        if (fMag != -1)
        {
            return Result;
        }

        return null;
    }

    /// <summary>
    /// Only active objects are despawned to pool "p"; inactive ones are dropped from the list
    /// without a despawn. The list is emptied either way, so a second call does nothing.
    /// </summary>
    public override void ClearZone()
    {
        foreach (GameObject go in m_StartBattleGoList)
        {
            if (go.activeSelf == true)
            {
                PoolManager.Pools["p"].Despawn(go);
            }
        }

        m_StartBattleGoList.Clear();
    }

    /// <summary>
    /// Warms sounds and effect pools before the fight. Spawned "p" objects are kept in
    /// m_StartBattleGoList so ClearZone can return them.
    /// </summary>
    public void CacheBattleResource()
    {
        MyUIManager.instance.m_AreaLine.InitLine();

        MyAudioManager.CacheSoundType(ObjectTypeEnum.ARCHER_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.ARCHER_DIE2_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.BALLISTA_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.BREAKER_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.BUILDING_DESTROY1_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.BUILDING_DESTROY2_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.BUILDING_DESTROY3_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.CANNON_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.CATAPULT_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.CATAPULT_HIT_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.FENCER_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.FENCER_DIE2_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.GOLEM_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.GOLEM_DIE_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.HATCHLING_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.HATCHLING_DIE_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.MAGE_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.NIGHTINGALE_HEAL_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.RAYTOWER_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.SKILL_BUFF_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.SKILL_DEBUFF_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.THIEF_ATTACK_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.THIEF_DIE2_SOUND);
        MyAudioManager.CacheSoundType(ObjectTypeEnum.UNIT_PUT_SOUND);

        // pool (3차원 vfx cache)
        GameObject go = null;

        // terrain preload section
        List<GameObject> groundList = new List<GameObject>(); // let's just reuse single list

        GameObject prefab = null;

        #region area junction
        // Each junction prefab is spawned ten times from pool "o" and despawned at once. Unlike
        // the "p" effects, these are not kept in m_StartBattleGoList.
        GameObject junction_go = null;

        foreach (var item in IsoMapManager.instance.m_AreaCellJunctionList)
        {
            junction_go = item;

            for (int i = 0; i < 10; i++)
            {
                go = PoolManager.Pools["o"].Spawn(junction_go, Vector3.zero, junction_go.transform.localRotation);
                groundList.Add(go);
            }

            for (int i = 0; i < 10; ++i)
            {
                PoolManager.Pools["o"].Despawn(groundList[i]);
            }
            // groundList is cleared for each prefab, so indices 0 to 9 of the despawn loop always
            // refer to this prefab's own spawns.
            groundList.Clear();
        }

        #endregion area junction

        #region used units
        // First pass: for each used unit with at least one left, min(15, count) instances are
        // created through ResourceManager and then destroyed. Example: a count of 20 makes 15, a
        // count of 4 makes 4. A missing level or AI record only skips that instance.
        List<UsedUnitInfo> herolist = MyGameManager.instance.m_ActivePlayer.m_HeroItemHistoryDb.m_UsedList;
        List<GameObject> herolist1 = new List<GameObject>();
        for (int i = 0; i < herolist.Count; ++i)
        {
            UsedUnitInfo uhinfo = herolist[i];
            if (uhinfo.m_CurUnitCount < 1)
            {
                continue;
            }

            int cnttmp = 15;
            if (cnttmp > uhinfo.m_CurUnitCount)
            {
                cnttmp = uhinfo.m_CurUnitCount;
            }

            for (int j = 0; j < cnttmp; ++j)
            {
                ObjectLevelXml oinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(uhinfo.m_ObjType, uhinfo.m_UnitLevel);
                if (oinfo == null)
                {
                    continue;
                }

                AIRecordXml airec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(uhinfo.m_ObjType);
                if (airec == null)
                {
                    continue;
                }

                GameObject heroobj = ResourceManager.instance.Create(airec.m_ObjectTypeEnum, uhinfo.m_UnitLevel, null, null);
                herolist1.Add(heroobj);
            }
            // Destroy gets the same type and level the objects were created with. herolist1 is
            // cleared for each unit, so no object is destroyed twice.
            foreach (var first in herolist1)
            {
                GameObject heroobj = first;
                ResourceManager.instance.Destroy(uhinfo.m_ObjType, uhinfo.m_UnitLevel, heroobj, null);
            }
            herolist1.Clear();
        }

        // Second pass: min(3, count) CacheBulletSoundEffectVfx calls per unit. Unlike the first
        // pass, their spawns stay in m_StartBattleGoList until ClearZone. Example: a count of 2
        // gives two calls, so two of each effect.
        for (int i = 0; i < herolist.Count; ++i)
        {
            UsedUnitInfo uhinfo = herolist[i];
            if (uhinfo.m_CurUnitCount < 1)
            {
                continue;
            }

            int cnttmp = 3;
            if (cnttmp > uhinfo.m_CurUnitCount)
            {
                cnttmp = uhinfo.m_CurUnitCount;
            }

            for (int j = 0; j < cnttmp; ++j)
            {
                ObjectLevelXml oinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(uhinfo.m_ObjType, uhinfo.m_UnitLevel);
                if (oinfo == null)
                {
                    continue;
                }

                AIRecordXml airec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(uhinfo.m_ObjType);
                if (airec == null)
                {
                    continue;
                }

                CacheBulletSoundEffectVfx(airec, oinfo);
            }
        }
        #endregion used units

        #region activeplayer
        // Own-side object types whose ProperActionAI is Attack get their effects cached from the
        // level records of their placed objects.
        Dictionary<ObjectTypeEnum, Dictionary<UInt64, IsoObject>> ObjTypeLists = null;
        ObjTypeLists = m_MyOwner.m_ObjectTypeListDict;
        foreach (var first in ObjTypeLists)
        {
            AIRecordXml airec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(first.Key);
            if (airec.m_ProperActionAI != ProperActionAI.Attack)
            {
                continue;
            }

            int foreachCnt = 0;
            foreach (var second in first.Value)
            {
                ObjectLevelXml oinfo = second.Value.m_AIO.m_ObjectLevelRecord;

                CacheBulletSoundEffectVfx(airec, oinfo);

                // The break comes after the increment, so up to four objects per type are used:
                // counts 1 to 3 continue, and the fourth call raises it to 4 and stops.
                ++foreachCnt;
                if (foreachCnt > 3)
                {
                    break;
                }
            }
        }
        #endregion activeplayer

        // deploy
        prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.DEPLOY_EFFECT);

        // Ten deploy effects are spawned at the object layer's ground height. They, and every
        // effect after them, stay spawned in m_StartBattleGoList until ClearZone.
        for (int i = 0; i < 10; ++i)
        {
            Vector3 v3 = Vector3.zero;
            v3.y = IsoMapManager.instance.m_IsoObjectManager.GetGroundLocHeight(IsoMapManager.m_ObjectLayer);
            go = PoolManager.Pools["p"].Spawn(prefab, v3, prefab.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        // whirlwind
        prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.WHIRL_EFFECT);
        // The whirlwind, lightning and start-war effects are spawned once each, and only when
        // their prefab exists.
        if (prefab != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(prefab, v3, prefab.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        // lightning
        prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.LIGHTNING_EFFECT);
        if (prefab != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(prefab, v3, prefab.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        // startwar
        prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.STARTWAR_EFFECT);
        if (prefab != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(prefab, v3, prefab.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        // unitdie2
        prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UNITDIE2_EFFECT);

        // Ten unit-death effects are spawned at the origin, kept like the deploy effects.
        for (int i = 0; i < 10; ++i)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(prefab, v3, prefab.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }
    }

    /// <summary>
    /// Spawns, from pool "p" at the origin, each effect a unit and its level use, and keeps every
    /// spawn in m_StartBattleGoList; a null prefab is skipped. The skill part runs only for HERO
    /// and BUILDING records and only for the first skill slot. Each missing record on that chain
    /// ends the method early.
    /// </summary>
    private void CacheBulletSoundEffectVfx(AIRecordXml airec, ObjectLevelXml oinfo)
    {
        GameObject go = IsoMapManager.instance.db.GetEffectObject(airec.m_EffectEnum);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, Quaternion.identity);
            m_StartBattleGoList.Add(go);
        }

        // The first two effects spawn with no rotation, while the later ones take their prefab's
        // rotation.
        go = IsoMapManager.instance.db.GetEffectObject(airec.m_Effect2);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, Quaternion.identity);
            m_StartBattleGoList.Add(go);
        }

        // The projectile effect is found through GetObjectFromEnum with the effect kind rather
        // than GetEffectObject, and it spawns with its world rotation.
        go = IsoMapManager.instance.db.GetObjectFromEnum(IsoConfig.ObjectKind.effect, oinfo.m_PrjEffect);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.rotation);
            m_StartBattleGoList.Add(go);
        }

        go = IsoMapManager.instance.db.GetEffectObject(oinfo.m_ShortHitEffect);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        go = IsoMapManager.instance.db.GetEffectObject(airec.m_HitEffect2);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        if (airec.m_ObjectGroupEnum != ObjectGroupEnum.HERO && airec.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
        {
            return;
        }

        // Only the first skill slot is read, and its level comes from the same index of
        // m_SkillLevel.
        ObjectTypeEnum otype = oinfo.m_SkillType[0];
        AIRecordXml airecskill = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(otype);
        if (airecskill == null)
        {
            return;
        }

        ObjectLevelXml oinfoskill = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(otype, oinfo.m_SkillLevel[0]);
        if (oinfoskill == null)
        {
            return;
        }

        go = IsoMapManager.instance.db.GetEffectObject(airecskill.m_EffectEnum);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }

        go = IsoMapManager.instance.db.GetObjectFromEnum(IsoConfig.ObjectKind.effect, oinfoskill.m_PrjEffect);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.rotation);
            m_StartBattleGoList.Add(go);
        }

        // The skill's abnormal type has its own AI record, whose effect is the last one spawned;
        // without that record nothing more is spawned.
        AIRecordXml abnormalrec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(airecskill.m_AbnormalType);
        if (abnormalrec == null)
        {
            return;
        }

        go = IsoMapManager.instance.db.GetEffectObject(abnormalrec.m_EffectEnum);
        if (go != null)
        {
            Vector3 v3 = Vector3.zero;
            go = PoolManager.Pools["p"].Spawn(go, v3, go.transform.localRotation);
            m_StartBattleGoList.Add(go);
        }
    }
}
