/*
 * Plays a one-shot fly-out each time the token is enabled. OnEnable picks a rounded random target
 * and duration, and Update eases position and scale from the origin toward them. FinishedMove then
 * hands off to any attached TweenPosition and UITweenController after m_delayTime.
 */
using UnityEngine;
using System.Collections;

public class UIFlyToken : MonoBehaviour {

	public Vector2 m_minRndRange;
	public Vector2 m_maxRndRange;
    public float m_minRndDurTiem;
    public float m_maxRndDurTiem;
	public float m_destScale;

	private Vector2 m_destPos = new Vector2();
	private bool m_bPlayMove = false;
	private float m_durationTime = 0.0f;
    private float m_startTime = 0.0f;
    [System.NonSerialized]
    public float m_delayTime = 0.0f;

    void OnEnable() {
        m_destPos.x = Mathf.Round(Random.Range(m_minRndRange.x, m_maxRndRange.x));
        m_destPos.y = Mathf.Round(Random.Range(m_minRndRange.y, m_maxRndRange.y));
        m_durationTime = Random.Range(m_minRndDurTiem, m_maxRndDurTiem);

        m_bPlayMove = true;
		m_startTime = Time.time;

		transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		// TweenAlpha init
		TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
		if(tweenAlpha) {
            tweenAlpha.value = 1.0f;
        }
    }

    void Update() {
        if (m_bPlayMove) {
			// Once the elapsed time reaches the duration, snap exactly to the target and stop, so
			// the last frame always lands on it.
			if(m_durationTime <= (Time.time - m_startTime)) {
				m_bPlayMove = false;
				transform.localPosition = new Vector3(m_destPos.x, m_destPos.y, 0);
				transform.localScale = new Vector3(m_destScale, m_destScale, 1);

                StartCoroutine (FinishedMove ());
                return;
            }

			// Sine ease-out on the elapsed fraction. At half the duration t = sin(π/4) ≈ 0.71, so
			// with m_destScale 0.5 the scale is 1 − 0.5 × 0.71 ≈ 0.65.
			float t = Mathf.Sin(Mathf.PI/2 * ((Time.time - m_startTime)/m_durationTime));
            transform.localPosition = new Vector3(m_destPos.x*t, m_destPos.y*t, 0);
			transform.localScale = new Vector3(1.0f + (m_destScale-1.0f)*t, 1.0f + (m_destScale-1.0f)*t, 1);
		}
	}

	private IEnumerator FinishedMove()
	{
		TweenPosition tweenPos = this.gameObject.GetComponent<TweenPosition>();
		// The follow-up tween starts from where the fly-out ended.
		if(tweenPos) {
			// 현재 Position으로 setting
			tweenPos.from.Set(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
		}
		
		yield return new WaitForSeconds(m_delayTime);
		
		UITweenController tcon = this.gameObject.GetComponent<UITweenController>();
		if(tcon) {
			tcon.PlayTween();
		}
	}
}
