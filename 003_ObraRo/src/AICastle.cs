/*
 * Castle building that turns damage taken into resource collect effects and gives fixed spawn and
 * shelter points. TakeDamage applies the hit through the base class and asks the active player's
 * castle how much gold and lumber this damage yields. It then spawns at most one pair of pooled
 * effects per throttle window through CreateCollectEffect, whose particle burst is sized by the
 * amount.
 */
using System;
using UnityEngine;
using GameProtocol;

internal sealed class AICastle : AIBuilding
{    
    /// <summary>
    /// Time of the last effect spawn, or 0 when the next hit may spawn effects.
    /// </summary>
    private float createeffecttime = 0f;
    private void Update()
    {
        TryLateInit();
    }

    public override UnityEngine.Vector2 GetSpawnPoint(ObjectTypeEnum type)
    {
        // Every type gets the same point query on the object layer for this map object.
        return IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(m_IO, null);
    }

    public override void OnDespawned()
    {
        // Despawning the player's own castle marks an item as gained in the attack menu, provided
        // the UI exists.
        if (this.m_Relation == Relation.MY)
        {                     
            if (MyUIManager.instance != null)
            {
                MyUIManager.instance.m_AttackMenuManager.m_bItemGained = true;
            }            
        }
        base.OnDespawned();
    }          

    void CreateCollectEffect(ObjectTypeEnum type, float size)
    {
        // Zero or negative amounts spawn nothing; food reuses the coin effect, and any type other
        // than the three silos throws.
        if (size <= 0)
        {
            return;
        }
        ObjectTypeEnum enumtype;
        if (type == ObjectTypeEnum.RSC_SILO_GOLD)
        {
            enumtype = ObjectTypeEnum.COINCOLLECT_EFFECT;
        }
        else if (type == ObjectTypeEnum.RSC_SILO_LUMBER)
        {
            enumtype = ObjectTypeEnum.LUMBERCOLLECT_EFFECT;
        }
        else if (type == ObjectTypeEnum.RSC_SILO_FOOD)
        {
            enumtype = ObjectTypeEnum.COINCOLLECT_EFFECT;
        }
        else
        {
            throw new System.Exception();
        }
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(enumtype);
        if (effect == null)
        {
            return;
        }       
        UnityEngine.Vector3 pos = AttackHelper.GetCenterPoint(m_IO, 2);        
        pos.y = IsoMapManager.instance.m_IsoObjectManager.CalYpos(IsoMapManager.m_ObjectLayer);
        GameObject go = PoolManager.Pools["p"].Spawn(effect, pos, effect.transform.rotation);
        MyParticleControl particlecontrol = go.GetComponent<MyParticleControl>();
        if (particlecontrol)
        {
            particlecontrol.SetStartBurst(CalRscEmissionRate(size, true));
        }
    }

    public override void TakeDamage(AIObject src, int point)
    {
        // Zero damage and dead targets are ignored before the base class applies the hit.
        if (point == 0)
        {
            return;
        }
        if (IsDead())
        {
            return;
        }

        base.TakeDamage(src, point);

        UnityEngine.Vector3 rc3 = UnityEngine.Vector3.zero;

        if (MyGameManager.instance.m_ActivePlayer.m_Castle != null)
        {
            // x is the gold amount and y the lumber amount passed to the two effects; with no
            // castle, both stay zero and CreateCollectEffect returns early.
            rc3 = MyGameManager.instance.m_ActivePlayer.m_Castle.GetRscInProducedField(this, (float)point);
        }

        // Throttle example: a hit at 10.0 s spawns effects and stores 10.0. A hit at 11.0 s spawns
        // nothing. A hit at 11.7 s is over 1.5 s later, so it resets the time to 0 without
        // spawning, and the next hit spawns again.
        if (createeffecttime == 0f)
        {
            CreateCollectEffect(ObjectTypeEnum.RSC_SILO_GOLD, rc3.x);
            CreateCollectEffect(ObjectTypeEnum.RSC_SILO_LUMBER, rc3.y);            
            createeffecttime = Time.timeSinceLevelLoad;
        }

        float curtemptime = Time.timeSinceLevelLoad;
        float compare = curtemptime - createeffecttime;
        if (compare > 1.5f)
        {
            createeffecttime = 0f;
        }

    }
    public override UnityEngine.Vector2 GetShelterPoint(IsoObject mover)
    {
        // The shelter point is five map indices along x from the castle, whatever the mover.
        return new UnityEngine.Vector2(m_IO.m_CurrentMapLocIndex.x+5, m_IO.m_CurrentMapLocIndex.y);
    }
}
