using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Record for one state machine state: its callbacks, running enumerators and time in state.
/// </summary>
public partial class AIState {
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

	// currentState under the names other callers use: untyped, or as the enum the caller compares
	// with (null when the state is of another kind).
	public object cyv { get { return currentState; } }
	public object m_state { get { return currentState; } }
	// A building's state as BUILD_AISTATE names it (HeroTabWindowBase.IsInSleep): the same values.
	public BUILD_AISTATE? Value { get { return currentState is AIBuilding.AIBuildingStates ? (BUILD_AISTATE)(AIBuilding.AIBuildingStates)currentState : (BUILD_AISTATE?)null; } }
	public AIObjectStateEnum? currentStateType { get { return currentState as AIObjectStateEnum?; } }
	public AIStateEnum? csStateEnum { get { return currentState as AIStateEnum?; } }
}
