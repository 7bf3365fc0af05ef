/*
 * Calls a method on a component by name through reflection, as a queued zone process. The
 * constructor looks up the method and a callback on the component's runtime type. Process waits
 * msgdelay_, invokes the method, waits msgedcheckdelay_, invokes the callback with the same
 * arguments, then asks MyZoneProcessQ to remove it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Reflection;

public class MyZoneFunctionProcess : MyZoneProcess
{
	private Component component_;
	private MethodInfo method_;
	private MethodInfo callback_;
	
	private object[] params_;
	
	public MyZoneFunctionProcess(
		Component c,
		string functionname,
		object[] param,
		string callbackname,
		int nomsgedlabel,
		int msgedlabel,
		float msgdelay = 0f, float msgedcheckdelay = 0f)
	{
		this.component_ = c;
		this.method_ = c.GetType().GetMethod(functionname);
		if(null != this.method_)
		{
			var param_list = this.method_.GetParameters();
			// The arguments are kept only when their count matches the method's parameters;
			// otherwise params_ stays null.
			if(param_list.Length == param.Length)
			{
				this.params_ = param;
			}
		}
		
		this.callback_ = c.GetType().GetMethod(callbackname);
		
		this.ExecParams(nomsgedlabel, msgedlabel, msgdelay, msgedcheckdelay);
	}
	#region Overrides
		public override IEnumerator Process()
		{
				yield return new WaitForSeconds(this.msgdelay_);
				
				if(null != this.method_)
				{
					try
					{
						object o = this.method_.Invoke(this.component_, this.params_);
					}
					catch(Exception e)
					{ }
				}
				
				yield return new WaitForSeconds(this.msgedcheckdelay_);
				
				// Exceptions from either call are caught, so the removal call below is still
				// reached.
				if(null != this.callback_)
				{
					try
					{
						object o = this.callback_.Invoke(this.component_, this.params_);
					}
					catch(Exception e)
					{ }
				}
				
				//OK Remove and next
				MyZoneProcessQ
					.Instance
					.OnRemoveFunctionProcess(this);
		}
	#endregion
}
