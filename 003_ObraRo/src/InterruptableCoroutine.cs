/*
 * Steps a chain of nested enumerators by hand from one Unity coroutine, so the chain can be
 * swapped while that driver keeps looping. Each frame the driver advances the current enumerator:
 * a yielded IEnumerator becomes the current child, a yielded YieldInstruction is waited on by a
 * helper coroutine, and a finished enumerator hands control back to the caller popped from the
 * shared stack. Start, StartNextCoroutine, Reset and BackupAndClear rewrite that state, and the
 * driver notices changes made during a step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 通过一个额外协程来驱动另一个可挂起协程
// 挂起可挂起协程的时候不会挂起额外协程
public class InterruptableCoroutine
{
    public bool burst = false;
    public bool isLogEnable = false;

    public InterruptableCoroutine(MonoBehaviour mono)
    {
        mMono = mono;
    }

    public void InterruptCoroutine()
    {
        // Until this runs, enumerators given to Start are never stepped.
        Coroutine coroutine = mMono.StartCoroutine(DriveCoroutine());
    }

    // 嵌套协程 
    public void StartNextCoroutine(IEnumerator enumerators)
    {
        // The caller resumes when the new enumerator finishes.
        mAllEnumerator.Push(mCurEnumerator);
        mCurEnumerator = enumerators;
    }

    // 协程逻辑发生过跳转
    public bool IsEnterStateCalled()
    {
        // True once the main enumerator has been stepped since Start with a non-null enumerator,
        // or right after Start(null).
        return mEnterStateCalled;
    }

    public void Start(IEnumerator enumerators, Stack<IEnumerator> enumeratorStack = null)
    {
        // Null while the main enumerator is current is ignored, including the initial state where
        // both are null.
        if (mMainEnumerator == mCurEnumerator && enumerators == null)
        {
            return;
        }

        if (enumerators == null)
        {
            mEnterStateCalled = true;
        }
        else
        {
            mEnterStateCalled = false;
        }

        mCurEnumerator = enumerators;
        mMainEnumerator = enumerators;

        if (enumeratorStack != null)
        {
            mAllEnumerator = enumeratorStack;
        }
        else
        {
            // Drops old callers so a finished main enumerator leaves the driver idle.
            mAllEnumerator.Clear();
        }
    }

    /// <summary>
    /// The returned stack can be handed back to Start to resume the saved callers
    /// later.
    /// </summary>
    public Stack<IEnumerator> BackupAndClear()
    {
        Stack<IEnumerator> backup = mAllEnumerator;
        // With an empty stack, a finishing current enumerator leaves the driver idle instead of
        // resuming the saved callers.
        mAllEnumerator = new Stack<IEnumerator>();
        return backup;
    }

    public void Reset()
    {
        mCurEnumerator = null;
        mAllEnumerator.Clear();
    }


    private sealed class CoroutineInfo
    {
        public YieldInstruction yieldInstruction;
        public bool isDone;
    }

    private IEnumerator DriveYieldCoroutine(CoroutineInfo info)
    {
        info.isDone = false;
        // Runs as its own Unity coroutine so Unity handles the wait while the driver keeps
        // looping.
        yield return info.yieldInstruction;
        info.isDone = true;
    }

    private IEnumerator DriveYieldCoroutine(YieldInstruction p)
    {
        CoroutineInfo coroutineInfo = new CoroutineInfo()
        {
            yieldInstruction = p,
        };

        Coroutine coroutine = mMono.StartCoroutine(DriveYieldCoroutine(coroutineInfo));
        // For WaitForSeconds(1), this wrapper stays current about one second, then ends and its
        // caller is popped.
        while (!coroutineInfo.isDone)
        {
            yield return null;
        }
    }

    private IEnumerator DriveCoroutine()
    {
        while (true)
        {
            if (mCurEnumerator == null)
            {
                yield return null;
                continue;
            }
            if (mCurEnumerator == mMainEnumerator)
            {
                mEnterStateCalled = true;
            }
            IEnumerator backup = mCurEnumerator;
            bool hasNext = mCurEnumerator.MoveNext();
            // 切换了 
            if (backup != mCurEnumerator)
            {
                yield return null;
                continue;
            }
            if (mCurEnumerator != null && hasNext)
            {
                object current = mCurEnumerator.Current;
                if (current is IEnumerator)
                {
                    mAllEnumerator.Push(mCurEnumerator);
                    mCurEnumerator = current as IEnumerator;
                    yield return null;
                }
                else if (current is YieldInstruction)
                {
                    mAllEnumerator.Push(mCurEnumerator);
                    mCurEnumerator = DriveYieldCoroutine(current as YieldInstruction);
                    yield return null;
                }
                else
                {
                    yield return current;
                }
            }
            else  // 结束 
            {
                hasNext = false;
                yield return null;
            }
            if (!hasNext)
            {
                // Pops only if nothing replaced the current enumerator during the frame waited
                // above.
                if (backup == mCurEnumerator && mAllEnumerator.Count >= 1)
                {
                    mCurEnumerator = mAllEnumerator.Pop();
                }
                else
                {
                    if (backup == mCurEnumerator)
                    {
                        mCurEnumerator = null;
                    }
                }
            }
        }
    }

    // 隶属于 
    private MonoBehaviour mMono;
    private IEnumerator mCurEnumerator;
    private IEnumerator mMainEnumerator;
    private bool mEnterStateCalled = false;
    private Stack<IEnumerator> mAllEnumerator = new Stack<IEnumerator>();
}
