/*
 * Turns a held button into a repeating event source. A press starts a scale tween and schedules a
 * tick, and Update polls CheckClickTime while held. Each due tick sends m_szPressEvent to
 * m_PressEventReceiver through the createEvent coroutine, then shortens the interval; once the
 * interval hits its floor, a tick sends more events. OnScaleFinish bounces the tween forward
 * again, and a release before any tick sends a single event as a tap.
 */
using UnityEngine;
using System.Collections;

public class PressingButton : MonoBehaviour
{
	public GameObject	m_PressEventReceiver;
	/// <summary>
	/// An empty name sends nothing.
	/// </summary>
	public string		m_szPressEvent;	
	
	public GameObject	m_TweenScaleObj;
	public float		m_fSecondPressEventDelay = 0.5f;
	public float		m_fMinEventInterval = 0.15f;
	/// <summary>
	/// Upper bound on how many messages one tick sends.
	/// </summary>
	public int			m_MaxMultiply = 4;
	
	bool				m_bPressed = false;
	bool				m_bScaleForwardDirection = true;
	bool				m_bScaleFinished = false;
	int					m_CurMultiply = 1;
	float				m_fNextEventTime;
	
	bool				m_bAdded = false;
	bool				m_bInCreateEvent = false;
	
	TweenScale			m_BtnTweenScale = null;
	
	void OnDisable()
	{
		// Disabling drops the hold and resets the tween, so a re-enabled button starts fresh.
		Init();
	}
    // Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(true == m_bPressed)
		{
			CheckClickTime();
		}
	}
	
	void Init()
	{
		m_bAdded = false;
		m_bPressed = false;
		m_bScaleFinished = false;
		m_bScaleForwardDirection = true;
		m_CurMultiply = 1;
		StopCoroutine( "createEvent" );
		StopTweenScale();
		m_bInCreateEvent = false;
	}
	
	public void CreateEvent(int cnt)
	{
		Coroutine co = StartCoroutine( createEvent(cnt) );
	}
	
	/// <summary>
	/// Sends one message per frame, up to cnt times, and stops on release or when a running
	/// tutorial is on another layer. m_bAdded is set before those checks, so even a blocked tick
	/// counts as sent.
	/// </summary>
	IEnumerator createEvent(int cnt)
	{
		m_bInCreateEvent = true;
		
		for(int i = 0; i < cnt; i++)
		{
			m_bAdded = true;
			
			if(MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
			{
				if(MyUIManager.instance.m_NewTutorialMgr.gameObject.layer != gameObject.layer)
					break;
			}
	 
			if(null != m_PressEventReceiver)		
			{
				if( 0 < m_szPressEvent.Length)
				{
					m_PressEventReceiver.SendMessage(m_szPressEvent, SendMessageOptions.DontRequireReceiver);
				}
			}
			
			if(false == m_bPressed)
				break;
				
			yield return null;
		}
		m_bInCreateEvent = false;
	}
	
	void OnBtnPressed(GameObject sender)
	{
		m_bInCreateEvent = false;
		Init();
		
		m_bPressed = true;
		
		if(null != m_TweenScaleObj)
		{
			m_BtnTweenScale = m_TweenScaleObj.GetComponent<TweenScale>();
		}
		else
		{
			m_BtnTweenScale = gameObject.GetComponent<TweenScale>();
		}
		
		
		if(m_BtnTweenScale)
		{
			m_BtnTweenScale.duration = m_fSecondPressEventDelay;
			
			if(null == m_BtnTweenScale.eventReceiver)
				m_BtnTweenScale.eventReceiver = gameObject;
			if( m_BtnTweenScale.callWhenFinished.Length < 1 )
				m_BtnTweenScale.callWhenFinished = "OnScaleFinish";
			
			m_BtnTweenScale.Play(true);
			
			// The first tick is due when the forward scale ends; without a TweenScale no tick ever
			// runs.
			m_fNextEventTime = Time.time + m_fSecondPressEventDelay;
		}
	}
	
	void StopTweenScale()
	{
		if(m_BtnTweenScale)
		{
			m_BtnTweenScale.duration = m_fSecondPressEventDelay;
			
			Vector3 v = new Vector3(1.0f, 1.0f, 1.0f);
			m_BtnTweenScale.from = v;
			
			m_BtnTweenScale.Play(false);
			
			m_BtnTweenScale.ResetToBeginning();
			m_BtnTweenScale = null;
		}
	}
	
	public void OnBtnReleased(GameObject sender)
	{
		m_CurMultiply = 1;
		
		if(m_bPressed)
		{
			// A tap released before the first tick has sent nothing, so one event is sent here.
			if( !m_bAdded && !m_bInCreateEvent )
			{
				CreateEvent(1);
			}
		}
		m_bPressed = false;
		StopTweenScale();
	}
	
	void CheckClickTime()
	{
		if(m_fNextEventTime <= Time.time  )
		{
			if(null != m_BtnTweenScale && true == m_bPressed && false == m_bInCreateEvent )
			{
				CreateEvent(m_CurMultiply);
				if(null != m_BtnTweenScale && true == m_bPressed)
				{
					float duration = m_BtnTweenScale.duration;
					// Duration shrinks 20% per tick: 0.5, 0.4, 0.32 … 0.164. Then 0.131 clamps to
					// 0.15 and m_CurMultiply becomes 2; later ticks clamp again, up to 4.
					duration *= 0.8f;
					if( duration < m_fMinEventInterval)
					{
						duration = m_fMinEventInterval;
						m_CurMultiply++;
						if(m_CurMultiply > m_MaxMultiply)
							m_CurMultiply = m_MaxMultiply;
					}
					
					m_BtnTweenScale.duration = duration;
					
					m_BtnTweenScale.PlayReverse();
					
					// Covers the reverse play and the forward play that OnScaleFinish starts, each
					// of the new duration.
					m_fNextEventTime = Time.time + (duration * 2.0f) ;
				}
			}
		}
	}
	
	
	
	void OnScaleFinish()
	{
		if(null != m_BtnTweenScale)
		{
			// Only a reverse that ends while the button is still held restarts forward play.
			if(m_BtnTweenScale.direction == AnimationOrTween.Direction.Reverse  && m_bPressed )
			{
				m_BtnTweenScale.PlayForward();
			}
		}
	}
	
	void ProcessScaleFinish()
	{
	}
	
}
