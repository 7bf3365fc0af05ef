/*
 * Adds visual extras to a gate building. While the building is rendered, its child named gate
 * floats up and down in a loop. While it is spawned, a pooled effect is parented to it. Spawn and
 * despawn create and remove the effect, and adding or removing the render object starts and stops
 * the float and resets the gate's height.
 */
using UnityEngine;

public class AIDimensionGate : AIBuilding
{
	private GameObject m_Gate = null;
    private GameObject m_GachaEffect = null;

	public bool m_bGateFloat = true;

	public AIDimensionGate()
		: base()
	{
	}
    private void TryGateFloat()
    {
		if(!m_Gate)
		{
			return;
		}
		
		if(m_bGateFloat)
		{
			// Moves the gate up 20 units over 2.5 seconds after a 0.3 second delay, then back
			// down, ping-ponging until iTween.Stop in OnRemoveRenderObject.
			iTween.MoveBy(m_Gate, iTween.Hash("y", 20, "time", 2.5f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0.3f, "looptype", iTween.LoopType.pingPong));
		}
    }
    public void TryCreateGachaEffect()
    {
        // Keeps at most one effect. It is offset by 25 on z, placed at the object layer height,
        // and parented to this building so it follows it.
        if (m_GachaEffect != null)
        {
            return;
        }

        GameObject effectprefab = null;
        effectprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.GACHASHRINE_EFFECT);
        if (effectprefab == null)
        {
            return;
        }

        Vector3 effectpos = this.m_IO.gameObject.transform.position;
        effectpos.z += 25.0f;
        effectpos.y = IsoMapManager.instance.m_IsoObjectManager.GetLayerHeight(IsoMapManager.m_ObjectLayer);

        m_GachaEffect = PoolManager.EffectPoolData["p"].Spawn(effectprefab, effectpos, effectprefab.transform.localRotation);

        m_GachaEffect.transform.parent = base.gameObject.transform;
    }
    public void TryDeleteGachaEffect()
    {
        if (m_GachaEffect == null)
        {
            return;
        }

        // The effect is unparented first and despawned only if it is still active. Either way the
        // reference is dropped.
        m_GachaEffect.transform.parent = null;
        if (m_GachaEffect.activeSelf == true)
        {
            PoolManager.EffectPoolData["p"].Despawn(m_GachaEffect);
        }

        m_GachaEffect = null;
    }

    void Update()
    {
        TryLateInit();
    }

    public override void OnDespawned()
    {
        TryDeleteGachaEffect();

        base.OnDespawned();
    }
    public override void OnSpawned()
    {
        base.OnSpawned();
        TryCreateGachaEffect();
    }
    public override void OnAddRenderObject(GameObject rendergameobject)
    {
		rendergameobject.SetActive(true);

        base.OnAddRenderObject(rendergameobject);

        m_Gate = MyUtil.MyFindChild(base.gameObject, "gate");
        TryGateFloat();
    }
	
	public override void OnRemoveRenderObject() 
    {
		if(m_Gate)
		{
			iTween.Stop(m_Gate);
			
			Vector3 gatepos = m_Gate.transform.localPosition;
			// Resetting the gate to a local height of 10 removes any offset left behind by the
			// stopped tween.
			gatepos.y = 10.0f;
			m_Gate.transform.localPosition = gatepos;
			
			m_Gate = null;
		}
		
        m_bGateFloat = true;
        
        base.OnRemoveRenderObject();
    }
}
