/*
 * Holds push-message entries for the player's own AI objects in m_Data and saves them through
 * PeldeRixSerializer when the app pauses or quits. On start and on resume it calls the loader and
 * then empties m_Data, so entries build up only during a foreground session.
 */
using UnityEngine;

public class PushMsgManager : MonoBehaviour
{

    [System.NonSerialized]
    public PushSerializeData m_Data = new PushSerializeData();

    // Use this for initialization
    void Start()
    {
        PeldeRixSerializer.LoadPushData();
        m_Data.RemoveAll();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Going to background: all timers are set to 0 and Prepare runs before saving, the same
        // steps as OnApplicationQuit.
        if (pauseStatus)
        {
            m_Data.ChangeAllTimer(0);
            m_Data.Prepare();
            PeldeRixSerializer.SavePushData(m_Data);
        }
        else
        {
            PeldeRixSerializer.LoadPushData();
            m_Data.RemoveAll();
        }
    }

    public void OnApplicationQuit()
    {
        m_Data.ChangeAllTimer(0);
        m_Data.Prepare();
        PeldeRixSerializer.SavePushData(m_Data);
    }

    public void ClearPushMsgs()
    {
        m_Data.RemoveAll();
    }
    public void RegisterPushMsg(AIObject targetAI, PushMsgInfoType pushMsgType, ObjectTypeEnum targetObjType, int iGoalLevel)
    {
        if (null != targetAI )
        {
            // Objects not related as OWN are ignored here and in the two methods below.
            if (targetAI.m_Relation == Relation.OWN)
            {
                m_Data.AddAIPushMsg(targetAI, pushMsgType, targetObjType, iGoalLevel);
            }
        }
    }

    public void ChangeRemainedTime(AIObject targetAI, int iRemainedTime)
    {
        if (null != targetAI )
        {
            if (targetAI.m_Relation == Relation.OWN)
            {
                m_Data.UpdateAIPushMsgTime(targetAI, iRemainedTime);
            }
        }
    }

    public void RemovePushMsg(AIObject targetAI)
    {
        if (null != targetAI )
        {
            if (targetAI.m_Relation == Relation.OWN)
            {
                m_Data.RemoveAIPushMsg(targetAI);
            }
        }
    }
}
