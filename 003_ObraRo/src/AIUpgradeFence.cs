/*
 * Unit AI that enters Idle once after spawn when enabled, and always reports not dead. Its Idle
 * handler only waits a frame.
 */
using GameProtocol;
using UnityEngine;
using System.Collections;

public class AIUpgradeFence : AIMan
{
	void Update()
	{
		TryLateInit();
	}

	public override void TryLateInit()
	{
		if (AIEnable == false)
			return;
		if (FromSpawnStartFlag)
		{
			FromSpawnStartFlag = false;
			ChangeState(AIManStates.Idle);
		}
	}

	/// <summary>외성문은 죽지 않는다</summary>
	public override bool IsDead()
	{
		return false;
	}

	IEnumerator Idle_EnterState()
	{
        yield return null;
	}
}
