// Stand-in of the Unity engine: Behaviour and MonoBehaviour (coroutines, Invoke, messages) and the
// yield instructions. The work is done by Engine (Engine.cs).
using System;
using System.Collections;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started, enableCalled;
        internal override void ResetEngineState() { awoken = started = enableCalled = false; }

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (go == null || destroyed || !go.activeInHierarchy || !awoken) return;
                if (value) Engine.Enable(this); else Engine.Disable(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = Engine.CallWith(this, methodName, value, out bool found);
            if (!found) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return r is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
        }
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.methodName == methodName);
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.routine == routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, null);

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvokes(this, methodName);
        public bool IsInvoking() => Engine.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested).</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object waitingFor;
        internal float resumeTime;
        internal int resumeFrame;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone => done;
        /// <summary>
        /// Progress is only 0 or 1 here; Unity reports the fraction loaded while the operation
        /// runs.
        /// </summary>
        public float progress => done ? 1f : 0f;
        public int priority { get; set; }
    }
}
