/*
 * Keeps at most one emotion effect and one work effect per worker. Each is spawned from pool "p",
 * parented to the worker, and held in its field until the matching TryDelete detaches, despawns
 * and clears it. OnDespawned deletes both before the base despawn runs.
 */
using System;
using UnityEngine;
using ObraRo;
public class AIWorkerBase : AIMan
{
    private GameObject m_EmotionEffect;
    private GameObject m_WorkEffect;

    public override void OnDespawned()
    {
        TryDeleteWorkEffect();
        TryDeleteEmotionEffect();
        base.OnDespawned();
    }

    public void TryCreateEmotionEffect()
    {
        // There is no emotion effect in visit mode, nor while one already exists.
        if (MyGameManager.instance.m_ActivePlayer.m_GameMode.IsVisitMode())
        {
            return;
        }
        if (m_EmotionEffect != null)
        {
            return;
        }
        // The random roll decides the effect: values up to 8 show nothing, 9 picks SING_EFFECT and
        // 10 picks COMPLAIN_EFFECT.
        int randint = DRandom.Instance.Range(1, 10);
        GameObject effectprefab = null;
        if (randint <= 8)
        {
            return;
        }
        if (randint == 9)
        {
            effectprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SING_EFFECT);
        }
        else if (randint == 10)
        {
            effectprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.COMPLAIN_EFFECT);
        }
        if (effectprefab == null)
        {
            return;
        }
        // Places the effect 25 units along z from the worker, with y set to the lowest y in the
        // object layer's cell.
        Vector3 effectpos = m_IO.gameObject.transform.position;
        effectpos.z += 25.0f;
        effectpos.y = IsoMapManager.instance.m_IsoObjectManager.GetLowestYinCell(IsoMapManager.m_ObjectLayer);
        m_EmotionEffect = PoolManager.Pools["p"].Spawn(effectprefab, effectpos, effectprefab.transform.localRotation);
        m_EmotionEffect.transform.parent = gameObject.transform;
    }

    public void TryDeleteEmotionEffect()
    {
        if (m_EmotionEffect == null)
        {
            return;
        }
        m_EmotionEffect.transform.parent = null;
        // An inactive effect is not despawned, but the field is still cleared so the next create
        // spawns a fresh one.
        if (m_EmotionEffect.activeSelf == true)
        {
            PoolManager.Pools["p"].Despawn(m_EmotionEffect);
        }
        m_EmotionEffect = null;
    }

    public void TryCreateWorkEffect()
    {
        if (m_WorkEffect != null)
        {
            return;
        }
        GameObject effectprefab = null;
        // Only gold and lumber workers have a work effect; other types return at the null prefab
        // check.
        if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GOLDWORKER)
        {
            effectprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.GOLDCATCH_EFFECT);
        }
        else if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LUMBERWORKER)
        {
            effectprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.WOODCUT_EFFECT);
        }
        if (effectprefab == null)
        {
            return;
        }
        Vector3 effectpos = m_IO.gameObject.transform.position;
        effectpos.z += 25.0f;
        effectpos.y = IsoMapManager.instance.m_IsoObjectManager.GetLowestYinCell(IsoMapManager.m_ObjectLayer);
        // Uses the same placement as the emotion effect, so both effects sit at the same spot.
        m_WorkEffect = PoolManager.Pools["p"].Spawn(effectprefab, effectpos, effectprefab.transform.localRotation);
        m_WorkEffect.transform.parent = gameObject.transform;

    }

    public void TryDeleteWorkEffect()
    {
        if (m_WorkEffect == null)
        {
            return;
        }
        m_WorkEffect.transform.parent = null;
        if (m_WorkEffect.activeSelf == true)
        {
            PoolManager.Pools["p"].Despawn(m_WorkEffect);
        }
        m_WorkEffect = null;
    }
}
