/*
 * Holds the coroutines that the UI manager runs to do work later: after a delay, at the end of a
 * frame, after a few frames, or in a polling loop. Several of them read or change state shared
 * with the rest of the class, such as mCampPopupWin, m_NewTutorialMgr, m_iMsgBoxUIRootRef and the
 * static RTItemIcon.m_bWillActiveSoon flag. The Google Play coroutines start and stop one another
 * by name through StartCoroutine(string), so they must keep those exact names and stay methods of
 * this MonoBehaviour.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;

public partial class MyUIManager : MonoBehaviour
{
	#region Camp Info popup window actions
	
	/// <summary>
	/// After delayTime seconds, deactivates the window passed as cpw and, if wallobj still exists,
	/// centres mCampPopupWin on it; if mCampPopupWin was cleared during the wait, nothing happens.
	/// </summary>
	IEnumerator DoShowCampPopupWin(CampPopupWindow cpw, AIObject wallobj, float delayTime)
	{
			yield return new WaitForSeconds(delayTime);
			if(this.mCampPopupWin != null)
			{
				cpw.OnDeactive();
				if(wallobj != null)
				{
					this.mCampPopupWin.MoveToCenter(wallobj);
				}
			}
	}
	#endregion
	
	#region Tutorial Mgr
	IEnumerator SendTutorialMessageLater(ProcCondition pc)
	{
			// Polls every half second for as long as the tutorial manager is null, so a message
			// sent before the manager exists is delivered once it appears.
			while(null == m_NewTutorialMgr)
			{
				yield return new WaitForSeconds( 0.5f );
			}
			
			m_NewTutorialMgr.SendTutorialMessage( pc );
	}
	#endregion
	
	#region Refresh UIGrid
	
	public static IEnumerator GridDragPanelRepos(UIGrid uiGrid, UIScrollView insv)
	{		
		// Waiting until the end of the current frame lets the layout below see the changes made to
		// the grid's children during this frame.
		yield return new WaitForEndOfFrame();
		
		// The static flag is true only while the toggle, the reposition and the scroll reset below
		// run, all within this one step, and is cleared afterwards.
		RTItemIcon.m_bWillActiveSoon = true;
		
		if (uiGrid)
		{
			// Turning the GameObject off and on again re-runs its enable handling before
			// Reposition, and setting sorted makes Reposition sort the children.
			NGUITools.SetActive(uiGrid.gameObject, false);
			NGUITools.SetActive(uiGrid.gameObject, true);
			
			uiGrid.sorted = true;
			uiGrid.Reposition();
		}
		
		if (insv)
		{
			// The scroll view is reset only after the grid has been laid out, so its position
			// matches the new content.
			insv.ResetPosition();
		}		
		
		RTItemIcon.m_bWillActiveSoon = false;
	}
	
	public static IEnumerator TablePanelRepos(UITable uiTable, UIDraggableCameraEx dragableCamera)
	{
			// Does the same steps as GridDragPanelRepos for a UITable and a draggable camera,
			// without setting a sort flag.
			yield return new WaitForEndOfFrame();
			
			RTItemIcon.m_bWillActiveSoon = true;
			
			if (uiTable)
			{
				NGUITools.SetActive(uiTable.gameObject, false);
				NGUITools.SetActive(uiTable.gameObject, true);
				
				uiTable.Reposition();	
			}
			
			if(dragableCamera)
			{
				dragableCamera.ResetPosition();
			}
			
			RTItemIcon.m_bWillActiveSoon = false;
	}
	#endregion
	
	#region Tween Task Mgr
	public IEnumerator DelayTween(float time_length, UIMovePos mp)
	{
		// A length of zero or less skips the wait, so Play runs in the same frame that the
		// coroutine starts.
		if(time_length > 0)
		{
			yield return new WaitForSeconds(time_length);
		}
		
		mp.Play(true);
	}
	#endregion
	
	#region PlayerDataManager action
	IEnumerator ProcessCheatLater(float delay_time)
	{
			// PlayerPrefs are saved first, so they are written before the network game shuts down
			// delay_time seconds later.
			PlayerPrefs.Save();
			
			yield return new WaitForSeconds( delay_time );
			
			MyGameManager.instance.netgameshutdown();
	}
	
	IEnumerator UpdateEnchantInfoLater(ulong roleid, ObjectTypeEnum from_type, ObjectTypeEnum to_type)
	{
			ulong id = GenerateID.TheBaseGID(roleid,
				Relation.Relation_Self,(int)from_type);
			
			// When the types differ, the to_type object is registered as enchanting with the
			// from_type object's ID and its timer end is handled first; one frame then passes
			// before the from_type object is updated.
			if(to_type != from_type)
			{
				ulong to_id = GenerateID.TheBaseGID(roleid,
					Relation.Relation_Self,(int)to_type);
				
				AIObject to_obj = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(to_id);
				if(null != to_obj)
				{
					MyUIManager.instance.RegisterEnchantBuilding(to_obj, id, from_type);
					
					MyUIManager.instance.OnEnchantBuildingTimeEnd(to_obj);
					
					yield return null;
				}
			}
		
			//B的info
			AIObject b_obj = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(id);
			int b_last_time = 0;
		
			// The remaining time comes from GetUpgradeTime for the object's current type and
			// level; the out value is not used here.
			int b_time = MyUIManager.instance.GetUpgradeTime(b_obj.m_AIRecord.m_ObjectTypeEnum, b_obj.Level, out b_last_time);
			
			b_obj.SetRemainedTime(b_time);
			b_obj.SetUpgradeState();
	}
	#endregion
	
	IEnumerator RemoveServerLabelLater()
	{
		yield return new WaitForSeconds(3.5f);
		
		// After 3.5 seconds, decrements the reference count and lets UpdateMsgBoxUIRootShow
		// recompute the message-box root's visibility, then hides the league-change object.
		this.m_iMsgBoxUIRootRef--;
		
		this.UpdateMsgBoxUIRootShow();
		
		NGUITools.SetActive(this.m_PlayerLeagueChangeGO, false);
	}
	
	IEnumerator WaitInitAndShowPGS()
	{
		MsgBoxManager.instance.ShowLoadingMark(true);
		
		// Two null yields wait two frames before the sign-in check.
		yield return null;
		
		yield return null;
		
		if(SocialMissionManager.instance.IsSignedIn())
		{
			StartCoroutine("CheckGooglePlayServerShow");
		}
		
		SocialMissionManager.instance.Connect(false);
		
		yield return new WaitForSeconds(1f);
		
		MsgBoxManager.instance.ShowLoadingMark(false);
		
		// If still not signed in after about a second, stops any instance started under this name
		// and starts a fresh one, so it keeps retrying until sign-in succeeds.
		if(!SocialMissionManager.instance.IsSignedIn())
		{
			StopCoroutine("WaitInitAndShowPGS");
			StartCoroutine("WaitInitAndShowPGS");
		}
	}
	
	IEnumerator CheckGooglePlayServerShow()
	{
		if(SocialMissionManager.instance == null)
		{
			yield break;
		}
		
		// Checks the show status every 0.1 s until waitSeconds of real time have passed;
		// realtimeSinceStartup ignores timeScale. For example, a waitSeconds of 3 gives about 30
		// checks. On status 1 it reconnects, starts a new copy of itself and ends this one.
		float t = Time.realtimeSinceStartup;
		float v = SocialMissionManager.waitSeconds + t;
		
		bool bShow = false;
		while(v > Time.realtimeSinceStartup)
		{
			if(SocialMissionManager.instance.GetShowStatus() == 1)
			{
				bShow = true;
				
				MsgBoxManager.instance.ShowLoadingMark(true);
				
				SocialMissionManager.instance.Connect(false);
				
				StartCoroutine("CheckGooglePlayServerShow");
				
				break;
			}
			else
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
		}
	}
	
	IEnumerator CheckAccountForGooglePlayLater()
	{
			yield return new WaitForSeconds(2f);
			
			// Polls once a second for up to 5 s of real time and stops early once the status is
			// not 1; the loading mark is hidden in both cases.
			float v = Time.realtimeSinceStartup + 5f;
			while(v > Time.realtimeSinceStartup)
			{
				if(SocialMissionManager.instance.GetStatus() != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds(1f);
			}
			
			MsgBoxManager.instance.ShowLoadingMark(false);
	}
	
	IEnumerator RefreshCheckUIBlock()
	{
		yield return new WaitForSeconds(0.5f);
		
		// Makes 10 tries one second apart, starting after 0.5 s. Each try runs only when no
		// tutorial is running, and sets the MsgboxCamera's mask from PlatformManager, including
		// inactive children; a mask of 0 changes nothing.
		for(int tried_times = 0; tried_times < 10; tried_times++)
		{
			if( ( m_NewTutorialMgr == null )
				|| ( m_NewTutorialMgr.IsRunningTutorrial() == false ) )
			{
				GameObject obj = MsgBoxManager.instance.gameObject;
				UICamera[] list = obj.GetComponentsInChildren<UICamera>(true);
				UICamera ic = null;
				for(int i = 0; i < list.Length; i++)
				{
					ic = list[i];
					if(PlatformManager.m_TopMsbBoxEventMask != 0)
					{
						if(null != ic)
						{
							if(ic.gameObject.name == "MsgboxCamera")
							{
								ic.eventReceiverMask = PlatformManager.m_TopMsbBoxEventMask;
								
								break;
							}
						}
					}
				}
			}
			
			yield return new WaitForSeconds(1.0f);
		}
	}
}
