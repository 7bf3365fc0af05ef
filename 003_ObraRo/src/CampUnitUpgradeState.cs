/*
 * Shows the upgrade progress of the building that a unit item belongs to, as a slider and a
 * remaining-time label. SetUpgradeItem finds the parent building in the active player's object
 * list and looks up the full upgrade time. Update then refreshes the UI each frame from the
 * building's remaining time.
 */
using UnityEngine;

public class CampUnitUpgradeState : MonoBehaviour 
{
    public GameObject m_SliderRemainedTime = null;
    public GameObject m_LabelRemainedTime = null;

    AIObject m_CurTargetAI;
    int m_iUpgradeTime;

    // Use this for initialization
    void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (m_CurTargetAI != null)
        {
            if (m_iUpgradeTime > 0)
            {
                int iRemainedTime = m_CurTargetAI.GetRealRemainedTime();
                SetUI(iRemainedTime, m_iUpgradeTime);
            }
        }
	}

    public void SetUpgradeItem(UsingGachaItem item)
    {
        m_CurTargetAI = null;
        m_iUpgradeTime = 0;

        if (item == null)
        {
            return;
        }

        // A parent id of 0 means there is no parent building, and the UI is left unchanged.
        if (item.m_ParentAIO != 0)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_IOlist.ContainsKey(item.m_ParentAIO))
            {
                IsoObject io = MyGameManager.instance.m_ActivePlayer.m_IOlist[item.m_ParentAIO];
                m_CurTargetAI = io.m_AIO;
            }
        }

        if (m_CurTargetAI != null)
        {         
            int iRemainedTime = m_CurTargetAI.GetRealRemainedTime();
            int iCashCost = 0;
            // Only the duration is used; the cash cost that is also returned is discarded.
            m_iUpgradeTime = MyUIManager.instance.GetUpgradeTime(item.m_ObjectType, item.m_Level, out iCashCost);            
            SetUI(iRemainedTime, m_iUpgradeTime);
        }
    }
    
    void SetUI(int iRemainedTime, int iMaxTime)
    {
        //1. 남은 시간 슬라이더
        if (m_SliderRemainedTime != null)
        {
            UISlider slider = m_SliderRemainedTime.GetComponent<UISlider>();
            if (slider != null)
            {
                // The slider shows the elapsed fraction, e.g. a total of 600 with 150 remaining
                // gives 0.75; with no total the slider is left as it was.
                if (iMaxTime > 0)
                {
                    float fValue = ((float)iMaxTime - (float)iRemainedTime) / iMaxTime;
                    slider.sliderValue = fValue;
                }
            }
        }

        //2. 남은 시간 텍스트
        if (m_LabelRemainedTime != null)
        {
            UILabel lbl = m_LabelRemainedTime.GetComponent<UILabel>();
            if (lbl)
            {
                lbl.text = MyUIManager.GetTimeString(iRemainedTime);
            }
        }
    }

}
