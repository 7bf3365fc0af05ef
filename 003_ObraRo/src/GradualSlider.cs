using UnityEngine;

/// <summary>
/// 슬라이더 값을 목적지 값까지 점진적으로 이동시킨다.
/// </summary>
public class GradualSlider : MonoBehaviour {
	
	public GameObject m_TargetSliderGO = null;
	
	public float m_fMoveSpeedPerSec = 1.0f;
	
	[System.NonSerialized]
	private bool m_bMoving = false;

	[System.NonSerialized]
	private UISlider m_TargetSlider = null;

	[System.NonSerialized]
	private float m_fDst = 1.0f;

	[System.NonSerialized]
	private GameObject m_EventReceiver = null;

	[System.NonSerialized]
	private string	m_szEventMsg = null;
	#region MonoBehaviour
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bMoving) {
			if(m_TargetSlider != null) {
				float fCur = m_TargetSlider.value;		
	
				float fDiff= m_fDst - fCur;
				float fDiffABS = Mathf.Abs(fDiff);

				// The move counts as finished once it is within this distance, so the float
				// comparison always terminates.
				float fMinDiff = 0.0001f;
				if(fDiffABS <= fMinDiff)	{
					m_TargetSlider.value = m_fDst;
					m_bMoving = false;
					OnSliderMoveEnd();
				} else {
					// The step is at least fMinDiff, so the slider still moves when the speed or
					// deltaTime is zero. Example: speed 1 at 0.02s moves 0.02 per frame, and 0.5
					// to 1.0 takes 25 frames.
					float fMovingValue = Mathf.Max(m_fMoveSpeedPerSec*Time.deltaTime, fMinDiff);

					// The step is capped at the remaining distance, so the slider never overshoots
					// the target.
					fMovingValue = Mathf.Min( fMovingValue, fDiffABS);

					if(fDiff<0f) {
						fMovingValue *=-1f;
					}
					m_TargetSlider.value += fMovingValue;
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// 보간의 목적지를 설정한다.
	/// </summary>
	public void SetDstValue(float fDst) {
		m_bMoving = true;
		// The target is clamped to 0..1, the range of a UISlider value.
		m_fDst = fDst;
		m_fDst = Mathf.Clamp01(m_fDst);

		if(m_TargetSliderGO != null) {
			// The slider is looked up again on every call; if the GameObject has no UISlider,
			// Update does nothing and the end event never fires.
			m_TargetSlider = m_TargetSliderGO.GetComponent<UISlider>();
		}
	}

	/// <summary>
	/// 시작값을 지정해준다.
	/// </summary>
	public void SetStartValue(float fCur) {
		if(m_TargetSliderGO != null) {
			m_TargetSlider = m_TargetSliderGO.GetComponent<UISlider>();
		}

		if(m_TargetSlider != null) {
			m_TargetSlider.value = fCur;
		}
	}

	/// <summary>
	/// 이동 종료시 이벤트를 받을 오브젝트와 함수 이름을 등록한다.
	/// </summary>
	/// <param name="receiver">Receiver.</param>
	/// <param name="eventname">Eventname.</param>
	public void SetSliderEndEventReceiver(GameObject receiver, string eventname) {
		m_EventReceiver = receiver;
		m_szEventMsg = eventname;
	}

	private void OnSliderMoveEnd() {
		if(m_EventReceiver != null) {
			if(string.IsNullOrEmpty(m_szEventMsg) == false) {
				// The sender passed is this GameObject, not the slider component.
				m_EventReceiver.SendMessage(m_szEventMsg, this.gameObject, SendMessageOptions.DontRequireReceiver);		// 가챠 조합 버튼 그룹은 이 메세지에  OnClickSelectButton() 로 응답함				
			}
		}
	}
}
