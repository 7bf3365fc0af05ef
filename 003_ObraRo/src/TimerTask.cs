/*
 * Declares an abstract timed task with a DoTask hook, plus BuildTask, whose DoTask does nothing.
 */
using UnityEngine;

public class BuildTask : TimerTaskBase
{
    public override void DoTask()
    {
    }
}

//건물 취소/수정/교체 등의 작업
public abstract class TimerTaskBase
{
	public int		mTargetStateTime;
	public int		mOldWorkTime;
    public IsoObject mIsoTarget;

    public abstract void DoTask();
}
