/*
 * Battle zone for attacking a stage map. The stage's map look drives the background and ground,
 * and units on the MY and CHAMPION sides pick their target cache by relation, with the choice
 * swapped while a unit is confused. IsGameOver and HasObjectGroup read only the collection behind
 * zonePve.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PveAttackZone : BattleZone
{
    /// <summary>
    /// Stage data given at construction. GetMapLook and InitZone both read its map look, so it must
    /// be set.
    /// </summary>
    private PveMapXml m_StageMap = null;

    // The stage's side (its village, CHAMPION: an attacker MY searches its cache, as ME searches the
    // enemy owner's in a BattleZone) and the attacking player's side.
    private GameClient zonePve { get { return m_EnemyOwner; } }
    private GameClient zonePveDef { get { return m_MyOwner; } }

    public PveAttackZone(GameClient client, CopiedPlayer copiedPlayer, PveMapXml stageMap)
        : base(client, copiedPlayer)
    {
        m_ZoneType = ZoneType.PVE_ATTACK;
        m_StageMap = stageMap;
    }

    public override MapLookEnum GetMapLook()
    {
        return m_StageMap.m_MapLook;
    }

    public override void InitZone()
    {
        this.ShowBackGround(m_StageMap.m_MapLook);
        IsoMapManager.m_ObjectLayer.ChangeGroundMaterial(m_StageMap.m_MapLook);
    }

    /// <summary>
    /// The incoming state is ignored, and every object is set idle.
    /// </summary>
    public override void SetObjectStatus(AIObject aio, uint state)
    {
        aio.SetIdle();

        // Movable CHAMPION men take their current map location as their born location.
        if (aio.m_Relation == Relation.CHAMPION)
        {
            if (MOVETYPE.None != aio.m_AIRecord.m_MoveTypeEnum)
            {
                AIMan man = aio as AIMan;

                if (null != man)
                {
                    man.m_BornLoc = aio.m_IO.m_CurrentMapLocIndex;
                }
            }
        }
    }

    public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject findObject, bool searchAll)
    {
        // Outside the NowPveAttack game stage, no target cache is offered.
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack))
        {
            return null;
        }

        AttackCache attackZone = null;
        // A confused unit searches the other side's cache. For example, an unconfused MY unit
        // reads zonePve's cache, while a confused one reads zonePveDef's. Relations other than MY
        // and CHAMPION throw.
        if (false == findObject.m_AIO.m_Confused)
        {
            if (findObject.m_AIO.m_Relation == Relation.MY)
            {
                attackZone = this.zonePve.m_AttackCache;
            }
            else if (findObject.m_AIO.m_Relation == Relation.CHAMPION)
            {
                attackZone = this.zonePveDef.m_AttackCache;
            }
            else
            {
                throw new Exception();
            }
        }
        else
        {
            if (findObject.m_AIO.m_Relation == Relation.MY)
            {
                attackZone = this.zonePveDef.m_AttackCache;
            }
            else if (findObject.m_AIO.m_Relation == Relation.CHAMPION)
            {
                attackZone = this.zonePve.m_AttackCache;
            }
            else
            {
                throw new Exception();
            }
        }

        // searchAll takes precedence over both typed caches.
        if (searchAll)
        {
            return attackZone.m_AllObjectCache;
        }

        // The per-type cache is used only if it exists, holds the unit's own type as a key and
        // ContainsType agrees. Otherwise the class-type cache is returned.
        if (null != attackZone.m_DicTypeObjectCache)
        {
            if (attackZone.m_DicTypeObjectCache.ContainsKey(findObject.m_AIO.m_AIRecord.m_ObjectTypeEnum))
            {
                if (attackZone.ContainsType(findObject.m_AIO.m_AIRecord.m_ObjectTypeEnum))
                {
                    return attackZone.m_DicTypeObjectCache[findObject.m_AIO.m_AIRecord.m_ObjectTypeEnum];
                }
            }
        }

        return attackZone.m_DicClassTypeObjectCache;
    }

    /// <summary>
    /// Reports true as soon as zonePve holds any MOVEUNIT or HERO object, and false when it holds
    /// none.
    /// </summary>
    public override bool IsGameOver()
    {
        foreach (KeyValuePair<ulong, IsoObject> pair in this.zonePve.m_dicTotalObject)
        {
            if (pair.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT ||
                pair.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks only zonePve's objects, not those of the attacking side.
    /// </summary>
    public override bool HasObjectGroup(ObjectGroupEnum objectGroupEnum)
    {
        foreach (KeyValuePair<ulong, IsoObject> pair in this.zonePve.m_dicTotalObject)
        {
            if (pair.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == objectGroupEnum)
            {
                return true;
            }
        }

        return false;
    }
}
