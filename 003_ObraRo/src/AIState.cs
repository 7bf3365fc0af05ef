using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Record for one state machine state: its callbacks, running enumerators and time in state.
/// </summary>
public class AIState {
	/// <summary>
	/// Defaults to do-nothing delegates so a state without handlers can still be called safely.
	/// </summary>
	public System.Action ProcessUpdate = new System.Action(AIFsm.DoNothing);
	public System.Action ProcessLateUpdate = new System.Action(AIFsm.DoNothing);
	public System.Func<System.Collections.IEnumerator> CoroutineEnterState = new System.Func<System.Collections.IEnumerator>(AIFsm.DoNothingCoroutine);
	public System.Func<System.Collections.IEnumerator> CoroutineExitState = new System.Func<System.Collections.IEnumerator>(AIFsm.DoNothingCoroutine);
	public System.Collections.IEnumerator Coroutine;
	public System.Collections.IEnumerator ExitStateEnumerator;
	public object currentState;
	public System.Collections.Generic.Stack<System.Collections.IEnumerator> EnterStack;
	public System.Collections.Generic.Stack<System.Collections.IEnumerator> ExitStack;
	public float StateTime;
	public AIFsm stateMachine;
}
