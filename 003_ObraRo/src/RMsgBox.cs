/*
 * Runs a modal message box with up to two buttons: SetMsg sets the text, type and a delay before
 * presses count, and SetBtn lays out and captions the cancel and OK buttons and stores a receiver
 * plus method names. OpenMsgBox reports to MsgBoxManager and plays the scale and alpha tweens
 * forward. A press inside the delay window is ignored; otherwise the named method is sent to the
 * receiver and CloseMsgBox runs. Closing reverses the tweens, and Deactivate runs either at once,
 * when there is no TweenScale, or from OnScaleFinish once the reverse play ends.
 */
using UnityEngine;

public class RMsgBox : MonoBehaviour {

	//----------------
	// 오브젝트
	public GameObject m_Msg;
	public GameObject m_OKBtn;
	public GameObject m_OKBtnLabel;
	public GameObject m_CancelBtn;
	public GameObject m_CancelBtnLabel;

	/// <summary>
	/// SendMessage target for button presses; an empty m_OkFunction or m_CancelFunction means that
	/// button sends nothing.
	/// </summary>
	private GameObject m_EventReceiver;
	private string m_OkFunction;
	private string m_CancelFunction;

	//----------------
	// 기타
	public float m_ButtonWidth = 100;
	/// <summary>
	/// Used with m_ButtonWidth by SetBtn to centre the visible buttons.
	/// </summary>
	public float m_ButtonInterval = 20;

	//----------------
	// 상태
	[System.NonSerialized]
	private TweenScale m_Ts;

	/// <summary>
	/// Set true by CloseMsgBox and false by OpenMsgBox; Deactivate leaves it true.
	/// </summary>
	[System.NonSerialized]
	public bool m_bIsClosing;

	[System.NonSerialized]
	public MsgBoxType m_msgType;

	
	/// <summary>
	/// Seconds after SetMsg during which both buttons ignore presses; Deactivate resets it to 0.
	/// </summary>
	[System.NonSerialized]
	private float m_fBtnDelay;

	[System.NonSerialized]
	private float m_fSetMsgTime;

	// MonoBehaviour ---------------------------------------------
	void Start () {
	
	}
	
	void Update () {
	
	}

	// PUBLIC FUNCTIONS ---------------------------------------------
	public void OpenMsgBox() {
		m_bIsClosing = false;

		// MsgBox 매니저에 보고!
		MsgBoxManager.instance.OnActive(true, this);

		NGUITools.msp(gameObject, true);

		// Cached here; if CloseMsgBox runs before any OpenMsgBox, m_Ts is null and the box
		// deactivates immediately.
		m_Ts = GetComponent<TweenScale>();
		if ( m_Ts ) {
			m_Ts.PlayForward();
		}
		// Alpha
		TweenAlpha ta = GetComponent<TweenAlpha>();
		if ( ta ) {
			ta.PlayForward();
		}
	}

	public void CloseMsgBox() {
		m_bIsClosing = true;
		
		// With a TweenScale, deactivation waits for OnScaleFinish to see the reverse play end.
		if ( m_Ts ) {

			m_Ts.PlayReverse();
		}
		else {
			// 그냥 꺼.
			Deactivate();
		}
		// Alpha
		TweenAlpha ta = GetComponent<TweenAlpha>();
		if ( ta ) {
			ta.PlayReverse();
		}
	}

	private void Deactivate() {
		m_msgType = MsgBoxType.NONE;
		m_fBtnDelay = 0;

		// 대기.
		NGUITools.msp(gameObject, false);
		// MsgBox 매니저에 보고!
		MsgBoxManager.instance.OnActive(false, this);
	}

	// 이벤트 ---- 
	// TweenScale이 설정한 듯
	private void OnScaleFinish() {
		if ( m_Ts ) {
			// Only a finished reverse play deactivates; the end of the forward opening play does
			// nothing.
			if ( m_Ts.direction == AnimationOrTween.Direction.Reverse ) {
				Deactivate();
			}
		}
	}

	// 메시지박스를 하나 붙여달라.
	// 기본은 OK기능 있는거 하나, Cancel기능 하나, 해서 버튼은 두개다 항상 가지고 있는데 fbtndelay라는(누를수있을때까지 시간) 값에 의해 켰다껐다할 수 있다.
	public void SetMsg( string sz, MsgBoxType msgtype, float fBtnDelay ) {
		UILabel l = m_Msg.GetComponent<UILabel>();
		l.text = sz;

		m_msgType = msgtype;

		// Start of the button delay window checked by OnOKBtn and OnCancelBtn.
		m_fSetMsgTime = Time.time;
		m_fBtnDelay = fBtnDelay;
	}
	public void SetBtn( GameObject eventReceiver, 
	                   bool bok, string okCaption, string okEvent,
	                   bool bcancel, string cancelCaption, string cancelEvent) {
		// 처리
		m_EventReceiver = eventReceiver;

		// 버튼 그룹을 중심(0,?)으로 배치
		// 버튼 갯수 구하기
		int iBtnCount = 0;
		if ( bok ) {
			iBtnCount ++;
		}
		if ( bcancel ) {
			iBtnCount ++;
		}

		float fBtnCount = iBtnCount;
		// Worked example with width 100 and interval 20: two buttons give fX = 220 and fXStart =
		// -110 + 50 = -60, so cancel sits at -60 and OK at 60; one button gives fX = 100 and a
		// centred position of 0.
		float fX = (fBtnCount) * m_ButtonWidth + (fBtnCount) * m_ButtonInterval - m_ButtonInterval; // (갯수-1) x (폭+간격) + 폭 이므로...
		float fXStart = fX * (-0.5f);
		fXStart+= (m_ButtonWidth * 0.5f);
		Vector3 pos;

		// cancel은 앞에 붙는다

		if ( bcancel ) {
			NGUITools.msp(m_CancelBtn, true);
			pos = m_CancelBtn.transform.localPosition;
			pos.x = fXStart;
			m_CancelBtn.transform.localPosition  = pos;
			UILabel l2 = m_CancelBtnLabel.GetComponent<UILabel>();
			if ( l2) {
				l2.text = cancelCaption;
			}

			m_CancelFunction = cancelEvent;
			// Shifts the next slot one width plus one interval right, so OK follows cancel.
			fXStart += m_ButtonWidth + m_ButtonInterval;
		}
		else {
			NGUITools.msp(m_CancelBtn, false);
			m_CancelFunction = string.Empty;
		}

		if ( bok ) {
			NGUITools.msp(m_OKBtn, true);
			pos = m_OKBtn.transform.localPosition;
			pos.x = fXStart;
			m_OKBtn.transform.localPosition  = pos;
			UILabel l1 = m_OKBtnLabel.GetComponent<UILabel>();
			if ( l1) {
				l1.text = okCaption;
			}

			m_OkFunction = okEvent;
		}
		else {
			NGUITools.msp(m_OKBtn, false);
			m_OkFunction = string.Empty;
		}

	}

	// 누르셨네?
	public void OnOKBtn() {
		// 아직 누를 수 없는 시간이다
		if ( m_fSetMsgTime + m_fBtnDelay > Time.time ) {
			// With SetMsg at time 10.0 and a delay of 1.5, presses before 11.5 return here and the
			// box stays open.
			return;
		}

		// A missing receiver or empty method name skips the message, but the box still closes.
		if ( m_EventReceiver != null ) {
			if ( string.IsNullOrEmpty(m_OkFunction) == false ) {
				m_EventReceiver.SendMessage( m_OkFunction, SendMessageOptions.DontRequireReceiver );
			}
		}

		CloseMsgBox();
	}

	public void OnCancelBtn() {
		// 아직 누를 수 없는 시간이다
		if ( m_fSetMsgTime + m_fBtnDelay > Time.time ) {
			return;
		}

		if ( m_EventReceiver != null ) {
			if ( string.IsNullOrEmpty(m_CancelFunction) == false ) {
				m_EventReceiver.SendMessage( m_CancelFunction, SendMessageOptions.DontRequireReceiver );
			}
		}

		CloseMsgBox();
	}
}
