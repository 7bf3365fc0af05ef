/*
 * Home-zone implementation of Zone for the player's own town, where every object query is answered
 * from the one GameClient passed to the constructor. Lookups either forward to that client's
 * per-type and per-class dictionaries, mostly only for Relation.MY, or return null or zero because
 * this zone holds no enemy data. The constructor registers the zone with the client and reads
 * resource amounts before OnStartZone runs. Objects enter through CheckRelation and leave through
 * IsMyObject, and effects skip the client in both. OnTrain and OnRemoveTrain share one troop-type
 * field, and debug effects spawned into the pool stay in a list until ClearZone returns them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyZone : Zone
{
    /// <summary>
    /// GameClient я┐╜я┐╜ я┐╜я┐╜ reference
    /// </summary>
    public GameClient m_GameClient;
    /// <summary>
    /// Troop type recorded by OnTrain and read by OnRemoveTrain. NONE means no training is pending,
    /// and OnRemoveTrain sets it back to NONE after use.
    /// </summary>
    private ObjectTypeEnum m_PersonalBattleTroopType = ObjectTypeEnum.NONE;
    /// <summary>
    /// Holds every effect spawned by DebugCreateAllEffectObject so ClearZone can return
    /// them to the "p" pool.
    /// </summary>
    private List<GameObject> m_CollectObjList = new List<GameObject>();

    public MyZone(GameClient client)
    {
        this.m_Relation = Relation.MY;
        this.m_ZoneState = ZoneState.REALDATA;
        this.m_ZoneType = ZoneType.MYZONE;
        // The client must be stored first, because AddZone, the resource loop and every later
        // lookup go through m_GameClient.
        this.m_GameClient = client;
        // The zone registers itself with the client before resources are pushed, so the client
        // already knows this zone when AddResource runs.
        this.m_GameClient.AddZone(this);

        // Casts 0, 1 and 2 to RscTypeEnum, so only the first three resource types are read from
        // the client through GetRscAmount.
        for (int i = 0; i < 3; i++)
        {
            this.AddResource((RscTypeEnum)i, this.m_GameClient.GetRscAmount((RscTypeEnum)i));
        }

        // Called only after the client link and the resources are in place.
        this.OnStartZone();
    }

    /// <summary>
    /// The home zone always uses the grass look for both the background and the object layer's
    /// ground material. RefreshZone calls this again.
    /// </summary>
    public override void InitZone()
    {
        this.ShowBackGround(MapLookEnum.GRASS);
        IsoMapManager.m_ObjectLayer.ChangeGroundMaterial(MapLookEnum.GRASS);
    }

    /// <summary>
    /// Stamps the requested relation on aio and registers it with the client. The return value
    /// tells whether the object was accepted.
    /// </summary>
    public override bool CheckRelation(AIObject aio, Relation relation)
    {
        // A relation other than MY is allowed only while the attacked-town tutorial is running.
        // Otherwise the call throws, so outside that tutorial only own objects can be added.
        if (Relation.MY != relation)
        {
            if (!MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
                throw new Exception();
        }

        // The relation is written before the effect check, so effects carry it too, even though
        // they are not stored.
        aio.m_Relation = relation;

        // Effects are not registered with the client and always count as accepted.
        if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
        {
            return true;
        }

        // For everything else, the client's AddObjByRead decides, and its result is passed back
        // unchanged.
        return this.m_GameClient.AddObjByRead(aio);
    }

    /// <summary>
    /// server zone я┐╜я┐╜ я┐╜я┐╜я┐╜я┐╜ aio я┐╜я┐╜я┐╜я┐╜я┐╜я┐╜ я┐╜Ф└ес
    /// </summary>
    /// <param name="aio"></param>
    /// <returns></returns>
    public override bool IsMyObject(AIObject aio)
    {
        // Mirrors CheckRelation: effects were never stored, so deleting one succeeds without touching the
        // client.
        if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
        {
            return true;
        }

        // Non-effect objects are removed through the client, and its result is returned.
        return this.m_GameClient.DeleteObjByWrite(aio);
    }

    /// <summary>
    /// Ignores rel: the client's category lookup is returned for every relation, unlike the other
    /// list getters, which answer only for MY.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetClassTypeList(Relation rel, ObjectClassTypeEnum objClassTypeEnum)
    {
        return m_GameClient.GetAllObjectByCategory(objClassTypeEnum);
    }

    /// <summary>
    /// The home zone keeps no enemy or zone-wide databases, so this getter and the ones below it
    /// return null. Callers must handle null.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetEnemyClassTypeList(Relation rel, ObjectClassTypeEnum objClassTypeEnum)
    {
        return null;
    }

    public override Dictionary<ulong, IsoObject> GetZoneObjects(Relation rel)
    {
        return null;
    }

    public override Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetClassTypeDb(Relation rel)
    {
        return null;
    }

    public override Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyClassTypeDb(Relation rel)
    {
        return null;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetObjectTypeDb(Relation rel)
    {
        return null;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyObjectTypeDb(Relation rel)
    {
        return null;
    }

    /// <summary>
    /// Returns 0 for every type; this zone keeps no per-type counts.
    /// </summary>
    public override int GetObjectCount(ObjectTypeEnum objTypeEnum)
    {
        int count = 0;
        return count;
    }

    /// <summary>
    /// For MY this returns the client's own list object, so changes to it affect the client. Other
    /// relations get null.
    /// </summary>
    public override List<IsoObject> GetObjectList(Relation rel)
    {
        if (rel == Relation.MY)
        {
            return this.m_GameClient.m_List;
        }
        return null;
    }

    /// <summary>
    /// The uint state is cast to int. In the default unchecked context, values above int.MaxValue
    /// wrap, so 4294967295 arrives as -1.
    /// </summary>
    public override void SetObjectStatus(AIObject aio, uint state)
    {
        aio.SetCurrentStateFromInt((int)state);
    }

    public override ulong GetMyDbKey()
    {
        return this.m_GameClient.m_PlayerDbKey;
    }

    public override void AddResource(RscTypeEnum rscEnum, int amount)
    {
    }

    public override GameClient MyBF()
    {
        return this.m_GameClient;
    }

    /// <summary>
    /// Returns the client's dictionary for the class type, or null when the client has no entry for
    /// it. The result is the same as GetAllyClassTypeList with MY.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetMyClassTypeList(ObjectClassTypeEnum classTypeEnum)
    {
        if (!this.m_GameClient.m_ObjectClassTypeEnumDic.ContainsKey(classTypeEnum))
        {
            return null;
        }
        return this.m_GameClient.m_ObjectClassTypeEnumDic[classTypeEnum];
    }

    /// <summary>
    /// Only the own side has a client in the home zone, so any other relation yields null.
    /// </summary>
    public override GameClient GetBF(Relation relation)
    {
        if (relation == Relation.MY)
        {
            return this.m_GameClient;
        }
        return null;
    }

    public override ulong GetEnemyDbKey()
    {
        return 0;
    }

    public override void OnEnterZone()
    {
    }

    #region SearchCache

    /// <summary>
    /// Target, friend and ally search caches are not used in the home zone, so all four of these
    /// overloads return null.
    /// </summary>
    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject findObject, bool searchAll)
    {
        return null;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject findObject)
    {
        return null;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetFriendObjectTypeDb(IsoObject findObject, bool searchAll)
    {
        return null;
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetAllyObjectTypeDb(IsoObject findObject)
    {
        return null;
    }

    #endregion

    public override int GetZoneLevel()
    {
        return 0;
    }

    /// <summary>
    /// Resets only global managers and singletons. The client and its objects are left as they are,
    /// and m_CollectObjList is emptied only by ClearZone.
    /// </summary>
    public override void ReleaseZone()
    {
        MoveWidget.Destroy();
        GroundManager.instance.RemoveAllGround();
        ProjectileManager.instance.StopAllProjectiles();
        IsoAttackCursor.DestroyAll();
        MyUIManager.instance.m_GestureManager.ResetCameraShake();
        FormManager.instance.Clear();
        IsoMapManager.m_ObjectLayer.Delete();
        AttackHelper.InitAttackInfo();
    }

    /// <summary>
    /// Adds the record's experience to the client's points. Whenever it does not throw, it returns
    /// true.
    /// </summary>
    public override bool AddExperience(AIObject aio, ExpEnum expEnum)
    {
        switch (expEnum)
        {
            // NONE is rejected with an exception. Any value other than NONE, BUILD or UPGRADE adds
            // nothing and still returns true.
            case ExpEnum.NONE:
                throw new Exception();
            // Build experience comes from the object's base record, and upgrade experience comes
            // from its level record.
            case ExpEnum.BUILD:
                this.m_GameClient.PlusPoint(aio.m_AIRecord.m_BuildExp);
                break;
            case ExpEnum.UPGRADE:
                this.m_GameClient.PlusPoint(aio.m_ObjectLevelRecord.m_UpgradeExp);
                break;
        }

        return true;
    }

    /// <summary>
    /// Finds the player's castle. A result comes back only for MY, and only when the CASTLE entry
    /// holds exactly one object.
    /// </summary>
    public override AIObject GetSelfAIObject(Relation rel)
    {
        if (Relation.MY != rel) { }
        else
        {
            Dictionary<ulong, IsoObject> dic =
                this.m_GameClient.m_ObjectTypeEnumDic[ObjectTypeEnum.CASTLE];

            if (null == dic)
            {
                return null;
            }

            // Both zero castles and more than one give null, so a town with two CASTLE entries has
            // no self object.
            if (1 != dic.Count)
            {
                return null;
            }

            // With the single entry, the loop returns its object only if the record type is
            // CASTLE; otherwise the method falls through to null.
            foreach (KeyValuePair<ulong, IsoObject> pair in dic)
            {
                if (pair.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum ==
                    ObjectTypeEnum.CASTLE)
                {
                    return pair.Value.m_AIO;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// The same lookup as GetMyClassTypeList, but gated on rel: a non-MY relation and a missing
    /// class type both give null.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetAllyClassTypeList(Relation rel, ObjectClassTypeEnum classTypeEnum)
    {
        if (Relation.MY != rel) { }
        else
        {
            if (!this.m_GameClient.m_ObjectClassTypeEnumDic.ContainsKey(classTypeEnum))
            {
                return null;
            }

            return this.m_GameClient.m_ObjectClassTypeEnumDic[classTypeEnum];
        }

        return null;
    }

    /// <summary>
    /// The per-object-type counterpart of GetAllyClassTypeList, reading m_ObjectTypeEnumDic.
    /// HearShout, OnTrain and OnRemoveTrain use it with MY.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetObjectTypeList(Relation rel, ObjectTypeEnum objTypeEnum)
    {
        if (Relation.MY != rel) { }
        else
        {
            if (!this.m_GameClient.m_ObjectTypeEnumDic.ContainsKey(objTypeEnum))
            {
                return null;
            }

            return this.m_GameClient.m_ObjectTypeEnumDic[objTypeEnum];
        }

        return null;
    }

    /// <summary>
    /// Despite the name, only the OUTERWALL class list is returned, or null when the client has
    /// none.
    /// </summary>
    public override Dictionary<ulong, IsoObject> GetAllZoneObjects()
    {
        if (!this.m_GameClient.m_ObjectClassTypeEnumDic.ContainsKey(ObjectClassTypeEnum.OUTERWALL))
        {
            return null;
        }

        return this.m_GameClient.m_ObjectClassTypeEnumDic[ObjectClassTypeEnum.OUTERWALL];
    }

    /// <summary>
    /// My citizens run to salute.
    /// </summary>
    /// <param name="aio">salutee</param>
    public void HearShout(AIObject aio)
    {
        // Candidates are all own civilians. With none registered, the shout has no effect.
        Dictionary<ulong, IsoObject> dic = this.GetObjectTypeList(Relation.MY, ObjectTypeEnum.CIVILIAN);

        if (null == dic)
        {
            return;
        }

        int runs = 0;

        foreach (KeyValuePair<ulong, IsoObject> pair in dic)
        {
            AICivilian man = pair.Value.m_AIO as AICivilian;

            // Civilians already heading to a salute or already saluting are skipped, so a repeated
            // shout neither restarts them nor uses up the quota.
            if (null != man.currentState)
            {
                if (man.currentState.Equals(AIMan.AIManStates.MoveToSalute) ||
                    man.currentState.Equals(AIMan.AIManStates.Salute))
                {
                    continue;
                }
            }

            man.SetMoveToSalute(aio);
            ++runs;

            // runs is checked after the increment, so up to four civilians are sent. After the
            // fourth, runs is 4, and 4 > 3 ends the method.
            if (runs > 3)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Calls AdjustBuildingMarkPos on every object in the own class lists numbered 1000 through
    /// 1999.
    /// </summary>
    public override void UpdateZone()
    {
        const int startClassTypeEnum = 1000;
        const int endClassTypeEnum = 2000;

        // Every integer in the range is cast to ObjectClassTypeEnum even if no enum member has
        // that value. Such values have no entry in the client, so they come back null and are
        // skipped.
        for (int classTypeEnum = startClassTypeEnum; classTypeEnum < endClassTypeEnum; ++classTypeEnum)
        {
            Dictionary<ulong, IsoObject> dic = this.GetAllyClassTypeList(Relation.MY, (ObjectClassTypeEnum)classTypeEnum);

            if (null == dic)
            {
                continue;
            }

            if (0 >= dic.Count)
            {
                continue;
            }

            foreach (KeyValuePair<ulong, IsoObject> pair in dic)
            {
                IsoObject io = pair.Value;
                // This is a direct cast, so an object filed under a class type in this range that
                // is not an AIBuilding throws InvalidCastException. The range must therefore hold
                // buildings only.
                var building = (AIBuilding)io.m_AIO;
                building.AdjustBuildingMarkPos();
            }
        }
    }

    /// <summary>
    /// Puts one man of the given type from the given camp into training and remembers the type for
    /// OnRemoveTrain.
    /// </summary>
    public void OnTrain(ulong campId, ObjectTypeEnum objTypeEnum)
    {
        Dictionary<ulong, IsoObject> dic = this.GetObjectTypeList(Relation.MY, objTypeEnum);
        // The type is stored before the null check, so it is recorded even when no object of that
        // type exists.
        this.m_PersonalBattleTroopType = objTypeEnum;

        if (null != dic)
        {
            foreach (KeyValuePair<ulong, IsoObject> pair in dic)
            {
                AIMan man = pair.Value.m_AIO as AIMan;

                if (man.m_ParentCampId == campId)
                {
                    man.SetTrain();
                    // Stops at the first match, so only one man starts training per call.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Undoes OnTrain with the type it recorded, so it returns at once if OnTrain has not run since
    /// the last removal.
    /// </summary>
    public void OnRemoveTrain(ulong campId)
    {
        if (ObjectTypeEnum.NONE == this.m_PersonalBattleTroopType)
        {
            return;
        }

        Dictionary<ulong, IsoObject> dic =
           this.GetObjectTypeList(Relation.MY, this.m_PersonalBattleTroopType);

        if (null != dic)
        {
            foreach (KeyValuePair<ulong, IsoObject> pair in dic)
            {
                AIMan man = pair.Value.m_AIO as AIMan;

                // Unlike OnTrain, there is no break here, so every man of that type from the camp
                // is set idle.
                if (man.m_ParentCampId == campId)
                {
                    man.SetIdle();
                }
            }
        }

        // The reset happens whether or not any man matched, so a second call in a row returns
        // early.
        this.m_PersonalBattleTroopType = ObjectTypeEnum.NONE;
    }

    public void OnZoneInitFinish()
    {
    }

    public void OnZoneStartFinish()
    {
    }

    /// <summary>
    /// Reapplies the grass look and clears the attack info, without the teardown that ReleaseZone
    /// performs.
    /// </summary>
    public override void RefreshZone()
    {
        this.InitZone();
        AttackHelper.InitAttackInfo();
    }

    public override void OnLeaveZone()
    {
    }

    /// <summary>
    /// The home zone has no battle outcome: game over, win, lose and object-group checks all report
    /// false.
    /// </summary>
    public override bool IsGameOver()
    {
        return false;
    }

    public override bool IsWin(Relation relation)
    {
        return false;
    }

    public override bool IsLose(Relation relation)
    {
        return false;
    }

    public override bool HasObjectGroup(ObjectGroupEnum objectGroupEnum)
    {
        return false;
    }

    /// <summary>
    /// Only active effects are despawned. Inactive ones are dropped from the list without a
    /// despawn, and the list is emptied either way.
    /// </summary>
    public override void ClearZone()
    {
        foreach (var itor in this.m_CollectObjList)
        {
            if (itor.activeSelf)
            {
                PoolManager.Pools["p"].Despawn(itor);
            }
        }

        this.m_CollectObjList.Clear();
    }

    /// <summary>
    /// Spawns effect prefabs from pool "p" at the world origin and tracks each one for ClearZone. A
    /// prefab the map database does not return is skipped.
    /// </summary>
    public void DebugCreateAllEffectObject()
    {
        // The selection window is activated and then deactivated within this call, so it ends up
        // inactive.
        NGUITools.SetActive(MyUIManager.instance.m_SelectManager.m_SelectManagerWindow, true);
        NGUITools.SetActive(MyUIManager.instance.m_SelectManager.m_SelectManagerWindow, false);

        // Calling this again before ClearZone adds another full set, and every instance is
        // tracked.
        GameObject obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.COINCOLLECT_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.LUMBERCOLLECT_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SALUTE_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_CASH_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_LEVELUP_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_BUTTON_A_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_BUTTON_B_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_BUTTON_C_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_GACHA_RES_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_BLD_UPGRADE_TIMEREDUCE_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_UNIT_UPGRADE_TIMEREDUCE_EFEECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_HERO_LEVELUP_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_HERO_GRADEUP_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_HERO_LEVELUP_RES_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_HERO_EXPUP_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_CHANGE_CARD_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_LEVELUP_CARD_MAT_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            // This prefab is spawned four times, so it adds four list entries instead of one.
            GameObject resultObj1 = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            GameObject resultObj2 = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            GameObject resultObj3 = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            GameObject resultObj4 = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj1);
            this.m_CollectObjList.Add(resultObj2);
            this.m_CollectObjList.Add(resultObj3);
            this.m_CollectObjList.Add(resultObj4);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_CHANGED_BIG_CARD_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_CHANGED_SMALL_CARD_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }

        obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UI_GRADEUP_CARD_EFFECT);
        if (obj != null)
        {
            Vector3 pos = Vector3.zero;
            GameObject resultObj = PoolManager.Pools["p"].Spawn(obj, pos, Quaternion.identity);
            this.m_CollectObjList.Add(resultObj);
        }
    }
}
