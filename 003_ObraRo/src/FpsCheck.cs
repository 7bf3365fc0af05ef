/*
 * Shows an averaged frame rate on an NGUI label, refreshed every updateInterval seconds. The
 * component disables itself in Start when no UILabel is found.
 */
using UnityEngine;

public class FpsCheck : MonoBehaviour
{

	public GameObject m_LabelGO = null;
	private UILabel m_LabelFps;
	private float accum;
	private int frames;
	private float timeleft;
	
	public float updateInterval = 0.5F;
	
	// Use this for initialization
	void Start ()
	{
		if (m_LabelGO != null) {
			m_LabelFps = m_LabelGO.GetComponent<UILabel>();
		}
		
		if (m_LabelFps == null) {
			enabled = false;
			return;
		}
		
		timeleft = updateInterval; 
	}
	
	// Update is called once per frame
	void Update ()
	{
		float dt = Time.deltaTime;
		timeleft -= Time.deltaTime;
		// Each frame adds its own rate scaled by timeScale. At dt 0.02 and timeScale 1 that is 50,
		// and after 0.5 s (about 25 frames) accum / frames gives 50. The label also shows the last
		// frame's dt.
		accum += Time.timeScale/dt;
		++frames;
		if( timeleft <= 0.0 )
		{
			if (m_LabelFps != null) {
				float AverageFPS = accum / frames;
				string format = System.String.Format("{0:F2} FPS", AverageFPS);
				m_LabelFps.text = format + " : cur dt : " + dt.ToString();     
				// Below 10 is red, 10 up to 30 is yellow, and 30 and above is green.
				if (AverageFPS < 10.0f) {
					m_LabelFps.color = Color.red;
				} else if (AverageFPS < 30.0f) {
					m_LabelFps.color = Color.yellow;
				} else {
					m_LabelFps.color = Color.green;
				}
				timeleft = updateInterval;
				accum = 0.0f;
				frames = 0;
			}

		}				
	}
}
