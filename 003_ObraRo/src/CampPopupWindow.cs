/*
 * Drives a camp's unit window. It lists the units the camp can produce, the camp's production
 * queue or stocked sub units, and the player's gold, wood and cash. Clicks add units to the camp's
 * queue, paying gold or lumber, or take units back for a refund. Each change is also recorded in
 * m_ListUnitSettingLog through AddUnitSettingLog. SendUnitSettingLog sends that log as a single
 * request in three cases: a set delay after the first unsent change (checked in Update), on
 * deactivation, or just before a fill-camp purchase. Cash speed-ups work in two steps:
 * CreateCompleteUnitNowWindow stores a snapshot and opens a confirm dialog, and its OK callback
 * checks that snapshot against the camp's current state before spending cash.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 유닛(병사) 회사(영지) 창
public class CampPopupWindow : BasePopupWindow
{
	/// <summary>
	/// True from the first AddUnitSettingLog until SendUnitSettingLog runs. Update combines it with
	/// m_fFirstDirtyTime to decide when to flush the log.
	/// </summary>
	[System.NonSerialized] bool m_bDirty = false;
	/// <summary>
	/// Unsent unit changes for the current camp. AddUnitSettingLog may fold a change into the last
	/// entry. SendUnitSettingLog and Reset empty the list.
	/// </summary>
	[System.NonSerialized] List<UnitSettingLog> m_ListUnitSettingLog = new List<UnitSettingLog>( );
	// 갱신
	[System.NonSerialized] float m_fSendUnitSettingLogTime = 3.0f;
	/// <summary>
	/// Chooses where SetUnitNum reads the unit limit from. When false, OnSubUnitBtn also removes
	/// the returned unit from the camp itself.
	/// </summary>
	[System.NonSerialized] public bool m_bAttackCamp = true;
	/// <summary>
	/// SetParentAI copies the camp's id, object type and level into these three fields. Reset sets
	/// them back to 0, NONE and 1. SendUnitSettingLog and the list builders read them.
	/// </summary>
	ulong m_CampID = 0;
	ObjectTypeEnum m_CampObjType = ObjectTypeEnum.NONE;
	int m_CampLevel = 1;
	public GameObject m_MyCashLabel;
	public GameObject m_MyWoodLabel;
	public GameObject m_MyGoldLabel;
	/// <summary>
	/// Buttons for the equipped unit list, built by InitUnitList. GetUsingUnitSpace sums their
	/// stacks.
	/// </summary>
	[System.NonSerialized] public List<CampUnitButton> m_UnitItemIconSlot = new List<CampUnitButton>( );
	/// <summary>
	/// Buttons built by InitSubUnitList, one for each equipped item whose stack is at least 1.
	/// </summary>
	[System.NonSerialized] public List<CampUnitButton> m_SubUnitItemIconSlot = new List<CampUnitButton>( );
	/// <summary>
	/// Built by InitUnitQList in the same order as m_CurArmyCamp.m_ProducingUnits. OnPopQUnitBtn
	/// and OnChangeQSize rely on index i of this list matching index i of the queue.
	/// </summary>
	[System.NonSerialized] public List<CampUnitButton> m_listUnitItemIconInQ = new List<CampUnitButton>(); // 병력 만들기 큐
	[System.NonSerialized] GameObject m_CurSlotBtn = null;
	public GameObject m_UnitNumLabel; // 병영이 보유 가능한 유닛 수
	public GameObject m_UnitScrollView;
	public GameObject m_UnitScrollViewItem;
	public GameObject m_SubUnitScrollView;
	public GameObject m_SubUnitScrollViewItem;
	public GameObject m_GuideToUnitProduce; // temp 2014.09.24 / 유닛 생산 가이드
	public GameObject m_GuideToUnitDelete; // temp 2014.09.24 / 유닛 삭제 가이드
	/// <summary>
	/// When true, AddProduceUnitQ skips its queue room check.
	/// </summary>
	public bool m_bSkipUnitCapacity = false;
	AIObject m_CurrentTarget = null;
	/// <summary>
	/// The same object as m_CurrentTarget cast to AIArmyCamp, or null when the target is some other
	/// kind of AIObject. Queue and speed-up code reads the camp through this field.
	/// </summary>
	[System.NonSerialized] public AIArmyCamp m_CurArmyCamp = null;
	/// <summary>
	/// Holds the last total from GetUsingUnitSpace, which counts only the stacks in
	/// m_UnitItemIconSlot. SetUnitNum adds the queued size on its own.
	/// </summary>
	[System.NonSerialized] int m_iCurUsingUnitSpace = 0; // 현재 주둔 유닛수랑, 생산 대기 유닛수 더한 유닛수
	/// <summary>
	/// Set only when the log goes from clean to dirty. Later changes therefore do not push back the
	/// flush time.
	/// </summary>
	[System.NonSerialized] float m_fFirstDirtyTime = 0.0f;

	/// <summary>
	/// Delay passed to OpenCampWindowDelay when the player steps to the previous or next camp.
	/// </summary>
	public float m_AnotherWindowOpenDelay = 0.1f;
	public GameObject m_SliderTweenTarget;
	public GameObject m_LabelCurCampIndex;

	/// <summary>
	/// Snapshot written by CreateCompleteUnitNowWindow: the dialog id, price and resource type,
	/// plus the type and count of the first queue entry. The OK callbacks compare against it before
	/// charging.
	/// </summary>
	[System.NonSerialized] int m_CompleteUnitNowWinID = -1;
	[System.NonSerialized] AIObject m_CompleteUnitNowTarget;
	[System.NonSerialized] int m_CompleteUnitNowPrice;
	[System.NonSerialized] ObjectTypeEnum m_CompleteUnitNowCurType = ObjectTypeEnum.NONE;
	[System.NonSerialized] int m_CompleteUnitNowCurStack;

	public GameObject m_LabelProduceUnitState; // XX / XX Format
	public GameObject m_LabelCurUnitRemainedTime; // 훈련중인 유닛이 완료될 때 까지 남은 시간 표시
	public GameObject m_LabelTotalUnitRemainedTime; // 모든 유닛이 생산 완료될 때 까지 남은 시간 표시
	public GameObject m_DisableFillUnitBtn;
	public GameObject m_EnableFillUnitBtn;
	public GameObject m_LabelFillUnitPrice;
	/// <summary>
	/// Update refreshes the button state each time 0.5 seconds have passed since this time.
	/// </summary>
	[System.NonSerialized] float m_fLastUnitQUpdateTime = 0.0f; // Update()에서 초당 1회 갱신을 위해.
	/// <summary>
	/// Counts frames of forced refresh. While it is below 10, Update rebuilds the queue list every
	/// frame. MoveToCenter sets it back to 0.
	/// </summary>
	[System.NonSerialized] int m_iNumHackForActive = 0;
	/// <summary>
	/// Set while OnProduceUnitBtn runs, so a click that arrives during the resource prompt of an
	/// earlier add is ignored. OnOpenWindow clears it.
	/// </summary>
	[System.NonSerialized] bool m_bLockAddProduceUintQ = false;
	[System.NonSerialized] RscTypeEnum m_CompleteUnitNowRscType = RscTypeEnum.RSC_NONE;

	protected override void OnDeactivate()
	{
		// OnDeactive flushes unsent changes and clears the window state, and it runs before the
		// base deactivation.
		OnDeactive();
		base.OnDeactivate();
	}

	protected override void OnOpenWindow( ) {
		// Refreshes the resource labels on open. It also clears the add lock so that a value left
		// true by an add that never finished cannot block clicks after the window reopens.
		base.OnOpenWindow( );
		UpdateMyRsc( );
		m_bLockAddProduceUintQ = false;
	}

	public void OnDeactive( )
	{
		// Pending changes are sent before Reset clears the log, the camp id and the camp type that
		// the request uses.
		if( m_bDirty )
		{
			SendUnitSettingLog( );
		}
		// 2014.11.16
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu( m_CurrentTarget );

		// Reset comes after UpdateTargetMenu because it nulls m_CurrentTarget, which that call
		// receives.
		Reset( );
	}

	void SendUnitSettingLog( )
	{
		// An empty log sends nothing, but m_bDirty is still cleared below.
		if( m_ListUnitSettingLog.Count > 0 )
		{
			// Without time-based production, the request identifies the camp by its id and object
			// type. With it, the request sends the camp object and the silo list instead. In that
			// mode, if m_CurArmyCamp is null nothing is sent, yet the log is still cleared.
			if( MyUIManager.instance.m_bUseTimeProduce == false ) {
				GamePacketSend.instance.SendReqUnitProduce(
				 0,
				 m_CampID,
				 m_CampObjType,
				 -1, // 꼭 있을 거니까, -1을 넣어두마
				 0, // bUseGem
				 m_ListUnitSettingLog
				 );
			} else {
				if( m_CurArmyCamp != null ) {
					GamePacketSend.instance.SendReqUnitProduce(
						m_CurArmyCamp,
						m_ListUnitSettingLog,
						MyUIManager.instance.GetAllSilos() );
				}
			}
			m_ListUnitSettingLog.Clear( );
		}
		m_bDirty = false;
	}

	void Update( ) {
		// Flushes the log once the delay has passed, then refreshes the fill button, whose price
		// depends on the queue.
		if( m_bDirty ) {
			if( m_fFirstDirtyTime + m_fSendUnitSettingLogTime < Time.time ) {
				SendUnitSettingLog( );
				UpdateProducingUnitBtnState( ); // Update Q complete btn state
			}
		}

		// A periodic refresh keeps the remaining-time labels counting down while the window stays
		// open.
		if( m_fLastUnitQUpdateTime + 0.5f < Time.time ) {
			UpdateProducingUnitBtnState( );
			m_fLastUnitQUpdateTime = Time.time;
		}

		// Force Refresh 
		if( m_iNumHackForActive < 10 ) {
			// For the first 10 frames after the counter is reset, the queue list, the count label
			// and the buttons are all rebuilt.
			++m_iNumHackForActive;
			InitUnitQList( );
			UpdateNumProduceUnitState( );
			UpdateProducingUnitBtnState( );
		}
	}

	protected void Reset( )
	{
		// Called on deactivation. It drops the camp references and destroys the sub and queue
		// buttons. The left unit list is destroyed later, by InitUnitList.
		m_bDirty = false;
		m_CurSlotBtn = null;
		m_CurrentTarget = null;
		m_CurArmyCamp = null;
		m_CampID = 0;
		m_CampObjType = ObjectTypeEnum.NONE;
		m_CampLevel = 1;
		m_iCurUsingUnitSpace = 0;
		m_ListUnitSettingLog.Clear( );
		ClearSubUnitList( );
		ClearQUnitList( );
	}

	void SetParentAI( ulong nid, ObjectTypeEnum objtype, int ilevel )
	{
		m_CampID = nid;
		m_CampObjType = objtype;
		m_CampLevel = ilevel;
	}

	public void OpenCampTrainWindow( BasePopupWindow prev, AIObject ai, bool bAttackCamp )
	{
		m_bAttackCamp = bAttackCamp;
		m_CurrentTarget = ai;
		m_CurArmyCamp = ai as AIArmyCamp;
		// The camp id, type and level must be set before InitUnitList, because it reads them to
		// find the equipped items and to decide which units are locked.
		SetParentAI( ai.m_IO.m_UniqueId, ai.m_AIRecord.m_ObjectTypeEnum, ai.Level );
		ActivateAndWaitInit( prev );
		InitUnitList( );

		// The queue list and its count label exist only in time-based production mode. In the
		// other mode those UI objects are left as they were.
		if( MyUIManager.instance.m_bUseTimeProduce ) {
			InitUnitQList( );
			UpdateNumProduceUnitState( );
		}

		UpdateProducingUnitBtnState( );
		SetUnitNum( );
		// Zeroing both ends of the slider tween and rewinding it makes the window open at its
		// origin, even if an earlier camp switch left it offset.
		if( m_SliderTweenTarget != null ) {
			TweenPosition TW = m_SliderTweenTarget.GetComponent<TweenPosition>( );
			if( TW ) {
				TW.from = Vector3.zero;
				TW.to = Vector3.zero;
				TW.ResetToBeginning( );
			}
		}

		UpdateCurCampIndexLabel( );
		StartBodyOpen( );
		UpdateProducingUnitBtnState( );
	}

	/// <summary>
	/// First hides every speed-up label and button, then shows only those that fit the camp's
	/// current queue. The last step hides both fill buttons outside time-based production.
	/// </summary>
	void UpdateProducingUnitBtnState( ) {
		// Init
		if( m_EnableFillUnitBtn != null ) {
			NGUITools.SetActiveWithoutSendMessage( m_EnableFillUnitBtn, false );
		}
		if( m_DisableFillUnitBtn != null ) {
			NGUITools.SetActiveWithoutSendMessage( m_DisableFillUnitBtn, false );
		}
		if( m_LabelFillUnitPrice != null ) {
			NGUITools.SetActiveWithoutSendMessage( m_LabelFillUnitPrice, false );
		}
		if( m_LabelCurUnitRemainedTime != null ) {
			NGUITools.SetActiveWithoutSendMessage( m_LabelCurUnitRemainedTime, false );
		}
		if( m_LabelTotalUnitRemainedTime != null ) {
			NGUITools.SetActiveWithoutSendMessage( m_LabelTotalUnitRemainedTime, false );
		}

		// Is -1 when there is no camp, which keeps the total time label hidden.
		int iFullCampNeedTime = GetNeedTimeForFullCamp( );
		int iFullCampNeedPrice = MyUIManager.instance.CalcNeedGemForTime( iFullCampNeedTime );

		bool bProducingState = false;
		if( m_CurArmyCamp != null ) {
			if( m_CurArmyCamp.m_ProducingUnits.Count > 0 ) {
				bProducingState = true;

				if( m_LabelCurUnitRemainedTime != null ) {
					NGUITools.SetActiveWithoutSendMessage( m_LabelCurUnitRemainedTime, true );
					UILabel uil = m_LabelCurUnitRemainedTime.GetComponent<UILabel>( );
					if( uil != null ) {
						// Shows a countdown for the first queue entry only while the camp has room
						// below its producible maximum and can fit that unit's type. Otherwise it
						// shows the localized stop message.
						if(
							m_CurArmyCamp.GetCurProducedUnitRoomSpace() < m_CurArmyCamp.GetMaxProducibleUnit( )
							&& m_CurArmyCamp.IsHaveEnoughSpace( m_CurArmyCamp.m_ProducingUnits[0].type )
							) {
							int curUnitRemainedTime = m_CurArmyCamp.GetRealRemainedTime( );
							// A remaining time below zero is shown as 0 rather than as a negative
							// time.
							if( curUnitRemainedTime < 0 ) {
								curUnitRemainedTime = 0;
							}
							uil.text = MyUIManager.GetTimeString( curUnitRemainedTime );
						} else {
							uil.text = Localization.instance.Get( "STOP_PRODUCE" );
						}
					}
				}
				if( m_LabelTotalUnitRemainedTime != null ) {
					if( iFullCampNeedTime >= 0 ) {
						NGUITools.SetActiveWithoutSendMessage( m_LabelTotalUnitRemainedTime, true );
						UILabel uil = m_LabelTotalUnitRemainedTime.GetComponent<UILabel>( );
						if( uil != null ) {
							uil.text = MyUIManager.GetTimeString( iFullCampNeedTime );
						}
					} else {
						NGUITools.SetActiveWithoutSendMessage( m_LabelTotalUnitRemainedTime, false );
					}
				}

				if( m_LabelFillUnitPrice != null ) {
					// The enabled fill button and its price appear only when both the time and the
					// gem price are positive. For example, a time of 0 shows the disabled button
					// with no price.
					if( iFullCampNeedPrice > 0 && iFullCampNeedTime > 0 ) {
						NGUITools.SetActiveWithoutSendMessage( m_LabelFillUnitPrice, true );
						UILabel uil = m_LabelFillUnitPrice.GetComponent<UILabel>( );
						if( uil != null ) {
							uil.text = MyUIManager.GetHundredNumberString( iFullCampNeedPrice );
						}

						if( m_EnableFillUnitBtn != null ) {
							NGUITools.SetActiveWithoutSendMessage( m_EnableFillUnitBtn, true );
						}
						if( m_DisableFillUnitBtn != null ) {
							NGUITools.SetActiveWithoutSendMessage( m_DisableFillUnitBtn, false );
						}
					} else {
						NGUITools.SetActiveWithoutSendMessage( m_LabelFillUnitPrice, false );
						if( m_EnableFillUnitBtn != null ) {
							NGUITools.SetActiveWithoutSendMessage( m_EnableFillUnitBtn, false );
						}
						if( m_DisableFillUnitBtn != null ) {
							NGUITools.SetActiveWithoutSendMessage( m_DisableFillUnitBtn, true );
						}
					}
				}
			}
		}

		// With no camp or an empty queue, only the disabled fill button remains visible.
		if( bProducingState == false ) {
			if( m_LabelCurUnitRemainedTime != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_LabelCurUnitRemainedTime, bProducingState );
			}
			if( m_LabelTotalUnitRemainedTime != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_LabelTotalUnitRemainedTime, false );
			}
			if( m_LabelFillUnitPrice != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_LabelFillUnitPrice, false );
			}
			if( m_EnableFillUnitBtn != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_EnableFillUnitBtn, false );
			}
			if( m_DisableFillUnitBtn != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_DisableFillUnitBtn, true );
			}
		}

		//  마을에서만 해당 버튼 동작
		if( MyUIManager.instance.m_bUseTimeProduce == false ) {
			// Runs last, so outside time-based production it overrides whichever fill button the
			// earlier steps chose.
			if( m_EnableFillUnitBtn != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_EnableFillUnitBtn, false );
			}
			if( m_DisableFillUnitBtn != null ) {
				NGUITools.SetActiveWithoutSendMessage( m_DisableFillUnitBtn, false );
			}
		}
	}

	/// <summary>
	/// Used when the window switches to another camp while open. It follows the same rebuild steps
	/// as OpenCampTrainWindow without reactivating, and MoveWin(0, true) slides the panel back
	/// toward the centre.
	/// </summary>
	public void MoveToCenter( AIObject ai ) {
		m_CurrentTarget = ai;
		m_CurArmyCamp = ai as AIArmyCamp;
		SetParentAI( ai.m_IO.m_UniqueId, ai.m_AIRecord.m_ObjectTypeEnum, ai.Level );
		InitUnitList( );

		if( MyUIManager.instance.m_bUseTimeProduce ) {
			InitUnitQList( );
			UpdateNumProduceUnitState( );
		}

		SetUnitNum( );
		UpdateCurCampIndexLabel( );
		UpdateProducingUnitBtnState( );
		UpdateMyRsc( );
		MoveWin( 0.0f, true );
		UpdateProducingUnitBtnState( );
		// Restarts the 10-frame forced refresh in Update for the new camp.
		m_iNumHackForActive = 0;
	}

	void AddUnitSettingLog( ulong nItemID, int ilevel, int iChangeValue, int usedCash )
	{
		// Only the first change of a batch sets the time that Update counts the send delay from.
		if( m_bDirty == false )
		{
			m_fFirstDirtyTime = Time.time;
		}

		m_bDirty = true;

		bool bBackNew = true;
		// A change is folded into the last log entry only when neither of them used cash and both
		// have the same item id, the same level and the same sign. For example, +1 then +1 on one
		// item leaves a single entry of +2; a following -1 adds a new entry.
		if( m_ListUnitSettingLog.Count > 0 && usedCash == 0 )
		{
			UnitSettingLog lastlog = m_ListUnitSettingLog[m_ListUnitSettingLog.Count-1];
			if( lastlog.m_NIDItem == nItemID && lastlog.m_iUsedCash == 0
				&& ilevel == lastlog.m_iLevel ) {
				if( 0 < lastlog.m_iChangeValue && 0 < iChangeValue )
				{
					lastlog.m_iChangeValue += iChangeValue;
					bBackNew = false;
				}
				else if( lastlog.m_iChangeValue < 0 && iChangeValue < 0 )
				{
					lastlog.m_iChangeValue += iChangeValue;
					bBackNew = false;
				}
			}
		}

		// Cash-paid changes always get their own entry, because the merge above is skipped when
		// usedCash is not 0.
		if( bBackNew )
		{
			UnitSettingLog log = new UnitSettingLog( );
			log.m_NIDItem = nItemID;
			log.m_iChangeValue = iChangeValue;
			log.m_iUsedCash = usedCash;
			log.m_iLevel = ilevel;
			m_ListUnitSettingLog.Add( log );
		}
	}

	void ClearUnitList( )
	{
		// Destroys the UI objects before clearing the list, so that rebuilding does not leave
		// orphaned buttons in the grid.
		for( int ix = 0; ix < m_UnitItemIconSlot.Count; ix++ )
		{
			MyUIManager.instance.DestroyUIObject( m_UnitItemIconSlot[ix].gameObject );
		}
		m_UnitItemIconSlot.Clear( );
	}

	void ClearSubUnitList( )
	{
		for( int ix = 0; ix < m_SubUnitItemIconSlot.Count; ix++ ) {
			MyUIManager.instance.DestroyUIObject( m_SubUnitItemIconSlot[ix].gameObject );
		}
		m_SubUnitItemIconSlot.Clear( );
	}

	void ClearQUnitList() {
		for( int ix = 0; ix < m_listUnitItemIconInQ.Count; ix++ ) {
			MyUIManager.instance.DestroyUIObject( m_listUnitItemIconInQ[ix].gameObject );
		}
		m_listUnitItemIconInQ.Clear();
	}

	void InitUnitList( )
	{
		// Unit locks are decided against the camp's current level. The required level shown on a
		// locked unit is searched up to the building's max level.
		int ilevel = m_CampLevel;
		// check MaxLevel
		AIRecordXml Record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( m_CampObjType );
		// Stays 1 when the camp type has no AIRecordXml entry.
		int ibld_maxlevel = 1;
		if( Record != null ) {
			ibld_maxlevel = Record.m_MaxLevel;
		}

		// The equipped list is cloned, so later changes to the player's list do not alter the
		// items these buttons hold.
		List<UsingGachaItem> srcList = MyGameManager.instance.m_ActivePlayer.m_MyShopItemList.GetEquipedObject( m_CampID ); // 임시: client에 반영되는 시간보다, 유저가 이 창을 여는 시간이 더 빠를 수 있으니
		List<UsingGachaItem> slot = null;
		if( srcList != null ) {
			slot = UIUtil.CloneList( srcList );
		}

		ClearUnitList( );
		// The template is active only while copies are made from it. It is switched off before the
		// grid coroutine repositions the scroll view.
		NGUITools.SetActiveWithoutSendMessage( m_UnitScrollViewItem, true );
		UIScrollView scrollView = m_UnitScrollView.GetComponent<UIScrollView>( );
		if( slot != null ) {
			for( int ix = 0; ix < slot.Count; ix++ ) {
				GameObject obj = CreateScrollViewItem( m_UnitScrollViewItem );
				CampUnitButton unitIcon = obj.GetComponent<CampUnitButton>( );
				if( unitIcon ) {
					m_UnitItemIconSlot.Add( unitIcon );
					unitIcon.SetGachaItem( slot[ix] );
					unitIcon.SetEventReceiver( gameObject );
					unitIcon.SetEventMsg( "OnProduceUnitBtn" );

					// An unlocked unit can be produced at the current camp level. A locked one
					// shows the lowest camp level returned by GetEnableCampLevel.
					if( MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.IsEnableUnit( slot[ix].m_ObjectType, m_CampObjType, ilevel ) == true ) {
						unitIcon.SetLock( false );
					} else {
						int ineedmin_camplevel = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetEnableCampLevel( slot[ix].m_ObjectType, m_CampObjType, ibld_maxlevel );
						unitIcon.SetUnitLock( true, ineedmin_camplevel );
					}
				}
			}
		}
		UIGrid grid = m_UnitScrollViewItem.GetComponent<UIGrid>( );
		NGUITools.SetActiveWithoutSendMessage( m_UnitScrollViewItem, false );
		StartCoroutine( MyUIManager.GridDragPanelRepos( grid, scrollView ) );
	}

	/// <summary>
	/// Rebuilds one button per entry of the camp's m_ProducingUnits, in order. The queue buttons
	/// send OnPopQUnitBtn.
	/// </summary>
	void InitUnitQList() {
		// remove old
		ClearQUnitList();

		// Create Unit Q Info UI : if null then loop is not runned.
		NGUITools.SetActiveWithoutSendMessage( m_SubUnitScrollViewItem, true );
		UIScrollView scrollView = m_SubUnitScrollView.GetComponent<UIScrollView>();

		if( m_CurrentTarget != null ) {
			AIArmyCamp currentCampAI = m_CurrentTarget as AIArmyCamp;
			if( currentCampAI != null ) {
				for( int ix = 0; ix < currentCampAI.m_ProducingUnits.Count; ix++ ) {
					GameObject obj = CreateScrollViewItem( m_SubUnitScrollViewItem, true );
					CampUnitButton unitIcon = obj.GetComponent<CampUnitButton>();
					if( unitIcon != null ) {
						ProducingUnitInfo unit = currentCampAI.m_ProducingUnits[ix];
						m_listUnitItemIconInQ.Add( unitIcon );
						unitIcon.SetQIcon( unit.type, unit.level, unit.iNum );
						unitIcon.SetEventReceiver( this.gameObject );
						unitIcon.SetEventMsg( "OnPopQUnitBtn" );
						unitIcon.SetLock( false );
					}
				}
			}
		}

		// Temp - 2014.09.14
		bool bUnitInQ = (m_listUnitItemIconInQ.Count != 0 || false);
		if( m_GuideToUnitProduce )
			NGUITools.SetActiveWithoutSendMessage( m_GuideToUnitProduce, !bUnitInQ );
		if( m_GuideToUnitDelete )
			NGUITools.SetActiveWithoutSendMessage( m_GuideToUnitDelete, bUnitInQ );
		// ~Temp - 2014.09.14

		//Center camera to Unit Q
		UIGrid grid = m_SubUnitScrollViewItem.GetComponent<UIGrid>();
		NGUITools.SetActiveWithoutSendMessage( m_SubUnitScrollViewItem, false );
		StartCoroutine( MyUIManager.GridDragPanelRepos( grid, scrollView ) );
	}

	/// <summary>
	/// Lists only equipped items with a stack of at least 1. Each button sends OnSubUnitBtn, and
	/// the guides follow whether any were listed.
	/// </summary>
	void InitSubUnitList() {
		ClearSubUnitList();

		List<UsingGachaItem> srcList = MyGameManager.instance.m_ActivePlayer.m_MyShopItemList.GetEquipedObject( m_CampID ); // 임시: client에 반영되는 시간보다, 유저가 이 창을 여는 시간이 더 빠를 수 있으니
		List<UsingGachaItem> slot = null;
		if( srcList != null ) {
			slot = UIUtil.CloneList( srcList );
		}

		NGUITools.SetActiveWithoutSendMessage( m_SubUnitScrollViewItem, true );
		UIScrollView scrollView = m_SubUnitScrollView.GetComponent<UIScrollView>();
		if( slot != null ) {
			for( int ix = 0; ix < slot.Count; ix++ ) {
				if( slot[ix].m_Stack < 1 ) {
					continue;
				}

				GameObject obj = CreateScrollViewItem( m_SubUnitScrollViewItem, true );
				CampUnitButton unitIcon = obj.GetComponent<CampUnitButton>( );
				if( unitIcon ) {
					m_SubUnitItemIconSlot.Add( unitIcon );
					unitIcon.SetGachaItem( slot[ix] );
					unitIcon.SetEventReceiver( gameObject );
					unitIcon.SetEventMsg( "OnSubUnitBtn" );
					unitIcon.SetLock( false );
				}
			}
		}
		
		// Temp - 2014.09.14
		bool bUnitInQ = (m_SubUnitItemIconSlot.Count != 0 || false);
		if( m_GuideToUnitProduce )
			NGUITools.SetActiveWithoutSendMessage( m_GuideToUnitProduce, !bUnitInQ );
		if( m_GuideToUnitDelete )
			NGUITools.SetActiveWithoutSendMessage( m_GuideToUnitDelete, bUnitInQ );
		// ~Temp - 2014.09.14

		UIGrid grid = m_SubUnitScrollViewItem.GetComponent<UIGrid>( );
		NGUITools.SetActiveWithoutSendMessage( m_SubUnitScrollViewItem, false );
		StartCoroutine( MyUIManager.GridDragPanelRepos( grid, scrollView ) );
	}

	/// <summary>
	/// Makes a copy of the template at the template's position and scale. It names the copy with a
	/// zero-padded index equal to the list's count before the add, so the third main button becomes
	/// UnitBtn_002.
	/// </summary>
	GameObject CreateScrollViewItem( GameObject template, bool bSubUnit = false )
	{
		GameObject item = MyUIManager.instance.NewUIObject( template );
		item.transform.localPosition = template.transform.localPosition;
		item.transform.localScale = template.transform.localScale;

		if( bSubUnit ) {
			int iOrderingValue = 0;
			// Sub-list copies take their index from the queue list in time-based production mode
			// and from the sub list otherwise, matching the list the caller is filling.
			if( MyUIManager.instance.m_bUseTimeProduce ) {
				iOrderingValue = m_listUnitItemIconInQ.Count;
			} else {
				iOrderingValue = m_SubUnitItemIconSlot.Count;
			}
			string strN = string.Format( "{0:000}", iOrderingValue );
			item.name = "SubUnitBtn_" + strN;
		} else {
			string strN = string.Format( "{0:000}", m_UnitItemIconSlot.Count );
			item.name = "UnitBtn_" + strN;
		}

		return item;
	}

	// 왼쪽 Army 목록 클릭 시.
	IEnumerator OnProduceUnitBtn( GameObject sender )
	{
		// Drops the click while an earlier add is still waiting on its resource prompt.
		if( m_bLockAddProduceUintQ ) {
			yield break;
		}
		m_bLockAddProduceUintQ = true;

		// Adds only when this window's panel is the top one. Otherwise it releases the pressed
		// button so that it does not stay held under another popup.
		if( m_BasePanelDepth >= GetLastPanelDepth() ) {
			yield return StartCoroutine( AddProduceUnitQ( sender ) );
		} else {
			PressingButton button = sender.GetComponentInChildren<PressingButton>( );
			button.OnBtnReleased( null );
		}

		m_bLockAddProduceUintQ = false;
	}

	/// <summary>
	/// Takes one unit from the clicked button, checks camp room and resources, pushes the unit onto
	/// the camp queue, logs it, spends the resources and refreshes the UI. Any failed check ends
	/// the coroutine quietly, apart from the room-full message.
	/// </summary>
	IEnumerator AddProduceUnitQ( GameObject sender ) {
		CampUnitButton smallUnitIcon = sender.GetComponent<CampUnitButton>( );
		if( smallUnitIcon.m_Item == null ) {
			yield break;
		}

		if( m_CurrentTarget == null ) {
			yield break;
		}

		AIArmyCamp currentCampAI = m_CurrentTarget as AIArmyCamp;
		if( currentCampAI == null ) {
			yield break;
		}

		int iLevel = smallUnitIcon.m_Item.m_Level;
		ObjectTypeEnum UnitType = smallUnitIcon.m_Item.m_ObjectType;

		int iPrice = 0;

		ObjectLevelXml Record = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( UnitType, iLevel );

		if( Record == null ) {
			yield break;
		}

		if( UnitType != ObjectTypeEnum.NONE ) {
			// This used space is measured before the add. It is only passed to the tutorial
			// message below.
			int iCurUsedQUnitRoomSpace = currentCampAI.GetCurProducedUnitRoomSpace() + currentCampAI.GetUsedQSize();
			int iCurCampAIUnitCapacity = currentCampAI.GetMaxQSize();

			if( m_bSkipUnitCapacity == false ) {
				AIRecordXml AIObjectRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( UnitType );
				// A unit type with no AIRecordXml entry is treated as lacking room, just like a
				// full queue.
				if( AIObjectRecord == null || currentCampAI.IsHaveEnoughQSpace(AIObjectRecord.m_CampNeedRoomCount)==false ) {
					string strError = Localization.instance.Get("ERR_UNIT_PRODUCE_SPACE_FULL");
					MyUIManager.instance.CreateMsgBox(strError, false);
					PressingButton button = sender.GetComponentInChildren<PressingButton>();
					button.OnBtnReleased(null);
					yield break;
				}
			}

			iPrice = Record.m_GoldForProduceInUnit;
			int iRscPrice_Wood = Record.m_LumberForProduceInUnit;

			// CheckRsc reports through static fields of TemptationManager. Those fields are read
			// immediately after it finishes, before any other check can overwrite them.
			yield return StartCoroutine( TemptationManager.CheckRsc( null, 0, iPrice, iRscPrice_Wood ) );

			if( TemptationManager.m_bRet == false ) {
				yield break;
			}

			int iRealConsumedCash = TemptationManager.m_iCash;
			int iRealConsumedGold = TemptationManager.m_iGold;
			int iRealConsumedLumber = TemptationManager.m_iLumber;

			// The log, the cash deduction and the gold and lumber deduction happen only if the
			// camp accepted the unit. The cash amount is whatever CheckRsc settled on, which may
			// be 0.
			if( currentCampAI.AddProduceUnitQ( smallUnitIcon.m_Item.m_UniqueID, 1, true ) ) {
				AddUnitSettingLog( smallUnitIcon.m_Item.m_UniqueID, smallUnitIcon.m_Item.m_Level, 1, iRealConsumedCash );
				bool bRetForUpdateCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iRealConsumedCash );

				bool bSetTR = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( iRealConsumedGold, iRealConsumedLumber, 0 );

				OnChangeQSize( ); //  내부에서 UpdateProducingUnitBtnState() 호출.
				UpdateMyRsc( );
			}

			// 2014/10/23 양병( 유닛 생산 튜토리얼 target uppercamp )
			MyUIManager.instance.SendTutorialMessage( new ProcCondition( ProcConditionType.ePCT_UNAME, iCurUsedQUnitRoomSpace.ToString( ), 0 ) );

		}

		yield break;
	}

	//  설정큐에 있는 병영유닛 버튼 클릭 --- ( 마을에서만 동작 )
	IEnumerator OnPopQUnitBtn( GameObject sender )
	{
		if( m_BasePanelDepth < GetLastPanelDepth( ) ) {
			PressingButton button = sender.GetComponentInChildren<PressingButton>( );
			if( button ) {
				button.OnBtnReleased( null );
			}
			yield break;
		}

		CampUnitButton unitIcon = null;
		int index = -1;
		// check selected icon index
		for( int i = 0; i < m_listUnitItemIconInQ.Count; i++ ) {
			if( sender == m_listUnitItemIconInQ[i].gameObject ) {
				index = i;
				unitIcon = m_listUnitItemIconInQ[i];
				break;
			}
		}
		if( index < 0 || unitIcon == null ) {
			yield break;
		}

		AIArmyCamp currentCampAI = m_CurrentTarget as AIArmyCamp;
		if( currentCampAI == null ) {
			yield break;
		}

		ProducingUnitInfo unit = currentCampAI.m_ProducingUnits[index];
		ObjectTypeEnum et = unit.type;
		int level = unit.level;
		ulong nid = unit.lastIOUniqueID; // SubUnit ID(NID)
		ObjectLevelXml record = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( et, level );
		if( record == null ) {
			yield break;
		}

		//  1) 영지에 돌아갈 자원이 있는지 확인
		RscTypeEnum eRscType = RscTypeEnum.RSC_NONE;
		int iRscCnt = 0;
		if( 0 < record.m_GoldForProduceInUnit ) {
			eRscType = RscTypeEnum.RSC_GOLD;
			iRscCnt = record.m_GoldForProduceInUnit;
		} else if( 0 < record.m_LumberForProduceInUnit ) {
			eRscType = RscTypeEnum.RSC_LUMBER;
			iRscCnt = record.m_LumberForProduceInUnit;
		}

		yield return StartCoroutine( TemptationManager.CheckCanTakeResource( eRscType, iRscCnt ) );

		if( TemptationManager.m_bRet == false ) {
			yield break;
		}

		// 2) 영지로 자원 돌리기 및 관련 작업
		index = currentCampAI.m_ProducingUnits.IndexOf( unit );
		if( index < 0 ) {
			yield break;
		}
		if( currentCampAI.RemoveQUnit( index, true ) ) {
			// 2.1) 자원을 실제로 준다.
			MyUIManager.instance.RefundUnit( et, level, 1 );

			// 2.2) 매니저에게 변화 정보 알림
			AddUnitSettingLog( nid, level, -1, 0 );

			// 2.3) UI 갱신
			OnChangeQSize( );
			UpdateMyRsc( );
		}
	}

	/// <summary>
	/// Returns one stocked sub unit. It refunds that unit's cost, lowers the item's stack and logs
	/// -1. The check and refund follow the same steps as OnPopQUnitBtn.
	/// </summary>
	IEnumerator OnSubUnitBtn( GameObject sender ) {
		if( m_BasePanelDepth < GetLastPanelDepth() ) {
			PressingButton button = sender.GetComponentInChildren<PressingButton>();
			if( button != null ) {
				button.OnBtnReleased( null );
			}
			yield break;
		}

		CampUnitButton smallUnitIcon = sender.GetComponent<CampUnitButton>();
		if( smallUnitIcon.m_Item == null ) {
			yield break;
		}

		int iLevel = smallUnitIcon.m_Item.m_Level;
		ObjectTypeEnum UnitType = smallUnitIcon.m_Item.m_ObjectType;
		if( smallUnitIcon.m_Item.m_Stack > 0 ) {
			// 1) 영지 자원 돌리기
			RscTypeEnum eRscType = RscTypeEnum.RSC_NONE;
			int iRscCnt = 0;
			ObjectLevelXml Record = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( UnitType, iLevel );
			if( Record == null ) {
				yield break;
			}
			if( 0 < Record.m_GoldForProduceInUnit ) {
				eRscType = RscTypeEnum.RSC_GOLD;
				iRscCnt = Record.m_GoldForProduceInUnit;
			} else if( 0 < Record.m_LumberForProduceInUnit ) {
				eRscType = RscTypeEnum.RSC_LUMBER;
				iRscCnt = Record.m_LumberForProduceInUnit;
			}

			yield return StartCoroutine( TemptationManager.CheckCanTakeResource( eRscType, iRscCnt ) );

			if( TemptationManager.m_bRet == false ) {
				yield break;
			}

			// The stack is checked again after the prompt, because it can drop to 0 while the
			// coroutine waits.
			if( smallUnitIcon.m_Item.m_Stack <= 0 ) {
				yield break;
			}

			// 2) 영지로 자원돌리기, 부대 회수
			m_bDirty = true;
			MyUIManager.instance.RefundUnit( UnitType, iLevel, 1 );

			smallUnitIcon.m_Item.m_Stack--;
			// Only outside attack mode is the unit also removed from the camp's own roster.
			if( m_bAttackCamp == false ) // 공격하기 전 전투 유닛 관리 상태이면
			{
				if( m_CurrentTarget != null ) {
					AIArmyCamp currentCampAI = m_CurrentTarget as AIArmyCamp;
					if( currentCampAI != null ) {
						currentCampAI.RemoveUnit( UnitType, iLevel, 1 );
					}
				}
			}
			AddUnitSettingLog( smallUnitIcon.m_Item.m_UniqueID, smallUnitIcon.m_Item.m_Level, -1, 0 );

			OnChangeItemStack( smallUnitIcon, true );
		}
	}

	/// <summary>
	/// Writes used space, meaning produced units plus queued room, over the camp's producible
	/// maximum, through the localized format. Both numbers are 0 without a camp.
	/// </summary>
	void UpdateNumProduceUnitState() {
		// Init
		int iCurUsedQUnitRoomSpace = 0;
		int iCurCampAIUnitCapacity = 0;
		if( m_LabelProduceUnitState != null ) {
			// Update cur and max
			if( m_CurArmyCamp != null ) {
				iCurCampAIUnitCapacity = m_CurArmyCamp.GetMaxProducibleUnit( );
				iCurUsedQUnitRoomSpace = m_CurArmyCamp.GetCurProducedUnitRoomSpace() + m_CurArmyCamp.GetUsedQSize();
			}
			UILabel uil = m_LabelProduceUnitState.GetComponent<UILabel>();
			if( uil ) {
				uil.text = string.Format( Localization.instance.Get("NumUnitInQ_2"), iCurUsedQUnitRoomSpace, iCurCampAIUnitCapacity );
			}
		}
	}

	/// <summary>
	/// Keeps the queue buttons in step with the camp's queue after any change. A count mismatch
	/// forces a full rebuild, while equal counts update each button in place.
	/// </summary>
	void OnChangeQSize( ) {
		UpdateProducingUnitBtnState( ); // update complete btn

		if( m_CurrentTarget == null ) {
			return;
		}

		AIArmyCamp currentCampAI = m_CurrentTarget as AIArmyCamp;
		if( currentCampAI == null ) {
			return;
		}

		int srcListCount = currentCampAI.m_ProducingUnits.Count;
		int dstListCount = m_listUnitItemIconInQ.Count;
		if( dstListCount != srcListCount ) { // 생성
			InitUnitQList( );
		} else { // 값 동기화
			for( int ix = 0; ix < currentCampAI.m_ProducingUnits.Count; ix++ ) {
				ProducingUnitInfo unitIteam = currentCampAI.m_ProducingUnits[ix];
				CampUnitButton btn = m_listUnitItemIconInQ[ix];
				// A button whose type or level no longer matches its entry is re-skinned. A
				// matching one only gets its count updated.
				if( unitIteam.type != btn.GetItemType( ) || unitIteam.level != btn.GetItemLevel( ) ) {
					btn.SetQIcon( unitIteam.type, unitIteam.level, unitIteam.iNum );
					continue;
				}
				btn.SetStack( unitIteam.iNum );
			}
		}

		UpdateNumProduceUnitState( );
		SetUnitNum( );
	}

	/// <summary>
	/// Public entry point for an item-stack change made elsewhere. It refreshes the queue UI and
	/// then the main-list button for that item's type.
	/// </summary>
	public void OnChangeItemStack( UsingGachaItem item ) {
		OnChangeQSize( );

		if( item == null ) {
			return;
		}

		CampUnitButton campbtn = GetCampUnitBtn( item.m_ObjectType, false );
		if( campbtn != null ) {
			campbtn.OnUpdateItemStack( );
		}

		SetUnitNum( );
	}

	/// <summary>
	/// Refreshes the clicked button and the button for the same type in the other list. The sub
	/// list is rebuilt when an item appears in it or leaves it.
	/// </summary>
	void OnChangeItemStack( CampUnitButton campbtn, bool bSubItem = false )
	{
		UpdateMyRsc( );
		campbtn.OnUpdateItemStack( );
		if( campbtn.m_Item != null )
		{
			CampUnitButton otherbtn = GetCampUnitBtn( campbtn.m_Item.m_ObjectType, !bSubItem );
			if( otherbtn != null ) {
				otherbtn.OnUpdateItemStack( );
			}
		}

		SetUnitNum( );

		// From the sub side, a stack that reaches 0 drops the item from the sub list. From the
		// main side, a stack of exactly 1 means the item has just become eligible to appear there.
		if( bSubItem )
		{
			if( campbtn.m_Item != null && campbtn.m_Item.m_Stack == 0 ) {
				InitSubUnitList( );
			}
		}
		else
		{
			if( campbtn.m_Item != null && campbtn.m_Item.m_Stack == 1 ) {
				InitSubUnitList( );
			}
		}
	}

	/// <summary>
	/// Returns the first button in the chosen list whose item has this object type, regardless of
	/// level, or null if none does.
	/// </summary>
	CampUnitButton GetCampUnitBtn( ObjectTypeEnum objtype, bool bFromSubList )
	{
		List<CampUnitButton> srcList = m_UnitItemIconSlot;
		if( bFromSubList ) {
			srcList = m_SubUnitItemIconSlot;
		}
		for( int ix = 0; ix < srcList.Count; ix++ )
		{
			if( srcList[ix].m_Item != null )
			{
				if( objtype == srcList[ix].m_Item.m_ObjectType )
				{
					return srcList[ix];
				}
			}
		}

		return null;
	}


	/// <summary>
	/// Refreshes the game menu first, then copies the player's gold, wood and cash into this
	/// window's labels.
	/// </summary>
	public void UpdateMyRsc( )
	{
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo( MyGameManager.instance.m_ActivePlayer );

		GameClient mygame = MyGameManager.instance.m_ActivePlayer;

		if( m_MyGoldLabel != null )
		{
			UILabel uil = m_MyGoldLabel.GetComponent<UILabel>();
			if( uil )
			{
				uil.text = MyUIManager.GetHundredNumberString( mygame.Gold );
			}
		}

		if( m_MyWoodLabel != null )
		{
			UILabel uil = m_MyWoodLabel.GetComponent<UILabel>();
			if( uil )
			{
				uil.text = MyUIManager.GetHundredNumberString( mygame.Wood );
			}
		}

		if( m_MyCashLabel != null )
		{
			UILabel uil = m_MyCashLabel.GetComponent<UILabel>();
			if( uil )
			{
				uil.text = MyUIManager.GetHundredNumberString( mygame.GetMyCash() );
			}
		}
	}

	/// <summary>
	/// Sums room count times stack over the main list. For example, 3 units of room 2 and 1 unit of
	/// room 5 give 11. Items with no AIRecordXml entry count as 0.
	/// </summary>
	int GetUsingUnitSpace( )
	{
		int iTotalUnitSpace = 0;
		for( int iy = 0; iy < m_UnitItemIconSlot.Count; iy++ )
		{
			CampUnitButton camp_unit_button = m_UnitItemIconSlot[iy];
			if( camp_unit_button != null )
			{
				if( camp_unit_button.m_Item != null ) {
					AIRecordXml AIRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(camp_unit_button.m_Item.m_ObjectType);
					if( AIRecord != null )
					{
						iTotalUnitSpace += AIRecord.m_CampNeedRoomCount * camp_unit_button.m_Item.m_Stack;
					}
				}
			}
		}
		m_iCurUsingUnitSpace = iTotalUnitSpace;
		return iTotalUnitSpace;
	}

	/// <summary>
	/// Shows used space over the limit. The limit is the player's zombie-camp maximum in attack
	/// mode, and otherwise the target's ArmyCampCapacity, or 0 with no target.
	/// </summary>
	protected void SetUnitNum( )
	{
		UILabel uil = m_UnitNumLabel.GetComponent<UILabel>();
		if( uil == null )
		{
			return;
		}

		int iCampUnitLimit = 0;
		if( m_bAttackCamp )
		{
			iCampUnitLimit = MyGameManager.instance.m_ActivePlayer.m_Icarus.GetMaxStackOfZombieCamp();
		}
		else
		{
			if( m_CurrentTarget != null )
			{
				iCampUnitLimit = m_CurrentTarget.m_ObjectLevelRecord.m_ArmyCampCapacity;
			}
		}

		int iCurUnitSpace = 0;
		iCurUnitSpace = GetUsingUnitSpace();

		// Queued room is added on top of the stocked units, so the label counts units already
		// waiting in the queue.
		if( m_CurArmyCamp != null ) {
			iCurUnitSpace += m_CurArmyCamp.GetUsedQSize();
		}
		uil.text = iCurUnitSpace.ToString() + " / " + iCampUnitLimit.ToString( );
	}

	public void OnRecvUnitUpgradeEnd( UsingGachaItem item )
	{

	}
	
	// bGetPrev 참이면 이전 거, 거짓이면 다음 거
	AIObject GetNextCampAI( bool bGetPrev )
	{
		AIObject bestNextAI = null;
		AIObject PrevAI = null;
        AIObject FrontAI = null;
        AIObject LastAI = null;
		List<IsoObject> ActiveCamp = MyUIManager.instance.GetEnableCampList( );

		if( ActiveCamp.Count < 2 ) {
			return null;
		}

		bool bValue = false;
		for( int ix = 0; ix < ActiveCamp.Count; ix++ )
		{
            // 맨 처음 있는 AWO 정보를 저장해둔ㄷ.
            if (ix == 0)
            {
                FrontAI = ActiveCamp[ix].m_AIO;
            }
            // 맨 마지막에 있는 AWO 정보를 저장해둔다.
            if (ix == ActiveCamp.Count - 1)
            {
                LastAI = ActiveCamp[ix].m_AIO;
            }

			// For previous, the loop stops at the match only if an earlier camp was seen. If the
			// current camp is first, the loop runs on, and PrevAI ends as the last other camp.
			if( m_CurrentTarget == ActiveCamp[ix].m_AIO ) // 찾았다, 이제 다음 or 응옹
			{
                if (bGetPrev && PrevAI != null)
				{
					break;
				}
				else if( bGetPrev == false ) {
					bValue = true;
				}
			}
			else
			{
				// For next, the first non-current camp after the match is chosen.
				PrevAI = ActiveCamp[ix].m_AIO;
				if( bValue )
				{
					bestNextAI = PrevAI;
					break;
				}
			}
		}

		if( bGetPrev ) {
			if( PrevAI != null ) {
				return PrevAI;
			}
		} else {
			if( bestNextAI != null ) {
				return bestNextAI;
			}

            // 루프가 적용되었다. 원래 없었지만.
            // 맨 마지막에 있는 놈을 선택해서 클릭한 경우를 위해.
            // 맨 앞로 가도록 한다.
            return FrontAI;
		}

		return null;
	}
	
	public void OnOpenPrevCampWindow( )
	{
		if( m_CurrentTarget == null ) {
			return;
		}

		// The window reopens on the previous camp after m_AnotherWindowOpenDelay, while this panel
		// slides toward x -4444.
		AIObject prevAI = GetNextCampAI(true);
		if( prevAI != null ) {
			// 2015.01.14 Fix - 모바일만 딜레이 값 설정해줬서, 모바일에서만 위치가 다른 현상
			MyUIManager.instance.OpenCampWindowDelay( this, prevAI, m_bAttackCamp, m_AnotherWindowOpenDelay , true );

            if (m_SliderTweenTarget != null)
            {
                if (m_SliderTweenTarget != null)
                {
                    MoveWin(-4444.0f, false);
                }
            }
		}
	}

	public void OnOpenNextCampWindow( )
	{
		if( m_CurrentTarget == null ) {
			return;
		}

		// Mirrors the previous-camp switch, sliding the panel toward x 4444 instead.
		AIObject nextAI = GetNextCampAI(false);
		if( nextAI != null ) {
			// 2015.01.14 Fix - 모바일만 딜레이 값 설정해줬서, 모바일에서만 위치가 다른 현상
			MyUIManager.instance.OpenCampWindowDelay( this, nextAI, m_bAttackCamp, m_AnotherWindowOpenDelay , false );
            if (m_SliderTweenTarget != null)
            {
                MoveWin(4444.0f, false);
            }
        }
	}

	/// <summary>
	/// Forward slides the panel from its current position to x = fx. Reverse sets to as the current
	/// position with x negated, and from as zero. It then plays backwards toward zero, so a panel
	/// that left at 4444 comes back in from -4444.
	/// </summary>
	void MoveWin( float fx, bool bReverse )
	{
		TweenPosition TW = m_SliderTweenTarget.GetComponent<TweenPosition>( );
		if( TW ) {
			if( bReverse ) {
				TW.from = Vector3.zero;
                TW.to = m_SliderTweenTarget.transform.localPosition;
                float n = TW.to.x;
                TW.to.x = n * -1.0f;
				TW.PlayReverse( );
			} else {
				TW.from = m_SliderTweenTarget.transform.localPosition;
				TW.to.x = fx;
				TW.PlayForward( );
			}
		}
	}

	/// <summary>
	/// Writes the current camp's 1-based position and the total count. For example, the second of 3
	/// camps shows "2 / 3".
	/// </summary>
	void UpdateCurCampIndexLabel( )
	{
		int iMaxIndex = 0;
		int iCurIndex = 1;

		if( m_LabelCurCampIndex == null ) {
			return;
		}

		List<IsoObject> ActiveCamp = MyUIManager.instance.GetEnableCampList( );
		for( int ix = 0; ix < ActiveCamp.Count; ix++ )
		{
			if( ActiveCamp[ix] == m_CurrentTarget.m_IO )
			{
				break;
			}
			else
			{
				iCurIndex ++;
			}
		}

		iMaxIndex = ActiveCamp.Count;
		UILabel uil = m_LabelCurCampIndex.GetComponent<UILabel>();
		if( uil )
		{
			uil.text = iCurIndex.ToString() + " / " + iMaxIndex.ToString( );
		}
	}

	// ---------------------- About Unit Type Speed Up ------------------------
	public void OnClickComplteCurUnitNow( ) {
		// Check Enable State
		if( m_CurArmyCamp == null ) {
			return;
		}
		if( m_CurArmyCamp.m_ProducingUnits.Count < 1 ) {
			return;
		}
		// A speed-up needs more than 1 second left on the first queue entry and a gem price of at
		// least 1.
		int iCurRemainedTime = m_CurArmyCamp.GetRealRemainedTime( );
		if( iCurRemainedTime <= 1 ) {
			return;
		}

		// Check Rsc
		int iPrice = MyUIManager.instance.CalcNeedGemForTime( iCurRemainedTime );
		if( iPrice < 1 ) {
			return;
		}

		CreateCompleteUnitNowWindow( "UnitProduce_FinishNow", "OnCompleteCurUnitNow", iPrice );
	}

	/// <summary>
	/// Opens the cash confirm dialog. It records the dialog id, price and resource type, together
	/// with the type and count of the first queue entry, for the callback named by retOk to check.
	/// </summary>
	void CreateCompleteUnitNowWindow( string msgLocalKey, string retOk, int iprice )
	{
		RscTypeEnum eType = RscTypeEnum.RSC_CASH;
		string strMsg = Localization.instance.Get( msgLocalKey );
		string strAgree = Localization.instance.Get( "AGREE" );

		m_CompleteUnitNowWinID = MyUIManager.instance.CreateUseRscWindow( null, strMsg, strAgree, this.gameObject, retOk, eType, iprice, "" );
		m_CompleteUnitNowRscType = eType;
		m_CompleteUnitNowPrice = iprice;
		m_CompleteUnitNowTarget = m_CurrentTarget;
		m_CompleteUnitNowCurType = m_CurArmyCamp.m_ProducingUnits[0].type;
		m_CompleteUnitNowCurStack = m_CurArmyCamp.m_ProducingUnits[0].iNum;
	}

	/// <summary>
	/// Runs only for the dialog it opened and only while the same camp is shown. It also aborts if
	/// the current gem price has risen above the recorded one or the first entry's count has
	/// changed.
	/// </summary>
	void OnCompleteCurUnitNow( int id ) {
		if( m_CurArmyCamp == null ) {
			return;
		}
		if( m_CurArmyCamp.m_ProducingUnits.Count < 1 ) {
			return;
		}
		if( m_CurArmyCamp != m_CurrentTarget ) {
			return;
		}
		if( m_CompleteUnitNowWinID != id ) {
			return;
		}
		if( m_CurArmyCamp.GetRealRemainedTime( ) < 1 ) {
			return;
		}
		// The price is recomputed from the current remaining time. If the recorded price is 10 and
		// it now costs 12, the call aborts; if it now costs 8, it proceeds and charges the
		// recorded 10.
		int iPrice = MyUIManager.instance.CalcNeedGemForTime( m_CurrentTarget.GetRealRemainedTime( ) );
		if( m_CompleteUnitNowPrice < iPrice ) {
			return;
		}
		if( m_CompleteUnitNowCurStack != m_CurArmyCamp.m_ProducingUnits[0].iNum ) {
			return;
		}

		if( m_CompleteUnitNowRscType != RscTypeEnum.RSC_CASH ) {
			return;
		}
		// Finishes the current unit by flagging an immediate end and setting its remaining time to
		// 0, then takes the recorded cash.
		m_CurArmyCamp.m_bEndTimeworkImmediately = true;
		m_CurArmyCamp.SetRemainedTime( 0 );
		bool bRetForUpdateCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( m_CompleteUnitNowPrice );
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo( MyGameManager.instance.m_ActivePlayer );

		UpdateMyRsc( );
	}
	
	// For SpeedUp : Caculate Need Time
	int GetNeedTimeForFullCamp( ) {
		// Is -1 without a camp. UpdateProducingUnitBtnState and OnClickFillCamp both treat values
		// below 1 as having nothing to fill.
		if( m_CurArmyCamp == null ) {
			return -1;
		}
		return m_CurArmyCamp.GetNeedTimeToFill();
	}

	// Set Func
	public void OnClickFillCamp() {
		// Check Enable State
		int iNeedTime = GetNeedTimeForFullCamp();
		// The fill offer needs at least 1 second of filling and a gem price of at least 1.
		if( iNeedTime < 1 ) {
			return;
		}

		// Check Rsc
		int iPrice = MyUIManager.instance.CalcNeedGemForTime( iNeedTime );
		if( iPrice < 1 ) {
			return;
		}

		CreateCompleteUnitNowWindow( "UnitProduce_FinishNow", "OnTryFillCampWithQUnits", iPrice );
	}

	// CallBack
	void OnTryFillCampWithQUnits( int id ) {
		// Check Enable State
		if( m_CurArmyCamp == null ) {
			return;
		}
		if( m_CurArmyCamp.m_ProducingUnits.Count < 1 ) {
			return;
		}
		if( m_CurArmyCamp != m_CurrentTarget ) {
			return;
		}
		if( m_CompleteUnitNowWinID != id ) {
			return;
		}

		// Check Rsc
		int iPrice = m_CompleteUnitNowPrice;
		if( MyUIManager.instance.CheckRscToUse( RscTypeEnum.RSC_CASH, iPrice, true ) == false ) {
			return;
		}
		
		// Unsent queue changes are sent before the fill request is made.
		if( m_bDirty ) {
			SendUnitSettingLog( );
		}
		// Cash is taken only if the camp accepts the fill. The queue UI is refreshed first, and
		// the resource labels after.
		if( m_CurArmyCamp.FillCampWithQUnitNow( iPrice ) ) {
			OnChangeQSize( ); // Update Q Size ---

			bool ret = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iPrice );
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo( MyGameManager.instance.m_ActivePlayer );

			UpdateMyRsc( );
		}
	}
}
