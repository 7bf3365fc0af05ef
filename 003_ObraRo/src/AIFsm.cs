/*
 * A MonoBehaviour state machine that binds the methods for each state by reflection. Assigning
 * currentState, or calling SetState, records the previous state and its entry time. It then starts
 * the old state's ExitState coroutine and rebinds four delegates to methods named
 * "<state>_Update", "_LateUpdate", "_EnterState" and "_ExitState", searched from the runtime type
 * up to AIFsm. After that it starts the new EnterState coroutine. The bound delegates are cached
 * per state object, and Unity's Update and LateUpdate call the bound ones. Awake must run first,
 * because it creates the coroutine wrappers that the other methods use.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Reflection;


using Debug = UnityEngine.Debug;

public abstract class AIFsm : MonoBehaviour
{
	[HideInInspector]
	protected InterruptableCoroutine enterStateCoroutine;
	[HideInInspector]
	protected InterruptableCoroutine exitStateCoroutine;
	[HideInInspector]
    public AIFsm stateMachine;

	/// <summary>
	/// Set only by ChangingState. It stays 0 until the first state change, so before then
	/// timeInCurrentState equals Time.time.
	/// </summary>
	float _timeEnteredState;
	[HideInInspector]
	public object lastState;
	[HideInInspector]
	public AIFsm lastStateMachineBehaviour;

	[HideInInspector]
	public AIState _AIstate = new AIState();


	// 스택 관련 할 때 쓴 변수
	Stack<AIState> _stack = new Stack<AIState>();


	// 모든 state에 대해 모든 Enum, 즉 모든 State 별로 찾는 bruteforce는 
	// 반응속도가 느려질 것이라는 직관을 토대로 캐싱처리
	Dictionary<object,Dictionary<string,Delegate>> 
		_cache = new Dictionary<object,Dictionary<string,Delegate>>();



	#region temp_delegate
	public virtual float GetInsistence(string action)
	{
		return 0f;
	}
	public virtual bool OnPerform(string action)
	{
		return false;
	}
	#endregion


	#region BoilerPlate
	protected AIFsm()
	{}
	/// <summary>
	/// Example: a state entered at Time.time 12.5 and read at 15.0 gives 2.5 seconds.
	/// </summary>
	public float timeInCurrentState { get { return Time.time - _timeEnteredState; } }
	#endregion

	#region Unity lifecycle methods
	/// <summary>
	/// Sets both machine references to this object, so a plain currentState assignment is handled
	/// locally until SetState points them elsewhere.
	/// </summary>
	void Awake()
	{
		enterStateCoroutine = new InterruptableCoroutine( this );
		exitStateCoroutine = new InterruptableCoroutine( this );

		this.stateMachine = this;
		this._AIstate.stateMachine = this;

	}

	/// <summary>
	/// Stops any running enter and exit coroutines and points both machine references back at this
	/// object before rebuilding the cache.
	/// </summary>
	protected void BootFsm()
	{
		enterStateCoroutine.InterruptCoroutine();
		exitStateCoroutine.InterruptCoroutine();

		this.stateMachine = this;
		this._AIstate.stateMachine = this;

		CreateStateCaching();
	}

	/// <summary>
	/// Clearing currentState makes the setter's equality check fail on the next assignment, even
	/// for the same state, so ConfigureCurrentState runs again.
	/// </summary>
	protected void ResetFsm()
	{
		StopAllCoroutines();
		
		enterStateCoroutine.Reset();
		exitStateCoroutine.Reset();

		// 여기서 바로 반환할 경우 ConfigureCurrentState가 스킵하여 문제가 발생
		_AIstate.currentState = null;


	}

	public static IEnumerator DoNothingCoroutine()
	{
		yield break;
	}
	
	public static void DoNothing()
	{
	}

	public static void DoNothingCollider( Collider other )
	{ }
	
	public static void DoNothingCollision( Collision other )
	{ }

	#endregion




	public object currentState //현재 Curent State
    {
		set
		{

			// When another AIFsm owns this machine, the assignment is forwarded there and nothing
			// changes locally.
			if (!this.stateMachine.Equals(this))
			{
				stateMachine.currentState = value;
				return;
			}

			// Assigning the state that is already current does nothing. No exit or enter runs and
			// the entry time is not reset.
			if (_AIstate.currentState != null)
			{
				if (_AIstate.currentState.Equals(value))
					return;
			}

			ChangingState();


			_AIstate.currentState = value;

			// stateMachine도 맞추어 변경을 해준다.
			_AIstate.stateMachine._AIstate.currentState = value;
            
			ConfigureCurrentState();
		}
		get { return _AIstate.currentState; }

	}



	/// <summary>
	/// Switches both the state and the machine whose methods are bound. If that machine is another
	/// object, its stateMachine is pointed back here, so its own currentState assignments forward
	/// to this object.
	/// </summary>
	public void SetState(object stateToActivate, AIFsm useStateMachine)
    {

        if (_AIstate.stateMachine == useStateMachine && stateToActivate.Equals(_AIstate.currentState))
            return;

        ChangingState();

        _AIstate.currentState = stateToActivate;
        _AIstate.stateMachine = useStateMachine;

		if(useStateMachine != this) {
			useStateMachine.stateMachine = this;
		}
		_AIstate.stateMachine._AIstate.currentState = stateToActivate;

        ConfigureCurrentState();
    }

	// ChangingState 보다 상위는 public access 레벨을 가집니다.
	void ChangingState()
    {
        // Runs before the new state is stored, so lastState and lastStateMachineBehaviour capture
        // the outgoing pair.
        lastState = _AIstate.currentState;
        lastStateMachineBehaviour = _AIstate.stateMachine;
        _timeEnteredState = Time.time;
    }

	public void InterruptibleCoroutineLogEnable() {
		
		exitStateCoroutine.isLogEnable = true;
		enterStateCoroutine.isLogEnable = true;
	}

    /// <summary>
    /// At this point CoroutineExitState still holds the outgoing state's delegate, because
    /// GetStateMethods rebinds only afterwards. The order is exit of the old state, then rebinding,
    /// then enter of the new state.
    /// </summary>
    void ConfigureCurrentState()
    {
		if (_AIstate.CoroutineExitState != null) {
			// The exit coroutine starts only when enterStateCoroutine.IsEnterStateCalled() returns
			// true.
			if (enterStateCoroutine.IsEnterStateCalled()) {
				exitStateCoroutine.Start(this._AIstate.CoroutineExitState(), null);
			}
		}

        GetStateMethods();
        
		if(_AIstate.CoroutineEnterState != null) {
			_AIstate.Coroutine = _AIstate.CoroutineEnterState();
			enterStateCoroutine.Start(_AIstate.Coroutine, null );
		}

	}
	

	// 다시 캐싱 처리를 해줍니다.

	public virtual void CreateStateCaching(){
		
	}

	void GetStateMethods()
	{

		_AIstate.ProcessUpdate = _AIstate.stateMachine.ConfigureDelegate<Action>( "Update", DoNothing );
		_AIstate.ProcessLateUpdate = _AIstate.stateMachine.ConfigureDelegate<Action>( "LateUpdate", DoNothing );
		
		_AIstate.CoroutineEnterState = _AIstate.stateMachine.ConfigureDelegate<Func<IEnumerator>>( "EnterState", DoNothingCoroutine );
		
		_AIstate.CoroutineExitState = _AIstate.stateMachine.ConfigureDelegate<Func<IEnumerator>>( "ExitState", DoNothingCoroutine );
	}
	
	/// <summary>
	/// Runs on _AIstate.stateMachine, so both the state name and the bound instance come from that
	/// machine. Example: state BIdle with root "EnterState" looks for "BIdle_EnterState".
	/// </summary>
	T ConfigureDelegate<T>(string methodRoot, T Default) where T : class
	{
		Dictionary<string,Delegate> d;
		if(!_cache.TryGetValue(_AIstate.currentState, out d)) {
			_cache[_AIstate.currentState] = d = new Dictionary<string,Delegate>();
		}
		
		Delegate del;
		
		//  // Currentstate 관련
		if(!d.TryGetValue(methodRoot,out del)) {
			var type = GetType();
			var found = false;

			var methodName = new StringBuilder().Append(_AIstate.currentState.ToString()).Append("_").Append( methodRoot ).ToString();
			
			// Walks from the runtime type through its base types and stops before AIFsm, so
			// methods declared on AIFsm itself are never matched.
			while( type != typeof( AIFsm ) ) {
				var methodInfo = type.GetMethod( methodName, BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance );
				if(methodInfo != null) {
					// StateMachine 클래스까지 도달했을 때까지 FSM을 계속 뒤져서, 전이에 대한 처리를 한다.
					if(typeof(T) == typeof(Func<IEnumerator>) && methodInfo.ReturnType != typeof(IEnumerator)) {
						// A method whose return type is not IEnumerator is requested as
						// Func<IEnumerator>, bound as a parameterless Action and wrapped so it
						// returns null after running.
						var action = Delegate.CreateDelegate(typeof(Action), this, methodInfo) as Action;
						del = (Func<IEnumerator>)(() => { action(); return null; });
					} else {
						del = Delegate.CreateDelegate(typeof(T), this, methodInfo);
					}
					found = true;
					break;
				}
				
				type = type.BaseType;
			}
			
			if(!found) {
				del = Default as Delegate;
			}
			
			
			d[methodRoot] = del; // cache empty delegates too so we know NOT to look for them next time
		}

		return del as T;
	}
	
	/// <summary>
	/// Works like ConfigureDelegate, but the caller supplies the key object instead of using the
	/// current state. It writes into the same _cache, so equal keys share entries.
	/// </summary>
	public T ConfigureDelegateCaching<T>(object oem, string methodRoot, T Default) where T : class
	{
		Dictionary<string,Delegate> d;
		if(!_cache.TryGetValue(oem, out d)) {
			_cache[oem] = d = new Dictionary<string,Delegate>();
		}
		
		Delegate del;
		// StateMachine 캐싱 처리
		// StateMachine 외부에서 oem 파라미터로 enum을 지정해줄 수 있다.
		// IsoObject의 은닉성을 지키기 위해 일단 만들어 둠
		if(!d.TryGetValue(methodRoot, out del)) {
			var type = GetType();
			var found = false;

			var methodName = new StringBuilder().Append(oem.ToString()).Append("_").Append( methodRoot ).ToString();

			while( type != typeof( AIFsm ) ) {
				var methodInfo = type.GetMethod( methodName, BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance );
				if(methodInfo != null) {
					
					if(typeof(T) == typeof(Func<IEnumerator>) && methodInfo.ReturnType != typeof(IEnumerator)) {
						// cast to action, the only delegate type allowable for mismatched signatures
						// (take no paramters, return void)
						Action action = Delegate.CreateDelegate(typeof(Action), this, methodInfo) as Action;
						
						del = (Func<IEnumerator>)(delegate() {
							action();
							return null;
						});
					} else {
						del = Delegate.CreateDelegate(typeof(T), this, methodInfo);
					}
					found = true;
					break;
				}
				
				type = type.BaseType;
			}
			
			if(!found) {
				del = Default as Delegate;
			}
			
			
			d[methodRoot] = del;
		}
		
		return del as T;
	}

    #region Update and LateUpdate

    /// <summary>
    /// Calls whichever delegate GetStateMethods last bound. ProcessUpdate and ProcessLateUpdate are
    /// assigned only when a state is configured.
    /// </summary>
    void Update()
    {
		_AIstate.ProcessUpdate();
    }

    void LateUpdate()
    {
        _AIstate.ProcessLateUpdate();
    }
    #endregion

}
