/*
 * Shows a notice message box as a queued zone process. After msgdelay_ seconds it creates the box
 * with the stored text and confirm flag, then waits msgedcheckdelay_ seconds before asking
 * MyZoneProcessQ to remove it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyZoneMsgProcess : MyZoneProcess
{
	private string msg_content_;
	private bool confirm_;
	
	public MyZoneMsgProcess(
		string msg, bool confirm, int nomsgedlabel, int msgedlabel, float msgdelay = 0f, float msgedcheckdelay = 0f)
	{
		this.msg_content_ = msg;
		this.confirm_ = confirm;
		
		this.ExecParams(nomsgedlabel, msgedlabel, msgdelay, msgedcheckdelay);
	}
	#region Overrides
		public override IEnumerator Process()
		{
				yield return new WaitForSeconds(this.msgdelay_);
				
				MyUIManager.instance.CreateMsgBox(this.msg_content_, this.confirm_, false,
					NoticeMsgType.NoticeMsgBox_Notice);
				
				// This second wait runs while the box is on screen.
				yield return new WaitForSeconds(this.msgedcheckdelay_);
				
				//OK Remove and next
				MyZoneProcessQ
					.Instance
					.OnRemoveMsgProcess(this);
		}
	#endregion
}
