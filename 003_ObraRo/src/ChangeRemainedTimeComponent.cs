/*
 * Follows an AI object's remaining time while it counts down to a target value, showing an effect
 * meanwhile. Each frame the object is looked up again by unique id. Once it is gone, or its time
 * is at or below m_iTo, Reset hides the effect and disables the component so Update stops running.
 */
using UnityEngine;

[AddComponentMenu("RelaxUI/ChangeRemainedTimeComponent")]
public class ChangeRemainedTimeComponent : MonoBehaviour 
{
    public GameObject m_Effect;
    ulong m_TargetID = 0;
    int m_iTo = 0;

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (m_TargetID != 0)
        {
            AIObject ai = null ;
            ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(m_TargetID);
            if (ai)
            {
                int iCurRemainedTime = ai.GetRealRemainedTime();
                if (iCurRemainedTime > m_iTo)
                {
                    UpdateUI(iCurRemainedTime);
                    return;
                }
            }
        }

        Reset();
	}

    public void Reset()
    {
        if (m_Effect != null)
        {
            NGUITools.SetActive(m_Effect, false);
        }

        m_TargetID = 0;
        enabled = false;
    }

    public void OnStartChangeRemainedTime(AIObject ai, int iTo)
    {
        // ai must not be null; only its unique id is kept.
        m_TargetID = ai.m_IO.m_UniqueId;
        m_iTo = iTo;
        enabled = true;

        if (m_Effect != null)
        {
            NGUITools.SetActive(m_Effect, true);
        }
    }

    void UpdateUI(int iRemainedTime)
    {
        int iHour = 0;
        float fMinute = 0;
        

    }
}
