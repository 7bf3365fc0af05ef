/*
 * Queues a popup window as a zone process. The constructor stores the window and passes the labels
 * and the open delay to ExecParams with a check delay of zero. Process, run as a coroutine, opens
 * the window after msgdelay_ seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyZoneBasePopupProcess : MyZoneProcess
{
	private BasePopupWindow popup_;
	public BasePopupWindow GetBasePopupWindow() { return popup_; }
	
	public MyZoneBasePopupProcess(
		BasePopupWindow popup, int nomsgedlabel, int msgedlabel, float msgdelay = 0f)
	{
		this.popup_ = popup;
		
		this.ExecParams(nomsgedlabel, msgedlabel, msgdelay, 0f);
	}
	#region Overrides
		public override IEnumerator Process()
		{
				if(null == this.popup_)
				{
					yield break;
				}
				
				// A missing or already open popup ends the coroutine at once, before the delay.
				if(this.popup_.IsActivated())
				{
					yield break;
				}
				
				yield return new WaitForSeconds(this.msgdelay_);
				
				this.popup_.OpenWindow(null);
		}

		public BasePopupWindow GetPopupWindow(int call_type = 0)
		{
			return this.popup_;
		}
	#endregion
}
