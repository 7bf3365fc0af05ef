/*
 * Plays a unit's death: the spawn-time late init enters Idle once, and Idle darkens the unit,
 * lowers it to the removal height, waits, fades it out, then flags it for despawn and removes it
 * from the map.
 */
using UnityEngine;
using System.Collections;

public class AIUnitDie : AIMan
{

	public AIUnitDie():base(){}
	void Update()
	{
		TryLateInit();
	}

	public override void TryLateInit()
		{
			if (AIEnable)	
			{
				if (FromSpawnStartFlag)
				{
					// Clearing the flag makes Idle start only once per spawn, and only while
					// AIEnable is set.
					FromSpawnStartFlag = false;
					ChangeState(AIManStates.Idle);
				}
			}
		}
	
	public override void OnSpawned()
	{
		base.OnSpawned();
	}

	public override void OnDespawned()
	{
		// Sets the colour back to 1, undoing the 0 that the fade leaves behind.
		m_Ani.ChangeColor(1f);
		base.OnDespawned();
	}
	
	public override bool IsDead()
	{
		return false;
	}

	IEnumerator Idle_EnterState()
	{
		m_Ani.ChangeColor(0f);
		yield return new WaitForSeconds(1.5f);
		Vector3 v3 = m_IO.gameObject.transform.localPosition;
		v3.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightForRemoveObj (IsoMapManager.m_ObjectLayer);
		m_IO.gameObject.transform.localPosition = v3;
		yield return new WaitForSeconds(3.5f);
		yield return StartCoroutine(UnitDieAlpha());
		WantToDespawn = true;
		bool removeground = false;
		IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
		yield break;
	}

	IEnumerator UnitDieAlpha()
	{
		// 1 -- 0
		float currentc = 1;
		float beginT = Time.time;
		float deltaT;
		while (currentc > 0f)
		{
			deltaT = Time.time - beginT;
			deltaT *= 2f;
			// Doubling the elapsed time makes the fade last half a second: after 0.25 s the colour
			// is 0.5.
			currentc = 1 - deltaT;
			if(currentc < 0){currentc = 0;}
			m_Ani.ChangeColor(currentc);
			if(currentc == 0f)
			{
				break;
			}
			yield return null;
		}
		yield break;
	}
}
