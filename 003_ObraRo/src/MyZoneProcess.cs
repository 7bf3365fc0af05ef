using System.Collections;
using System.Collections.Generic;

public class MyZoneProcess
{
	public int m_priority;
	public int m_registNum;
	
	protected float msgdelay_;
	protected float msgedcheckdelay_;
	
	public MyZoneProcess()
	{ }

	//the function is actually a coroutine, can only be invoked/started by StartCoroutine
	public virtual IEnumerator Process()
	{
		yield break;
	}

	public virtual void OnFinish()
	{ }

	/// <summary>
	/// Stores the two labels and delays, which are in seconds and passed to WaitForSeconds.
	/// </summary>
	public void ExecParams(int nomsgedlabel, int msgedlabel, float msgdelay, float msgedcheckcomp)
	{
		this.m_priority = nomsgedlabel;
		this.m_registNum = msgedlabel;
		
		this.msgdelay_ = msgdelay;
		this.msgedcheckdelay_ = msgedcheckcomp;
	}
}
