/*
 * Runs one step of a tutorial as an ordered list of scripted events. Play initializes and checks
 * the start condition, which is met at once, after a delay, or by ProcessConditionEventMsg
 * counting matching condition messages. StartFirstEvent then locks input and StartEvent runs
 * events by index; each event either advances at once through m_bDontWaitClick or waits for
 * OnClickNextEvent. Many events start coroutines that poll every 0.3 s for their target, and
 * pointer events register a ToUpdatePosObject that Update repositions each frame. After the last
 * event, EndAllEvent evaluates the end condition, and Complete undoes event side effects through
 * ResetAllEvent before notifying the parent tutorial.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Update also runs in edit mode, but m_UpdatePosSteps only gains entries from event coroutines, so
/// outside play it has nothing to move.
/// </summary>
[ExecuteInEditMode]
public class NewTutorialStep : MonoBehaviour, IProcConditionEventHandler
{
/// <summary>
/// Number of matching start-condition messages needed before the step begins. It is compared with
/// == against m_startCondIncreaser, so with 3 the third matching message starts the step.
/// </summary>
public int					m_startCondCnt		= 1;
/// <summary>
/// Number of matching end-condition messages needed before Complete runs, counted in
/// m_endCondIncreaser the same way.
/// </summary>
public int					m_endCondCnt		= 1;

	/// <summary>
	/// PROCCOND_NONE starts the step immediately, PROCCOND_SECOND waits m_val seconds, and any
	/// other type waits for condition messages.
	/// </summary>
	public ProcCondition		m_StartCondition;
	/// <summary>
	/// PROCCOND_NONE completes once all events have finished, and PROCCOND_SECOND completes after
	/// m_val seconds. PROCCOND_TUTORIAL_OBJECT_THIS_STATE also requires the message's faq to equal
	/// the faq set in SetEventPosStateBuildingTarget.
	/// </summary>
	public ProcCondition		m_EndCondition;
	/// <summary>
	/// Events are played in list order by index. Update, ResetAllEvent and the coroutines write
	/// runtime data back into these entries (m_Target, m_BackupTargetLayer).
	/// </summary>
	public List<TutorStepEvent> m_Events;

	public bool					m_bLockedBuildComplete				= false;
	/// <summary>
	/// Children hidden by Init each time Play runs.
	/// </summary>
	public List<GameObject>		m_startToDeactivateChildren;

	/// <summary>
	/// When true, StartFirstEvent sends the join-tutorial packet with the parent's tutorial type
	/// cast to ulong.
	/// </summary>
	public bool					m_bSendStartTutorial				= false;

	/// <summary>
	/// Assigned at runtime by the owning tutorial, and must be set before Play, because the start,
	/// complete and skip paths dereference it.
	/// </summary>
	[System.NonSerialized]
	public NewTutorial				m_ParentTutorial;

	[System.NonSerialized]
	public ulong					m_targetBuildingID;

	/// <summary>
	/// Counters of matched start and end messages, compared with m_startCondCnt and m_endCondCnt.
	/// </summary>
	int				m_startCondIncreaser;
	int				m_endCondIncreaser;

	/// <summary>
	/// Index of the most recently started event. StartNextEvent advances from it, and ResetAllEvent
	/// restores events up to and including it.
	/// </summary>
	int				m_iCurEvent				= 0;

	/// <summary>
	/// Set by EndAllEvent and cleared by Init. CheckEndCondition with PROCCOND_NONE completes only
	/// when it is true.
	/// </summary>
	bool			m_bFinishAllEvent		= false;

	/// <summary>
	/// Gates ProcessConditionEventMsg: start or end messages are counted only while the matching
	/// flag is true.
	/// </summary>
	bool			m_bWaitingStartCondition= false;
	bool			m_bWaitingEndCondition	= false;

	/// <summary>
	/// Optional BoxCollider on this object. It is enabled when the first event starts and disabled
	/// in EndAllEvent.
	/// </summary>
	BoxCollider		m_boxCollider			= null;

	/// <summary>
	/// Handshake between SetTalkContent and SetLabelWaitTalk. It is false while text is typing out
	/// and true once the last character is shown.
	/// </summary>
	bool			m_bWaitFlowLabel		= false;

	/// <summary>
	/// Handle of the running typing coroutine, kept so the next TALK event can stop it.
	/// </summary>
	Coroutine		m_talkContCor			= null;

	/// <summary>
	/// Entries whose pointer object Update moves every frame. Entries are added by the
	/// SetDest/SetZone coroutines and are not removed in this class.
	/// </summary>
	List<ToUpdatePosObject>		m_UpdatePosSteps = new List<ToUpdatePosObject>();

/// <summary>
/// UI object shared by the step-target events. The item finders, SetStepTargetUIObject and
/// SetUnLockStepTargetUi fill it. SetEventPosUIStepTarget, the click rewrite in
/// ProcessConditionEventMsg and ResetAllEvent read it. Finders loop only while it is null, so once
/// one sets it, later ones reuse it.
/// </summary>
GameObject 			m_Target = null;

	// Update is called once per frame
	void Update()
	{
		// One offset vector is shared by all entries. An entry whose three numbers don't all parse
		// reuses the previous entry's offset, or zero for the first entry.
		Vector3 extraOffsetVec = new Vector3();
		float extraX = 0f;
		float extraY = 0f;
		float extraZ = 0f;

		foreach(var updatePosObj in m_UpdatePosSteps)
		{
			if(null != updatePosObj.m_evtInfo)
			{
				// Params 1 to 3 are x, y and z offsets in invariant culture; for example, "0",
				// "0.2", "0" gives (0, 0.2, 0). Every event type that registers an entry first
				// checks that Count is 4 or 5.
				if(float.TryParse(updatePosObj.m_evtInfo.m_Params[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out extraX))
				{
					if(float.TryParse(updatePosObj.m_evtInfo.m_Params[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out extraY))
					{
						if(float.TryParse(updatePosObj.m_evtInfo.m_Params[3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out extraZ))
						{
							extraOffsetVec.Set(extraX, extraY, extraZ);
						}
					}
				}

				// UI and building pointers follow the tracked transform's world position plus the
				// offset, mapped through MyUtil.updateStepTargetObjPosType. They are skipped until
				// the target is found.
				if(TutorEventType.TEVENT_MOVE_BTN_ON_UI == updatePosObj.m_evtInfo.m_Type || TutorEventType.TEVENT_MOVE_BTN_ON_BUILDING == updatePosObj.m_evtInfo.m_Type)
				{
					if(null != updatePosObj.m_target)
					{
						updatePosObj.m_evtInfo.m_Target.transform.position = MyUtil.updateStepTargetObjPosType(updatePosObj.m_target.position + extraOffsetVec);
					}
				}
				else if(TutorEventType.TEVENT_MOVE_BTN_ON_ZONE == updatePosObj.m_evtInfo.m_Type)
				{
					// Zone pointers have no tracked transform, so the offset itself is the
					// position.
					updatePosObj.m_evtInfo.m_Target.transform.position = MyUtil.updateStepTargetObjPosType(extraOffsetVec);
				}
				else
				{
					// For other types, the pointer is parented under the tracked object's parent
					// so its localPosition can be copied in the same space. The original parent is
					// then restored; assigning transform.parent keeps world position, so the
					// pointer stays where it was placed.
					Transform savedParent = updatePosObj.m_evtInfo.m_Target.transform.parent;

					updatePosObj.m_evtInfo.m_Target.transform.parent = updatePosObj.m_target.parent;
					updatePosObj.m_evtInfo.m_Target.transform.localPosition = updatePosObj.m_target.localPosition;
					updatePosObj.m_evtInfo.m_Target.transform.localPosition += extraOffsetVec;
					updatePosObj.m_evtInfo.m_Target.transform.parent = savedParent;
				}
			}
		}
	}

	/// <summary>
	/// Prepares the step for a run: clears the finish flag, hides the configured children and
	/// caches the BoxCollider. The condition counters are not reset here.
	/// </summary>
	void Init()
	{
		m_bFinishAllEvent = false;
		foreach (GameObject child in m_startToDeactivateChildren)
			NGUITools.SetActive(child, false);


		m_boxCollider	= this.gameObject.GetComponent<BoxCollider>();
	}

	/// <summary>
	/// Entry point used by the parent tutorial. It finishes when CheckStartCondition does, which
	/// for message-driven conditions is right after the wait flag is set.
	/// </summary>
	public virtual IEnumerator	Play()
	{
		Init();

		yield return StartCoroutine(CheckStartCondition());
	}

	/// <summary>
	/// Restores event side effects before telling the parent the step ended, so the restores are
	/// issued before the parent moves on.
	/// </summary>
	public void Complete()
	{
		ResetAllEvent();

		m_ParentTutorial.OnStepEnd();
	}

	IEnumerator CheckStartCondition()
	{
		// No start condition: the tutorial notice is removed and events begin in the same frame.
		if(ProcConditionType.PROCCOND_NONE == m_StartCondition.m_conditionType)
		{
			MyUIManager.instance.m_NewTutorialMgr.DelTutorNotice(m_ParentTutorial.m_tutorialType);

			StartFirstEvent();
		}
		else if(ProcConditionType.PROCCOND_SECOND == m_StartCondition.m_conditionType)
		{
			MyUIManager.instance.m_NewTutorialMgr.DelTutorNotice(m_ParentTutorial.m_tutorialType);

			// m_val must be a number in invariant format, for example "2.5" for a
			// two-and-a-half-second delay. float.Parse throws otherwise.
			yield return new WaitForSeconds(float.Parse(m_StartCondition.m_val, System.Globalization.CultureInfo.InvariantCulture));

			StartFirstEvent();
		}
		else
		{
			// Any other condition type is satisfied only by messages counted in
			// ProcessConditionEventMsg.
			m_bWaitingStartCondition = true;
		}
	}

	void StartFirstEvent()
	{
		// Each start restarts the sequence from the first event.
		m_iCurEvent = 0;

		if(m_boxCollider)
			m_boxCollider.enabled = true;

		// All input is locked when the step begins. The LOCK/UNLOCK, UI and zone events then
		// adjust it per event.
		MyUIManager.instance.m_NewTutorialMgr.LockAllInput();

		if (m_bSendStartTutorial)
		{
			GamePacketSend.instance.SendNotifyJoinTutorial((ulong)m_ParentTutorial.m_tutorialType);
		}

		StartEvent(m_iCurEvent);
	}

	/// <summary>
	/// Evaluates the end condition after the last event: it completes after a delay, completes
	/// immediately, or switches to waiting for messages.
	/// </summary>
	IEnumerator CheckEndCondition()
	{
		if(ProcConditionType.PROCCOND_SECOND == m_EndCondition.m_conditionType)
		{
			yield return new WaitForSeconds(float.Parse(m_EndCondition.m_val, System.Globalization.CultureInfo.InvariantCulture));

			Complete();
		}
		else
		{
			if(ProcConditionType.PROCCOND_NONE == m_EndCondition.m_conditionType)
			{
				// EndAllEvent sets m_bFinishAllEvent just before starting this coroutine, so the
				// check holds when called from there.
				if(m_bFinishAllEvent)
					Complete();
			}
			else
			{
				m_bWaitingEndCondition = true;
			}
		}
		yield break;
	}

	/// <summary>
	/// Typewriter effect: shows one more character each m_TalkContTime seconds, with no wait after
	/// the last one. For "Hi!" the label shows "H", waits, shows "Hi", waits, shows "Hi!", so there
	/// are two waits for three characters.
	/// </summary>
	IEnumerator SetTalkContent(UILabel label, string content)
	{
		if(null == label)
			yield break;

		m_bWaitFlowLabel = false;

		int contLen = content.Length;
		string storedString = string.Empty;
		label.text = string.Empty;

		float interval = MyUIManager.instance.m_NewTutorialMgr.m_TalkContTime;

		for(int i=0; i<contLen; ++i)
		{
			storedString += content[i];
			label.text = storedString;

			if(i < contLen-1)
				yield return new WaitForSeconds(interval);
		}

		m_bWaitFlowLabel = true;
	}

	/// <summary>
	/// Clears the label, polls every 0.3 s until typing has finished, then shows the text all at
	/// once. SetTalkContent clears the flag before its first yield, so a TALK event started just
	/// before is waited for. If no typing has run in this step, the flag is still false and this
	/// keeps waiting.
	/// </summary>
	IEnumerator SetLabelWaitTalk(UILabel label, string cont)
	{
		if(null == label)
			yield break;

		label.text = string.Empty;

		while(false == m_bWaitFlowLabel)
			yield return new WaitForSeconds(0.3f);

		label.text = cont;
	}

	/// <summary>
	/// Runs event number iCurEvent. An index past the end finishes the step through EndAllEvent.
	/// Most cases only start a coroutine, so the event counts as started before its target is found
	/// or its effect is applied.
	/// </summary>
	void StartEvent(int iCurEvent)
	{
		if(m_Events.Count <= iCurEvent)
		{
			EndAllEvent();

			return;
		}

		TutorStepEvent evt = m_Events[iCurEvent];

		// A null entry returns before m_iCurEvent is updated, so a later click calls StartEvent on
		// this same index again.
		if(null == evt)
			return;

		switch(evt.m_Type)
		{
			case TutorEventType.TEVENT_ACTIVATE:
				if(null != evt.m_Target)
				{
					NGUITools.SetActive(evt.m_Target, true);
				}
				break;

			case TutorEventType.TEVENT_DEACTIVATE:
				if(null != evt.m_Target)
				{
					NGUITools.SetActive(evt.m_Target, false);
				}
				break;

			case TutorEventType.TEVENT_ACTIVATE_WAIT_FOR_CLICK:
			{
				// Makes the first building of the type named in m_targetName flash, once such a
				// building exists.
				Coroutine flickCor = StartCoroutine( SetFlickBuilding(evt) );
			}break;

			case TutorEventType.TEVENT_TALK:
				// TALK takes exactly one param, a localization key. Other counts or a missing
				// target do nothing.
				if(evt.m_Params.Count == 1)
				{
					if(null != evt.m_Target)
					{
						UILabel lbl = evt.m_Target.GetComponent<UILabel>();

						// Stops the previous typing coroutine through its saved handle. The
						// name-based stops do not affect ones started with an IEnumerator.
						if(null != m_talkContCor)
							StopCoroutine(m_talkContCor);
						StopCoroutine("SetTalkContent");
						StopCoroutine("SetLabelWaitTalk");

						m_talkContCor = StartCoroutine(SetTalkContent(lbl, Localization.Localize(evt.m_Params[0])));
					}
				}
				break;

			case TutorEventType.TEVENT_LOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.LockAllInput();
				}break;

			case TutorEventType.TEVENT_UNLOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.UnLockAllInput();
				}break;

			case TutorEventType.TEVENT_UI_LOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.LockUIInput();
				}break;

			case TutorEventType.TEVENT_UI_UNLOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.UnlockUIInput();
				}break;

			case TutorEventType.TEVENT_ZONE_LOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.LockZoneInput();
				}break;

			case TutorEventType.TEVENT_ZONE_UNLOCK:
				{
					MyUIManager.instance.m_NewTutorialMgr.UnlockZoneInput();
				}break;

			case TutorEventType.TEVENT_UNLOCK_UI:
				{
					Coroutine unlockUiCor = StartCoroutine(SetUnLockUi(evt, false));
				}break;

			case TutorEventType.TEVENT_UNLOCK_UI_WITH_CHILDREN:
				{
					Coroutine unlockUiCor = StartCoroutine(SetUnLockUi(evt, true));
				}break;

			case TutorEventType.TEVENT_UNLOCK_AIOBJECT:
				{
					Coroutine unlockIsoObj = StartCoroutine(SetUnLockAIObject(evt));
				}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_UI:
				{
					if(null != evt.m_Target)
					{
						// Params must be exactly four: the name of the UI object to follow, then
						// the x, y and z offsets read by Update.
						if(4 == evt.m_Params.Count)
						{
							Coroutine destOfTga = StartCoroutine(SetDestOfActivateUITarget(evt));
						}
					}
				}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_BUILDING:
				{
					if(null != evt.m_Target)
					{
						if(4 == evt.m_Params.Count)
						{
							Coroutine destOfTgaB = StartCoroutine(SetDestOfActivateBuildingTarget(evt));
						}
					}
				}break;

			case TutorEventType.TEVENT_BATTLE_ATTACK:
				{
					Coroutine spawnAttacker = StartCoroutine(SetVilleageAttakcer(evt));
				}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_ZONE:
			{
				if(null != evt.m_Target)
				{
					// The zone pointer is shown at once, and Update positions it at the absolute
					// offset.
					NGUITools.SetActive(evt.m_Target, true);

					if(4 == evt.m_Params.Count)
					{
						Coroutine destOfTgaB = StartCoroutine(SetZoneTarget(evt));
					}
				}
			}break;

			case TutorEventType.TEVENT_DISABLE_DRAG_SCROLL_VIEW:
			{
				Coroutine spawnAttacker = StartCoroutine(SetDisableDragScrollView(evt));
			}break;

			case TutorEventType.TEVENT_SCROLL_SCROLLVIEW:
			{
				Coroutine destOfTgaB = StartCoroutine(SetScrollScrollView(evt));
			}break;

			case TutorEventType.TEVENT_TALK_WAIT_RETURN:
			if(evt.m_Params.Count == 1)
			{
				if(null != evt.m_Target)
				{
					UILabel lbl = evt.m_Target.GetComponent<UILabel>();

					Coroutine talkContCor = StartCoroutine(SetLabelWaitTalk(lbl, Localization.Localize(evt.m_Params[0])));
				}
			}
			break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_BUILDING_STATE:
			{
				if(null != evt.m_Target)
				{
					NGUITools.SetActive(evt.m_Target, true);

					// Five params: building type name, x, y, z offsets, then the AI state name the
					// building must be in.
					if(5 == evt.m_Params.Count)
					{
						Coroutine destOfTStB = StartCoroutine(SetDestOfActivateStateBuildingTarget(evt));
					}
				}
			}break;

			case TutorEventType.TEVENT_CLOSE_ALL_POPUP_WINDOW:
				MyUIManager.instance.CloseAllPopupWindows();
				break;

			case TutorEventType.TEVENT_CAMERA_MOVE_TO_BUILDING:
				// The single param is the camera travel time in seconds.
				if ( evt.m_Params.Count == 1 )
				{
					Coroutine camMoveToBuilding = StartCoroutine( SetCameraTargetBuilding( evt ) );
				}
				break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_UI2:
			{
				Coroutine destOfTga = StartCoroutine(SetStepTargetUIObject(evt));
			}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_HEROWINDOW:
			{
				Coroutine destOfTga = StartCoroutine(SetStepTargetHeroItemUIObject(evt));
			}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_BUFF_WINDOW:
			{
				Coroutine testCor = StartCoroutine(SetStepTargetBuffItemUIObject(evt));
			}break;

			case TutorEventType.TEVENT_MOVE_BTN_ON_SCROLLWINDOW:
			{
				Coroutine destOfTga = StartCoroutine(SetStepTargetScrollItemUIObject(evt));
			}break;

			case TutorEventType.TEVENT_UNLOCK_STEP_TARGET_UI:
			{
				if(null != evt.m_Target)
				{
					NGUITools.SetActive(evt.m_Target, true);

					if(4 == evt.m_Params.Count)
					{
						Coroutine moveBtnOnUI = StartCoroutine(SetDestOfActivateUIStepTarget(evt));
					}
				}
			}break;

			case TutorEventType.TEVENT_UNLOCK_STEP_TARGET_UI_OBJECT:
			{
				Coroutine unlockUiCor = StartCoroutine(SetUnLockStepTargetUi(evt));
			}break;

			case TutorEventType.TEVENT_START_REWARD:
			{
				string content = string.Empty;
				ObjectTypeEnum onlyForBuildingType = ObjectTypeEnum.NONE;
				int onlyForBuildingLv = 0;

				// The reward text and building filter depend on the tutorial type. For other types
				// the text stays empty with type NONE and level 0.
				if(m_ParentTutorial.m_tutorialType == TutorialTypeEnum.TUTORIAL_REWARD_HUT)
				{
					content = Localization.instance.Get("Tutorial_Hut_Reward");
					onlyForBuildingType = ObjectTypeEnum.HUT;
					onlyForBuildingLv = 1;
				}
				else if(m_ParentTutorial.m_tutorialType == TutorialTypeEnum.TUTORIAL_REWARD_HEROALTAR)
				{
					content = Localization.instance.Get("Tutorial_HeroAltar_Reward");
					onlyForBuildingType = ObjectTypeEnum.HEROALTAR;
					onlyForBuildingLv = 1;
				}

				// The reward window is handed the tutorial manager's GameObject and the
				// "OnTutorialRewardOk" method name.
				MyUIManager.instance.OpenTutorialRewardWindow( MyUIManager.instance.m_NewTutorialMgr.gameObject, "OnTutorialRewardOk", content, EventRewardTypeEnum.GachaItem, onlyForBuildingType, onlyForBuildingLv, 0, true); 

			}break;

			case TutorEventType.TEVENT_SCROLL_DRAGGABLE_CAMERA:
			{
				Coroutine destOfTgaB = StartCoroutine(SetScrollDraggableCamera(evt));
			}break;

			case TutorEventType.TEVENT_ADD_CULLING_MASK:
			{
				Coroutine destOfTgaB = StartCoroutine(SetAddTutorCullingMaskToCamera(evt));
			}break;

			case TutorEventType.TEVENT_DEACTIVATE_COMPONENT:
			{
				Coroutine destOfTgaB = StartCoroutine(SetDeactivateComponent(evt));
			}break;

			case TutorEventType.TEVENT_RELEASE_ALL_ISO_FLICK:
			{
				MyUIManager.instance.m_SelectManager.ReleaseIsoSelectMode();
			}break;
		}

		// The index is recorded after dispatch. With m_bDontWaitClick, StartNextEvent recurses, so
		// consecutive flagged events all start in one frame. If events 0 to 2 are flagged and
		// event 3 is not, events 0 to 3 start together and the step waits at 3 for a click.
		m_iCurEvent = iCurEvent;

		if( evt.m_bDontWaitClick )
		{
			StartNextEvent();
		}

	}

	void EndCurEvent()
	{

	}

	/// <summary>
	/// Click handler that advances to the event after m_iCurEvent.
	/// </summary>
	void OnClickNextEvent(GameObject sender)
	{
		StartNextEvent();
	}

	/// <summary>
	/// Skip restores this step's events, then ends the whole tutorial instead of just this step.
	/// </summary>
	void OnClickSkipStep(GameObject sender)
	{
		ResetAllEvent();
		m_ParentTutorial.EndTutorial();
	}

	void StartNextEvent()
	{
		EndCurEvent();

		StartEvent(m_iCurEvent + 1);
	}

	/// <summary>
	/// Runs after the last event: disables the step's collider, marks all events finished and hands
	/// control to the end-condition check.
	/// </summary>
	void EndAllEvent()
	{
		if(m_boxCollider)
			m_boxCollider.enabled = false;

		m_bFinishAllEvent = true;

		Coroutine checkEndCondCor = StartCoroutine(CheckEndCondition());
	}

	/// <summary>
	/// Waits for the named UI object, then activates the pointer and registers it for tracking, so
	/// it is activated only once a target exists.
	/// </summary>
	public IEnumerator SetDestOfActivateUITarget(TutorStepEvent stepEvt)
	{
		ToUpdatePosObject toUpdatePosObj = new ToUpdatePosObject();
		toUpdatePosObj.m_evtInfo = stepEvt;

		yield return StartCoroutine(SetEventPosUITarget(toUpdatePosObj, stepEvt.m_Params[0]));

		NGUITools.SetActive(stepEvt.m_Target, true);
		m_UpdatePosSteps.Add(toUpdatePosObj);
	}

	public IEnumerator SetDestOfActivateBuildingTarget(TutorStepEvent stepEvt)
	{
		ToUpdatePosObject toUpdatePosObj = new ToUpdatePosObject();
		toUpdatePosObj.m_evtInfo = stepEvt;

		yield return StartCoroutine(SetEventPosBuildingTarget(toUpdatePosObj, stepEvt.m_Params[0]));

		NGUITools.SetActive(stepEvt.m_Target, true);
		m_UpdatePosSteps.Add(toUpdatePosObj);
	}

	public IEnumerator SetDestOfActivateStateBuildingTarget(TutorStepEvent stepEvt)
	{
		ToUpdatePosObject toUpdatePosObj = new ToUpdatePosObject();
		toUpdatePosObj.m_evtInfo = stepEvt;

		yield return StartCoroutine(SetEventPosStateBuildingTarget(toUpdatePosObj, stepEvt.m_Params[0], stepEvt.m_Params[4]));

		// No activation here, because StartEvent already activated the pointer for this event
		// type.
		m_UpdatePosSteps.Add(toUpdatePosObj);
	}

	public IEnumerator SetZoneTarget(TutorStepEvent stepEvt)
	{
		ToUpdatePosObject toUpdatePosObj = new ToUpdatePosObject();
		toUpdatePosObj.m_evtInfo = stepEvt;

		// Zone pointers need no lookup and are registered at once.
		m_UpdatePosSteps.Add(toUpdatePosObj);
		yield break;
	}

	public IEnumerator SetDestOfActivateUIStepTarget(TutorStepEvent stepEvt)
	{
		ToUpdatePosObject toUpdatePosObj = new ToUpdatePosObject();
		toUpdatePosObj.m_evtInfo = stepEvt;

		yield return StartCoroutine(SetEventPosUIStepTarget(toUpdatePosObj));

		m_UpdatePosSteps.Add(toUpdatePosObj);
	}

	/// <summary>
	/// Disables the target's UIDragScrollView and moves the target onto this step's layer, saving
	/// its previous layer in the event.
	/// </summary>
	public IEnumerator SetDisableDragScrollView(TutorStepEvent stepEvt)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		UIDragScrollView eventRecvr = stepEvt.m_Target.GetComponent<UIDragScrollView>();

		if(null == eventRecvr)
			yield break;

		eventRecvr.enabled = false;
		stepEvt.m_bNeedChangeZone = true;
		stepEvt.m_BackupTargetLayer = stepEvt.m_Target.layer;
		stepEvt.m_Target.layer = gameObject.layer;
	}

	public IEnumerator SetScrollScrollView(TutorStepEvent stepEvt)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		UIScrollView eventRecvr = stepEvt.m_Target.GetComponent<UIScrollView>();

		if(null == eventRecvr)
			yield break;

		// The one param is an integer scroll direction. scrollWheelFactor is set to 0.01 before
		// scrolling, and ResetAllEvent sets it to 0.
		if(stepEvt.m_Params.Count == 1)
		{
			int dir = int.Parse(stepEvt.m_Params[0]);
			eventRecvr.scrollWheelFactor = 0.01f;
			eventRecvr.Scroll(dir);
		}
	}

	public IEnumerator SetFlickBuilding(TutorStepEvent stepEvt)
	{
		// Polls every 0.3 s. The enum parse ignores case and throws for an unknown name, and the
		// first building in map enumeration order is chosen. m_Target is stored so
		// RestoreFlickBuilding can stop the flashing.
		while(null == stepEvt.m_Target)
		{
			ObjectTypeEnum targetType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_targetName, true);

			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(targetType);

			if(null != buildingMap)
			{
				foreach(var pair in buildingMap)
				{
					IsoObject bldThis = pair.Value;

					Coroutine flickCoroutine = bldThis.StartCoroutine("FlickForSelect");
					stepEvt.m_Target = bldThis.gameObject;
					yield break;
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	public IEnumerator RestoreFlickBuilding(TutorStepEvent stepEvt)
	{
		if(stepEvt.m_Target)
		{
			IsoObject bldThis = stepEvt.m_Target.GetComponent<IsoObject>();
			if(bldThis)
			{
				bldThis.StopCoroutine("FlickForSelect");
			}
		}
		yield break;
	}

	/// <summary>
	/// Moves the target, and optionally its direct children (not deeper descendants), onto this
	/// step's layer, saving only the target's previous layer. On restore, the children therefore
	/// get the target's original layer.
	/// </summary>
	public IEnumerator SetUnLockUi(TutorStepEvent stepEvt, bool withChildren)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		stepEvt.m_BackupTargetLayer = stepEvt.m_Target.layer;
		stepEvt.m_Target.layer = gameObject.layer;

		if(withChildren)
		{
			int childCnt = stepEvt.m_Target.transform.childCount;

			for(int i=0; i<childCnt; ++i)
			{
				Transform child = stepEvt.m_Target.transform.GetChild(i);

				child.gameObject.layer = stepEvt.m_Target.layer;
			}
		}
	}

	public IEnumerator RestoreUnLockUi(TutorStepEvent stepEvt, bool bWithChildren)
	{
		if(null == stepEvt || null == stepEvt.m_Target)
			yield break;

		stepEvt.m_Target.layer = stepEvt.m_BackupTargetLayer;

		if(bWithChildren)
		{
			int childCnt = stepEvt.m_Target.transform.childCount;

			for(int i=0; i<childCnt; ++i)
			{
				Transform child = stepEvt.m_Target.transform.GetChild(i);

				child.gameObject.layer = stepEvt.m_BackupTargetLayer;
			}
		}
	}

	public IEnumerator SetUnLockAIObject(TutorStepEvent stepEvt)
	{
		// The loop ends through the yield break once the first building of the type has its AI
		// object passed to the manager.
		while(null == stepEvt.m_Target)
		{
			ObjectTypeEnum targetType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_targetName, true);

			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(targetType);

			if(null != buildingMap)
			{
				foreach(var pair in buildingMap)
				{
					IsoObject bldThis = pair.Value;

					MyUIManager.instance.m_NewTutorialMgr.SetUnLockAIObject(bldThis.m_AIO);
					yield break;
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Passing null to the manager clears the unlocked AI object.
	/// </summary>
	public IEnumerator RestoreUnLockAIObject(TutorStepEvent stepEvt)
	{
		if(stepEvt.m_Target)
		{
			MyUIManager.instance.m_NewTutorialMgr.SetUnLockAIObject(null);
		}
		yield break;
	}

	/// <summary>
	/// Retries GameObject.Find every 0.3 s; Find only returns active objects, so the target must be
	/// active to be picked up.
	/// </summary>
	public IEnumerator SetEventPosUITarget(ToUpdatePosObject toUpdatePosObj, string posTargetName)
	{
		GameObject targetObj = null;

		while(null == toUpdatePosObj.m_target)
		{
			targetObj = GameObject.Find(posTargetName);

			if(null != targetObj)
			{
				toUpdatePosObj.m_target = targetObj.transform;

				break;
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Tracks the first building of the given type, retrying every 0.3 s while the player's map is
	/// null or empty.
	/// </summary>
	public IEnumerator SetEventPosBuildingTarget(ToUpdatePosObject toUpdatePosObj, string posTargetType)
	{
		while(null == toUpdatePosObj.m_target)
		{
			ObjectTypeEnum targetType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), posTargetType, true);

			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(targetType);

			if(null != buildingMap)
			{
				foreach(var pair in buildingMap)
				{
					IsoObject bldThis = pair.Value;

					toUpdatePosObj.m_target = bldThis.transform;
					yield break;
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Waits until another event fills the shared m_Target, then tracks it.
	/// </summary>
	public IEnumerator SetEventPosUIStepTarget(ToUpdatePosObject toUpdatePosObj)
	{
		while(null == toUpdatePosObj.m_target)
		{
			if(null != m_Target)
			{
				toUpdatePosObj.m_target = m_Target.transform;
				break;
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Type and state names are parsed once, before the loop; an unknown name throws. The first
	/// building whose AI state equals the target state is tracked. When the end condition is
	/// PROCCOND_TUTORIAL_OBJECT_THIS_STATE, that building's unique id goes into faq, so only its
	/// messages end the step.
	/// </summary>
	public IEnumerator SetEventPosStateBuildingTarget(ToUpdatePosObject toUpdatePosObj, string posTargetType, string posTargetState)
	{
		ObjectTypeEnum targetType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), posTargetType, true);

		AIBuilding.AIBuildingStates targetState = (AIBuilding.AIBuildingStates)System.Enum.Parse(typeof(AIBuilding.AIBuildingStates), posTargetState, true);

		while(null == toUpdatePosObj.m_target)
		{
			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(targetType);

			if(null != buildingMap)
			{
				foreach(var pair in buildingMap)
				{
					IsoObject bldThis = pair.Value;

					if(bldThis.m_AIO.currentState.Equals(targetState))
					{
						toUpdatePosObj.m_target = bldThis.transform;

						if(m_EndCondition.m_conditionType == ProcConditionType.PROCCOND_TUTORIAL_OBJECT_THIS_STATE)
						{
							m_EndCondition.faq = bldThis.m_UniqueId;
						}

						yield break;
					}
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Shared lookup: finds the object named m_targetName, retrying every 0.3 s. A target already
	/// set skips the search.
	/// </summary>
	public IEnumerator SetEventTarget(TutorStepEvent stepEvt)
	{
		while(null == stepEvt.m_Target)
		{
			stepEvt.m_Target = GameObject.Find(stepEvt.m_targetName);
			if(null == stepEvt.m_Target)
				yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Waits one second, then spawns a village attacker at the first non-null cannon. The outer
	/// break limits this to a single pass.
	/// </summary>
	public IEnumerator SetVilleageAttakcer(TutorStepEvent stepEvt)
	{
		while(true)
		{
			yield return new WaitForSeconds(1.0f);

			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(ObjectTypeEnum.BASIC_CANNON);

			foreach(var pair in buildingMap)
			{
				IsoObject bldThis = pair.Value;

				if(bldThis)
				{
					MyUIManager.instance.m_NewTutorialMgr.SpawnVillageAttacker(bldThis.m_AIO);
					break;
				}
			}
			break;
		}
	}

	public IEnumerator WaitSetEventTarget(TutorStepEvent stepEvt)
	{
		while(null == stepEvt.m_Target)
		{
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Focuses the camera on the first building of the named type. The destination y is set to the
	/// camera's current y, so only x and z change.
	/// </summary>
	public IEnumerator SetCameraTargetBuilding(TutorStepEvent stepEvt)
	{
		while(null == stepEvt.m_Target)
		{
			ObjectTypeEnum targetType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_targetName, true);

			Dictionary<ulong, IsoObject>	buildingMap;

			buildingMap = MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(targetType);

			if(null != buildingMap)
			{
				foreach(var pair in buildingMap)
				{
					IsoObject bldThis = pair.Value;

					stepEvt.m_Target = bldThis.gameObject;

					Vector3 destPos = bldThis.m_AIO.transform.localPosition;
					destPos.y = Camera.main.transform.localPosition.y; 

					float willTakeTime = float.Parse( stepEvt.m_Params[0], System.Globalization.CultureInfo.InvariantCulture);

					Coroutine camMoveCoro = StartCoroutine( MoveCameraPos( destPos, willTakeTime ));

					break;
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	/// <summary>
	/// Eases the camera with ratio sin(π/2 · elapsed/duration), using real time so the time scale
	/// does not affect it. With a 2 s duration, at 1 s the ratio is sin(π/4) ≈ 0.707, about 71% of
	/// the way. A duration of 0 or less moves nothing.
	/// </summary>
	public IEnumerator MoveCameraPos(Vector3 destPos, float durTime)
	{
		Vector3 curPos = Camera.main.transform.localPosition;
		float startedTime = Time.realtimeSinceStartup;
		
		Vector3 sumPos = destPos - curPos;// Dest - Origin
		
		while( Time.realtimeSinceStartup - startedTime < durTime )
		{
			float thisTimeRatio = Mathf.Sin( Mathf.PI * 0.5f * ((Time.realtimeSinceStartup - startedTime )/ durTime));
			
			Vector3 thisTimeDestPos = curPos;// 현재 위치.
			
			thisTimeDestPos.x += sumPos.x * thisTimeRatio;// 계산.
			thisTimeDestPos.z += sumPos.z * thisTimeRatio;
			// 이렇게 하면, Plane 위로만 배치.
			MyUtil.prepareIsoMove_SimplePos(thisTimeDestPos);
			
			yield return null;
		}
	}

	/// <summary>
	/// Copies the found event target into the shared m_Target for later step-target events.
	/// </summary>
	IEnumerator SetStepTargetUIObject(TutorStepEvent stepEvt)
	{
		while(null == m_Target)
		{
			yield return StartCoroutine(SetEventTarget(stepEvt));

			m_Target = stepEvt.m_Target;
		}
	}

	IEnumerator SetStepTargetHeroItemUIObject(TutorStepEvent stepEvt)
	{
		// Param 0 is the object type name and param 1 the level. Both are parsed before the search
		// and throw on bad input.
		ObjectTypeEnum onlyForBuildingType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_Params[0], true);

		int onlyForBuildingLv = int.Parse(stepEvt.m_Params[1]);

		while(null == m_Target)
		{
			yield return StartCoroutine(SetEventTarget(stepEvt));

										
			HeroPopupWindow heroWinScript = stepEvt.m_Target.GetComponent<HeroPopupWindow>();

			// Without a HeroPopupWindow the search ends and m_Target stays null.
			if(!heroWinScript)
				break;

			// Waits for the change-window parent, then for its HeroChangeTabWindow child, polling
			// every 0.3 s.
			while(!heroWinScript.m_ChangeWinParent)
				yield return new WaitForSeconds(0.3f);

			HeroChangeTabWindow changeWin = heroWinScript.m_ChangeWinParent.GetComponentInChildren<HeroChangeTabWindow>();

			while(!changeWin)
			{
				yield return new WaitForSeconds(0.3f);
				changeWin = heroWinScript.m_ChangeWinParent.GetComponentInChildren<HeroChangeTabWindow>();
			}

		    // The first candidate icon with matching type and level becomes m_Target. With no
		    // match it stays null.
		    List<ItemIcon> iconList = changeWin.GetCandidateList();
			int nSize = iconList.Count;
			for ( int i = 0; i < nSize; ++i)
			{
				ItemIcon ic = iconList[i];
				if (ic.m_objType == onlyForBuildingType &&
				    ic.m_objLv == onlyForBuildingLv)
				{
					m_Target = ic.gameObject;
					break;
				}
			}

			// Runs one pass, whether or not an icon matched.
			break;
		}
	}

	IEnumerator SetStepTargetBuffItemUIObject(TutorStepEvent stepEvt)
	{
		ObjectTypeEnum onlyForBuildingType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_Params[0], true);

		int onlyForBuildingLv = int.Parse(stepEvt.m_Params[1]);

		while(null == m_Target)
		{
			yield return StartCoroutine(SetEventTarget(stepEvt));


			// Same search over SkillExchangeWindow candidates. A missing window leaves m_Target
			// null.
			SkillExchangeWindow skillExchangeWinScript = stepEvt.m_Target.GetComponent<SkillExchangeWindow>();

			if (skillExchangeWinScript)
			{
				List<GachaItemIcon> iconList = skillExchangeWinScript.GetCandidateList();
				int nSize = iconList.Count;
				for ( int i = 0; i < nSize; ++i)
				{
					GachaItemIcon ic = iconList[i];
					if (ic.m_objType == onlyForBuildingType &&
					    ic.m_objLv == onlyForBuildingLv)
					{
						m_Target = ic.gameObject;
						break;
					}
				}
			}

			break;
		}
	}

	IEnumerator SetStepTargetScrollItemUIObject(TutorStepEvent stepEvt)
	{
		ObjectTypeEnum onlyForBuildingType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), stepEvt.m_Params[0], true);

		int onlyForBuildingLv = int.Parse(stepEvt.m_Params[1]);

		while(null == m_Target)
		{
			yield return StartCoroutine(SetEventTarget(stepEvt));


			// Same search over BuildingEnchantWindow candidates.
			BuildingEnchantWindow buildingEnchantWinScript = stepEvt.m_Target.GetComponent<BuildingEnchantWindow>();

			if (buildingEnchantWinScript)
			{
				List<GachaItemIcon> iconList = buildingEnchantWinScript.GetCandidateList();
				int nSize = iconList.Count;
				for ( int i = 0; i < nSize; ++i)
				{
					GachaItemIcon ic = iconList[i];
					if (ic.m_objType == onlyForBuildingType &&
					    ic.m_objLv == onlyForBuildingLv)
					{
						m_Target = ic.gameObject;
						break;
					}
				}
			}

			break;
		}
	}

	/// <summary>
	/// Stores the target in m_Target and moves it onto this step's layer. ResetAllEvent restores
	/// the saved layer through m_Target.
	/// </summary>
	IEnumerator SetUnLockStepTargetUi(TutorStepEvent stepEvt)
	{
		while(null == m_Target)
		{
			yield return StartCoroutine(SetEventTarget(stepEvt));

			m_Target = stepEvt.m_Target;

			stepEvt.m_BackupTargetLayer = stepEvt.m_Target.layer;
			stepEvt.m_Target.layer = gameObject.layer;
		}
	}

	public IEnumerator SetScrollDraggableCamera(TutorStepEvent stepEvt)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		UIDraggableCamera dragCam = stepEvt.m_Target.GetComponent<UIDraggableCamera>();

		if(null == dragCam)
			yield break;

		// The one param is an integer scroll direction passed to UIDraggableCamera.Scroll after
		// setting its wheel factor.
		if(stepEvt.m_Params.Count == 1)
		{
			int dir = int.Parse(stepEvt.m_Params[0]);
			dragCam.scrollWheelFactor = 0.01f;
			dragCam.Scroll(dir);
		}
	}

	public IEnumerator SetAddTutorCullingMaskToCamera(TutorStepEvent stepEvt)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		Camera evtRecvr = stepEvt.m_Target.GetComponent<Camera>();

		if(null == evtRecvr)
			yield break;

		// Adds this object's layer bit to the camera's culling mask; & 31 keeps the shift within 0
		// to 31, so layer 9 adds bit 512. ResetAllEvent clears the same bit.
		evtRecvr.cullingMask |= 1<<(gameObject.layer & 31);
	}

	public IEnumerator SetDeactivateComponent(TutorStepEvent stepEvt)
	{
		yield return StartCoroutine(SetEventTarget(stepEvt));

		if(stepEvt.m_Params.Count == 1)
		{
			// Param 0 is a type name resolved with Type.GetType, which needs a namespace-qualified
			// name and, outside the calling assembly, an assembly-qualified one. ResetAllEvent
			// enables the same component again.
			System.Type targetType = System.Type.GetType(stepEvt.m_Params[0]);
			Behaviour targetCompo = stepEvt.m_Target.GetComponent(targetType) as Behaviour;

			if(targetCompo)
			{
				targetCompo.enabled = false;
			}
		}
	}

	/// <summary>
	/// Undoes side effects of events 0 through m_iCurEvent, capped at the list size. With
	/// m_iCurEvent 4 and three events, indexes 0 to 2 are restored.
	/// </summary>
	void ResetAllEvent()
	{
		int lastEvtCnt = System.Math.Min(m_iCurEvent + 1, m_Events.Count);

		for(int i=0; i<lastEvtCnt; ++i)
		{
			TutorStepEvent evt = m_Events[i];

			if(evt.m_Type == TutorEventType.TEVENT_UNLOCK_UI)
			{
				StartCoroutine(RestoreUnLockUi(evt, false));
			}
			else if(evt.m_Type == TutorEventType.TEVENT_UNLOCK_AIOBJECT)
			{
					Coroutine restoreIsoObj = StartCoroutine(RestoreUnLockAIObject(evt));
			}
			else if(evt.m_Type == TutorEventType.TEVENT_UNLOCK_UI_WITH_CHILDREN)
			{
				Coroutine restoreIsoObj = StartCoroutine(RestoreUnLockUi(evt, true));
			}
			else if(evt.m_Type == TutorEventType.TEVENT_ACTIVATE_WAIT_FOR_CLICK)
			{
				Coroutine flickRestoreCor = StartCoroutine(RestoreFlickBuilding(evt));
			}
			else if(evt.m_Type == TutorEventType.TEVENT_DISABLE_DRAG_SCROLL_VIEW)
			{
				if(null != evt.m_Target)
				{
					UIDragScrollView eventRecvr = evt.m_Target.GetComponent<UIDragScrollView>();

					if(null != eventRecvr)
					{
						eventRecvr.enabled = true;
					}
				}
			}
			else if(evt.m_Type == TutorEventType.TEVENT_SCROLL_SCROLLVIEW)
			{
				if(null != evt.m_Target)
				{
					UIScrollView eventRecvr = evt.m_Target.GetComponent<UIScrollView>();

					if(null != eventRecvr)
					{
						// The scroll view's wheel factor is set to 0 here, not back to its earlier
						// value.
						eventRecvr.scrollWheelFactor = 0.0f;
					}
				}
			}
			else if(evt.m_Type == TutorEventType.TEVENT_UNLOCK_STEP_TARGET_UI_OBJECT)
			{
				if(null != m_Target)
				{
					m_Target.layer = evt.m_BackupTargetLayer;
				}
			}
			else if(evt.m_Type == TutorEventType.TEVENT_ADD_CULLING_MASK)
			{
				if(null != evt.m_Target)
				{
					Camera evtRecvr = evt.m_Target.GetComponent<Camera>();

					if(null != evtRecvr)
					{
						evtRecvr.cullingMask &= ~(1<<(gameObject.layer & 31));
					}
				}
			}
			else if( evt.m_Type == TutorEventType.TEVENT_DEACTIVATE_COMPONENT )
			{
				if( null != evt.m_Target )
				{
					System.Type targetType = System.Type.GetType(evt.m_Params[0]);
					Behaviour targetCompo = evt.m_Target.GetComponent(targetType) as Behaviour;

					if(targetCompo)
					{
						targetCompo.enabled = true;
					}
				}
			}
		}
	}


	/// <summary>
	/// Condition message handler; val must be a ProcCondition, or the cast throws. Start messages
	/// are counted only while waiting to start, and end messages only while waiting to end.
	/// </summary>
	public void ProcessConditionEventMsg(object val)
	{
		ProcCondition condVal = (ProcCondition)val;

		if(m_bWaitingStartCondition && ProcConditionHelper.IsSameCondition(condVal, m_StartCondition))
		{
			++m_startCondIncreaser;

			if(m_startCondIncreaser == m_startCondCnt)
			{
				// 콘디션 얻으면, DelTutorNotice
				MyUIManager.instance.m_NewTutorialMgr.DelTutorNotice(m_ParentTutorial.m_tutorialType);

				m_bWaitingStartCondition = false;

				// Stops all coroutines on this behaviour, including a pending Play, before the
				// events begin.
				StopAllCoroutines();

				StartFirstEvent();
			}

			// A matched start message returns here even below the count, so one message never
			// counts toward both conditions.
			return;
		}
		// 건물 클릭에 의한 종료 조건 체크.
		else if(ProcConditionType.PROCCOND_WAIT_INPUT_MDOWN_UP == m_EndCondition .m_conditionType)
		{
			// A click on the object named like m_Target is rewritten in place into an empty
			// PROCCOND_WAIT_INPUT_MDOWN_UP message, so the end-condition check below can match it.
			// This changes the caller's object.
			if(ProcConditionType.PROCCOND_INPUT_ON_OBJ_MOUSE_CLICK == condVal.m_conditionType)
			{
				if(null != m_Target)
				{
					if(m_Target.name == condVal.m_val)
					{
						condVal.m_conditionType = ProcConditionType.PROCCOND_WAIT_INPUT_MDOWN_UP;
						condVal.m_val = string.Empty;
					}
				}
			}
		}


		if(m_bWaitingEndCondition && ProcConditionHelper.IsSameCondition(condVal, m_EndCondition))
		{
			// For object-state endings, only messages whose faq equals the one recorded for the
			// tracked building count.
			if(ProcConditionType.PROCCOND_TUTORIAL_OBJECT_THIS_STATE == m_EndCondition.m_conditionType)
			{
				if(condVal.faq != m_EndCondition.faq)
					return;
			}

			++m_endCondIncreaser;

			if(m_endCondIncreaser == m_endCondCnt)
			{
				m_bWaitingEndCondition = false;

				// Stops pending lookups and polling before Complete. The restore coroutines
				// Complete starts afterwards are not affected.
				StopAllCoroutines();

				// 종료 처리.
				Complete();
			}
		}
	}
	
}
