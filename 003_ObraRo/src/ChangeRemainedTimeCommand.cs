/*
 * Shortens the remaining time of one AI object in steps, one step per Update call, down to a
 * floor. Enable sets the target id, the floor and the step size. Update looks the object up by id
 * on each call and lowers its time. It returns false, resetting itself, once the object is gone or
 * its time is already at or below the floor.
 */
using UnityEngine;


public class ChangeRemainedTimeCommand
{
    private bool m_bEnable = false;
    public ulong m_TargetAI_ID = 0;
    private int m_iMinRemainedTime = 0;
    public static int m_iDelta = 10; //감소되는 비율  
    public static int m_iDivDelta = 1; 

    private int m_iDec = 60;

    public void Reset()
    {
        m_TargetAI_ID = 0;
        m_bEnable = false;
    }

    public bool Update()
    {
        AIObject targetAI = null;
        if (m_TargetAI_ID != 0)
        {
            targetAI = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(m_TargetAI_ID);
        }

        if (targetAI == null)
        {
            Reset();
            return false;
        }

        int remainedtime = targetAI.GetRealRemainedTime();

        // 리퀘스트 보낸후 대기시간에 직업변경이 가능해서 변경시간 0으로 될경우..
        // 0으로 못내리게 검증해준다.(2014.08.12)
        if (remainedtime <= m_iMinRemainedTime)
        {
            Reset();
            return false;
        }



        // The result is clamped so the time never drops below the floor.
        remainedtime -= m_iDec;
        if (remainedtime < m_iMinRemainedTime)
            remainedtime = m_iMinRemainedTime;

        targetAI.SetRemainedTime(remainedtime);

        return true;
    }

    // 건물 regist
    public void Enable(AIObject ai, int minremainedtime)
    {
        // The id is stored rather than the object, and a negative floor is raised to 0.
        m_TargetAI_ID = ai.m_IO.m_UniqueId;
        if (minremainedtime < 0)
            minremainedtime = 0;

        m_iMinRemainedTime = minremainedtime;

        m_bEnable = true;
        m_iDec = m_iDelta;

        int prevRemainTime = ai.GetRealRemainedTime();
        int deltaTime = prevRemainTime - minremainedtime;

        // The step stays at m_iDelta unless that would take more than 30 steps. Example: time 1000
        // with floor 100 gives a gap of 900, which is over 30*10*1 = 300, so the step becomes
        // 900/30 = 30. A gap of 905 also gives 30 because of integer division.
        int maxDecCount = 30;
        int maxtime = maxDecCount * m_iDec * m_iDivDelta;

        // 30번만에 완료가 시켜준다.
        if (deltaTime > maxtime)
        {
            m_iDec = deltaTime / (maxDecCount * m_iDivDelta);
        }
    }
}
