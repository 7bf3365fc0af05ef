/*
 * Plays an experience gain on a GachaItem as a gauge that fills over several frames instead of all
 * at once. AddExp stores the target, the amount left, and an end receiver and message, and sets a
 * per-millisecond rate. Update then applies one slice each frame through SetTargetItemExp, and
 * after a level change it restarts the run with the rest, so the rate follows the new level's
 * maximum. When nothing is left, OnEndAddExp sends the end message and clears the state.
 */
using UnityEngine;

[AddComponentMenu("RelaxUI/AddExpComponent")]
public class AddExpComponent : MonoBehaviour 
{
    [System.NonSerialized]
    public bool m_bAddingExp=false;
    [System.NonSerialized]
    public int m_iAddExp=0;
    [System.NonSerialized]
    public GachaItem m_TargetItem=null;
    [System.NonSerialized]
    public int m_iIncreaseValueByMMSec=1;

    [System.NonSerialized]
    public GameObject m_AddExpEndEventReceiver = null;
    [System.NonSerialized]
    public string m_AddExpEndEventMsg = null;

    /// <summary>
    /// Time in milliseconds for a full gauge, from zero to m_MaxExp, to fill; AddExp divides
    /// m_MaxExp by it to get the per-millisecond rate.
    /// </summary>
    public int m_iGageTimeMMSecFromZeroToEnd = 1000;
    public int m_iMaxIncreaseValue = 999999;
    public int m_iMinIncreaseValue = 1;

    public GameObject m_SliderEffect = null;
    public GameObject m_TargetSlider=null;
    public GameObject m_LabelTargetExp=null;
    public GameObject m_LabelAddExp=null;

	// Use this for initialization
	void Start () 
    {
	
	}


    void OnDisable()
    {
        if(m_bAddingExp)
        {          
            //지금 올려셔야 하는 경험치가 있었다면 화면 처리를 무시하고 바로 올려준다.
            if (m_TargetItem!=null && m_iAddExp > 0)
            {
                // Disabling the component mid-run skips the animation: the whole remainder goes
                // onto the item and the state is cleared, but no end message is sent.
                SetTargetItemExp(m_iAddExp);
                Reset();
            }
        }
    }

	// Update is called once per frame
	void Update () 
    {
        if (m_bAddingExp)
        {            
            if (m_TargetItem!=null && m_iAddExp>0)
            {
                int iCurExp = m_TargetItem.m_Level;

                // Frame time is truncated to whole milliseconds, e.g. rate 5 and deltaTime 0.0167
                // gives 5 * 16 = 80 exp this frame; the slice is then capped by what is left to
                // add.
                int iIncreaseValue = m_iIncreaseValueByMMSec * (int)(Time.deltaTime*1000);
                iIncreaseValue = Mathf.Min(iIncreaseValue, m_iAddExp);

                if (m_TargetItem.GetCurrentMaxExp() > 0)
                {                    
                    // The slice also stops at the current level's ceiling, so one frame never
                    // crosses a level boundary; the floor of 1 keeps the run moving when the frame
                    // time truncates to 0 or no room is left.
                    int iMaxAddExpValue = m_TargetItem.GetCurrentMaxExp() - m_TargetItem.m_Exp;
                    iIncreaseValue = Mathf.Min(iIncreaseValue, iMaxAddExpValue);
                    iIncreaseValue = Mathf.Max(iIncreaseValue, 1);

                    SetTargetItemExp(iIncreaseValue);
                    m_iAddExp -= iIncreaseValue;

                    // A changed m_Level means this slice levelled the item up; the rest is
                    // re-queued through AddExp so the rate is recalculated from the new level's
                    // m_MaxExp.
                    if (iCurExp != m_TargetItem.m_Level)
                    {
                        ShowLevelUpScene(m_iAddExp);                        
                    }
                }
                else
                {
                    OnEndAddExp();
                }
            }
            else
            {
                OnEndAddExp();
            }
        }
	}

    void Reset()
    {
        m_TargetItem = null;
        m_iAddExp = 0;
        m_bAddingExp = false;
    }

    void OnEndAddExp()
    {
        // Reset runs here only when a non-empty message is set, and m_AddExpEndEventReceiver must
        // then be non-null.
        if (m_AddExpEndEventMsg != null)
        {
            if (!string.IsNullOrEmpty(m_AddExpEndEventMsg))
            {
                m_AddExpEndEventReceiver.SendMessage(m_AddExpEndEventMsg, SendMessageOptions.DontRequireReceiver);
                Reset();
            }
        }
    }

    /// <summary>
    /// Applies the whole remainder at once without clearing m_bAddingExp, so the next Update sees
    /// nothing left and finishes through OnEndAddExp.
    /// </summary>
    void TryProcessCurAddExpImmediately()
    {
        if (m_TargetItem != null)
        {
            if (m_iAddExp > 0)
            {
                SetTargetItemExp(m_iAddExp);
                m_iAddExp = 0;
            }
        }
    }

    /// <summary>
    /// Routes the amount to the add method that matches the item's object group; a null target is
    /// ignored.
    /// </summary>
    void SetTargetItemExp(int iAddExp)
    {
        if (m_TargetItem == null)
        {
            return;
        }

        if (m_TargetItem.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
        {
            m_TargetItem.AddEXPForBuffskill(iAddExp);
        }
        else if (m_TargetItem.m_ObjectGroup == ObjectGroupEnum.ITEM)
        {
            m_TargetItem.AddEXPForItem(iAddExp);
        }
        else
        {
            m_TargetItem.AddEXP(iAddExp);
        }
    }
    
    public void AddExp(GachaItem target, int iAddExp, GameObject endEventReceiver, string endEventMsg)
    {
        //최종 타켓을 갱신한다.
        m_bAddingExp = true;
        m_TargetItem = target;
        m_iAddExp = iAddExp;
        m_AddExpEndEventReceiver = endEventReceiver;
        m_AddExpEndEventMsg = endEventMsg;

        if (target != null)
        {
            int iMaxExp = target.m_MaxExp;
            // e.g. m_MaxExp 5000 with a 1000 ms gauge gives 5 exp per millisecond, while m_MaxExp
            // 500 gives 0, which the minimum raises to m_iMinIncreaseValue.
            m_iIncreaseValueByMMSec = iMaxExp / m_iGageTimeMMSecFromZeroToEnd;
            m_iIncreaseValueByMMSec = Mathf.Max(m_iIncreaseValueByMMSec, m_iMinIncreaseValue);
        }                 
    }

    void ShowLevelUpScene(int iAddExp)
    {
        //추가된 경험치에 따라 연출
        AddExp(m_TargetItem, iAddExp, m_AddExpEndEventReceiver, m_AddExpEndEventMsg);
    }
}
