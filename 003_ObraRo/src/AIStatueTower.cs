using System.Collections;
using UnityEngine;
using ObraRo;

public class AIStatueTower : AIDefenseTower
{
	private GameObject m_StatueEffect;
	
	/// <summary>
	/// Raises the despawned event.
	/// </summary>
	override public void OnDespawned ()
	{		
        // The pooled effect is parented to this tower, so it is detached and returned before the
        // tower itself despawns.
        TryDeleteStatueEffect();
		
		base.OnDespawned ();
	}
	
	/// <summary>
	/// B the idle_ enter state.
	/// </summary>
	/// <returns>The idle_ enter state.</returns>
	IEnumerator BIdle_EnterState()
	{		
		TryCreateStatueEffect();
		
		bool healFlag = true;
		// About half of statues start with a buff instead of a heal, so towers do not act in step.
		if (DRandom.Instance.Range(0, 10) < 5)
		{
			healFlag = false;
		}
		
		while (true)
		{
			if (IsGeneralInWarState() == false)
			{ // Idle state except skill action
				yield return new WaitForSeconds(1.0f);
				continue;
			}
			
			// Adds 0.1 to 1.9 seconds, giving a cycle of 4.8 to 6.6 seconds.
			float delay = (float)DRandom.Instance.Range(1, 20);
			delay = delay / 10.0f;
			yield return new WaitForSeconds(4.7f + delay); // 4.7f is skill animation time
			
			bool actionFlag = true;
			
			// Heal and buff strictly alternate after the random first choice.
			if (healFlag == true)
			{
				actionFlag = true;
				MakeHeal(null, m_IO.m_CurrentMapLocIndex, actionFlag);
				healFlag = false;
				
				TryCreateCureZoneEffect();
			}
			else 
			{	
				TryRunBuildingPassiveSkill(AISkillConditionType.ALLY_BUFF_SKILL_TRIGGERED, actionFlag, m_IO.m_UniqueId);
				healFlag = true;
			}
		}
	}
	
	/// <summary>
	/// Tries the delete statue effect.
	/// </summary>
	public void TryDeleteStatueEffect ()
	{
		if (m_StatueEffect == null)
			return;
		
		m_StatueEffect.transform.parent = null;
		// An inactive effect is only dropped from the reference, not despawned again.
		if (m_StatueEffect.activeSelf)
			PoolManager.Pools["p"].Despawn(m_StatueEffect);
		
		m_StatueEffect = null;
	}
	
	/// <summary>
	/// Tries the create statue effect.
	/// </summary>
	public void TryCreateStatueEffect ()
	{
		if (m_StatueEffect != null)
			return;
		
		GameObject prefab = null;
		
		// Only the mist statue gets a standing effect; other types return without one.
		if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.MIST_STATUE)
		{ 
			prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.FOUNTAIN_EFFECT);			
		}
		else
			return;
		
		if (prefab == null)
			return;
		
		//effect center
		Vector3 pos = m_IO.gameObject.transform.position;		
		pos.x += 10.0f;
		pos.z += 22.0f;
		//lower position, Effect render
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapLocationHeight(IsoMapManager.m_ObjectLayer);
		
		m_StatueEffect = PoolManager.Pools["p"].Spawn(prefab, pos, prefab.transform.localRotation);
		m_StatueEffect.transform.parent = gameObject.transform;
	}

	/// <summary>
	/// Tries the create cure zone effect.
	/// </summary>
	public void TryCreateCureZoneEffect ()
	{
		GameObject prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.CUREDESPELL_EFFECT);		
		if (prefab == null)
			return;
	
		//effect center
		Vector3 pos = m_IO.gameObject.transform.position;		
		pos.z += 22.0f;
		//lower position, Effect render
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapLocationHeight(IsoMapManager.m_ObjectLayer);
		
		// The cure zone effect is not tracked, so this tower never despawns it.
		GameObject go = PoolManager.Pools["p"].Spawn(prefab, pos, prefab.transform.localRotation);
	}
}
