using System.Collections;
using UnityEngine;
using ObraRo;
using GameProtocol;

public partial class AIMan : AIObject
{
	/// <summary>
	/// Finishing the queued move commands on exit keeps them from running in the next state.
	/// </summary>
	void Move_ExitState()
	{
		this.FinalizeMoveCommandQueue();
	}

	// The fighting states' bodies, bound by the state machine's <State>_EnterState names: a
	// search picks a target (FuncSearchEnemy), a move walks to it, the attacks hit it.
	IEnumerator SearchEnemy_EnterState()
	{
		FuncSearchEnemy(true);
		yield break;
	}

	IEnumerator Move_EnterState() { return CommanderMove(); }

	IEnumerator ShortAttack_EnterState() { return ShortAttack(); }

	IEnumerator LongAttack_EnterState() { return LongAttack(); }
}
