/*
 * Keeps a game clock on the MyUIManager object. It is measured with realtimeSinceStartup, so it
 * ignores Time.timeScale; it is scaled by m_Speed and frozen while m_bPause is set.
 */
using UnityEngine;

public class PeldeRixTime : MonoBehaviour
{
	private static PeldeRixTime _instance = null;
	[System.NonSerialized]
	public System.Single m_Speed = 1.0f;
	[System.NonSerialized]
	public System.Single m_NetStartTime;
	[System.NonSerialized]
	public System.Single m_Time;
	[System.NonSerialized]
	public System.Single m_DeltaTime;
	[System.NonSerialized]
	public System.Single m_BeforeRealTime;
	[System.NonSerialized]
	public System.Boolean m_bPause;

	public static PeldeRixTime instance
	{
		get 
		{
			if (_instance == null)
			{
				// If no object with this name exists, the getter returns null, and the lookup is
				// tried again on the next access.
				GameObject myUIManagerObj = GameObject.Find("MyUIManager");
				if(myUIManagerObj != null){
					_instance = myUIManagerObj.GetComponent<PeldeRixTime>();
				}
			}
			return _instance;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		this.m_BeforeRealTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update ()
	{
		System.Single now_dt = Time.realtimeSinceStartup - this.m_BeforeRealTime;
		this.m_BeforeRealTime = Time.realtimeSinceStartup;
		// While paused, m_BeforeRealTime still advances, so resuming adds no paused span; for
		// example, 0.02 s at speed 2 adds 0.04.
		if(this.m_bPause == false)
		{
			m_DeltaTime = now_dt * this.m_Speed;
			m_Time += m_DeltaTime;
		}
	}
}
