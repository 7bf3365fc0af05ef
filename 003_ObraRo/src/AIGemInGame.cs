/*
 * A gem object that, once spawned and enabled, enters the Idle state. Its Idle enter coroutine
 * repeatedly cycles animation frames chosen from the gem's modified stats. TryUpdateGemStat fills
 * the frame list, and spawning or despawning clears it.
 */
using UnityEngine;
using System.Collections;

public class AIGemInGame : AIMan
{
	int[] m_FrameArray = null;
	private bool Running = true;
	private float m_GemAniChangeTime = 1.0f;

	void Update()
	{
		TryLateInit();
	}


    
     public override void TryLateInit()
     {
         if (!AIEnable)
             return;

         // The flag is consumed here, so Idle is entered only once per spawn.
         if (FromSpawnStartFlag)
         {
             FromSpawnStartFlag = false;

             // Init FSM
             ChangeState(AIMan.AIManStates.Idle);
         }
     }

	public override void OnSpawned()
	{
		Running = true;

		m_FrameArray = null;

		base.OnSpawned();
	}

	public override void OnDespawned()
	{
		Running = false;
		m_FrameArray = null;

		base.OnDespawned();
	}

	public override bool IsDead()
	{
		return false;
	}


	IEnumerator Idle_EnterState()
	{
		// The loop ends once OnDespawned clears Running. If AniGem exits at once with no frames or
		// animation info, the loop restarts it on the next frame.
		while(true)
		{
			if (Running == false)
				break;
			yield return StartCoroutine(AniGem());
		}
	} 

	public void TryUpdateGemStat(EnchantResultItem item)
	{
		if (item == null)
			return;

		var dic = item.m_ModifyStat;
		if (dic.Count == 0) {
			return;
		}

		if (m_Ani.m_AnimFromGroup == null) {
			m_Ani.SetAnimInfo(this);
		}

		// Builds one frame per modified stat, in dictionary order; stats not listed in the switch
		// get frame 3.
		m_FrameArray= new int[dic.Count];

		int index = 0;
		foreach(var kv in dic) {
			int value = 0;
			switch (kv.Key) {
			case ObjectTypeEnum.ADDHP:
				value = 1;
				break;
			case ObjectTypeEnum.ADDDAMAGE:
				value = 0;
				break;
			case ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY:
				value = 2;
				break;
			default:
				value = 3;
				break;
			}
			m_FrameArray[index] = value;
			index++;
		}
	}
	
	IEnumerator AniGem()
	{
		if (m_FrameArray == null || m_Ani.m_AnimFromGroup == null)
			yield break;

		int i = 0;
		while (true) {
			// Wraps around. With frames {1,2}, it shows 1, 2, 1, and so on, changing every
			// m_GemAniChangeTime seconds.
			if (i >= m_FrameArray.Length)
				i = 0;

			m_Ani.SetAnimFrame(m_FrameArray[i]);
			i++;
			yield return new WaitForSeconds(m_GemAniChangeTime);
		}
	}

}
