/*
 * Counts down a wait phase and then a war phase, showing the time as "m : ss" on a UILabel. Init
 * loads the wait duration and the receiver of the wait-end message. StartWait only sets flags, so
 * it counts down whatever Init left. StartWar loads the war duration, and EndWar zeroes the time
 * once it drops below zero. Under ten seconds the label turns red and an alarm plays once per
 * start. Both start calls do nothing during the tutorial.
 */
using UnityEngine;

public class PeldeRixTimer : MonoBehaviour 
{
	public GameObject m_TimeLabelGO;
	public System.Single m_fWaitDuration = 30.0f;
	public System.Single m_fWarDuration = 180.0f;
	[System.NonSerialized]
	public System.Boolean m_bWaitStarted;
	[System.NonSerialized]
	public System.Boolean m_bWaitTimeEnd;
	[System.NonSerialized]
	public System.Boolean m_bWarStarted;
	[System.NonSerialized]
	public System.Boolean m_bWarTimeEnd;
	/// <summary>
	/// Starts stopped, so nothing counts down until StartWait or StartWar runs.
	/// </summary>
	private System.Boolean m_bTimeStop = true;
	private System.Boolean m_bAlramed = false;
	public AudioClip m_LastSecAlram;
	
	[HideInInspector]
	public GameObject eventReceiver;
	[HideInInspector]
	public string callWhenEndWait;
	
	/// <summary>
	/// Holds the remaining time for both phases; it uses the scaled Time.deltaTime, not
	/// PeldeRixTime.
	/// </summary>
	private System.Single m_fRemainedWarTime;
	[System.NonSerialized]
	public System.Single m_ElapsedTime;
	private UILabel m_TimeLabel;
	private Color m_OriginCorlor;

	// Use this for initialization
	void Start () 
	{
		if(this.m_TimeLabelGO != null)
		{
			m_TimeLabel = this.m_TimeLabelGO.GetComponent<UILabel>();
			m_OriginCorlor = this.m_TimeLabel.color;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if(m_bTimeStop == false) // TimeStop  false 
        {
            if (m_bWarStarted && !m_bWarTimeEnd)
            {
                m_fRemainedWarTime -= Time.deltaTime;
                if (m_fRemainedWarTime < 0)
                {
                    this.EndWar();
                }
            }
            else
            {
                // Nothing here sets m_bWaitTimeEnd or stops time, so once the time is below zero
                // the message is sent every frame until the receiver stops the timer or starts the
                // war.
                if (!m_bTimeStop && m_bWaitStarted && !m_bWaitTimeEnd)
                {
                    m_fRemainedWarTime -= Time.deltaTime;
                    if (m_fRemainedWarTime < 0)
                    {
                        if (null != this.eventReceiver)
                        {
                            if (!System.String.IsNullOrEmpty(this.callWhenEndWait))
                                this.eventReceiver.SendMessage(this.callWhenEndWait, this.gameObject, SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
            }
        }
	
		if(m_TimeLabel != null) 
		{				
			// This runs even while stopped; the alarm is reset by each start call and plays only
			// if a clip is set.
			if(m_fRemainedWarTime < 10)
			{
				if (m_bAlramed == false)
				{
					if (m_LastSecAlram != null)
					{
						MyAudioManager.PlaySound(m_LastSecAlram);
						m_bAlramed = true;
					}
				}
				m_TimeLabel.color = Color.red;	
			}
			else
				m_TimeLabel.color = m_OriginCorlor;
			
			// 75.4 gives 1 and 15, shown as "1 : 15"; -0.5 truncates to 0 and 0, shown as "0 :
			// 00".
			int fMinute = (int)(m_fRemainedWarTime/60);
			int fSecond = (int)(m_fRemainedWarTime%60);	
					
			string minuteStr = string.Format("{0:0}", fMinute);			
			string secondStr = string.Format("{0:00}", fSecond);			
			
			m_TimeLabel.text = minuteStr + " : " + secondStr;
			
		}
	}
	
	public void StartWait()
	{		
		if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
		{
			return;
		}

		// The remaining time is not reset here, so Init must run first to load m_fWaitDuration.
		m_ElapsedTime = 0.0f;		

		m_bWaitStarted = true;
		m_bWaitTimeEnd = false;
		m_bTimeStop = false;
		
		m_bWarStarted = false;
		m_bWarTimeEnd = false;
		m_bAlramed = false;		
		
	}
	
	public void StartWar() 
    {		
		if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
		{
			return;
		}

		m_ElapsedTime = 0.0f;

        m_bWaitStarted = false;
        m_bWaitTimeEnd = false;
        m_bTimeStop = false;

        m_bWarStarted = true;
		m_bWarTimeEnd = false;
		m_bAlramed = false;	
		m_fRemainedWarTime = m_fWarDuration;
	}
	
	public void CalEndWarTime()
	{
		// 180 minus 45.5 remaining gives 134.5; after EndWar the remaining time is 0, giving the
		// full duration.
		this.m_ElapsedTime = this.m_fWarDuration - this.m_fRemainedWarTime;
		
		if(MyGameManager.instance.m_ActivePlayer.czm != null)
		{
			MyGameManager.instance.m_ActivePlayer.czm.m_ElapsedTime = this.m_ElapsedTime;
		}		
	}
	
	private void EndWar() 
    {
		this.m_bWarTimeEnd = true;
		// Stopping time here also keeps the wait branch from running afterward.
		this.m_bTimeStop = true;
		this.m_fRemainedWarTime = 0.0f;
	}
	
	public void Init(GameObject evtRecv, string funcName)
	{
		this.m_bTimeStop = true;
		this.m_bWaitStarted = false;
		this.m_bWaitTimeEnd = false;
		this.m_bWarStarted = false;
		this.m_bWarTimeEnd = false;
		// The receiver and method name are stored for the wait-end message sent from Update.
		this.m_fRemainedWarTime = this.m_fWaitDuration;
		this.eventReceiver = evtRecv;
		this.callWhenEndWait = funcName;
	}
	
	public void StopTime(bool bStop)
	{
		// Passing false resumes counting in whichever phase the flags still mark as running.
		this.m_bTimeStop = bStop;	
	}
}
