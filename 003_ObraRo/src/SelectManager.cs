using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelectManager : MonoBehaviour {

	public const float STEADYCONFIRMTIME = 1.0f;

	[HideInInspector]
	private SelectEnum m_CurSelectMode = SelectEnum.FREE;
	/// <summary>
	/// Plain pass-through with no checks or side effects; setting a mode here shows or hides
	/// nothing by itself.
	/// </summary>
	public SelectEnum m_SelectEnum{
		get
		{
			return m_CurSelectMode;
		}
		set
		{
			m_CurSelectMode = value;
		}
	}

	[NonSerialized]
	public IsoObject m_SelectCandidate = null;
	[NonSerialized]
	public float m_SteadyPressStartTime = -1.0f;
	[NonSerialized]
	public Vector2 m_SelectTouchPoint = Vector2.zero;
	[NonSerialized]
	public Vector2 m_SelectMovePoint = Vector2.zero;
	[NonSerialized]
	public Vector2 m_SelectDiff = Vector2.zero;
	
	public GameObject m_SelectManagerWindow;
	public GameObject m_SelectMenuParent;
	public GameObject m_BuildingMenus;
	public GameObject m_ParentOfNameLabels;
	/// <summary>
	/// Its active state doubles as the flag that a target menu is on screen: HideSelectMenu does
	/// nothing while this label is inactive.
	/// </summary>
	public GameObject m_NameLabel;
	public GameObject m_NameLevel;
	public GameObject m_NameBackground;
	public GameObject m_LabelItemOfBuilding;
	public GameObject m_HeroInfoInAltar;

	/// <summary>
	/// Each button object is matched by reference against the click sender in OnSelectButtonClick,
	/// so the fields must point at the exact objects that raise the click.
	/// </summary>
	public GameObject m_ButtonSell;
	public GameObject m_ButtonInfo;
	public GameObject m_ButtonArrangeModeOn;
	public GameObject m_ButtonHireDefenseUnit;
	public GameObject m_ButtonCollectMine;
	public GameObject m_ButtonTurbo;
	public GameObject m_ButtonUpgrade;
	/// <summary>
	/// Overlay on the upgrade button, switched on in SetTargetMenu only when CheckRscToUse reports
	/// the upgrade price is affordable; it is not in m_SelectMenus.
	/// </summary>
	public GameObject m_ButtonUpgradeEnable;
	public GameObject m_ButtonCompleteBuild;
	public GameObject m_CompleteBuildWindow;
	public GameObject m_ButtonUnitUpgrade;
	public GameObject m_ButtonCommandCenter;
	public GameObject m_ButtonCancel;
	public GameObject m_InvenButton;
	public GameObject m_ButtonReduceTime;
	public GameObject m_ButtonArrangeRemoveIsoObj;
	public GameObject m_ButtonHeroInfo; 
	public GameObject m_ButtonHeroWakeUp; 
	public GameObject m_ButtonBuildingEnchant; 
	public GameObject m_ButtonGacha;
	public GameObject m_ButtonGuild;
	public GameObject m_ButtonGuildChat;
	public GameObject m_ButtonRemoveEnv;
	public GameObject m_ButtonBombReCharge;
	public GameObject m_ButtonBombReChargeAll;
	public GameObject m_ButtonRequestTroops;
	public GameObject m_ButtonSelectWallsInRow;
	public GameObject m_ButtonSelectWallsColumn;
	public GameObject m_ButtonRotateWalls;
	public GameObject m_ButtonWakeUpAllHero;
	public GameObject m_ButtonUpgradeAllWalls;
	public GameObject m_ButtonUpdradeMultiWalls;

	/// <summary>
	/// Filled once in Start. HideSelectMenu and HideAllTargetMenu walk this list, so a button that
	/// is not added here is never tweened back or deactivated when the menu closes.
	/// </summary>
	private List<GameObject> m_SelectMenus = new List<GameObject>();

	private int SelectButtonSpacing = 66;
		
	/// <summary>
	/// Duration of the forward pop-up tween for each button; m_fDownSpeed is the duration of the
	/// reverse tween when hiding.
	/// </summary>
	public float m_fPopupSpeed = 0.3f;
    public float m_fDownSpeed = 0.15f;
	/// <summary>
	/// Stagger between buttons: the n-th button shown (counting from 0) waits n times this value
	/// before its tween starts.
	/// </summary>
	public float m_fPopupDelay = 0.05f;
	public float m_ButtonSize = 90;								//도시맵버튼의 사이즈+오프셋 
	/// <summary>
	/// Gap between neighbouring buttons; like m_ButtonSize it is multiplied by the info button's x
	/// scale in Start.
	/// </summary>
	public float m_ButtonInterval = 10;
		
	[NonSerialized]
	public AIObject m_CurrentTarget = null;

	/// <summary>
	/// True only after SelectWalls gathered more than one wall; ReleaseSelectedTarget then calls
	/// FinishWallMove before anything else.
	/// </summary>
	[NonSerialized]
	public bool m_bSlectedWalls = false;
	[NonSerialized]
	private bool m_bSelectedRowWalls = true;

	[NonSerialized]
	private bool m_bInitSelectedWallsMinMax = false;
	[NonSerialized]
	private Vector2 m_vSelectedWallsMinOffset;
	[NonSerialized]
	private Vector2 m_vSelectedWallsMaxOffset;
	[NonSerialized]
	private Vector2 m_vBaseStartPos;
	[NonSerialized]
	public List<AIObject> m_SelectedWalls = new List<AIObject>();
	/// <summary>
	/// Tracked tile of each selected wall, updated on every drag step even when the wall is not
	/// committed there.
	/// </summary>
	[NonSerialized]
	public List<Vector2> m_SelectedWallsOldTilePos = new List<Vector2>();
	/// <summary>
	/// Offset of each wall from the base wall; index 0 is always (0,0).
	/// </summary>
	[NonSerialized]
	public List<Vector2> m_SelectedWallsOffsetFromBase = new List<Vector2>();

	[NonSerialized]
	public ulong m_CurTargetID = 0x0;
	/// <summary>
	/// Last tile where the target may be fixed. FinishCurTargetMove places the target here, and
	/// KeepCurMove advances it only when the drop tile passes the occupancy check.
	/// </summary>
	private Vector2 m_CurTargetLastValidPos;
	[NonSerialized]
	public Vector2 m_CurTargetStartPos;
	[NonSerialized]
	public Vector2 m_CurTargetStartSettingPos;
	[NonSerialized]
	public bool m_bTargetMoved = false;
	
	private bool m_bUseCurTargetPosToLast = false;

	[NonSerialized]
	public IsoObject m_CurBuildObj = null;
	public GameObject m_BuildCancelBtn;
	public GameObject m_BuildOkBtn;
	/// <summary>
	/// World-space offset added to the build object's position before converting to UI space: x -88
	/// for the Cancel button, and x +88 for the OK button below, both with y -88.
	/// </summary>
	public Vector3 m_BuildOffset = new Vector3(-88.0f, -88.0f, 0.0f);
	public Vector3 m_BuildOffset2 = new Vector3(88.0f, -88.0f, 0.0f);

	public GameObject m_BtnBuildingMoveEnable;
	public GameObject m_BtnBuildingMoveDisable;
	[NonSerialized]
	public bool m_bEnableMoveBuilding = true;

	[NonSerialized]
	public ulong m_nBuildingGachaItemID = 0;			//건물 건설 시 가챠 아이템 ID
	[NonSerialized]
	public int m_iCurBuildingLevel = 1;

	[NonSerialized]
	public bool m_bArrangeMode = false;
	[NonSerialized]
	private bool m_bFenceArrange = false;
	[NonSerialized]
	private List<GameObject> m_VirtualFence = new List<GameObject>();
	[NonSerialized]
	private Vector2 m_OldVirtualFenceEnd;
	[NonSerialized]
	private List<IsoObject> m_BeingArrageFence = new List<IsoObject>();
	[NonSerialized]
	private List<IsoObject> m_GuideFence = new List<IsoObject>();
	public GameObject m_ArrangeHudObj;

	/// <summary>
	/// Item waiting for the player to pick a map object or position; set by the Wait... and
	/// TryUseItem methods, cleared by ReleaseIsoSelectMode.
	/// </summary>
	[NonSerialized]public GachaItem m_ItemForIsoAction = null;
	[NonSerialized]public bool m_bItemUseFromShop = false;
	/// <summary>
	/// Set by TryBuyAndBuild; makes BuildOk price the shop item, check shop stock and charge for
	/// it. Without it the build costs nothing here.
	/// </summary>
	[NonSerialized]public bool m_bNeedBuyItem = false;

	//---튜토리얼
	public GameObject m_UIOverlayUIRoot;
	public GameObject m_UIOverlayCamera;
	/// <summary>
	/// Event mask saved by LockHudUIInput and written back by ReleaseHudUIInput.
	/// </summary>
	private LayerMask m_UICamLayerMaskBackup;

	[NonSerialized]
	public bool m_bEditMode = false;
	[NonSerialized]
	public int m_WakeUpMsgID = 0;
	[NonSerialized]
	private RscTypeEnum m_WakeUpCostType = RscTypeEnum.RSC_NONE;
	[NonSerialized]
	private int m_WakeUpPrice = 0;
	[NonSerialized]
	private int m_SimpleOkWindowID = 0;
	[NonSerialized]
	private RscTypeEnum m_SimpleOkWindowRscType = RscTypeEnum.RSC_NONE;
	[NonSerialized]
	private AIObject m_SimpleOkWindowTarget = null;
	[NonSerialized]
	private int m_SimpleOkWindowPrice = 0;

	[NonSerialized]
	public bool m_ContinueBuildBuilding = false;
	[NonSerialized]
	public Vector2 m_SecondWallPosFromLast = Vector2.zero;
	[NonSerialized]
	public Vector2 m_FirstWallPosFromLast = Vector2.zero;
	[NonSerialized]
	public Vector2 m_NextBuildOffset = new Vector2(0, 0);

	[NonSerialized]
	public IsoObject m_BuildSpawnIso = null;
	[NonSerialized]
	public ulong m_BuildLocalID = 0;

	/// <summary>
	/// Starting local position for the button row. Its y and z are used by every button, except
	/// that when the info button is shown its own local position replaces it for all following
	/// buttons.
	/// </summary>
	public Vector3 m_vBBtnHideCenter = new Vector3(0, -88.0f, 0);

	[NonSerialized]
	public int m_testid = 0;

	/// <summary>
	/// The select cursor is created only if the object layer exists by Awake; if not, no cursor is
	/// made here.
	/// </summary>
	void Awake() {

		if( null != IsoMapManager.m_ObjectLayer ) {
		IsoObjectCursor.CreateObjectCursor( IsoMapManager.m_ObjectLayer, null, CursorMode.MODE_SELECT, null, 1 );
		IsoMapManager.m_ObjectLayer.ResetObjectCursor();
		}
	}
	// Use this for initialization
	void Start () {
		// Start runs once, so the scaling and list building below happen only a single time even
		// if the object is disabled and re-enabled.
		m_bEditMode = false;
		NGUITools.SetActive( m_SelectManagerWindow, true );
		NGUITools.SetActive( m_BuildCancelBtn, false );
		NGUITools.SetActive( m_BuildOkBtn, false );

		// Layout maths in SetTargetMenu works in the buttons' local units, so size and gap are
		// multiplied by the info button's x scale; a size of 90 with a scale of 0.8 becomes 72.
		m_ButtonSize = m_ButtonSize * m_ButtonInfo.transform.localScale.x;
		m_ButtonInterval = m_ButtonInterval * m_ButtonInfo.transform.localScale.x;
		
		// The order here only sets the stagger order of the hide animation; the show order is
		// fixed by the order of the blocks in SetTargetMenu.
		m_SelectMenus.Add(m_ButtonInfo);
		m_SelectMenus.Add(m_ButtonArrangeModeOn);
		m_SelectMenus.Add(m_InvenButton);
		m_SelectMenus.Add(m_ButtonGacha);
		m_SelectMenus.Add(m_ButtonHeroInfo);
		m_SelectMenus.Add(m_ButtonHeroWakeUp);
		m_SelectMenus.Add(m_ButtonCollectMine);
		m_SelectMenus.Add(m_ButtonTurbo);	
		m_SelectMenus.Add(m_ButtonCommandCenter);
		m_SelectMenus.Add(m_ButtonHireDefenseUnit);
		m_SelectMenus.Add(m_ButtonGuild);
		m_SelectMenus.Add(m_ButtonGuildChat);
		m_SelectMenus.Add(m_ButtonRequestTroops);
		m_SelectMenus.Add(m_ButtonUnitUpgrade);
		m_SelectMenus.Add(m_ButtonBuildingEnchant);
		m_SelectMenus.Add(m_ButtonBombReChargeAll);
		m_SelectMenus.Add(m_ButtonBombReCharge);
		m_SelectMenus.Add(m_ButtonSelectWallsInRow);
		m_SelectMenus.Add(m_ButtonSelectWallsColumn);
		m_SelectMenus.Add(m_ButtonRotateWalls);
		m_SelectMenus.Add(m_ButtonWakeUpAllHero);
		m_SelectMenus.Add(m_ButtonRemoveEnv);
		m_SelectMenus.Add(m_ButtonArrangeRemoveIsoObj);

		m_SelectMenus.Add(m_ButtonUpgrade);
		m_SelectMenus.Add(m_ButtonUpdradeMultiWalls);
		m_SelectMenus.Add(m_ButtonUpgradeAllWalls);

		m_SelectMenus.Add(m_ButtonCompleteBuild);
		m_SelectMenus.Add(m_ButtonReduceTime);
		m_SelectMenus.Add(m_ButtonCancel);
		m_SelectMenus.Add(m_ButtonSell);
	}

	IEnumerator IReset() {
		// Waits half a second of scaled game time before running Reset.
		yield return new WaitForSeconds(0.5f);
		Reset();
	}

	#region Main

	/// <summary>
	/// Clears build-cursor state, releases the selection (committing any pending move), hides the
	/// menu and removes all fence helpers, returning walls being laid to the slot bar.
	/// </summary>
	void Reset() {
		
		m_BuildSpawnIso = null;
		m_BuildLocalID = 0;
		m_bUseCurTargetPosToLast = false;
		m_CurBuildObj = null;

		NGUITools.SetActive( m_BuildCancelBtn, false );
		NGUITools.SetActive( m_BuildOkBtn, false );
		ReleaseSelectedTarget();
		IsoMapManager.m_ObjectLayer.ResetObjectCursor();

		
		// Unity will not start a coroutine on an inactive GameObject, so the hide animation is
		// skipped when this object is disabled.
		if( gameObject.activeSelf )
		StartCoroutine(HideSelectMenu(false));

		ClearGuideFence();
		ClearVirtualFence();
		ClearBeingArrangeFence(true);
	}

	void ClearGuideFence() {
		// Each guide object has its map occupancy removed and is told to disappear before the list
		// is emptied.
		for(int i=0; i<m_GuideFence.Count; i++) {
			m_GuideFence[i].RemoveCurrentStatic();
			m_GuideFence[i].m_AIO.SetDisappear(true);
		}
		m_GuideFence.Clear();
	}

	void ClearBeingArrangeFence(bool bRollback) {
		// Walls are handed back to the slot bar with a slot button only in arrange mode and when
		// rollback is asked for; the list is emptied in every case.
		if(m_bArrangeMode == true) {
			if(bRollback == true) {
				for(int i=0; i<m_BeingArrageFence.Count; i++) {
					ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
					ah.AddIsoObj(m_BeingArrageFence[i], true);
				}
			}
		}
		m_BeingArrageFence.Clear();
	}

	void ClearVirtualFence() {
		for(int i=0; i<m_VirtualFence.Count; i++) {
			// Destroy waits until the end of the frame; in the editor DestroyImmediate removes the
			// clone at once.
			if(Application.isEditor) {
				DestroyImmediate(m_VirtualFence[i]);
			} else {
				Destroy(m_VirtualFence[i]);
			}
		}
		m_VirtualFence.Clear();
	}

	void ReleaseSelectedTarget() {
		// Walls are finished first. FinishWallMove clears m_bTargetMoved, so the single-target
		// commit below runs only when no wall group was selected.
		if(m_bSlectedWalls == true) {
			// 실제 고정을 한다.
			FinishWallMove();
		}
		// A pending drag of the single target is committed at its last valid tile before the
		// target reference is dropped, because FinishCurTargetMove reads m_CurrentTarget.
		if(m_bTargetMoved) {
			FinishCurTargetMove();
		}

		m_CurrentTarget = null;
		m_CurTargetID = 0x0;
		m_bTargetMoved = false;
		m_SelectCandidate = null;

		m_SelectEnum = SelectEnum.FREE;
		m_SteadyPressStartTime = -1.0f;
		m_bUseCurTargetPosToLast = false;
		m_CurBuildObj = null;
	}

	void ReleaseSelectedWalls() {
		// Clears the static wall-selection flags on the move arrow and move widget, then undoes
		// each wall's depth offset, stops the flicker coroutine started by AddSelectedWall and
		// restores its colour.
		IsoMoveArrow.m_bSelectWalls = false;
		MoveWidget.m_bDisplaySelectWalls = false;
		m_bSlectedWalls = false;
		for( int i = 0; i < m_SelectedWalls.Count; i++ ) {
			if(null != m_SelectedWalls[i]) {
				if(null != m_SelectedWalls[i].m_IO) {
					m_SelectedWalls[i].m_IO.m_fDepthOffset = 0;
					m_SelectedWalls[i].m_IO.StopCoroutine("FlickForSelect");
					m_SelectedWalls[i].m_IO.SetColorNormal();
				}
			}
		}
		m_SelectedWalls.Clear();
		m_SelectedWallsOldTilePos.Clear();
		m_SelectedWallsOffsetFromBase.Clear();
		// All three parallel lists and the bounding box are reset together, so no stale offsets
		// outlive a selection.
		m_bInitSelectedWallsMinMax = false;
		m_vSelectedWallsMinOffset = Vector2.zero;
		m_vSelectedWallsMaxOffset = Vector2.zero;
		m_vBaseStartPos = Vector2.zero;
	}

	public void ReleaseSelected( AIObject ai ) {
		// Deselects only if the given object is the current target; selected walls are released
		// either way.
		if(m_CurrentTarget == ai) {
			RegisterSelected(null);
		}
		ReleaseSelectedWalls();
	}

	/// <summary>
	/// Selecting the current target again deselects it, and nothing changes at all unless the game
	/// stage is NormalMyWorld.
	/// </summary>
	public void RegisterSelected(AIObject io) {
		m_bUseCurTargetPosToLast = false;
		if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) == false)
			return;
					
		if(m_CurrentTarget == io) {
			io = null;
		}
		// Reset commits or clears the previous selection and starts hiding its menu before the new
		// target is set up.
		Reset();
		ReleaseSelectedWalls();

		if(io == null) {
			if(m_CurrentTarget != null) {
				bool bMoveBack = true;
				bool bUpPos = false;
				m_CurrentTarget.m_IO.MoveStatic(m_CurTargetStartPos, bMoveBack, false, bUpPos);
				m_CurrentTarget = null;
			}
			MoveWidget.end();
			m_SelectEnum = SelectEnum.FREE;
			m_SelectCandidate = null;
			m_SteadyPressStartTime = -1.0f;
			m_bFenceArrange = false;
			return;
		}

		// Plays the touch sound and tells the tutorial which object type and unique id were
		// touched.
		MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_TOUCH_SOUND, false);

		MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.TOUCH_ISOOBJECT, io.m_AIRecord.m_ObjectTypeEnum.ToString(), io.m_IO.m_UniqueId));
		
		io.m_IO.TweenSelectedObject();
		bool bMove = true;
		m_bEnableMoveBuilding = true;
		if(io.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV) {
			//장식물들은 이동못하게
			m_bEnableMoveBuilding = false;
			bMove = false;
		}
		// Shows the move arrows at the target's current tile; bMove is false for ENV objects.
		IsoMoveArrow.EnableMoveArrow(IsoMapManager.m_ObjectLayer, io.m_IO, io.m_IO.m_CurrentMapLocIndex, bMove);

		m_CurrentTarget = io;
		m_CurTargetID = io.m_IO.m_UniqueId;
		// Both the last valid tile and the start tile begin at the current tile, so releasing
		// without moving finds no difference and sends no position packet.
		m_CurTargetLastValidPos = io.m_IO.m_CurrentMapLocIndex;
		m_CurTargetStartPos = m_CurTargetLastValidPos;
		m_SelectEnum = SelectEnum.WITH_TARGET;

		m_SelectCandidate = null;
		m_SteadyPressStartTime = -1.0f;

		NGUITools.SetActive(m_SelectManagerWindow, true);		
		// The menu is rebuilt by a coroutine that first hides the old buttons, then lays out the
		// new ones after the end of the frame.
		StartCoroutine(SetSelectedBuildingMenu(false));
		MyUIManager.instance.m_RewardManager.UnRegister( m_CurrentTarget.m_IO );

		// In arrange mode, selecting an object passes it straight to the slot bar without creating
		// a slot button.
		if( m_bArrangeMode ) {
			AddObjToArrangeSlot( false );
		}
	}

	public void RegisterBuildObj(IsoObject isoobj) {
		// The build buttons appear and HUD input is locked until ReleaseIsoSelectMode restores it.
		m_CurBuildObj = isoobj;
		NGUITools.SetActive( m_BuildCancelBtn, true );
		NGUITools.SetActive( m_BuildOkBtn, true );
		LockHudUIInput();

		UpdateBuildBtnsPos();
	}

	public void UpdateBuildBtnsPos() {
		// Without a build object there is nothing to follow, so the buttons stay where they are.
		if(m_CurBuildObj == null)
			return;

		// Worked example: a build object at world (100, 200, 0) puts Cancel at (12, 112, 0) and OK
		// at (188, 112, 0) before MyUtil converts them to UI positions.
		Vector3 vPixelCenter = m_CurBuildObj.gameObject.transform.position;

		Vector3 vOffset = vPixelCenter;
		vOffset += m_BuildOffset;
		m_BuildCancelBtn.transform.position = MyUtil.WorldToUIPosition( vOffset );

		vOffset = vPixelCenter;
		vOffset += m_BuildOffset2;
		m_BuildOkBtn.transform.position = MyUtil.WorldToUIPosition( vOffset );
	}

	public void ZoomBuildBtns( float scale ) {
		// Scaling multiplies the current local scale, so 2 followed by 0.5 restores the original
		// size; the scale changes even when there is no build object to follow.
		Vector3 vScale = m_BuildCancelBtn.transform.localScale;
		vScale *= scale;
		m_BuildCancelBtn.transform.localScale = vScale;

		vScale = m_BuildOkBtn.transform.localScale;
		vScale *= scale;
		m_BuildOkBtn.transform.localScale = vScale;

		if( null == m_CurBuildObj )
			return;

		Vector3 vPixelCenter = m_CurBuildObj.gameObject.transform.position;

		Vector3 vOffset = vPixelCenter;
		vOffset += m_BuildOffset;
		m_BuildCancelBtn.transform.position = MyUtil.WorldToUIPosition( vOffset );

		vOffset = vPixelCenter;
		vOffset += m_BuildOffset2;
		m_BuildOkBtn.transform.position = MyUtil.WorldToUIPosition( vOffset );
	}


	private bool ProcessBuyPrice( ShopItemXml shopxml ) {
		return false;
	}

	public void OnBuildOKClick( GameObject sender ) {
		// NGUI click handler; the build runs as a coroutine because it may wait for the worker and
		// resource dialogs.
		StartCoroutine( BuildOk() );
	}

	IEnumerator BuildOk() {
		// Sequence: limit check, cursor placement check, level data, worker check, shop price,
		// resource confirmation, then charge and spawn. A failure before bCanBuild is set shows
		// the "disable area" message (after any message CheckCanBuild showed); later aborts end
		// without a message.
		m_ContinueBuildBuilding = false;
		bool bCanBuild = false;
		if( CheckCanBuild(m_CurBuildObj.m_AIO.m_AIRecord.m_ObjectTypeEnum, m_CurBuildObj.m_AIO.Level, true) ) {
			if( IsoMapManager.instance.m_ObjCursor.IsCanSpawnCurBuildObj() ) {
				bCanBuild = true;
				ObjectTypeEnum otp = m_CurBuildObj.m_AIO.m_AIRecord.m_ObjectTypeEnum;
				ObjectLevelXml objlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData( otp, m_CurBuildObj.m_AIO.Level );
				if( null != objlevelxml ) {
	
					// HUT itself and objects whose record does not need a worker house skip the
					// worker check.
					if( otp != ObjectTypeEnum.HUT && m_CurBuildObj.m_AIO.m_AIRecord.m_NeedWorkerHouse ) {
						yield return StartCoroutine( TemptationManager.CheckCanUseWorker() );
						if(TemptationManager.m_bWorkerRet == false) {
							yield break;
						}
					}

					// m_CurBuildObj is checked again after the wait, since the build state may
					// have been cleared while the worker dialog was open.
					if(m_CurBuildObj == null)		//일꾼모자랄 때 처리
						yield break;

					// The target tile is read before spawning so the spawn uses the cursor
					// position as confirmed.
					Vector2 vTile = m_CurBuildObj.m_CurrentMapLocIndex;
					ShopItemXml shopxml = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.GetShopItemXml( otp );
					
					bool bRscUseEnable = true;

					// Only shop purchases check remaining shop stock; an owned item keeps
					// bRscUseEnable true.
					if( true == bRscUseEnable  &&  true == m_bNeedBuyItem) {
						bRscUseEnable = MyUIManager.instance.CheckCountEnableItemInShop( otp, true );
					}

					int iOldCash = 0;
					int iNeedGold = 0;
					int iNeedLumber = 0;

					RscTypeEnum chashType = RscTypeEnum.RSC_NONE;
					// Only a purchase is priced; for an owned item cash, gold and lumber all stay
					// 0, so spawning charges nothing.
					if( m_bNeedBuyItem )
					{	//아이템 구매시
						MyEventManager.Instance.GetItemDcPrice(shopxml, out chashType, out iOldCash, out iNeedGold, out iNeedLumber);

						// During the reward tutorial the cash part of the price is dropped.
						if(MyUIManager.instance.m_NewTutorialMgr){
							if(MyUIManager.instance.m_NewTutorialMgr.IsRewardTutorial()) {
								iOldCash = 0;
							}
						}
						
						if( null != shopxml ) {
							yield return StartCoroutine(TemptationManager.CheckRsc(null,iOldCash,iNeedGold,iNeedLumber));
							if(TemptationManager.m_bRet == false) {
								yield break;
							}
						}
						// The amounts confirmed through TemptationManager replace the computed
						// prices before anything is charged.
						iOldCash = TemptationManager.m_iCash;
						iNeedGold = TemptationManager.m_iGold;
						iNeedLumber = TemptationManager.m_iLumber;
					}
					
					if( true == bRscUseEnable ) {
						if( null != m_CurBuildObj ) {
							// Cash and resources are charged before the spawn is tried, and the
							// two results are not checked here.
							bool bDecCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iOldCash );
							bool bDecRsc = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( iNeedGold, iNeedLumber, 0 );
							IsoObject isoobj = IsoMapManager.instance.m_ObjCursor.TrySpawnToWorld( vTile, m_CurBuildObj.m_AIO.Level );

							if(null != isoobj) {
								// Buildings remember the cash, gold and wood paid on the spawned
								// AIBuilding.
								if(isoobj.m_AIO is AIBuilding) {
									((AIBuilding)isoobj.m_AIO).m_iNeedCashForProcess = iOldCash;
									((AIBuilding)isoobj.m_AIO).m_iNeedGoldForProcess = iNeedGold;
									((AIBuilding)isoobj.m_AIO).m_iNeedWoodForProcess = iNeedLumber;
								}
							}

							// ReleaseIsoSelectMode runs Reset, which clears m_BuildSpawnIso, so
							// the spawned object must be recorded after this call.
							ReleaseIsoSelectMode();
							if(isoobj != null) {
								if(isoobj.m_AIO != null) {
									m_BuildSpawnIso = isoobj;
									m_BuildLocalID = isoobj.m_UniqueId;
								}
							}

							// Refreshes the shop's available-item counts after a successful
							// charge.
							MyUIManager.instance.UpdateNumEnableShopItem();
						}
					}
				}
			}
		}
	
		if(bCanBuild == false) {
			MyUIManager.instance.CreateMsgBox( Localization.instance.Get("ERR_Build_DisableArea"), false, false, NoticeMsgType.DEFAULT );
		}
	}

	public void OnBuildCancelClick( GameObject sender ) {
		// Clearing the continue flag means the next template is placed normally instead of next to
		// the last wall.
		m_ContinueBuildBuilding = false;
		IsoMapManager.m_ObjectLayer.ResetObjectCursor();
		Reset();
		ReleaseIsoSelectMode();

		m_bItemUseFromShop = false;
		m_bNeedBuyItem = false;
	}

	public void OnRecvBuildResponse( AIObject newObj ) {
		// A new non-wall object is selected with touch focus; new walls stay unselected. The
		// pending spawn record is cleared in every case.
		if(newObj != null) {
			if(!IsoObjectHelper.IsWallClass(newObj.m_AIRecord.m_ObjectClassType))
			{
				RegisterSelected(newObj);
				m_SelectEnum = SelectEnum.WITH_TARGET_HAS_TOUCH_FOCUS;
			}
		}

		m_BuildSpawnIso = null;
		m_BuildLocalID = 0;
	}
	#endregion Main

	#region Button_Handle

	public void Activate(bool set) {
		
		m_BuildSpawnIso = null;
		ReleaseSelectedTarget();
		ReleaseIsoSelectMode();

		// When activating, the immediate hide runs synchronously (it has no yield when immediately
		// is true), so the buttons are already off before StopAllCoroutines cancels any staggered
		// tweens still running.
		if(set == true) {
			NGUITools.SetActive(m_SelectManagerWindow, set);
			if(set == true) {
				StartCoroutine(HideSelectMenu(true));
			}
			StopAllCoroutines();
		}			

		NGUITools.SetActive(m_SelectManagerWindow, set);

		// The build cursor reference and its buttons are cleared whether activating or
		// deactivating.
		m_CurBuildObj = null;
		NGUITools.SetActive( m_BuildCancelBtn, false );
		NGUITools.SetActive( m_BuildOkBtn, false );
	}
	
	IEnumerator SetSelectedBuildingMenu(bool immediately) {
	
		// Type and level are read up front so the buttons match the state at the moment of
		// selection.
		ObjectTypeEnum objtype = m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum;
		int iObjLevel = m_CurrentTarget.Level;

		bool bConstructing = false;
		int iRemainedTime = 0;

		if ( m_CurrentTarget != null )
		{
			if (m_CurrentTarget._AIstate != null && m_CurrentTarget._AIstate.currentState != null) {
				AIBuilding.AIBuildingStates curState = (AIBuilding.AIBuildingStates)(int)m_CurrentTarget._AIstate.currentState;
				// Self-build, upgrade and withdraw count as construction; in these states the
				// remaining time is also taken.
				if(curState == AIBuilding.AIBuildingStates.BSelfBuild ||
					curState == AIBuilding.AIBuildingStates.BUpgrade ||
					curState == AIBuilding.AIBuildingStates.BWithdraw )
				{
					bConstructing = true;
					iRemainedTime = m_CurrentTarget.GetRealRemainedTime();
				}
			}
			
		}

		// Old buttons are hidden (with animation unless immediately) and one more frame passes
		// before the new layout, so old and new buttons never overlap.
		yield return StartCoroutine(HideSelectMenu(immediately));

		yield return new WaitForEndOfFrame();

		SetTargetMenu(objtype, iObjLevel, bConstructing, iRemainedTime);
	}

	IEnumerator HideSelectMenu(bool immediately) {
		// Nothing is shown unless the name label is active, so the method then does nothing at
		// all.
		float fDownSpeed = m_fDownSpeed;
		float fDelay = m_fPopupDelay;
		float fOrderIndex = 0.0f;
		TweenPosition tp = null;
		if (m_NameLabel.activeSelf)
		{
			for(int i=0; i<m_SelectMenus.Count; i++)
			{
				if(immediately)
				{
					tp = m_SelectMenus[i].GetComponent<TweenPosition>();
					if(tp)
					{
						tp.ResetToBeginning();
					}
				}
				else
				{
					if(m_SelectMenus[i].activeSelf)
					{
						// Worked example: three active buttons with delay 0.05 and down speed 0.15
						// start after 0, 0.05 and 0.10 s; fDelay ends at 0.10, so the fade and the
						// wait last 0.25 s before everything is deactivated.
						fDelay = m_fPopupDelay * fOrderIndex;
						StartCoroutine(PlayPopupIcon(m_SelectMenus[i], false, m_fDownSpeed, fDelay ));
						fOrderIndex += 1.0f;
					}
				}
			}

			TweenAlpha ta = m_SelectMenuParent.GetComponent<TweenAlpha>();
			if(ta) {
				// Immediate mode snaps the alpha tween to its start instead of fading.
				if(immediately) {
					ta.ResetToBeginning();
				} else {
					ta.duration = m_fDownSpeed + fDelay;
					ta.Play(false);
				}
			}

			if(immediately == false) {
				yield return new WaitForSeconds(m_fDownSpeed + fDelay);
			}
			// After the animation every listed button and label is deactivated, whether or not it
			// was shown.
			HideAllTargetMenu();
		}
	}

	void SetVisibleBuildingMenus(bool bVisible) {
		// Hides or shows the whole building menu parent; StartMove and Move hide it while dragging
		// and FinishCurTargetMove shows it again.
		if(m_BuildingMenus != null) {
			NGUITools.SetActive(m_BuildingMenus, bVisible);
		}
	}
	
	void HideAllTargetMenu() {
		NGUITools.SetActive(m_NameLabel, false);
		NGUITools.SetActive(m_NameLevel, false);
		if(m_LabelItemOfBuilding != null) {
			NGUITools.SetActive(m_LabelItemOfBuilding, false);
		}
		if(m_HeroInfoInAltar != null) {
			NGUITools.SetActive(m_HeroInfoInAltar, false);
		}
		NGUITools.SetActive(m_NameBackground, false);
		for(int i=0; i<m_SelectMenus.Count; i++) {
			NGUITools.SetActive(m_SelectMenus[i], false);
		}
	}

	public void UpdateGuildBMenu() {
		// Refreshes the menu only when the current target is one of the player's guild houses that
		// is not a build proxy.
		GameClient ai = MyGameManager.instance.m_ActivePlayer;

		Dictionary<ulong, IsoObject> memblist = ai.GetBuildList(ObjectTypeEnum.GUILDHOUSE);
		if(memblist == null)
			return;

		foreach(KeyValuePair<ulong, IsoObject> kv in memblist) {
			if(kv.Value.m_BuildProxy)
				continue;

			if(kv.Value.m_AIO != null) {
				if(kv.Value.m_AIO == m_CurrentTarget) {
					UpdateTargetMenu( m_CurrentTarget );
				}
			}
		}
	}

	public void UpdateTargetMenu(AIObject aio) {
		// Nothing is rebuilt while this object is inactive (a coroutine could not start) or in
		// arrange mode, and only for the current target.
		if( false == NGUITools.GetActive(this.gameObject) )
			return;

		if(m_bArrangeMode)
			return;

		if(aio != null) {
			if(m_CurrentTarget == aio) {
				StartCoroutine(SetSelectedBuildingMenu(false));
			}
		}
	}

	IEnumerator PlayPopupIcon(GameObject target, bool bForward, float fDuration, float fDelay) {
		// The x given by the caller's layout is read before the delay, and the tween's from and to
		// x are both set to it, so only y and z animate.
		float fOriginPos = target.transform.localPosition.x;
		if(fDelay > 0.001f) {
			yield return new WaitForSeconds(fDelay);
		}

		TweenPosition fwTp = target.GetComponent<TweenPosition>();
		if(fwTp) {
			Vector3 vPos = target.transform.localPosition;
			vPos.x = fOriginPos;
			fwTp.cachedTransform.localPosition = vPos;
			
			fwTp.from.x = fOriginPos;
			fwTp.to.x = fOriginPos;

			// Forward play starts from the tween's beginning with a bounce; reverse play starts
			// from its end and runs linearly back.
			if(bForward) {
				fwTp.Sample(0.0f, true);
				fwTp.method = UITweener.Method.BounceIn;
			} else {
				fwTp.Sample(1.0f, true);
				fwTp.method = UITweener.Method.Linear;
			}
			

			fwTp.duration = fDuration;
			fwTp.Play(bForward);
		}
	}

	void SetArrangeMenu(ObjectTypeEnum objtype, int ilevel) {
		// Lays out a single centred button: with one button the line width equals m_ButtonSize, so
		// the start point is -size/2 + size/2 = 0.
		bool bHasTarget = true;
		int iButtonCnt = 1;
		float fBtnCount = (float)iButtonCnt;
		float fLineWidth = fBtnCount * m_ButtonSize + fBtnCount * m_ButtonInterval - m_ButtonInterval;
		float fStartPoint = fLineWidth * -0.5f;
		fStartPoint += m_ButtonSize * 0.5f;
		Vector3 localPos = m_ButtonArrangeRemoveIsoObj.transform.localPosition;
		float fDelay = m_fPopupDelay;
		float fOrdIndex = 0.0f;
		NGUITools.SetActive(m_ButtonArrangeRemoveIsoObj, true);
		localPos = m_ButtonArrangeRemoveIsoObj.transform.localPosition;
		localPos.x = fStartPoint;
		m_ButtonArrangeRemoveIsoObj.transform.localPosition = localPos;
		fDelay = m_fPopupDelay * fOrdIndex;
		StartCoroutine(PlayPopupIcon(m_ButtonArrangeRemoveIsoObj, true, m_fPopupSpeed, fDelay));
		fOrdIndex += 1.0f;
		fStartPoint += m_ButtonSize + m_ButtonInterval;
		TweenAlpha ta = m_SelectMenuParent.GetComponent<TweenAlpha>();
		if(ta) {
			ta.duration = m_fPopupSpeed+fDelay;
			ta.Play(true);
		}
	}

	void SetTargetMenu(ObjectTypeEnum objtype, int ilevel, bool bConstructing, int iRemainedTime)
	{
		if(m_LabelItemOfBuilding != null) {
			NGUITools.SetActive(m_LabelItemOfBuilding, false);
		}
		if(m_HeroInfoInAltar != null) {
			NGUITools.SetActive(m_HeroInfoInAltar, false);
		}
		// The level label starts hidden and is shown below only for types with more than one
		// level.
		NGUITools.SetActive(m_NameLevel, false);
		NGUITools.SetActive(m_NameBackground, true);
		NGUITools.SetActive(m_NameLabel, true);
		
		UILabel lblComp = m_NameLabel.GetComponent<UILabel>();
		if(objtype != ObjectTypeEnum.NONE) {
			// The enum name is used as the localization key, both for the text now and for
			// UILocalize on language change.
			string strName = Localization.instance.Get(objtype.ToString());
			lblComp.text = strName;

			UILocalize loc = m_NameLabel.GetComponent<UILocalize>();
			if(loc) {
				loc.key = objtype.ToString();
			}

			string flag = string.Empty;
			AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
			// Types whose record has m_MaxLevel of 1 or less show no level line.
			if(record != null && record.m_MaxLevel > 1) {
				NGUITools.SetActive(m_NameLevel, true);
				string strLvFormat = Localization.instance.Get("LevelOfObjInHud");
				UILabel lblComp2 = m_NameLevel.GetComponent<UILabel>();
				if(lblComp2) {
					lblComp2.text = string.Format(strLvFormat, ilevel.ToString());
				}
			}
		} else {
			lblComp.text = string.Empty;
		}

		// Arrange mode gets only the remove-to-slot button.
		if(m_bArrangeMode) {
			SetArrangeMenu(objtype, ilevel);
			return;
		}

		// Without a target or a current AI state no action buttons are laid out, though the name
		// label stays.
		if(m_CurrentTarget == null)
			return;
		if(m_CurrentTarget._AIstate == null)
			return;
		if(m_CurrentTarget._AIstate.currentState == null)
			return;

		// Counts the buttons that will be shown. The count sets the row width for centring, so
		// every flag set below must add exactly one, matching one show block further down.
		int iOptionSelectCount = 0;
		bool bDeleteMode = false;
		bool bIsDestroyBtn = false;
		// Types numbered outside 6000–6999 get either the info button (when AIHelper says the
		// object cannot be destroyed) or the sell button (when it can); types inside that range
		// get neither.
		if(((int)objtype < 6000 || 6999 < (int)objtype)) {
			bIsDestroyBtn = AIHelper.CanDestroyObject(objtype);
			if(!bIsDestroyBtn) {
				bDeleteMode = true;
				iOptionSelectCount += 1;
			}
		}

		//수정버튼.
		bool bEditButton = false;
		if(bIsDestroyBtn) {
			bEditButton = true;
			iOptionSelectCount += 1;
		}
		bool m_bUpButton = false;
		bool bUpgradeAllWalls = false;
		bool bReDeleteMode = false;
		ObjectClassTypeEnum curObjClassType = ObjectClassTypeEnum.NONE;
		if(m_CurrentTarget != null) {
			curObjClassType = m_CurrentTarget.m_AIRecord.m_ObjectClassType;
		}

		bool bTimeWorkUpgrade = false;
		// Camps may also be upgraded while they are producing soldiers.
		if(curObjClassType == ObjectClassTypeEnum.CAMP) {
			bTimeWorkUpgrade = true;
		}

		if(bConstructing == false) {
			if(m_CurrentTarget != null) {
				if(m_CurrentTarget.currentState != null && m_CurrentTarget.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.HUT)
				{
					// Upgrade offers need an idle state, or a camp producing soldiers, and not
					// construction; objects of the HUT class get none.
					if(m_CurrentTarget.IsComprehensiveIdleState() || 
						(bTimeWorkUpgrade && m_CurrentTarget.currentState.Equals(AIBuilding.AIBuildingStates.BProduceSoldier)) )
					{
						bool bEnableUpgradeBtn = false;
						// bEnableUpgradeBtn is set when the level has reached m_MaxLevel, and then
						// no upgrade button appears.
						if(m_CurrentTarget.m_AIRecord.m_MaxLevel <= m_CurrentTarget.Level) {
							bEnableUpgradeBtn = true;
						}
							
						if(!bEnableUpgradeBtn) {
							// With several walls selected the multi-wall upgrade replaces the
							// single upgrade button.
							if(m_SelectedWalls.Count > 1) {
								bUpgradeAllWalls = true;
								iOptionSelectCount += 1;
							}
							else {
								m_bUpButton = true;
								iOptionSelectCount += 1;
							}
						}
						
						// Objects that can be enchanted get the enchant button through
						// bReDeleteMode.
						if( m_CurrentTarget.m_AIRecord.m_bCanEnchant ) {
							bReDeleteMode = true;
							iOptionSelectCount += 1;
						}
					}
				}
			}
		}

		bool bIsMultiUpBtn = false;
		// With more than one selected wall a second button joins: m_ButtonUpdradeMultiWalls
		// upgrades only the lowest-level walls, m_ButtonUpgradeAllWalls every selected wall.
		if(bUpgradeAllWalls)
		{
			if(m_SelectedWalls.Count > 1) {
				bIsMultiUpBtn= true;
				iOptionSelectCount += 1;
			}
		}
		//cancel button
		bool m_bCancelButton = false;
		bool m_bReduceTimeButton = false;
		bool bUnitButton = false;
		bool bHireButton = false;
		bool bCompleteBuild = false;

		if(m_CurrentTarget != null) {
			// Timer buttons appear only while time remains: self-build offers finish-now; upgrade
			// and soldier production add reduce-time and cancel; removal of a decoration offers
			// cancel only.
			if(m_CurrentTarget.GetRealRemainedTime() > 0) {
				if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild) {
					bCompleteBuild = true;
					iOptionSelectCount += 1;
				}
				//업그레이드
				else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade) {
					bCompleteBuild = true;
					iOptionSelectCount += 1;
					m_bReduceTimeButton = true;
					iOptionSelectCount += 1;
					m_bCancelButton = true;
					iOptionSelectCount += 1;
				}
				//유닛 업그레이드
				else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
					bCompleteBuild = true;
					iOptionSelectCount += 1;
					m_bReduceTimeButton = true;
					iOptionSelectCount += 1;
					m_bCancelButton = true;
					iOptionSelectCount += 1;

				//장식물
				} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIEnv.AIEnvStates.ERemove) {
					m_bCancelButton = true;
					iOptionSelectCount += 1;
				}
			}
		}
		
		bool bBaseFunctional = false;
		bool bAltarWakeUpAll = false;
		if(m_CurrentTarget != null) {
			// Headquarters get the command-centre button; a headquarters or camp with an
			// AIArmyCamp component also shows a used/maximum unit label.
			if(curObjClassType == ObjectClassTypeEnum.HEADQUARTER || curObjClassType == ObjectClassTypeEnum.CAMP)
			{
				if(curObjClassType == ObjectClassTypeEnum.HEADQUARTER)
				{
					bBaseFunctional = true;
					iOptionSelectCount += 1;
				}

				if(m_LabelItemOfBuilding != null) {
					int childUnitMaxNum = 0;
					int childUnitSpace = 0;

					AIArmyCamp armyCampAI = m_CurrentTarget as AIArmyCamp;
					if( armyCampAI ) {
						NGUITools.SetActive( m_LabelItemOfBuilding, true );

						childUnitSpace = MyUIManager.instance.GetChildUnitSpace( armyCampAI );
						childUnitMaxNum = armyCampAI.GetMaxProducibleUnit();

						UILabel lblComp2 = m_LabelItemOfBuilding.GetComponent<UILabel>();
						if(lblComp2) {
							string strUnitNum = Localization.instance.Get("Hud_Camp_UnitNum");
							lblComp2.text = string.Format(strUnitNum, childUnitSpace.ToString(), childUnitMaxNum.ToString());
						}
					}
				}
			}
		}

		if(m_CurrentTarget != null)
		{
			// Idle academies show m_ButtonUnitUpgrade, counted through bAltarWakeUpAll.
			if( curObjClassType == ObjectClassTypeEnum.ACADEMY ) {
				if( true == m_CurrentTarget.IsComprehensiveIdleState() )  {
					bAltarWakeUpAll = true;
					iOptionSelectCount += 1;
				}
			}
		}

		bool bBombReCharge = false;
		bool bBombReChargeToAll = false;
		if(m_CurrentTarget != null) {
			// For a trap, a broken one gets a repair button with its own price, and a repair-all
			// button with the summed price appears whenever any trap in the town is broken, even
			// if the selected one is not.
			if(AIHelper.IsCheckTrap( m_CurrentTarget.m_AIRecord.m_ObjectClassType )) {
				if( (int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BBroken ) {
					bBombReCharge = true;
					iOptionSelectCount += 1;

					if(m_ButtonBombReCharge != null) {
						RscTypeEnum tmepRscType = RscTypeEnum.RSC_NONE;
						int iTempPrice = 0;
						if(GetTrapRepairPrice(m_CurrentTarget, out tmepRscType, out iTempPrice)) {
							ResourceCostUI costUi = m_ButtonBombReCharge.GetComponent<ResourceCostUI>();
							if(costUi) {
								costUi.SetCost(tmepRscType, iTempPrice, true);
							}
						}
					}
				}

				RscTypeEnum tmepRscType2 = RscTypeEnum.RSC_NONE;
				int iTempPrice2 = 0;
				if(IsThereBrokenTrap(out tmepRscType2, out iTempPrice2)) {
					bBombReChargeToAll = true;
					iOptionSelectCount += 1;

					if(m_ButtonBombReChargeAll != null) {
						ResourceCostUI costUi = m_ButtonBombReChargeAll.GetComponent<ResourceCostUI>();
						if(costUi) {
							costUi.SetCost(tmepRscType2, iTempPrice2, true);
						}
					}
				}
			}
		}

		//유닛
		{
			// Types numbered 1000–1099 get the hire button when idle or producing; types numbered
			// 1100–1199 get the collect button unless they are being built or upgraded.
			if((int)objtype >= 1000 && (int)objtype <= 1099) {
				if(m_CurrentTarget != null) {
					if(m_CurrentTarget.currentState != null) {
						if(m_CurrentTarget.IsComprehensiveIdleState() || (int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
							iOptionSelectCount += 1;
							bHireButton = true;
						}
					}
				}
			} else if((int)objtype >= 1100 && (int)objtype <= 1199) {
				if(m_ButtonCollectMine != null) {
					if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild ||
						(int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade) {
						//건설중엔 표시하지 않는다.
					} else {
						iOptionSelectCount += 1;
						bUnitButton = true;
					}
				}
			}
		}
		
		bool bItemWhere = false;
		// Warehouses open the inventory and dimension gates open the gacha window.
		if( objtype == ObjectTypeEnum.WAREHOUSE) {
			bItemWhere = true;
			iOptionSelectCount += 1;
		}

		bool bOpenGacha = false;
		if( objtype == ObjectTypeEnum.DIMENSIONGATE) {
			bOpenGacha = true;
			iOptionSelectCount += 1;
		}

		bool bUseHero = false;
		bool bWakeupHero = false;
		bool bHeroAltarWakeUpAllUp = false;

		// Hero altars always show hero info, add wake-up when this altar is in timed work, and add
		// wake-all when more than one non-proxy altar is in timed work, whether or not this one
		// is.
		if( objtype == ObjectTypeEnum.HEROALTAR )
		{
			if(m_CurrentTarget != null) {
				if(m_CurrentTarget.currentState != null) {
					bUseHero = true;
					iOptionSelectCount += 1;
					if((int)m_CurrentTarget._AIstate.currentState == (int)AIHeroAltar.AIHeroAltarStates.ETIMEWORK) {
						bWakeupHero = true;
						iOptionSelectCount += 1;
					}

					{
						int cntHeroAltarWork = 0;
						Dictionary<ulong, IsoObject> allHeroAltar = MyGameManager.instance.m_ActivePlayer.GetBuildList(ObjectClassTypeEnum.HEROALTAR);
						if(allHeroAltar != null) { 
							foreach(KeyValuePair<ulong, IsoObject> kv in allHeroAltar) {
						
								if(kv.Value.m_BuildProxy) {
									continue;
								}
								if( (int)kv.Value.m_AIO._AIstate.currentState == (int)AIHeroAltar.AIHeroAltarStates.ETIMEWORK ) {
									cntHeroAltarWork += 1;
								}
							}
						}

						if( cntHeroAltarWork > 1 ) {
							bHeroAltarWakeUpAllUp = true;
							iOptionSelectCount += 1;
						}
					}

					// The first item equipped on this altar is shown as the hero line.
					List<UsingGachaItem> usingItemList = MyGameManager.instance.m_ActivePlayer.m_UsingGachaItemInfo.GetEquipedObject( m_CurrentTarget.m_IO.m_UniqueId );
					if(usingItemList != null) {
						if(usingItemList.Count > 0) {
							UsingGachaItem curItem = usingItemList[0];
							if(m_HeroInfoInAltar != null) {
								NGUITools.SetActive(m_HeroInfoInAltar, true);
								HeroOneLineInfo info = m_HeroInfoInAltar.GetComponent<HeroOneLineInfo>();
								if(info != null) {
									info.SetHero( curItem.m_ObjectType, curItem.m_Level );
								}
							}
						}
					}
				}
			}
		}

		bool bGuildMenu = false;
		bool bGuild_Troops_Send = false;
		bool bGuildChat = false;
		// Guild houses that are neither self-building nor waiting for the server spawn get the
		// guild button; troop requests additionally need an idle house, guild membership, the
		// leader role and room for troops.
		if( objtype == ObjectTypeEnum.GUILDHOUSE && m_CurrentTarget._AIstate != null ) {
			AIBuilding.AIBuildingStates stateEnum = (AIBuilding.AIBuildingStates)(int)m_CurrentTarget._AIstate.currentState;
			if( stateEnum != AIBuilding.AIBuildingStates.BSelfBuild && stateEnum != AIBuilding.AIBuildingStates.BSpawnWaitFromServer ) {
				bGuildMenu = true;
				iOptionSelectCount += 1;

				if(m_CurrentTarget.IsComprehensiveIdleState()) {
					if(MyGameManager.instance.m_ActivePlayer.m_iGuildIndex != 0) {
						if(MyGameManager.instance.m_ActivePlayer.m_GuildMemberState == GuildMemberStateEnum.LEADER) {
							AIGuildHouse guildHouseAI = m_CurrentTarget as AIGuildHouse;
							if(guildHouseAI != null) {
								if(!guildHouseAI.IsTroopsFull()) {
									bGuild_Troops_Send = true;
									iOptionSelectCount += 1;
								}
							}
						}
					}
				}

				if(MyUIManager.instance.IsCanOpenGuildChatWindow()) {
					bGuildChat = true;
					iOptionSelectCount += 1;
				}
			}
		}

		bool bTimeWork = false;
		if(null != m_CurrentTarget) {
			// Idle objects numbered 6000–6999 get the remove button, priced later from the
			// environment table.
			if( m_CurrentTarget._AIstate.currentState.Equals( AIBuilding.AIBuildingStates.BIdle ) ) {
				if( 6000 <= (int)objtype && (int)objtype <= 6999 ) {
					bTimeWork = true;
					iOptionSelectCount += 1;
				}
			}
		}

		bool bWallGateSelect = false;
		bool bWallGateUpSelect = false;
		bool bWallMultiSelect = false;
		// With several walls selected only the rotate button is offered; otherwise row and column
		// selection appear when a neighbour of the same class exists on that axis.
		if(IsoObjectHelper.IsWallClass(m_CurrentTarget.m_AIRecord.m_ObjectClassType)) {
			if(m_SelectedWalls.Count > 1) {
				bWallMultiSelect = true;
				iOptionSelectCount += 1;
			} else {
				if(IsCanSelectMultiWalls(true, m_CurrentTarget)) {
					bWallGateSelect = true;
					iOptionSelectCount += 1;
				}
				if(IsCanSelectMultiWalls(false, m_CurrentTarget)) {
					bWallGateUpSelect = true;
					iOptionSelectCount += 1;
				}
			}
		}

		if(m_ParentOfNameLabels != null) {
			// Labels are repositioned after their texts change so they stay aligned.
			AdjustLabel adjust = m_ParentOfNameLabels.GetComponent<AdjustLabel>();
			if(adjust) {
				adjust.AdjustChildLabelsPos();
			}
		}

		// 버튼 활성화
		float fBtnCount = (float)iOptionSelectCount;
		// Worked example: 3 buttons of size 72 with gap 8 give a width of 216 + 24 - 8 = 232; the
		// first centre is -116 + 36 = -80, and the next ones follow at 0 and 80, centring the row
		// on 0.
		float fLineWidth = fBtnCount * m_ButtonSize + fBtnCount * m_ButtonInterval - m_ButtonInterval;
		float fStartPoint = fLineWidth * -0.5f;
		fStartPoint += m_ButtonSize * 0.5f;
		Vector3 localPos = m_vBBtnHideCenter;
		float fDelay = m_fPopupDelay;
		float fOrdIndex = 0.0f;
		if(bDeleteMode) {
			NGUITools.SetActive(m_ButtonInfo, true);
			// The info button keeps its own y and z, and later buttons reuse this vector, so they
			// inherit them too.
			localPos = m_ButtonInfo.transform.localPosition;
			localPos.x = fStartPoint;
			m_ButtonInfo.transform.localPosition = localPos;
			// Each shown button gets a longer delay than the one before, producing the staggered
			// pop-up.
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonInfo, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bItemWhere) {
			NGUITools.SetActive(m_InvenButton, true);
			localPos.x = fStartPoint;
			m_InvenButton.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_InvenButton, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bOpenGacha) {
			NGUITools.SetActive(m_ButtonGacha, true);
			localPos.x = fStartPoint;
			m_ButtonGacha.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonGacha, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bUseHero) {
			NGUITools.SetActive(m_ButtonHeroInfo, true);
			localPos.x = fStartPoint;
			m_ButtonHeroInfo.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonHeroInfo, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bReDeleteMode) {
			NGUITools.SetActive(m_ButtonBuildingEnchant, true);
			localPos.x = fStartPoint;
			m_ButtonBuildingEnchant.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonBuildingEnchant, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bUnitButton) {
			NGUITools.SetActive(m_ButtonCollectMine, true);
			localPos.x = fStartPoint;
			m_ButtonCollectMine.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonCollectMine, true, m_fPopupSpeed, fDelay));
			// The collect button also refreshes its disabled mark from the mine's counter.
			OnChangeRscCounter(m_CurrentTarget);
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bHireButton) {
			NGUITools.SetActive(m_ButtonHireDefenseUnit, true);
			localPos.x = fStartPoint;
			m_ButtonHireDefenseUnit.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonHireDefenseUnit, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		
		if(bBaseFunctional) {
			NGUITools.SetActive(m_ButtonCommandCenter, true);
			localPos.x = fStartPoint;
			m_ButtonCommandCenter.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonCommandCenter, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bAltarWakeUpAll) {
			NGUITools.SetActive(m_ButtonUnitUpgrade, true);
			localPos.x = fStartPoint;
			m_ButtonUnitUpgrade.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonUnitUpgrade, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bWakeupHero) {
			NGUITools.SetActive(m_ButtonHeroWakeUp, true);
			localPos.x = fStartPoint;
			m_ButtonHeroWakeUp.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonHeroWakeUp, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bHeroAltarWakeUpAllUp) {
			NGUITools.SetActive(m_ButtonWakeUpAllHero, true);
			localPos.x = fStartPoint;
			m_ButtonWakeUpAllHero.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonWakeUpAllHero, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bBombReChargeToAll) {
			NGUITools.SetActive(m_ButtonBombReChargeAll, true);
			localPos.x = fStartPoint;
			m_ButtonBombReChargeAll.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonBombReChargeAll, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bBombReCharge) {
			NGUITools.SetActive(m_ButtonBombReCharge, true);
			localPos.x = fStartPoint;
			m_ButtonBombReCharge.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonBombReCharge, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bGuildMenu) {
			NGUITools.SetActive(m_ButtonGuild, true);
			localPos.x = fStartPoint;
			m_ButtonGuild.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonGuild, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bGuildChat) {
			NGUITools.SetActive(m_ButtonGuildChat, true);
			localPos.x = fStartPoint;
			m_ButtonGuildChat.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonGuildChat, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bGuild_Troops_Send) {
			NGUITools.SetActive(m_ButtonRequestTroops, true);
			localPos.x = fStartPoint;
			m_ButtonRequestTroops.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonRequestTroops, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bWallGateSelect) {
			NGUITools.SetActive(m_ButtonSelectWallsInRow, true);
			localPos.x = fStartPoint;
			m_ButtonSelectWallsInRow.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonSelectWallsInRow, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bWallGateUpSelect) {
			NGUITools.SetActive(m_ButtonSelectWallsColumn, true);
			localPos.x = fStartPoint;
			m_ButtonSelectWallsColumn.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonSelectWallsColumn, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bWallMultiSelect) {
			NGUITools.SetActive(m_ButtonRotateWalls, true);
			localPos.x = fStartPoint;
			m_ButtonRotateWalls.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonRotateWalls, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(m_bUpButton) {
			RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
			int uppayInt = 0;
			int createtimeMS = 0;
			// The upgrade price is looked up for the current type and level and shown on the
			// button.
			MyUIManager.instance.GetUpgradePrice(m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum , m_CurrentTarget.Level, out uprscType, out uppayInt, out createtimeMS);

			NGUITools.SetActive(m_ButtonUpgrade, true);
			ResourceCostUI costUi = m_ButtonUpgrade.GetComponent<ResourceCostUI>();
			if(costUi) {
				costUi.SetCost(uprscType, uppayInt);
			}

			if(m_ButtonUpgradeEnable) {
				bool bUpgradeEnable = MyUIManager.instance.CheckRscToUse(uprscType, uppayInt, false);
				NGUITools.SetActive(m_ButtonUpgradeEnable, bUpgradeEnable);
			}
							
			localPos.x = fStartPoint;
			m_ButtonUpgrade.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonUpgrade, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bUpgradeAllWalls) {
			RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
			int uppayInt = 0;
			int createtimeMS = 0;
			if(m_SelectedWalls.Count > 0) {
				int _LowestLevelWallNum; 
				int _LowestLevel;
				// The multi-wall price is the lowest level's price times the number of walls at
				// that level; levels 3, 3 and 5 give the level-3 price times 2.
				bool bIsSameLevel = GetNumLowestLevelWalls(out _LowestLevelWallNum, out _LowestLevel);
				MyUIManager.instance.GetUpgradePrice(m_SelectedWalls[0].m_AIRecord.m_ObjectTypeEnum, _LowestLevel, out uprscType, out uppayInt, out createtimeMS);
				uppayInt *= _LowestLevelWallNum;
			}

			NGUITools.SetActive(m_ButtonUpdradeMultiWalls, true);
			ResourceCostUI costUi = m_ButtonUpdradeMultiWalls.GetComponent<ResourceCostUI>();
			if(costUi) {
				costUi.SetCost(uprscType, uppayInt);
			}

			localPos.x = fStartPoint;
			m_ButtonUpdradeMultiWalls.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonUpdradeMultiWalls, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bIsMultiUpBtn) {
			RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
			int uppayInt = 0;
			int createtimeMS = 0;
			int cntRscRequired = 0;
			// The all-walls price sums each wall's own price; the resource type shown is the one
			// returned for the last wall.
			for(int i=0; i<m_SelectedWalls.Count; i++) {
				MyUIManager.instance.GetUpgradePrice(m_SelectedWalls[i].m_AIRecord.m_ObjectTypeEnum, m_SelectedWalls[i].Level, out uprscType, out uppayInt, out createtimeMS);
				cntRscRequired += uppayInt;
			}

			NGUITools.SetActive(m_ButtonUpgradeAllWalls, true);
			ResourceCostUI costUi = m_ButtonUpgradeAllWalls.GetComponent<ResourceCostUI>();
			if(costUi) {
				costUi.SetCost(uprscType, cntRscRequired);
			}

			localPos.x = fStartPoint;
			m_ButtonUpgradeAllWalls.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonUpgradeAllWalls, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bCompleteBuild) {
			RscTypeEnum rscType = RscTypeEnum.RSC_NONE;
			int payint = 0;
			// Finish-now costs cash derived from the remaining time.
			int rt = MyUIManager.instance.CalcNeedGemForTime(m_CurrentTarget.GetRealRemainedTime());
					
			NGUITools.SetActive(m_ButtonCompleteBuild, true);
			ResourceCostUI costUi = m_ButtonCompleteBuild.GetComponent<ResourceCostUI>();
			if(costUi) {
				costUi.SetCost(RscTypeEnum.RSC_CASH, rt);
			}
			localPos.x = fStartPoint;
			m_ButtonCompleteBuild.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonCompleteBuild, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(m_bReduceTimeButton) {
			NGUITools.SetActive(m_ButtonReduceTime, true);
			localPos.x = fStartPoint;
			m_ButtonReduceTime.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonReduceTime, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(m_bCancelButton) {
			NGUITools.SetActive(m_ButtonCancel, true);
			localPos.x = fStartPoint;
			m_ButtonCancel.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonCancel, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}
		if(bEditButton) {
			NGUITools.SetActive(m_ButtonSell, true);
			localPos.x = fStartPoint;
			m_ButtonSell.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonSell, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		if(bTimeWork) {
			if( 6000 <= (int)objtype && (int)objtype <= 6999 ) {
				EnvironmentObjectXml envInfo = MyGameManager.instance.m_XmlDb.m_EnvironmentObjectXmlDb.GetData(objtype);
				RscTypeEnum envRscType = RscTypeEnum.RSC_NONE;
				int iRscNum = 0;

				// A removal cost in gold is preferred; lumber is used only when the gold cost is
				// zero.
				if( 0 < envInfo.m_GoldQualForRemove ) {
					envRscType = RscTypeEnum.RSC_GOLD;
					iRscNum = envInfo.m_GoldQualForRemove;
				} else if( 0 < envInfo.m_LumberQualForRemove ) {
					envRscType = RscTypeEnum.RSC_LUMBER;
					iRscNum = envInfo.m_LumberQualForRemove;
				}

				ResourceCostUI costUi = m_ButtonRemoveEnv.GetComponent<ResourceCostUI>();
				if(costUi) {
					costUi.SetCost(envRscType, iRscNum, true);
				}
			}

			NGUITools.SetActive(m_ButtonRemoveEnv, true);
			localPos.x = fStartPoint;
			m_ButtonRemoveEnv.transform.localPosition = localPos;
			fDelay = m_fPopupDelay * fOrdIndex;
			StartCoroutine(PlayPopupIcon(m_ButtonRemoveEnv, true, m_fPopupSpeed, fDelay));
			fOrdIndex += 1.0f;
			fStartPoint += m_ButtonSize + m_ButtonInterval;
		}

		// The whole row fades in over the pop-up duration plus the last button's delay.
		TweenAlpha ta = m_SelectMenuParent.GetComponent<TweenAlpha>();
		if(ta) {
			ta.duration = m_fPopupSpeed+fDelay;
			ta.Play(true);
		}
	}

	bool GetNumLowestLevelWalls(out int inum, out int iCurLowLevel) {
		// Returns the lowest level among selected walls and how many share it; levels 4, 2, 2, 5
		// give level 2 with count 2. A level of 0 doubles as "not set yet" and restarts the count.
		// The result is always true.
		inum = 0;
		iCurLowLevel = 0;

		for(int i=0; i<m_SelectedWalls.Count; i++) {
			if(iCurLowLevel == 0) {
				iCurLowLevel = m_SelectedWalls[i].Level;
				inum = 1;
			} else if(m_SelectedWalls[i].Level < iCurLowLevel) {
				iCurLowLevel = m_SelectedWalls[i].Level;
				inum = 1;
			} else if(m_SelectedWalls[i].Level == iCurLowLevel) {
				inum += 1;
			}
		}

		return true;
	}

	void ShowSelectBtn(GameObject btn, float fOrderIndex, Vector3 vPos) {
		// Shows one button at a given position with the staggered pop-up tween.
		NGUITools.SetActive(btn, true);
		btn.transform.localPosition = vPos;
		float fDelay = m_fPopupDelay * fOrderIndex;
		StartCoroutine(PlayPopupIcon(btn, true, m_fPopupSpeed, fDelay));
	}

	void OnSelectButtonClick( GameObject sender ) {
		// A click with no target just hides the menu.
		if(m_CurrentTarget == null) {
			StartCoroutine(HideSelectMenu(false));
			return;
		}
	
		if(sender == m_ButtonInfo) {
			MyUIManager.instance.OpenInfoWindowAI( null, m_CurrentTarget );
		}  else if(sender == m_ButtonArrangeModeOn) {
	
			OnArrangeModeOnBtn( sender );
		} else if(sender == m_ButtonSell) {
			if(MyUIManager.instance.mSellWin != null) {
				MyUIManager.instance.mSellWin.OpenWindow(null);
				MyUIManager.instance.mSellWin.SetSellItem(null, m_CurrentTarget);
			}
		} else if(sender == m_ButtonUpgrade) {
			// The single-wall upgrade is ignored while any walls are selected; those use the
			// multi-wall buttons.
			if(m_SelectedWalls.Count > 0) {
				return;
			}

			// Non-gate walls upgrade directly through UpgradeWall, guarded by the account click
			// throttle and the network lock; gates and all other objects open the upgrade window
			// instead.
			if(m_CurrentTarget.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.WALLGATE) {
				if(IsoObjectHelper.IsWallClass(m_CurrentTarget.m_AIRecord.m_ObjectClassType)) {
					if(UIUtil.IsCanClickMyUserAccount()) {
						UIUtil.UpdateLastTickCount();
						if(MyUIManager.instance.m_bNetLock == false) {
							List<AIObject> wallList = new List<AIObject>();
							wallList.Add(m_CurrentTarget);
							StartCoroutine(UpgradeWall(wallList, true));
						}
					}
				} else {
					MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow( null, m_CurrentTarget );
				}
			} else {
				MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow( null, m_CurrentTarget );
			}
		} else if(sender == m_ButtonUpdradeMultiWalls) {
			if(UIUtil.IsCanClickMyUserAccount()) {
				UIUtil.UpdateLastTickCount();
				if(MyUIManager.instance.m_bNetLock == false) {
					int inum;
					int iCurLowLevel;
					// Only walls at the lowest level are sent, matching the price shown on the
					// button.
					bool bIsSameLevel = GetNumLowestLevelWalls(out inum, out iCurLowLevel);
					List<AIObject> sortedList = new List<AIObject>();
					for(int i=0; i<m_SelectedWalls.Count; i++) {
						if(m_SelectedWalls[i].Level == iCurLowLevel) {
							sortedList.Add(m_SelectedWalls[i]);
						}
					}
					StartCoroutine(UpgradeWall(sortedList, true));
				}
			}
		} else if(sender == m_ButtonUpgradeAllWalls) {
			if(UIUtil.IsCanClickMyUserAccount()) {
				UIUtil.UpdateLastTickCount();
				if(MyUIManager.instance.m_bNetLock == false) {
					List<AIObject> sortedList = new List<AIObject>();
					for(int i=0; i<m_SelectedWalls.Count; i++) {
						sortedList.Add(m_SelectedWalls[i]);
					}
					// Passing false makes UpgradeWall check and price each wall at its own level.
					StartCoroutine(UpgradeWall(sortedList, false));
				}
			}
		} else if(sender == m_ButtonBuildingEnchant) {
			MyUIManager.instance.OpenEnchantItemWindow( m_CurrentTarget, null );
			
		} else if(sender == m_ButtonCollectMine) {
			RscMine rsc = m_CurrentTarget as RscMine;
			if(rsc != null) {
				rsc.RewardTouched();
			}
		} else if(sender == m_ButtonHireDefenseUnit) {
			MyUIManager.instance.OpenCampWindow(null, m_CurrentTarget, false);
		} else if(sender == m_ButtonCompleteBuild) {
			// Each finish-now case opens a cash confirmation and stores its id, price and target;
			// the callback named in the call checks them again.
			if(m_CurrentTarget != null) {
				if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild) {
					AIBuilding bAi1 = m_CurrentTarget as AIBuilding;
					if(bAi1 != null) {
						RscTypeEnum chashType = RscTypeEnum.RSC_CASH;
						int iChashNum = MyUIManager.instance.CalcNeedGemForTime(m_CurrentTarget.GetRealRemainedTime());

						string title1 = Localization.instance.Get("Building_Build_FinishNow");
						string btnOkTxt1 = Localization.instance.Get("AGREE");
						m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnBuildingUpFinishNowBtnOk", chashType, iChashNum, string.Empty, true);
						m_SimpleOkWindowRscType = chashType;
						m_SimpleOkWindowPrice = iChashNum;
						m_SimpleOkWindowTarget = m_CurrentTarget;
					}
				}else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade) {
					AIBuilding bAi1 = m_CurrentTarget as AIBuilding;
					if(bAi1 != null) {
						RscTypeEnum chashType = RscTypeEnum.RSC_CASH;
						int iChashNum = MyUIManager.instance.CalcNeedGemForTime(m_CurrentTarget.GetRealRemainedTime());

						string title1 = Localization.instance.Get("Building_Upgrade_FinishNow");
						string btnOkTxt1 = Localization.instance.Get("AGREE");
						m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnBuildingUpFinishNowBtnOk", chashType, iChashNum, string.Empty, true);
						m_SimpleOkWindowRscType = chashType;
						m_SimpleOkWindowPrice = iChashNum;
						m_SimpleOkWindowTarget = m_CurrentTarget;
					}
				} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
					AIBuilding bAi1 = m_CurrentTarget as AIBuilding;
					if(bAi1 != null && bAi1.m_WorkingItem != null) {
						RscTypeEnum chashType = RscTypeEnum.RSC_CASH;
						int iChashNum = MyUIManager.instance.CalcNeedGemForTime(m_CurrentTarget.GetRealRemainedTime());

						string title1 = Localization.instance.Get("Unit_Upgrade_FinishNow");
						string btnOkTxt1 = Localization.instance.Get("AGREE");
						m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnUnitUpFinishNowBtnOk", chashType, iChashNum, string.Empty, true);
						m_SimpleOkWindowRscType = chashType;
						m_SimpleOkWindowPrice = iChashNum;
						m_SimpleOkWindowTarget = m_CurrentTarget;
					}
				}
			}
		} else if(sender == m_ButtonCommandCenter) {
			MyUIManager.instance.OpenCampWindow( null, m_CurrentTarget, true );
		} else if(sender == m_ButtonUnitUpgrade) {
			if(m_CurrentTarget != null) {
				MyUIManager.instance.OpenUnitUpWindow(null, m_CurrentTarget);
			}
		} else if(sender == m_InvenButton) {
			MyUIManager.instance.OpenItemInven();
		} else if(sender == m_ButtonGacha) {
			MyUIManager.instance.OpenGachaSelWindow();
		} else if(sender == m_ButtonHeroInfo) {
			if(m_CurrentTarget != null) {
				if(MyUIManager.instance.mHeroPopupWin != null) {
					MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow( null, m_CurrentTarget );
				}
			}
		} else if( sender == m_ButtonHeroWakeUp ) {
	
			OpenWakeUpMsgBox( false, m_CurrentTarget );
		} else if( sender == m_ButtonWakeUpAllHero ) {
	
			OpenWakeUpAllHeroMsgBox();
		} else if(sender == m_ButtonBombReCharge) {
			if(m_CurrentTarget != null) {
				List<AIObject> trapList = new List<AIObject>();
				trapList.Add(m_CurrentTarget);
				RequestTrapRepair(trapList);
			}
		} else if(sender == m_ButtonBombReChargeAll) {
			// Repair-all gathers every broken trap from the full build list, not just the
			// selection.
			List<AIObject> trapList = new List<AIObject>();
			foreach(KeyValuePair<ulong, IsoObject> kv in MyGameManager.instance.m_ActivePlayer.m_BuildList)
			{
				if(kv.Value.m_AIO != null) {
					if(AIHelper.IsCheckTrap( kv.Value.m_AIO.m_AIRecord.m_ObjectClassType ) ) {
						if(kv.Value.m_AIO._AIstate != null) {
							if((int)kv.Value.m_AIO._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BBroken) {
								trapList.Add(kv.Value.m_AIO);
							}
						}
					}
				}
			}
			RequestTrapRepair(trapList);
		} else if(sender == m_ButtonRequestTroops) {
			if(m_CurrentTarget != null) {
				if(m_CurrentTarget.IsComprehensiveIdleState()) {
					AIGuildHouse guildHouse = m_CurrentTarget as AIGuildHouse;
					bool bRequested = guildHouse.TryRequestTroops();
				}
			}
		} else if(sender == m_ButtonReduceTime) {
			if(m_CurrentTarget != null) {
				// Reduce-time opens the unit upgrade window for an academy producing soldiers,
				// does nothing for other producers, and opens the building upgrade window in any
				// other state.
				if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
					if(m_CurrentTarget.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.ACADEMY) {
						MyUIManager.instance.OpenUnitUpWindow( null, m_CurrentTarget );
					}
				} else {
					MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow( null, m_CurrentTarget );
				}
			}
		} else if(sender == m_ButtonArrangeRemoveIsoObj) {
			AddObjToArrangeSlot( true );
		} else if(sender == m_ButtonGuild) {
			MyUIManager.instance.OpenGuildMainWindow();
		} else if(sender == m_ButtonGuildChat) {
			MyUIManager.instance.OpenGuildChatWindow();
		} else if(sender == m_ButtonSelectWallsInRow) {
			// After selecting the wall line the menu is rebuilt so the rotate button appears.
			SelectWalls(true, m_CurrentTarget);
			UpdateTargetMenu(m_CurrentTarget);
		} else if(sender == m_ButtonSelectWallsColumn) {
			SelectWalls(false, m_CurrentTarget);
			UpdateTargetMenu(m_CurrentTarget);
		} else if(sender == m_ButtonRotateWalls) {
			RotateSelectedWall();
		} else if(sender == m_ButtonCancel) {
			if(m_CurrentTarget != null && m_CurrentTarget._AIstate != null) {
				if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade) {	//업그레이드 중단.
					RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
					int uppayInt = 0;
					int createtimeMS = 0;
					MyUIManager.instance.GetUpgradePrice(m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum , m_CurrentTarget.Level, out uprscType, out uppayInt, out createtimeMS);
					// The amount offered back on cancel is a tenth of the upgrade price,
					// truncated: 1234 becomes 123.
					float fUpAmount = uppayInt * 0.1f;
					uppayInt = (int)fUpAmount;
					string title1 = Localization.instance.Get("CONFIRM_CANCEL_BUILDINGUPGRADE");
					string btnOkTxt1 = Localization.instance.Get("AGREE");
					m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnBuildingUpCancelBtnOk", uprscType, uppayInt, string.Empty, false);
					m_SimpleOkWindowRscType = uprscType;
					m_SimpleOkWindowPrice = uppayInt;
					m_SimpleOkWindowTarget = m_CurrentTarget;
				} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier) {		//가능 유닛업그레이드 중단.
					AIBuilding bAi1 = m_CurrentTarget as AIBuilding;
					if(bAi1 != null && bAi1.m_WorkingItem != null) {
						RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
						int uppayInt = 0;
						int createtimeMS = 0;
						MyUIManager.instance.GetUpgradePrice(bAi1.m_WorkingItem.m_ObjectType, bAi1.m_WorkingItem.m_Level, out uprscType, out uppayInt, out createtimeMS);
						float fUpAmount = uppayInt * 0.1f;
						uppayInt = (int)fUpAmount;
						string title1 = Localization.instance.Get("CONFIRM_CANCEL_UNITUPGRADE");
						string btnOkTxt1 = Localization.instance.Get("AGREE");
						m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnUnitUpCancelBtnOk", uprscType, uppayInt, string.Empty, true);
						m_SimpleOkWindowRscType = uprscType;
						m_SimpleOkWindowPrice = uppayInt;
						m_SimpleOkWindowTarget = m_CurrentTarget;
					}
				} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIEnv.AIEnvStates.ERemove) {		//장식품 삭제 중단.
					RscTypeEnum uprscType = RscTypeEnum.RSC_NONE;
					int uppayInt = 0;
					EnvironmentObjectXml _EnvInfo = MyGameManager.instance.m_XmlDb.m_EnvironmentObjectXmlDb.GetData(m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum);
							
					if( 0 < _EnvInfo.m_GoldQualForRemove ) {
						uprscType = RscTypeEnum.RSC_GOLD;
						uppayInt = _EnvInfo.m_GoldQualForRemove;
					} else if( 0 < _EnvInfo.m_LumberQualForRemove ) {
						uprscType = RscTypeEnum.RSC_LUMBER;
						uppayInt = _EnvInfo.m_LumberQualForRemove;
					}

					// Cancelling a decoration removal offers back the full removal cost.
					float fUpAmount = uppayInt * 1.0f;
					uppayInt = (int)fUpAmount;
					string title1 = Localization.instance.Get("CONFIRM_CANCEL_REMOVEENV");
					string btnOkTxt1 = Localization.instance.Get("AGREE");
					m_SimpleOkWindowID = MyUIManager.instance.CreateUseRscWindow(null, title1, btnOkTxt1, this.gameObject, "OnEnvRemoveCancelBtnOk", uprscType, uppayInt, string.Empty, false);
					m_SimpleOkWindowRscType = uprscType;
					m_SimpleOkWindowPrice = uppayInt;
					m_SimpleOkWindowTarget = m_CurrentTarget;
				}
			}
		} else if(sender == m_ButtonRemoveEnv) {
			// Starts removal of the decoration with no callback object and an empty string.
			m_CurrentTarget.TryWithdraw(null, string.Empty);
		}

	}

	private void OnSelectReduceTimeMat(GachaItem item) {
		// Forwards to the public handler.
		OnSelectedReduceTimeItem( item );
	}

	public void OnSelectedReduceTimeItem(GachaItem item) {
		// The item's reduce-time price is sent only for self-build, withdraw, enchant and upgrade;
		// any other state, soldier production included, sends nothing.
		if(item == null) {
			return;
		}
		if(m_CurrentTarget == null)
			return;

		RscTypeEnum rscType = RscTypeEnum.RSC_NONE;
		int payint = 0;

		if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild) {
			MyUIManager.instance.GetReduceTimePrice(item.m_ObjectType, item.m_Level, out rscType, out payint);
			GamePacketSend.instance.ReqChangeDecoState( m_CurrentTarget, (int)item.m_UniqueID, payint, rscType, 0 );
		} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BWithdraw) {
			MyUIManager.instance.GetReduceTimePrice(item.m_ObjectType, item.m_Level, out rscType, out payint);
			GamePacketSend.instance.ReqChangeDecoState( m_CurrentTarget, (int)item.m_UniqueID, payint, rscType, 0 );
		} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BEnchant) {
			MyUIManager.instance.GetReduceTimePrice(item.m_ObjectType, item.m_Level, out rscType, out payint);
			GamePacketSend.instance.ReqChangeDecoState( m_CurrentTarget, (int)item.m_UniqueID, payint, rscType, 0 );
		} else if((int)m_CurrentTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade) {
			MyUIManager.instance.GetReduceTimePrice(item.m_ObjectType, item.m_Level, out rscType, out payint);
			GamePacketSend.instance.ReqChangeDecoState( m_CurrentTarget, (int)item.m_UniqueID, payint, rscType, 0 );
		}
	}

	#endregion

	#region CALLBACK

	public bool IsMoveEnable(Vector2 tileindex) {
		// The tile is shifted by the footprint's setting start to get the origin the cursor checks
		// use.
		Vector2 vTile = tileindex;
		vTile.x += m_CurrentTarget.m_IO.Def.SettingTileStart.x;
		vTile.y += m_CurrentTarget.m_IO.Def.SettingTileStart.y;

		int iCursorZoneOuter = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
		// Decorations are checked with no outer-zone margin.
		if(m_CurrentTarget.m_IO.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV) {
			// 장식물들은 넓이 제한없이 고를수 있게 해주자.
			iCursorZoneOuter = 0;
		}

		// Drawing the idle cursor is itself a placement test and a visible side effect; if it
		// fails, the occupancy check is not run.
		bool bOk = IsoMapManager.m_ObjectLayer.m_SettingCursor.DrawIdleCursor(vTile, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.y, iCursorZoneOuter);
		if(!bOk) {
			return false;
		}

		bool bOk2 = false;
		bOk2 = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_CurrentTarget.m_IO, vTile, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.y);
		return bOk2;
	}

	public void StartMove(Vector2 tileindex) {

		// Marks a pending move, so releasing the selection will commit it at the last valid tile.
		m_bTargetMoved = true;
		// 메뉴 감추기
		SetVisibleBuildingMenus(false);

		bool bMovebale = false;
		bMovebale = IsMoveEnable(tileindex);

		IsoObjectLayer _Layer = IsoMapManager.m_ObjectLayer;
		Vector2 _preValidPos = m_CurrentTarget.m_IO.m_CurrentMapLocIndex;

		// An invalid tile still moves the object visually; only a valid tile also updates its
		// static position.
		if(bMovebale == false) {
			_Layer.JustTransformForMoving(m_CurrentTarget.m_IO, tileindex);
		} else {
			bool bMove = false;
			bool bUpPos = false;
			m_CurrentTarget.m_IO.MoveStatic(tileindex, bMove, bUpPos, false);
			_Layer.JustTransformForMoving(m_CurrentTarget.m_IO, tileindex);
		}

		m_CurrentTarget.OnStartMove(tileindex, bMovebale);

		// Once the target moves, the fence guides around its old spot no longer apply.
		if(m_bFenceArrange) {
			ClearGuideFence();
			ClearVirtualFence();
		}
		
	}

	public void Move(Vector2 tileindex) {
		// Same as StartMove, but skips the cursor drawing and passes the previous tile to OnMove.
		SetVisibleBuildingMenus(false);
		
		Vector2 vTile = tileindex;
		vTile.x += m_CurrentTarget.m_IO.Def.SettingTileStart.x;
		vTile.y += m_CurrentTarget.m_IO.Def.SettingTileStart.y;
		bool bOk = false;
		bOk = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_CurrentTarget.m_IO, vTile, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.y);

		IsoObjectLayer _Layer = IsoMapManager.m_ObjectLayer;
		Vector2 _preValidPos = m_CurrentTarget.m_IO.m_CurrentMapLocIndex;

		if(bOk == false) {
			_Layer.JustTransformForMoving(m_CurrentTarget.m_IO, tileindex);
		} else {
			bool bMove = false;
			bool bUpPos = false;
			m_CurrentTarget.m_IO.MoveStatic(tileindex, bMove, bUpPos, false);
			_Layer.JustTransformForMoving(m_CurrentTarget.m_IO, tileindex);
		}
		m_CurrentTarget.OnMove(_preValidPos, tileindex, bOk);

		if(m_bFenceArrange) {
			ClearGuideFence();
			ClearVirtualFence();
		}
	}

	public void KeepCurMove(Vector2 tileindex) {
		// Drop handler for the single target.
		if(m_CurrentTarget == null) {
			return;
		}

		Vector2 vTile = tileindex;
		vTile.x += m_CurrentTarget.m_IO.Def.SettingTileStart.x;
		vTile.y += m_CurrentTarget.m_IO.Def.SettingTileStart.y;
		bool bOk = false;

		bOk = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_CurrentTarget.m_IO, vTile, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.y);

		// A valid drop advances the last valid tile and commits immediately.
		if(bOk) {
			m_CurTargetLastValidPos = tileindex;
			FinishCurTargetMove();
		} else {
			Vector2 _preValidPos = m_CurrentTarget.m_IO.m_CurrentMapLocIndex;
			IsoMapManager.m_ObjectLayer.JustTransformForMoving(m_CurrentTarget.m_IO, tileindex);
			// An invalid drop leaves the object drawn at that tile, keeps the last valid tile, and
			// switches to steady-touch focus so it can be dragged again.
			m_SelectEnum = SelectEnum.WITH_TARGET_HAS_STEADY_TOUCH_FOCUS;
			m_CurrentTarget.OnMove(_preValidPos, tileindex, bOk);
		}
	}

	void FinishCurTargetMove() {
		// Places the target statically at the last valid tile and tells its AI the move is
		// finished.
		if( null != m_CurrentTarget ) {
			bool bMove = true;
			bool bUpPos = true;
			bool bMoveUpdate = false;
			m_CurrentTarget.m_IO.MoveStatic( m_CurTargetLastValidPos, bMove, bUpPos, bMoveUpdate );
			m_CurrentTarget.OnPostMove( m_CurTargetLastValidPos, true );
			int iBeforeX = (int)m_CurTargetStartPos.x;
			int iBeforeZ = (int)m_CurTargetStartPos.y;
			int iAfterX = (int)m_CurTargetLastValidPos.x;
			int iAfterZ = (int)m_CurTargetLastValidPos.y;
			// A position request goes out only if the tile changed, the object is a server item
			// and arrange mode is off; start (10,12) and last (10,12) send nothing.
			if(iBeforeX != iAfterX || iBeforeZ != iAfterZ) {
				if( true == m_CurrentTarget.m_IO.IsServerItem() && false == m_bArrangeMode ) {
					GamePacketSend.instance.ReqSettingPos( m_CurrentTarget.m_IO, m_CurTargetStartPos, m_CurTargetLastValidPos );
				}
			}

			// The committed tile becomes the new start so the next drag compares against it.
			m_CurTargetStartPos = m_CurTargetLastValidPos;
			m_SelectEnum = SelectEnum.WITH_TARGET_HAS_TOUCH_FOCUS;

			// In arrange mode a placed non-gate wall may start the fence-laying guide.
			if(m_bArrangeMode) {
				if(IsoObjectHelper.IsWallClass(m_CurrentTarget.m_AIRecord.m_ObjectClassType)
					&& m_CurrentTarget.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.WALLGATE) {
					TryFenceArrangeMode(m_CurrentTarget);
				}
			}
		}

		SetVisibleBuildingMenus(true);
		
		m_bTargetMoved = false;
	}
	
	private void SetEnableMoveBuilding( bool bEnable ) {
		// The enable button is shown while moving is disabled and the disable button while it is
		// enabled.
		m_bEnableMoveBuilding = bEnable;
		NGUITools.SetActive( m_BtnBuildingMoveEnable, !bEnable );
		NGUITools.SetActive( m_BtnBuildingMoveDisable, bEnable );
	}

	void OnEnableMoveBuildingBtn( GameObject sender ) {
		SetEnableMoveBuilding( true );
	}

	void OnDisableMoveBuildingBtn( GameObject sender ) {
		SetEnableMoveBuilding( false );
	}

	public bool CheckBuildingItemUse(ObjectTypeEnum objtype, int iObjLevel, bool bShowMsg)
	{
		// Fails without level data, without an AI record, or for anything that is not in the
		// BUILDING group.
		ObjectLevelXml objlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, iObjLevel);
		if(objlevelxml == null) {
			return false;
		}

		GameClient gcInfo = MyGameManager.instance.m_ActivePlayer;
		AIRecordXml airecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
		if(airecord == null) {
			return false;
		}

		if(airecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING) {
			return false;
		}

		// Gold, then lumber, are compared with the player's stock; each shortfall shows its own
		// message only when bShowMsg is set.
		int iNeedGold = objlevelxml.m_GoldForBuild;
		if(iNeedGold > MyGameManager.instance.m_ActivePlayer.m_Gold) {
			if(bShowMsg) {
				string errorMsg = Localization.instance.Get("ERR_Build_NotEnough_Gold");
				MyUIManager.instance.CreateMsgBox(errorMsg, false, false, NoticeMsgType.DEFAULT);
			}
			return false;
		}

		int iNeedWood = objlevelxml.m_LumberForBuild;
		if(iNeedWood > MyGameManager.instance.m_ActivePlayer.m_Lumber) {
			if(bShowMsg) {
				string errorMsg = Localization.instance.Get("ERR_Build_NotEnough_Wood");
				MyUIManager.instance.CreateMsgBox(errorMsg, false, false, NoticeMsgType.DEFAULT);
			}
			return false;
		}

		if(objtype != ObjectTypeEnum.HUT && airecord.m_NeedWorkerHouse) {
			if(TemptationManager.CheckCanUseWorkerFromHut() == false) {
				return false;
			}
		}

		bool bCost = false;

		// ObjectClassTypeEnum 호출 인원제한 EX) 집짓기 최대 4
		ObjectClassTypeEnum otc = airecord.m_ObjectClassType;

		int buildNum = 0;

		// The class limit comes from BuildNumberXmlDb for the player's castle level and is
		// compared with the number of buildings of that class, build proxies included.
		if(ObjectClassTypeEnum.NONE != otc) {
			BuildNumberXmlDb buildNoXmlDb = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb;
			int _castlelevel = MyUIManager.instance.GetCastleLevel(gcInfo);
			int buildingSize = buildNoXmlDb.GetBuildingSize(otc, _castlelevel);
			Dictionary<ulong, IsoObject> allBuildTypes = gcInfo.GetBuildList(otc);
			if(allBuildTypes != null) {
				buildNum = allBuildTypes.Count;
			}
			if(buildNum >= buildingSize) {
				if(bShowMsg) {
					string buildMsg = Localization.instance.Get("ERR_Build_ClassType_Full");
					MyUIManager.instance.CreateMsgBox(buildMsg, false, false, NoticeMsgType.DEFAULT);
				}
			} else {
				bCost = true;
			}
		}

		if(!bCost && buildNum > 0) {
			bCost = true;
		}

		return bCost;
	}

	public bool CheckCanBuild(ObjectTypeEnum objtype, int iObjLevel, bool bShowMsg )
	{
		// Decorations skip every limit; anything outside BUILDING and DECO is refused.
		AIRecordXml objlevelxml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
		if(objlevelxml == null) {
			return false;
		}

		if(objlevelxml.m_ObjectGroupEnum == ObjectGroupEnum.ENV) {
			// 장식물은 제한 없다.
			return true;
		}

		ObjectLevelXml objlevelxml2 = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, iObjLevel);
		if(objlevelxml2 == null) {
			return false;
		}

		GameClient gcInfo = MyGameManager.instance.m_ActivePlayer;
		
		if(objlevelxml.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING && objlevelxml.m_ObjectGroupEnum != ObjectGroupEnum.DECO) {
			return false;
		}

		// ObjectClassTypeEnum 호출 인원제한 EX) 집짓기 최대 4
		ObjectClassTypeEnum otc = objlevelxml.m_ObjectClassType;

		BuildNumberXmlDb buildNoXmlDb = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb;
		int _castlelevel = MyUIManager.instance.GetCastleLevel(gcInfo);
		bool bByTypeEnable = true;
		// The per-type limit is used first; a zero limit falls back to the class limit, and the
		// count then covers the whole class.
		int buildingSize = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize( objlevelxml.m_ObjectTypeEnum, _castlelevel );
		if( 0 == buildingSize && ObjectClassTypeEnum.NONE != otc ) {
			bByTypeEnable = false;
			buildingSize = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(objlevelxml.m_ObjectClassType, _castlelevel);
		}
		

		int buildNum = 0;
		Dictionary<ulong, IsoObject> allBuildTypes = null;
		if( true == bByTypeEnable ) {
			allBuildTypes = gcInfo.GetBuildList( objlevelxml.m_ObjectTypeEnum );
		} else if( ObjectClassTypeEnum.NONE != otc ) {
			allBuildTypes = gcInfo.GetBuildList( objlevelxml.m_ObjectClassType );
		}

		// Edit mode skips the counting. Build proxies do not count, and the UI manager's maximum
		// is checked before the table limit, each with its own message.
		if(allBuildTypes != null && false == m_bEditMode) {
			foreach(KeyValuePair<ulong, IsoObject> kv in allBuildTypes)
			{							
				// 건설중인 것은 카운트하지 않는다.
				if(kv.Value.m_BuildProxy) {
					continue;
				}
				buildNum++;
			}
			int iMaxEnable = MyUIManager.instance.GetMaxEnable( objlevelxml.m_ObjectTypeEnum );
			if( iMaxEnable <= buildNum ) {
				if( bShowMsg ) {
					MyUIManager.instance.CreateMsgBox( Localization.instance.Get("Shop_BuildFull"), false, false, NoticeMsgType.DEFAULT );
				}
				return false;
			} else if( buildNum >= buildingSize ) {
				if(bShowMsg) {
					string buildMsg = string.Empty;
					if( true == bByTypeEnable ) {
						buildMsg = Localization.instance.Get("ERR_Build_ObjType_Full");
					} else {
						buildMsg = Localization.instance.Get("ERR_Build_ClassType_Full");
					}
					
					MyUIManager.instance.CreateMsgBox(buildMsg, false, false, NoticeMsgType.DEFAULT);
				}
				return false;
			}
		}
			
		return true;
	}

	// 벽일때 오프셋
	void UpdateNextBuildPosOffset(Vector2 vObjSize ) {
		// Worked example: last wall at (12,5) and the one before at (10,5) give a difference of
		// (2,0), so the next step is (+width, 0). When both tiles are zero the x branch is skipped
		// and the step becomes (0, +height).
		m_NextBuildOffset = m_FirstWallPosFromLast - m_SecondWallPosFromLast;
		int x = (int)m_NextBuildOffset.x;
		int y = (int)m_NextBuildOffset.y;
		if(x != 0) {
			// x offset으로 갱신
			if(x < 0) {
				m_NextBuildOffset.x = vObjSize.x * -1;
			} else {
				m_NextBuildOffset.x = vObjSize.x;
			}
			m_NextBuildOffset.y = 0;
		} else {
			// y offset으로 갱신
			m_NextBuildOffset.x = 0;
			if(y < 0) {
				m_NextBuildOffset.y = vObjSize.y * -1;
			} else {
				m_NextBuildOffset.y = vObjSize.y;
			}
		}
	}

	public void OnWallBuildComplete(IsoObject iso) {
		// Shifts the wall history and recomputes the step from the completed wall's footprint.
		m_SecondWallPosFromLast = m_FirstWallPosFromLast;
		m_FirstWallPosFromLast = iso.m_CurrentMapLocIndex;
		UpdateNextBuildPosOffset( iso.Def.SettingTileDimension );
	}

	public bool CreateBuildingTemplateForBuild(ObjectTypeEnum objtype, ulong nItemID, int iObjLevel, bool bCenterCreate)
	{
		// A new chain starts with an empty history so no old wall line affects the first
		// placement.
		if(m_ContinueBuildBuilding == false) {
			// 최초에 연속으로 짓는 것을 판단하기 위한 처리(EX: 벽짓기)
			m_FirstWallPosFromLast = Vector2.zero;
			m_SecondWallPosFromLast = Vector2.zero;
		}

		// Both flags are cleared here, so TryBuyAndBuild must set them after this call returns.
		m_bItemUseFromShop = false;
		m_bNeedBuyItem = false;
		IsoDefObjectSet defset = IsoMapManager.m_ObjectLayer.GetObjectSet();

		
		GameObject goObj;
		goObj = defset.GetPrefab(objtype);

		IsoObject io = goObj.GetComponent<IsoObject>();

		if(io == null) {
			return false;
		}

		Vector2 vExp = Vector2.zero;
		// 벽짓기 이어 짓기 세팅을 한다.
		if( true == m_ContinueBuildBuilding ) {
			// The static placement flags on IsoObjectCursor are set just for this creation and
			// cleared right after it.
			IsoObjectCursor.m_bCreateOnSpecificPos = true;
			// 최초 오프셋은 현재 오브젝트 방향을 체크하는 과정에서 해주며, 이곳에서는 처음 또는 직전에 구축한 벽으로 부터 오프셋 오브젝트 사이즈만큼 해준다.
			IsoObjectCursor.m_CreateSpecificPos = m_NextBuildOffset + m_FirstWallPosFromLast;
		} else {
			IsoObjectCursor.m_bCreateOnSpecificPos = false;
		}

		m_nBuildingGachaItemID = nItemID;
		m_iCurBuildingLevel = iObjLevel;
		// Deselects the current target before the build cursor is created.
		RegisterSelected( null );
		// 이벤트에설정 Map의 가운데 설정
		IsoObjectCursor.m_bCenterCreate = bCenterCreate;
		IsoObjectCursor.CreateBuildObject(IsoMapManager.m_ObjectLayer, io.gameObject, CursorMode.MODE_SETTINGPOS, iObjLevel );
		
		RegisterBuildObj( IsoObjectCursor.m_BuildObject );
		IsoObjectCursor.m_bCenterCreate = false;
		IsoObjectCursor.m_bCreateOnSpecificPos = false;

		MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.BUILDING, objtype.ToString(), 0));
		return true;
	}
	#endregion BUILD


	// 서버/클라이언트 동시에 삭제하라.
	private void DeleteAllUnits() {
		// Makes every MOVEUNIT and HERO object in the build list disappear through
		// SetDisappear(false).
		GameClient ai = MyGameManager.instance.m_ActivePlayer;
		foreach(KeyValuePair<ulong, IsoObject> kv in ai.m_BuildList ) {
			if( kv.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT
				&& kv.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO	) {
				continue;
			}
			kv.Value.m_AIO.SetDisappear(false);
		}
	}

	private void OnArrangeModeOnBtn( GameObject sender ) {
		// The target is released before the mode flag is set, so it is not sent to the slot bar.
		RegisterSelected( null );
		m_bArrangeMode = true;

		MyUIManager.instance.m_OverlayManager.OnZoneEditMode(true);
		MyUIManager.instance.m_RewardManager.OnZoneEditMode(true);
		MyUIManager.instance.m_GameMenuManager.OnZoneEditMode(true);
		GameClient ai = MyGameManager.instance.m_ActivePlayer;
		// Every object in the build list is told about the mode change.
		foreach(KeyValuePair<ulong, IsoObject> kv in ai.m_BuildList) {
			kv.Value.m_AIO.OnZoneEditMode( true );
		}

		IsoMapManager.m_ObjectLayer.ResetObjectCursor();
		MyUIManager.instance.m_GameMenuManager.Init(false);
		NGUITools.SetActive(m_ArrangeHudObj, true);

		ArrangeHud arHud = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		arHud.Init();
	}

	public void OnArrangeModeOff() {
		// Walls still being laid are handed back to the slot bar before the mode ends.
		m_bArrangeMode = false;
		m_bFenceArrange = false;
		ClearGuideFence();
		ClearVirtualFence();
		ClearBeingArrangeFence(true);
		GameClient ai = MyGameManager.instance.m_ActivePlayer;
		// Iterates a copy, so changes to m_BuildList made during the callbacks cannot break the
		// enumeration.
		Dictionary<ulong, IsoObject> tempDic = new Dictionary<ulong, IsoObject>(ai.m_BuildList);
		foreach(KeyValuePair<ulong, IsoObject> kv in tempDic) {
			kv.Value.m_AIO.OnZoneEditMode( false );
		}
		
		MyUIManager.instance.m_GameMenuManager.Init( true );
		RegisterSelected( null );
		MyUIManager.instance.m_OverlayManager.OnZoneEditMode(false);
		MyUIManager.instance.m_RewardManager.OnZoneEditMode(false);
		MyUIManager.instance.m_GameMenuManager.OnZoneEditMode(false);
	}

	public void OnResetTutorial() {
		MyUIManager.instance.ForceFinishForTutorialReq();
	}

	public void OnClickGuildButton() {
		MyUIManager.instance.OpenGuildMainWindow();
	}

	private void OnClickCommunityButton() {
		MyUIManager.instance.OpenCommunityWindow();
	}

	public void OnClickRankButton() {
		MyUIManager.instance.OpenRankMainWindow();
	}

	// TakeOut을 하지 않았을 때만(벽을 여러개 옮기는 중) bMakeSlotBtn을 false로 설정
	private void AddObjToArrangeSlot( bool bMakeSlotBtn ) {
		// Does nothing without a current target.
		if( null == m_CurrentTarget )
			return;

		ArrangeHud arHud = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		arHud.AddIsoObj( m_CurrentTarget.m_IO, bMakeSlotBtn );
	}

	public void OnTakeOutIsoObjFromArrangeSlot( IsoObject iso ) {
		// The touch-start flag is set and the object is selected before the press is processed, so
		// the press applies to the object just taken out.
		MyUIManager.instance.m_GestureManager.SetTouchStartFlag(true);
		iso.m_AIO.OnDrawFromArrangeSlot();
		RegisterSelected( iso.m_AIO );

		MyUIManager.instance.ProcessPressEvent();
	}

	// 벽 재배치모드 초기화
	private void OffFenceArrangeMode() {
		m_bFenceArrange = false;
		ClearGuideFence();
		ClearVirtualFence();
		ClearBeingArrangeFence(true);
	}

	// 현재 벽을 계속 이어서 재배치할 수 있는지 체크
	private void TryFenceArrangeMode(AIObject ai) {
		// Fence laying continues only while the slot bar still holds walls of the same type and
		// level.
		ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		int count = ah.GetSlotStack(ai.m_AIRecord.m_ObjectTypeEnum, ai.Level);
		if(count > 0) {
			m_bFenceArrange = true;
			OnFenceDragBuilEnable(ai);
		} else {
			OffFenceArrangeMode();
		}
	}

	private IsoObject CreateRealGuildeFence(Vector2 tileindex, AIObject prefabAI) {
		// Spawns a client-side wall at the tile, floating for build, and starts its move state
		// with the result of the placement check.
		IsoDefObjectSet defset = IsoMapManager.m_ObjectLayer.GetObjectSet();
		GameObject goObj;
		goObj = defset.GetPrefab(prefabAI.m_AIRecord.m_ObjectTypeEnum);

		IsoObject io = goObj.GetComponent<IsoObject>();
		if(io == null) {
			return null;
		}

		GameObject prefab = io.gameObject;

		IsoObject newObj = null;
		bool bSpeedAlign = true;
		bool bSpawn = IsoMapManager.m_ObjectLayer.SpawnObject(prefab, (Vector2)tileindex, out newObj, 0, Relation.CLIENT_ITEM, prefabAI.Level, bSpeedAlign);
		
		newObj.m_AIO.SetFloatForBuild();

		Vector2 tile2 = tileindex + newObj.Def.SettingTileStart;
		bool bMovable = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart( newObj, tile2, (int)newObj.Def.SettingTileDimension.x, (int)newObj.Def.SettingTileDimension.y );
		newObj.m_AIO.OnStartMove( tileindex, bMovable );
		m_GuideFence.Add(newObj);
		return newObj;
	}

	private bool TryCreateDirectionFence(AIObject ai, int iDirX, int iDirY) {
		// Worked example: a 2×2 wall at (10,10) with direction (1,0) gets a guide at (12,10) and,
		// only if that tile is free, a second at (14,10). The result is true when the first spot
		// is free.
		bool bGateFocused = false;
		if(ai.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.OUTERWALL) {
			// 외곽벽의 가이드 마무리
			bGateFocused = true;
		}

		//현재 오브젝트의 맵 위치, 크기를 알아낸다.
		Vector2 tilesize = ai.m_IO.Def.SettingTileDimension;
		Vector2 index = ai.m_IO.m_CurrentMapLocIndex;
		index.x += (((int)tilesize.x) * iDirX);
		index.y += (((int)tilesize.y) * iDirY);

		// 가이드용 펜스를 추가하고, 타일옵셋 정보를 기반으로, 해당 위치에 가이드용 펜스 건설이 가능한지 확인한다.
		Vector2 tile = index;
		tile.x += ai.m_IO.Def.SettingTileStart.x;
		tile.y += ai.m_IO.Def.SettingTileStart.y;
		bool bOk = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart( ai.m_IO, tile, (int)ai.m_IO.Def.SettingTileDimension.x, (int)ai.m_IO.Def.SettingTileDimension.y );
			
		// 해당 위치의이후의 펜스 건설이 가능한지 확인한다.
		bool bOk2 = false;
		Vector2 index2 = ai.m_IO.m_CurrentMapLocIndex;
		index2.x += (((int)tilesize.x) * iDirX)*2;
		index2.y += (((int)tilesize.y) * iDirY)*2;
		
		// 바로 다음꺼가 가능해야, 2번째 것이 생성
		if(bOk == true) {
			Vector2 tile2 = index2;
			tile2.x += ai.m_IO.Def.SettingTileStart.x;
			tile2.y += ai.m_IO.Def.SettingTileStart.y;
			bOk2 = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart( ai.m_IO, tile2, (int)ai.m_IO.Def.SettingTileDimension.x, (int)ai.m_IO.Def.SettingTileDimension.y );

			// Guides on the positive side sit at depth +1 and +2, those on the negative side at
			// -2, with alpha 0.6 for the near guide and 0.4 for the far one.
			float fDepthOffst = 1.0f;
			if(iDirX < 0 || iDirY < 0) {
				fDepthOffst = -2.0f;
			}

			GameObject guider1 = CreateVirtualFence(ai, index, fDepthOffst);
			m_VirtualFence.Add(guider1);
			AIObject ai1 = guider1.GetComponent<AIObject>();
			AIBuilding ai2 = ai1 as AIBuilding;
			if(ai2) {
				ai2.SetDirectionWallImage(false, false);
			}		
			if(ai1 != null) {
				ai1.SetAlphaValue(0.6f);
			}
		}
		

		if(bOk == true && bOk2 == true) {
			float fDepthOffst = 2.0f;
			if(iDirX < 0 || iDirY < 0) {
				fDepthOffst = -2.0f;
			}
			GameObject guider2 = CreateVirtualFence(ai, index2, fDepthOffst);
			m_VirtualFence.Add(guider2);
			AIObject ai2 = guider2.GetComponent<AIObject>();
			// For outer walls the far guide shows the wall image for its axis.
			if(bGateFocused) {
				AIBuilding ai3 = ai2 as AIBuilding;
				if(ai3) {
					ai3.SetDirectionWallImage(false, false);
					if(Mathf.Abs(iDirX) > 0) {
						ai3.SetDirectionWallImage(true, false);
					} else {
						ai3.SetDirectionWallImage(false, true);
					}
				}
			}			
			if(ai2 != null) {
				ai2.SetAlphaValue(0.4f);
			}

			return true;
		}
		return bOk;
	}

	IEnumerator CreateGuideFence(AIObject ai) {
		// iTween이 끝나는 시간 만큼 대기
		bool bNeedToWaitTweenEnd = true;
		while(bNeedToWaitTweenEnd) {
			yield return new WaitForSeconds(0.1f);
			iTween _guiderTween = ai.m_IO.gameObject.GetComponent<iTween>();
			if(_guiderTween == null) {
				bNeedToWaitTweenEnd = false;
			}
		}

		// 방향대로 펜스를 생성
		bool bGoRight = TryCreateDirectionFence(ai, 1, 0);
		bool bGoLeft = TryCreateDirectionFence(ai, -1, 0);
		bool bGoDown = TryCreateDirectionFence(ai, 0, 1);
		bool bGoUp = TryCreateDirectionFence(ai, 0, -1);

		// 가이드의 끝지점에서 돌아갈 수 있는지 그래픽으로 표시해준다.
		IsoMoveArrow.FenceDragBuildGuide(IsoMapManager.m_ObjectLayer, ai.m_IO, 2.0f + ai.m_IO.Def.SettingTileDimension.x, bGoUp, bGoRight, bGoDown, bGoLeft);
		yield return null;
	}

	private void OnFenceDragBuilEnable(AIObject ai) {
		// Old guides go first; with no matching walls left in the slot bar, fence laying is
		// switched off.
		ClearVirtualFence();
		ClearGuideFence();
		ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		int count = ah.GetSlotStack(ai.m_AIRecord.m_ObjectTypeEnum, ai.Level);
		if(count == 0)
		{
			m_bFenceArrange = false;
			return;
		}
		// 펜스 가이드 표시
		StartCoroutine(CreateGuideFence(ai));
	}

	public bool IsFenceDragBuildStart(Vector2 tileindex) {
		// Returns true only in arrange and fence mode when the drag tile lies within the footprint
		// plus 2 of the target; a true result also turns off the move arrow.
		if(m_CurrentTarget == null) {
			return false;
		}

		if(m_bFenceArrange == false || m_bArrangeMode == false) {
			return false;
		}

		// 조건을 만족해야 한다.(드래그시 일정거리 이상 벗어나기 전까지는 보정하지 않는다.)
		if(IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(m_CurrentTarget.m_IO,
			m_CurrentTarget.m_IO.m_CurrentMapLocIndex,
			(int)tileindex.x, (int)tileindex.y,
			(int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x+2) == false) {
			return false;
		}

		IsoMoveArrow.Disable();

		return true;
	}

	private IsoObject TakeOutWall(Vector2 tileindex) {
		// Takes one wall of the target's type and level from the slot bar and commits it at the
		// tile; returns null when the slot bar has none.
		ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		
		IsoObject io = ah.TakeOut( m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum, m_CurrentTarget.Level );
		if(io == null) {
			return null;
		}
		io.m_AIO.OnDrawFromArrangeSlot();

		io.m_AIO.OnStartMove(tileindex, true);

		bool bMove = true;
		bool bUpPos = false;
		io.MoveStatic(tileindex, bMove, bUpPos, false);
		io.m_AIO.OnPostMove(tileindex, true);
		return io;
	}

	private GameObject CreateVirtualFence(AIObject ai, Vector2 tileindex, float fDepthOffset) {
		// Clones the target's GameObject and places it at the tile's iso centre, with height from
		// the original plus the depth offset and the definition's x/z offset added; the clone's AI
		// is disabled.
		Vector3 vPixelPos = new Vector3(0.0f, 0.0f, 0.0f);
		// z값 그대로 사용
		GameObject newguider = (GameObject)GameObject.Instantiate(ai.m_IO.gameObject, vPixelPos, Quaternion.identity);
		newguider.transform.localPosition = ai.m_IO.gameObject.transform.localPosition;
		float fTempYpos = newguider.transform.localPosition.y;

		// Size align
		Vector2 vCen;
		// DoubleSizeAlignCheck may move the tile to an aligned centre, which is then used instead.
		if( false == IsoObjectCursor.DoubleSizeAlignCheck( ai.m_IO, tileindex, out vCen ) ) {
			tileindex = vCen;
		}
		Vector3 vPixelCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(tileindex.x, tileindex.y);
		vPixelCenter.y = fTempYpos + fDepthOffset;
		Vector3 vDimOffset = new Vector3(ai.m_IO.Def.Offset.x, 0.0f, ai.m_IO.Def.Offset.y);
		vPixelCenter += vDimOffset;
		newguider.transform.localPosition = vPixelCenter;

		IsoObject ifo = newguider.GetComponent<IsoObject>();
		AIObject aio = newguider.GetComponent<AIObject>();
		if(ifo) {
			if(aio != null) {
				ifo.m_AIO = aio;
				ifo.m_AIO.AIEnable = false;
				ifo.m_AIO.FromSpawnStartFlag = false;
			}
		}
		return newguider;
	}

	public void BuildVirtualFence(Vector2 tileindex) {
		// Rebuilds the laid walls for a new drag end, handing back the previous ones first, so the
		// result always reflects the current end tile.
		if(m_CurrentTarget == null) {
			return;
		}

		if(m_bFenceArrange == false || m_bArrangeMode == false) {
			return;
		}

		//Size Align
		Vector2 vCen;
		if( false == IsoObjectCursor.DoubleSizeAlignCheck( m_CurrentTarget.m_IO, tileindex, out vCen ) ) {
			tileindex = vCen;
		}

		if(tileindex == m_OldVirtualFenceEnd) {
			return;
		}
		// 이전 펜스들 제거
		ClearGuideFence();
		ClearVirtualFence();
		ClearBeingArrangeFence(true);

		m_OldVirtualFenceEnd = tileindex;
		
		ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		int count = ah.GetSlotStack(m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum, m_CurrentTarget.Level);
		if(count == 0)
		{
			m_bFenceArrange = false;
			return;
		}

		// Worked example: target at (10,10), 2×2, drag to (17,11): difference (7,1), 7 tiles along
		// the longer axis, step 2, so 3 walls at (12,10), (14,10), (16,10).
		Vector2 vTileDifStartPos = tileindex - m_CurrentTarget.m_IO.m_CurrentMapLocIndex;

		int iNum = (int)Mathf.Max( Mathf.Abs(vTileDifStartPos.x), Mathf.Abs(vTileDifStartPos.y) );

		// 타일 크기
		Vector2 vTileDimension = m_CurrentTarget.m_IO.Def.SettingTileDimension;
		int iTileMoveSize = (int)Mathf.Abs(vTileDimension.x);
		if( Mathf.Abs(vTileDimension.x) < Mathf.Abs(vTileDimension.y) ) {
			iTileMoveSize = (int)Mathf.Abs(vTileDimension.y);
		}
		// A zero footprint would divide by zero, so the step is at least 1.
		if(iTileMoveSize == 0) {
			iTileMoveSize = 1;
		}
		int iDiv = iNum / (iTileMoveSize);
		int iLRUD1 = (int)vTileDifStartPos.x;
		int iLRUD2 = (int)vTileDifStartPos.y;
		// The longer axis wins and its sign becomes the unit direction; on a tie x is used.
		if(Mathf.Abs(iLRUD1) < Mathf.Abs(iLRUD2)) {
			iLRUD1 = 0;
			if(iLRUD2 != 0)
				iLRUD2 /= Mathf.Abs(iLRUD2);
		} else {
			iLRUD2 = 0;
			if(iLRUD1 != 0)
				iLRUD1 /= Mathf.Abs(iLRUD1);
		}

		// A drag ending on the target's own tile places nothing.
		if(iLRUD1 == 0 && iLRUD2 == 0) {
			return;
		}

		int xsize = (int)vTileDimension.x;
		int ysize = (int)vTileDimension.y;
		for(int i=1; i<=iDiv; i++) {
			Vector2 index2 = m_CurrentTarget.m_IO.m_CurrentMapLocIndex;
			index2.x += ((xsize * i) * iLRUD1);
			index2.y += ((ysize * i) * iLRUD2);

			Vector2 tile2 = index2;
			tile2.x += m_CurrentTarget.m_IO.Def.SettingTileStart.x;
			tile2.y += m_CurrentTarget.m_IO.Def.SettingTileStart.y;
			// Blocked tiles are skipped but later tiles are still tried; an empty slot bar stops
			// the loop.
			bool bOk = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart( m_CurrentTarget.m_IO, tile2, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.x, (int)m_CurrentTarget.m_IO.Def.SettingTileDimension.y );
			if(bOk == false) {
				continue;
			}
			IsoObject newGuider = TakeOutWall(index2);
			if(newGuider == null) {
				break;
			}
			m_BeingArrageFence.Add(newGuider);
		}
	}

	public void OnEndTakeOutBuildFence() {
		// Commits the laid walls without rollback, selects the last one, and keeps laying while
		// the slot bar still holds matching walls.
		if(m_BeingArrageFence.Count > 0)
		{
			IsoObject newReal = m_BeingArrageFence[m_BeingArrageFence.Count-1];
			ClearBeingArrangeFence(false);
			RegisterSelected( newReal.m_AIO );

			bool bStop = false;
			//wall 계속 extract 할지 체크.
			ArrangeHud ah = m_ArrangeHudObj.GetComponent<ArrangeHud>();
			int count = ah.GetSlotStack(m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum, m_CurrentTarget.Level);
			if(count == 0) {
				bStop = true;
			}

			if(!bStop) {
				if(m_CurrentTarget != null) {
					m_SelectEnum = SelectEnum.WITH_TARGET_HAS_TOUCH_FOCUS;
					TryFenceArrangeMode(newReal.m_AIO);
				}
			}
		}
	}

	// Arrange 모드일때 BuildingManager에 의해서 호출된다.
	public void OnBuildingDespawned( AIBuilding ai ) {
		// Outside arrange mode nothing happens; otherwise the slot bar forgets the object and the
		// selection is dropped if it was the target.
		if( false == m_bArrangeMode )
			return;
		
		ArrangeHud arHud = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		arHud.OnDespawnIsoObj( ai.m_IO );

		if( m_CurrentTarget == ai ) {
			RegisterSelected( null );
		}
	}

	// Arrange 모드일때 BuildingManager에 의해서 호출된다.
	public void OnNewBuilding( IsoObject iso ) {
		// In arrange mode a new building goes straight into the slot bar with a slot button.
		if( false == m_bArrangeMode )
			return;

		ArrangeHud arHud = m_ArrangeHudObj.GetComponent<ArrangeHud>();
		arHud.AddIsoObj( iso, true );
		iso.m_AIO.OnMoveToArrangeSlot();
	}


	// 튜토리얼 터치체크를 위해
	public void LockHudUIInput() {
		// A mask of 0 marks the locked state: the mask is saved only when it is nonzero, so a
		// second lock cannot overwrite the saved value with 0.
		UICamera camcomp = MyUIManager.instance.m_GameUICamera.GetComponent<UICamera>();
		if( 0 != camcomp.eventReceiverMask ) {
			m_UICamLayerMaskBackup = camcomp.eventReceiverMask;
			camcomp.eventReceiverMask = 0;
			NGUITools.SetActive( m_UIOverlayUIRoot, true );
		}
	}
	/// <summary>
	/// Restores the mask only when it is 0, so a release without a matching lock changes nothing.
	/// </summary>
	public void ReleaseHudUIInput() {
		UICamera camcomp = MyUIManager.instance.m_GameUICamera.GetComponent<UICamera>();
		if( 0 == camcomp.eventReceiverMask ) {
			camcomp.eventReceiverMask = m_UICamLayerMaskBackup;
			NGUITools.SetActive( m_UIOverlayUIRoot, false );
		}
	}

	public void ReleaseIsoSelectMode() {
		// Clears the build cursor and selection, the guide message and select cursors, unlocks HUD
		// input, and notifies the item action manager.
		Reset();
		m_SelectEnum = SelectEnum.FREE;
		MyUIManager.instance.DestroyGuideMsg();
		SelectIsoObjCursor.ClearAllSelectCursor();
		m_ItemForIsoAction = null;
		ReleaseHudUIInput();
		MyUIManager.instance.m_ItemActionManager.OnReleaseIsoSelectMode();
	}
	
	public bool WaitSelectHutForItemUpgrade( GachaItem item ) {
		// Marks every idle hut with a select cursor; only if at least one exists does it enter
		// hut-selection mode, store the item and lock the HUD.
		RegisterSelected( null );
		ReleaseIsoSelectMode();

		Dictionary<ulong, IsoObject> tempDic = MyGameManager.instance.m_ActivePlayer.m_IsoObjInfo.GetBuildList( Relation.CLIENT_ITEM, ObjectClassTypeEnum.HUT );
		if( tempDic == null )
			return false;

		bool bExistHut = false;
		foreach(KeyValuePair<ulong, IsoObject> kv in tempDic) {
			AIHut tempAI = (AIHut)kv.Value.m_AIO;

			if( true == tempAI.IsComprehensiveIdleState() ) {
				bExistHut = true;
				SelectIsoObjCursor cursor = SelectIsoObjCursor.CreateSelectCursor( IsoMapManager.m_ObjectLayer, kv.Value.m_CurrentMapLocIndex );
			}
		}

		if( bExistHut ) {
			string strGuideKey = Localization.instance.Get("Select_Hut_To_Upgrade_Item");
			GameObject goGuideMsg = MyUIManager.instance.CreateGuideMsg( strGuideKey );

			m_SelectEnum = SelectEnum.NEED_TO_SELECT_HUT_FOR_UPGRADE_ITEM;
			m_ItemForIsoAction = item;

			LockHudUIInput();
			return true;
		}
		
		return false;
	}

	public bool IsInTimeWork( AIObject ai ) {
		// Only BUILDING objects count, and only in self-build, upgrade, withdraw, enchant or
		// soldier production.
		if(ai.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING) {
			return false;
		}
		if( (int)ai._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild ) {
			return true;
		} else if( (int)ai._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BUpgrade ) {
			return true;
		} else if( (int)ai._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BWithdraw ) {
			return true;
		} else if( (int)ai._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BEnchant ) {
			return true;
		} else if( (int)ai._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BProduceSoldier ) {
			return true;
		}
		return false;
	}

	public bool CheckCanReduceTime( GachaItem item, bool bShowMsg ) {
		// Succeeds as soon as any building is in timed work; otherwise it can show a message and
		// returns false.
		bool bOk = false;
		GameClient ai = MyGameManager.instance.m_ActivePlayer;
		foreach(KeyValuePair<ulong, IsoObject> kv in ai.m_BuildList) {
			if( IsInTimeWork(kv.Value.m_AIO) ) {
				// 건설 진행중인 모든 건물 대상
				bOk = true;
				return true;
			}
		}

		if(bOk == false) {
			if(bShowMsg) {
				string strKey = Localization.instance.Get("ERR_REDUCETIME_NOBUILDING");
				MyUIManager.instance.CreateMsgBox(strKey, false, false, NoticeMsgType.DEFAULT);
			}
			return false;
		}
		return true;
	}

	public bool WaitSelectIsoObjForReduceTime( GachaItem item ) {
		// Marks every building in timed work; if there is one, it enters reduce-time selection,
		// stores the item and locks the HUD.
		RegisterSelected( null );
		ReleaseIsoSelectMode();

		bool bEnableReduceTime = false;
		GameClient ai = MyGameManager.instance.m_ActivePlayer;

		// 터치 가능 표시하기
		foreach(KeyValuePair<ulong, IsoObject> kv in ai.m_BuildList) {
			if( IsInTimeWork(kv.Value.m_AIO) ) {
				bEnableReduceTime = true;
				SelectIsoObjCursor cursor = SelectIsoObjCursor.CreateSelectCursor( IsoMapManager.m_ObjectLayer, kv.Value.m_CurrentMapLocIndex );
			}
		}

		
		
		if( bEnableReduceTime ) {
			string strGuideKey = Localization.instance.Get("Select_Building_To_ReduceTime");
			GameObject goGuideMsg = MyUIManager.instance.CreateGuideMsg( strGuideKey );

			m_SelectEnum = SelectEnum.NEED_TO_SELECT_BUILDING_FOR_REDUCE_TIME;
			m_ItemForIsoAction = item;

			LockHudUIInput();

			return true;
		}
		

		return false;
	}

	public bool TryBuyAndBuild( ObjectTypeEnum objtype, int ilevel ) {
		// The template is centred on the map, and the purchase flags are set after creation
		// because CreateBuildingTemplateForBuild clears them.
		m_nBuildingGachaItemID = 0;
		if( CreateBuildingTemplateForBuild( objtype, 0, ilevel, true ) ) {
			m_bItemUseFromShop = true;
			m_bNeedBuyItem = true;
			return true;
		}
		return false;
	}

	public bool TryUseItem(GachaItem item, SelectEnum mode) {
		// Hero selection mode skips building; walls other than gates and decorations skip object
		// actions.
		RegisterSelected( null );
		ReleaseIsoSelectMode();

		bool bExceptBuild = false;
		if(mode == SelectEnum.NEED_TO_SELECT_HERO) {
			bExceptBuild = true;
		}

		m_bItemUseFromShop = false;
		m_bNeedBuyItem = false;

		ObjectClassTypeEnum objclass_type = MyUIManager.instance.GetObjClassType(item.m_ObjectType);

		bool bHasIsoAction = true;

		if( IsoObjectHelper.IsWallClass( objclass_type ) && objclass_type != ObjectClassTypeEnum.WALLGATE ) {
			//벽 종류는 예외
			bHasIsoAction = false;
		} else if( item.m_ObjectGroup == ObjectGroupEnum.ENV ) {
			//장식물들도 예외로
			bHasIsoAction = false;
		}

		bool bExistEnableIsoObj = false;

		if( false == bExceptBuild && bHasIsoAction ) {
			// 건설예외처리 아니면서, 객체 액션이 필요 할 때 액션
			if( MyUIManager.instance.m_ItemActionManager.ReadyItemActionToBuilding( item, mode ) ) {
				// 액션대상이 인벤토리에 존재하면 선택모드로.
				bExistEnableIsoObj = true;
			}
		}

		// A building item that passes CheckBuildingItemUse makes the following CheckCanBuild
		// silent; otherwise it may show its messages.
		bool bCheckChange = true;
		if(item != null && item.m_ObjectGroup == ObjectGroupEnum.BUILDING) {
			if(CheckBuildingItemUse(item.m_ObjectType, item.m_Level, false)) {
				bCheckChange = false;
			}
		}

		// In purchase or hero mode a building or decoration item creates a build template, centred
		// unless in hero mode.
		if( mode == SelectEnum.NEED_TO_BUY_ITEM || bExceptBuild ) {
			if(item.m_ObjectGroup == ObjectGroupEnum.BUILDING || item.m_ObjectGroup == ObjectGroupEnum.ENV) {
				if( CheckCanBuild(item.m_ObjectType, item.m_Level, bCheckChange) ) {
					bool bTempCreate = CreateBuildingTemplateForBuild(item.m_ObjectType, item.m_UniqueID, item.m_Level, !bExceptBuild);
					
					bExistEnableIsoObj = true;
				}
			}
		}

		// A true result switches to waiting for a world position, stores the item and locks the
		// HUD.
		if( true == bExistEnableIsoObj ) {
			m_SelectEnum = SelectEnum.WAIT_FOR_WORLD_POS_BUILD;
			m_ItemForIsoAction = item;
			LockHudUIInput();
			
		}

		return bExistEnableIsoObj;
	}

	private int GetHeroWakeUpCost( AIHeroAltar aiAltar ) {
		// The wake-up price is the cash for the altar's remaining time; 0 without an altar or
		// hero.
		if( null != aiAltar ) {
			if( null != aiAltar.GetHeroItem() ) {
				UsingGachaItem curHeroItem = aiAltar.GetHeroItem();
				int iHeroWakeUpPrice = MyGameManager.instance.m_XmlDb.m_HeroSleepXmlDb.GetWakeUpCostDia( curHeroItem.m_ObjectType, curHeroItem.m_Level );
				int iTotalSleepTime = MyGameManager.instance.m_XmlDb.m_HeroSleepXmlDb.GetSleepTime( curHeroItem.m_ObjectType, curHeroItem.m_Level );

				int iRemainedTime = aiAltar.GetRealRemainedTime();
				iHeroWakeUpPrice = MyUIManager.instance.CalcNeedGemForTime( iRemainedTime );
				return iHeroWakeUpPrice;
			}
		}
		return 0;
	}

	[NonSerialized]
	private List<AIObject> m_listHeroAltar = new List<AIObject>();

	private void OpenWakeUpAllHeroMsgBox() {

		m_listHeroAltar.Clear();
		m_WakeUpCostType = RscTypeEnum.RSC_CASH;
		m_WakeUpPrice = 0;

		Dictionary<ulong, IsoObject> tempDic = MyGameManager.instance.m_ActivePlayer.GetBuildList( ObjectClassTypeEnum.HEROALTAR );
		if( null != tempDic ) {
			foreach(KeyValuePair<ulong, IsoObject> kv in tempDic) {
				if( kv.Value.m_BuildProxy ) {
					continue;
				}
				if( (int)kv.Value.m_AIO._AIstate.currentState == (int)AIHeroAltar.AIHeroAltarStates.ETIMEWORK ) {
					AIHeroAltar tempAI = kv.Value.m_AIO as AIHeroAltar;
					if( null != tempAI ) {
						m_listHeroAltar.Add( kv.Value.m_AIO );
						m_WakeUpPrice += GetHeroWakeUpCost(tempAI);
					}
				}
			}
		}
					

		if( m_listHeroAltar.Count < 1 ) {
			return;
		}

		string strGenId = Localization.instance.Get("WakeUpHeroWithDia_1");
		string wakeUpTxt = string.Format( strGenId, MyUIManager.GetHundredNumberString(m_WakeUpPrice)	);

		string btnOkTxt = Localization.instance.Get("WAKEUP");
		m_WakeUpMsgID = MyUIManager.instance.CreateUseRscWindow(null, wakeUpTxt, btnOkTxt, this.gameObject, "OnWakeUpHeroOkWithDia", m_WakeUpCostType, m_WakeUpPrice, string.Empty, true);
	}

	public void OpenWakeUpMsgBox( bool bFromHeroWindow, AIObject aiObj ) {

		m_listHeroAltar.Clear();

		if( null == aiObj )
			return;

		// altar check
		if( aiObj.m_AIRecord.m_ObjectTypeEnum != ObjectTypeEnum.HEROALTAR ) {
			return;
		}
		// state check
		if( null == aiObj.currentState )
			return;
		if( (int)aiObj._AIstate.currentState != (int)AIHeroAltar.AIHeroAltarStates.ETIMEWORK ) {
			return;
		}

		int iRemainedTime = aiObj.GetRealRemainedTime();
		
		m_WakeUpCostType = RscTypeEnum.RSC_CASH;
	
		for( int i = 0; i < MyGameManager.instance.m_ActivePlayer.m_UsingGachaItemInfo.m_UsingItems.Count; i++ ) {
			UsingGachaItem curItem = MyGameManager.instance.m_ActivePlayer.m_UsingGachaItemInfo.m_UsingItems[i];
			if(curItem.m_ParentAIO == aiObj.m_IO.m_UniqueId) {
				AIHeroAltar tempAI = aiObj as AIHeroAltar;
				m_WakeUpPrice = GetHeroWakeUpCost(tempAI);
				break;
			}
		}

		string strGenId = string.Empty;
		string wakeUpTxt = string.Empty;
		if(bFromHeroWindow) {
			wakeUpTxt = Localization.instance.Get("WakeUpHeroToUseHero");
		} else {
			strGenId = Localization.instance.Get("WakeUpHeroWithDia_1");
			wakeUpTxt = string.Format( strGenId, m_WakeUpPrice.ToString()	);
		}

		string btnOkTxt = Localization.instance.Get("WAKEUP");
		m_WakeUpMsgID = MyUIManager.instance.CreateUseRscWindow(null, wakeUpTxt, btnOkTxt, this.gameObject, "OnWakeUpHeroOkWithDia", m_WakeUpCostType, m_WakeUpPrice, string.Empty, true);
		m_listHeroAltar.Add( aiObj );
	}

	IEnumerator OnWakeUpHeroOkWithDia(int id) {
		// Stale window ids are ignored. Prices may be changed by TemptationManager, and the
		// network lock blocks a second request while one is in flight.
		if(id != m_WakeUpMsgID) {
			yield break;
		}

		if(m_listHeroAltar.Count < 1) {
			yield break;
		}

		int iTotalCash = m_WakeUpCostType == RscTypeEnum.RSC_CASH ? m_WakeUpPrice : 0;
		int iTotalGold = m_WakeUpCostType == RscTypeEnum.RSC_GOLD ? m_WakeUpPrice : 0;
		int iTotalLumber = m_WakeUpCostType == RscTypeEnum.RSC_LUMBER ? m_WakeUpPrice : 0;
		yield return StartCoroutine(TemptationManager.CheckRsc(null,iTotalCash, iTotalGold, iTotalLumber));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		iTotalCash = TemptationManager.m_iCash;
		iTotalGold = TemptationManager.m_iGold;
		iTotalLumber = TemptationManager.m_iLumber;

		if(MyUIManager.instance.m_bNetLock == true) {
			yield break;
		} 
		MyUIManager.instance.m_bNetLock = true;

		bool bDecCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iTotalCash );
		bool bDecRsc = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( iTotalGold, iTotalLumber, 0 );

		// One altar uses the single request; several use the array request, each marked to end
		// timed work immediately.
		if(m_listHeroAltar.Count == 1) {
			int buildId = 0;

			buildId = (int)GenerateID.GenerateClientItemId(m_listHeroAltar[0].m_IO.m_UniqueId, Relation.CLIENT_ITEM, (int)m_listHeroAltar[0].m_AIRecord.m_ObjectTypeEnum);
			int idClass = (int)m_listHeroAltar[0].m_AIRecord.m_ObjectTypeEnum;
			
			AIBuilding aiBuilding = m_listHeroAltar[0] as AIBuilding;
			aiBuilding.m_bEndTimeworkImmediately = true;
			GamePacketSend.instance.ReqChangeDecoState( buildId, idClass, iTotalCash, iTotalGold, iTotalLumber, MyUIManager.instance.GetAllSilos() );
		} else {
			List<int> builIDs = new List<int>();
			for(int i=0; i<m_listHeroAltar.Count; i++) {
				AIBuilding aiBuilding = m_listHeroAltar[i] as AIBuilding;
				aiBuilding.m_bEndTimeworkImmediately = true;
				int idConv = (int)GenerateID.GenerateClientItemId(aiBuilding.m_IO.m_UniqueId, Relation.CLIENT_ITEM, (int)aiBuilding.m_AIRecord.m_ObjectTypeEnum);
				builIDs.Add( idConv );
			}

			GamePacketSend.instance.ReqChangeDecoStateArray( builIDs, iTotalCash, iTotalGold, iTotalLumber, MyUIManager.instance.GetAllSilos() );
		}
	}

	void OnBuildingUpFinishNowBtnOk(int id) {
		// Runs the confirmation as a coroutine because it waits for the resource dialog.
		StartCoroutine(BuildingUpFinishNow(id));
	}

	IEnumerator BuildingUpFinishNow(int id) {
		if(id != m_SimpleOkWindowID) {
			yield break;
		}
		if(m_SimpleOkWindowTarget == null) {
			yield break;
		}
		AIBuilding ai = m_SimpleOkWindowTarget as AIBuilding;
		if(ai == null) {
			yield break;
		}
		// The state is read again: self-build finishes a build, upgrade finishes an upgrade, and
		// any other state means the timer already ended, so nothing is sent.
		bool bIsUpgrade = true;
		if((int)m_SimpleOkWindowTarget._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BSelfBuild) {
			bIsUpgrade = false;
		}
		if(bIsUpgrade == true && (int)m_SimpleOkWindowTarget._AIstate.currentState != (int)AIBuilding.AIBuildingStates.BUpgrade) {
			yield break;
		}
		int iTotalCash = m_SimpleOkWindowRscType == RscTypeEnum.RSC_CASH ? m_SimpleOkWindowPrice : 0;
		int iTotalGold = m_SimpleOkWindowRscType == RscTypeEnum.RSC_GOLD ? m_SimpleOkWindowPrice : 0;
		int iTotalLumber = m_SimpleOkWindowRscType == RscTypeEnum.RSC_LUMBER ? m_SimpleOkWindowPrice : 0;
		yield return StartCoroutine(TemptationManager.CheckRsc(null,iTotalCash, iTotalGold, iTotalLumber));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		ai.m_bEndTimeworkImmediately = true;
		GamePacketSend.instance.ReqChangeDecoState(ai.m_IO.m_UniqueId, (int)ai.m_AIRecord.m_ObjectTypeEnum, m_SimpleOkWindowPrice, bIsUpgrade);
		// Remaining time is zeroed locally right after the request.
		ai.SetRemainedTime(0);	//1초 버그 제거.
		bool bDecCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iTotalCash );
		bool bDecRsc = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( iTotalGold, iTotalLumber, 0 );
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
	}

	IEnumerator OnBuildingUpCancelBtnOk(int id) {
		// Refunds only for a building still upgrading, after
		// TemptationManager.CheckCanTakeResource approves taking the amount.
		if(id != m_SimpleOkWindowID) {
			yield break;
		}
		if(m_SimpleOkWindowTarget == null) {
			yield break;
		}
		AIBuilding ai = m_SimpleOkWindowTarget as AIBuilding;
		if(ai == null) {
			yield break;
		}
		if((int)m_SimpleOkWindowTarget._AIstate.currentState != (int)AIBuilding.AIBuildingStates.BUpgrade) {
			yield break;
		}
		yield return StartCoroutine(TemptationManager.CheckCanTakeResource(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		int iIncreased = MyGameManager.instance.m_ActivePlayer.IncreaseRsc(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
		ai.m_bUpgradeStop = true;
		GamePacketSend.instance.ReqChangeDecoState(m_SimpleOkWindowTarget.m_IO.m_UniqueId, (int)m_SimpleOkWindowTarget.m_AIRecord.m_ObjectTypeEnum, m_SimpleOkWindowRscType, m_SimpleOkWindowPrice, true, null);
	}

	void OnUnitUpFinishNowBtnOk(int id) {
		// Same pattern for finishing a unit upgrade.
		StartCoroutine(UnitUpFinishNo(id));
	}

	IEnumerator UnitUpFinishNo(int id) {
		// Pays for the working item only while the building is still producing soldiers.
		if(id != m_SimpleOkWindowID) {
			yield break;
		}
		if(m_SimpleOkWindowTarget == null) {
			yield break;
		}
		AIBuilding ai = m_SimpleOkWindowTarget as AIBuilding;
		if(ai == null) {
			yield break;
		}
		if((int)m_SimpleOkWindowTarget._AIstate.currentState != (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
			yield break;
		}
		int iTotalCash = m_SimpleOkWindowRscType == RscTypeEnum.RSC_CASH ? m_SimpleOkWindowPrice : 0;
		int iTotalGold = m_SimpleOkWindowRscType == RscTypeEnum.RSC_GOLD ? m_SimpleOkWindowPrice : 0;
		int iTotalLumber = m_SimpleOkWindowRscType == RscTypeEnum.RSC_LUMBER ? m_SimpleOkWindowPrice : 0;
		yield return StartCoroutine(TemptationManager.CheckRsc(null,iTotalCash, iTotalGold, iTotalLumber));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		if(ai.m_WorkingItem != null) {
			GamePacketSend.instance.ReqPayForSiegeUpgrade( ai, (int)ai.m_WorkingItem.m_UniqueID, m_SimpleOkWindowPrice );
		}
	}

	IEnumerator OnUnitUpCancelBtnOk(int id) {
		// Refunds only while production continues and a working item exists.
		if(id != m_SimpleOkWindowID) {
			yield break;
		}
		if(m_SimpleOkWindowTarget == null) {
			yield break;
		}
		if((int)m_SimpleOkWindowTarget._AIstate.currentState != (int)AIBuilding.AIBuildingStates.BProduceSoldier) {
			yield break;
		}
		AIBuilding ai = m_SimpleOkWindowTarget as AIBuilding;
		if(ai == null) {
			yield break;
		}
		if(ai.m_WorkingItem == null) {
			yield break;
		}
		yield return StartCoroutine(TemptationManager.CheckCanTakeResource(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		int iIncreased = MyGameManager.instance.m_ActivePlayer.IncreaseRsc(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice);
		GamePacketSend.instance.ReqPayForSiegeUpgradeCancel( m_SimpleOkWindowTarget, (int)ai.m_WorkingItem.m_UniqueID, m_SimpleOkWindowPrice, m_SimpleOkWindowRscType, MyUIManager.instance.GetAllSilos() );
	}

	IEnumerator OnEnvRemoveCancelBtnOk(int id) {
		// Refunds only while the decoration is still being removed.
		if(id != m_SimpleOkWindowID) {
			yield break;
		}
		if(null == m_SimpleOkWindowTarget) {
			yield break;
		}
		AIEnv ai = m_SimpleOkWindowTarget as AIEnv;
		if(null == ai) {
			yield break;
		}
		if( null == m_SimpleOkWindowTarget._AIstate || null == m_SimpleOkWindowTarget._AIstate.currentState ) {
			yield break;
		}
		if( (int)m_SimpleOkWindowTarget._AIstate.currentState != (int)AIEnv.AIEnvStates.ERemove ) {
			yield break;
		}

		yield return StartCoroutine(TemptationManager.CheckCanTakeResource(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		int iIncreased = MyGameManager.instance.m_ActivePlayer.IncreaseRsc(m_SimpleOkWindowRscType, m_SimpleOkWindowPrice);
		ai.m_bRemoveStop = true;
		GamePacketSend.instance.ReqChangeDecoState(m_SimpleOkWindowTarget.m_IO.m_UniqueId, (int)m_SimpleOkWindowTarget.m_AIRecord.m_ObjectTypeEnum, m_SimpleOkWindowRscType, m_SimpleOkWindowPrice, false, null);
	}

	
	private bool IsThereBrokenTrap(out RscTypeEnum repairCostType, out int repairPrice) {
		// Collects all broken traps and sums their repair prices; the result is true when any
		// broken trap exists.
		List<AIObject> brokenTamps = new List<AIObject>();
		foreach(KeyValuePair<ulong, IsoObject> kv in MyGameManager.instance.m_ActivePlayer.m_BuildList) {
			if(kv.Value.m_AIO != null) {
				if(AIHelper.IsCheckTrap( kv.Value.m_AIO.m_AIRecord.m_ObjectClassType ) ) {
					if(kv.Value.m_AIO._AIstate != null) {
						if((int)kv.Value.m_AIO._AIstate.currentState == (int)AIBuilding.AIBuildingStates.BBroken) {
							brokenTamps.Add(kv.Value.m_AIO);
						}
					}
				}
			}
		}
		repairCostType = RscTypeEnum.RSC_NONE;
		repairPrice = 0;
		for(int i=0; i<brokenTamps.Count; i++) {
			int iTempPrice = 0;
			if(GetTrapRepairPrice(brokenTamps[i], out repairCostType, out iTempPrice)) {
				repairPrice += iTempPrice;
			}
		}
				
		if(brokenTamps.Count > 0) {
			return true;
		}
		return false;
	}

	private void RequestTrapRepair(List<AIObject> list) {
		StartCoroutine(TrapRepair(list));
	}

	IEnumerator TrapRepair(List<AIObject> list) {
		// Sums the prices, splits them by resource type, confirms, charges, sends the repair and
		// sets each trap idle locally.
		RscTypeEnum repairCostType = RscTypeEnum.RSC_NONE;
		int repairPrice = 0;

		for(int i=0; i<list.Count; i++) {
			int iTempPrice = 0;
			if(GetTrapRepairPrice(list[i], out repairCostType, out iTempPrice)) {
				repairPrice += iTempPrice;
			}
		}

		int iTotalCash = repairCostType == RscTypeEnum.RSC_CASH ? repairPrice : 0;
		int iTotalGold = repairCostType == RscTypeEnum.RSC_GOLD ? repairPrice : 0;
		int iTotalLumber = repairCostType == RscTypeEnum.RSC_LUMBER ? repairPrice : 0;
		yield return StartCoroutine(TemptationManager.CheckRsc(null,iTotalCash, iTotalGold, iTotalLumber));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		iTotalCash = TemptationManager.m_iCash;
		iTotalGold = TemptationManager.m_iGold;
		iTotalLumber = TemptationManager.m_iLumber;

		bool bDecCash = MyGameManager.instance.m_ActivePlayer.DecreaseCash( iTotalCash );
		bool bDecRsc = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( iTotalGold, iTotalLumber, 0 );
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		GamePacketSend.instance.ReqChangeTrapStatePos(list, iTotalCash, iTotalGold, iTotalLumber, MyUIManager.instance.GetAllSilos() );
		for(int i=0; i<list.Count; i++) {
			list[i].SetIdle();
		}
	}

	private bool GetTrapRepairPrice( AIObject ai, out RscTypeEnum rsctype, out int iprice ) {
		// Uses the first positive cost among cash, gold and lumber; returns false with no level
		// data or no cost.
		rsctype = RscTypeEnum.RSC_NONE;
		iprice = 0;

		ObjectLevelXml bLevelInfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( ai.m_AIRecord.m_ObjectTypeEnum, ai.Level );
		if(bLevelInfo != null) {
			if(bLevelInfo.m_CashForRepair > 0) {
				rsctype = RscTypeEnum.RSC_CASH;
				iprice = bLevelInfo.m_CashForRepair;
				return true;
			} else if(bLevelInfo.m_GoldForRepair > 0) {
				rsctype = RscTypeEnum.RSC_GOLD;
				iprice = bLevelInfo.m_GoldForRepair;
				return true;
			} else if(bLevelInfo.m_LumberForRepair > 0) {
				rsctype = RscTypeEnum.RSC_LUMBER;
				iprice = bLevelInfo.m_LumberForRepair;
				return true;
			}
		}
		return false;
	}

	#region Selected_Wall_Upgrade

	void AddSelectedWall(AIObject wallAI) {
		// The offset is measured from the first wall in the list, so the base wall must be added
		// first; its offset is (0,0).
		m_SelectedWalls.Add( wallAI );
		m_SelectedWallsOldTilePos.Add( wallAI.m_IO.m_CurrentMapLocIndex );
		m_SelectedWallsOffsetFromBase.Add(wallAI.m_IO.m_CurrentMapLocIndex - m_SelectedWalls[0].m_IO.m_CurrentMapLocIndex);
		wallAI.m_IO.TweenSelectedObject();
		wallAI.m_IO.StartCoroutine("FlickForSelect");
	}
	
	IsoObject GetIsoObjectOnTile(float fx, float fy) {
		// Coordinates are truncated to ints, and anything outside the map returns null.
		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		int ix = (int)fx;
		int iy = (int)fy;
		if(ix < 0 || iy < 0 || ix >= layer.TILE_COUNT.x || iy >= layer.TILE_COUNT.y) {
			return null;
		}

		return layer.GetCell(ix, iy).GetValidIsoObject();
	}

	private bool IsCanSelectMultiWalls(bool bRow, AIObject baseAI) {
		// Gates cannot start a group; a 1×1 wall at (5,5) checking a row looks at (6,5), then
		// (4,5), for a wall of the target's class.
		if(baseAI.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLGATE) {
			return false;
		}
		
		Vector2 vTileSize = baseAI.m_IO.Def.SettingTileDimension;
		float x = 0;
		float y = 0;
		if(bRow) {
			x = vTileSize.x;
		} else {
			y = vTileSize.y;
		}
		if(x == 0 && y == 0) {
			return false;
		}
		Vector2 baseTilePos = baseAI.m_IO.m_CurrentMapLocIndex;
		baseTilePos.x += x;
		baseTilePos.y += y;
		IsoObject io = GetIsoObjectOnTile( baseTilePos.x, baseTilePos.y );
		if(io == null || io.m_AIO == null || m_CurrentTarget.m_AIRecord.m_ObjectClassType != io.m_AIO.m_AIRecord.m_ObjectClassType) {
			baseTilePos = baseAI.m_IO.m_CurrentMapLocIndex;
			baseTilePos.x -= x;
			baseTilePos.y -= y;
			io = GetIsoObjectOnTile( baseTilePos.x, baseTilePos.y );
			if(io == null || io.m_AIO == null || m_CurrentTarget.m_AIRecord.m_ObjectClassType != io.m_AIO.m_AIRecord.m_ObjectClassType) {
				return false;
			}
		}
		return true;
	}

	private void SelectWalls(bool bRow, AIObject baseAI) {
		
		ReleaseSelectedWalls();

		m_bSelectedRowWalls = bRow;

		AddSelectedWall(baseAI);

		Vector2 baseTilePos = baseAI.m_IO.m_CurrentMapLocIndex;
		Vector2 vTileSize = baseAI.m_IO.Def.SettingTileDimension;

		float x = 0;
		float y = 0;
		if(bRow) {
			x = vTileSize.x;
		} else {
			y = vTileSize.y;
		}
		if(x == 0 && y == 0) {
			return;
		}
		
		int iMaxRange = 100;
		// 전면 스캔
		for(int i=1; i<iMaxRange; i++) {
			Vector2 nextTile = baseAI.m_IO.m_CurrentMapLocIndex;
			nextTile.x += x * i;
			nextTile.y += y * i;
			IsoObject io = GetIsoObjectOnTile( nextTile.x, nextTile.y );
			if(io == null || io.m_AIO == null || m_CurrentTarget.m_AIRecord.m_ObjectClassType != io.m_AIO.m_AIRecord.m_ObjectClassType) {
				break;
			}

			AddSelectedWall(io.m_AIO);
		}

		// 후면 스캔
		for(int i=1; i<iMaxRange; i++) {
			Vector2 nextTile = baseAI.m_IO.m_CurrentMapLocIndex;
			nextTile.x -= x * i;
			nextTile.y -= y * i;
			IsoObject io = GetIsoObjectOnTile( nextTile.x, nextTile.y );
			if(io == null || io.m_AIO == null || m_CurrentTarget.m_AIRecord.m_ObjectClassType != io.m_AIO.m_AIRecord.m_ObjectClassType) {
				break;
			}

			AddSelectedWall(io.m_AIO);
		}

		// With only the base found the selection is released and the mode goes back to plain
		// target.
		if(m_SelectedWalls.Count > 1) {
			m_bSlectedWalls = true;
			m_SelectEnum = SelectEnum.WITH_TARGET_HAS_STEADY_TOUCH_SELECTED_WALLS;

			MoveWidget.m_bDisplaySelectWalls = true;
			IsoMoveArrow.m_bSelectWalls = true;
			AdjustDepthOffset();
			AdjustSelectedWallsMoveArrow();
			ShowSelectedWallsArrow();
		} else {
			ReleaseSelectedWalls();
			m_SelectEnum = SelectEnum.WITH_TARGET;
		}
	}

	void AdjustDepthOffset() {
		// Depth is the wall count times the larger footprint plus each wall's offset along the
		// axis; 1×1 walls with offsets 0, 1, -1 get 3, 4 and 2.
		Vector2 vUnit = m_SelectedWalls[0].m_IO.Def.SettingTileDimension;
		float fBaseOffset = m_SelectedWallsOffsetFromBase.Count * ( Mathf.Max( vUnit.x, vUnit.y) );
		for(int i = 0; i < m_SelectedWallsOffsetFromBase.Count; i++) {
			float fAdd = 0;
			if(m_bSelectedRowWalls) {
				fAdd = m_SelectedWallsOffsetFromBase[i].x;
			} else {
				fAdd = m_SelectedWallsOffsetFromBase[i].y;
			}
			m_SelectedWalls[i].m_IO.m_fDepthOffset = fBaseOffset + fAdd;
		}
	}
	
	// 벽 선택한 후 개수와 방향이 바뀌면호출
	void AdjustSelectedWallsMoveArrow() {
		// Stores the new bounding box as offsets from the first wall's tracked tile.
		Vector2 vMin = Vector2.zero;
		Vector2 vMax = Vector2.zero;
		bool bInitSet = false;

		if(m_bInitSelectedWallsMinMax) {
			bInitSet = true;
			vMin = m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMinOffset;
			vMax = m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMaxOffset;
		}

		if( true == GetSelectWallsMinMax( out vMin, out vMax, false ) ) {
			bInitSet = true;
			m_bInitSelectedWallsMinMax = true;
			m_vSelectedWallsMinOffset = vMin - m_SelectedWallsOldTilePos[0];
			m_vSelectedWallsMaxOffset = vMax - m_SelectedWallsOldTilePos[0];
		}
	}
	
	void ShowSelectedWallsArrow() {
		// The max corner adds footprint minus 1 so the arrow covers the last wall's full
		// footprint.
		Vector2 vMinTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMinOffset;
		Vector2 vMaxTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMaxOffset;

		vMaxTileWithSetting.x += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.x-1;
		vMaxTileWithSetting.y += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.y-1;

		IsoMoveArrow.ShowArrow( IsoMapManager.m_ObjectLayer, m_SelectedWalls[0].m_IO, vMinTileWithSetting, vMaxTileWithSetting );
	}

	public bool IsThereSeletedWall(Vector2 tileindex) {
		// Hit test on each wall's tracked tile, with a DIM_LR_UD_OFFSET margin.
		for(int i=0; i<m_SelectedWalls.Count; i++) {
			if(IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(m_SelectedWalls[i].m_IO, m_SelectedWallsOldTilePos[i], (int)tileindex.x, (int)tileindex.y, MyDefinition.DIM_LR_UD_OFFSET) == true) {
				return true;
			}
		}
		return false;
	}

	public bool GetSelectWallsMinMax(out Vector2 vMin, out Vector2 vMax, bool bAdjustToValidPos) {
		// Builds the bounding box of the tracked tile origins; fewer than two walls gives false.
		vMin = Vector2.zero;
		vMax = Vector2.zero;
		if(m_SelectedWalls.Count < 2) {
			return false;
		}

		Vector2 vFirstPos = m_SelectedWallsOldTilePos[0];
		int iX1 = Mathf.RoundToInt(vFirstPos.x);
		int iZ1 = Mathf.RoundToInt(vFirstPos.y);
		Vector2 vTileDim = m_SelectedWalls[0].m_IO.Def.SettingTileDimension;
		int iX2 = Mathf.RoundToInt(vTileDim.x);
		int iZ2 = Mathf.RoundToInt(vTileDim.y);
		
		vMin = vFirstPos;
		vMax = vFirstPos;
		List<Vector2> listValidPosAdjust = null;
		if(bAdjustToValidPos) {
			listValidPosAdjust = new List<Vector2>( m_SelectedWallsOldTilePos );
		}

		for(int i=1; i<m_SelectedWalls.Count; i++) {
			Vector2 vCurPos = m_SelectedWallsOldTilePos[i];
			if(bAdjustToValidPos) {
				listValidPosAdjust[i] = vCurPos;
			}
			vMin.x = Mathf.Min(vCurPos.x, vMin.x);
			vMin.y = Mathf.Min(vCurPos.y, vMin.y);
			vMax.x = Mathf.Max(vCurPos.x, vMax.x);
			vMax.y = Mathf.Max(vCurPos.y, vMax.y);
		}

		// When adjusting, finds a shift into the valid area and moves the walls; if no shift
		// works, the result is false.
		if(bAdjustToValidPos) {
			bool bOkAdj = true;
			Vector2 vAdjOffsetMin = Vector2.zero;
			Vector2 vAdjOffsetMax = Vector2.zero;
			bOkAdj = GetValidOffset( vMin, vMax, out vAdjOffsetMin, out vAdjOffsetMax );
			if(!bOkAdj) {
				return false;
			}
			MoveSelectedWallsTo( listValidPosAdjust, vAdjOffsetMin, vAdjOffsetMax);
		}
		

		return true;
	}
	
	bool GetValidOffset( Vector2 vMin, Vector2 vMax, out Vector2 vMinOffset, out Vector2 vMaxOffset ) {
		// Tries the min corner first; a shift there must leave the max corner valid, otherwise the
		// max corner's shift must leave the min corner valid. On success at most one offset is
		// nonzero.
		bool bOk = true;
		vMinOffset = Vector2.zero;
		vMaxOffset = Vector2.zero;
		Vector2 tileDimension = m_SelectedWalls[0].m_IO.Def.SettingTileDimension;
		int tile_x_count = Mathf.RoundToInt( tileDimension.x );
		int tile_z_count = Mathf.RoundToInt( tileDimension.y );


		Vector2 vSetTile1 = vMin + m_SelectedWalls[0].m_IO.Def.SettingTileStart;
		Vector2 vNextMinOffset = IsoMapManager.instance.m_ObjCursor.GetOffsetToValidTile( vSetTile1, tile_x_count, tile_z_count );
		Vector2 vNextMaxOffset = Vector2.zero;
		if((vNextMinOffset.x != 0 || vNextMinOffset.y != 0)) {
			Vector2 vSetTile2 = vMax + vNextMinOffset;
			vSetTile2.x += m_SelectedWalls[0].m_IO.Def.SettingTileStart.x;
			vSetTile2.y += m_SelectedWalls[0].m_IO.Def.SettingTileStart.y;
			vNextMaxOffset = IsoMapManager.instance.m_ObjCursor.GetOffsetToValidTile( vSetTile2, tile_x_count, tile_z_count );
			if((vNextMaxOffset.x != 0 || vNextMaxOffset.y != 0)) {
				bOk = false;
			}
		} else {
			Vector2 vSetTile2 = vMax + vNextMinOffset;
			vSetTile2.x += m_SelectedWalls[0].m_IO.Def.SettingTileStart.x;
			vSetTile2.y += m_SelectedWalls[0].m_IO.Def.SettingTileStart.y;
			vNextMaxOffset = IsoMapManager.instance.m_ObjCursor.GetOffsetToValidTile( vSetTile2, tile_x_count, tile_z_count );
			if((vNextMaxOffset.x != 0 || vNextMaxOffset.y != 0)) {
				Vector2 vSetTile3 = vMin + vNextMaxOffset;
				vSetTile3.x += m_SelectedWalls[0].m_IO.Def.SettingTileStart.x;
				vSetTile3.y += m_SelectedWalls[0].m_IO.Def.SettingTileStart.y;
				vNextMinOffset = IsoMapManager.instance.m_ObjCursor.GetOffsetToValidTile( vSetTile3, tile_x_count, tile_z_count );
				if((vNextMinOffset.x != 0 || vNextMinOffset.y != 0)) {
					bOk = false;
				}
			}
		}
		if( false == bOk ) {
			return false;
		}
		vMinOffset = vNextMinOffset;
		vMaxOffset = vNextMaxOffset;

		return true;
	}

	public Vector2 GetDiffFromBaseWall(Vector2 tileindex) {
		// Returns the base wall's tracked tile minus the given tile.
		Vector2 vReturn = m_SelectedWallsOldTilePos[0] - tileindex;
		return vReturn;
	}

	void RotateSelWallsPos() {
		// Swaps x and y of each offset around the base, so (2,0) becomes (0,2); applying it twice
		// restores the layout.
		Vector2 baseTile = m_SelectedWallsOldTilePos[0];
		m_bSelectedRowWalls = !m_bSelectedRowWalls;
		for(int i=1; i<m_SelectedWallsOffsetFromBase.Count; i++) {
			Vector2 newOffset = m_SelectedWallsOffsetFromBase[i];
			float t = newOffset.x;
			newOffset.x = newOffset.y;
			newOffset.y = t;
			m_SelectedWallsOffsetFromBase[i] = newOffset;
			m_SelectedWallsOldTilePos[i] = baseTile + newOffset;
		}
	}

	void RotateSelectedWall() {
		// Rotates the group and places it in the valid area; if the box or the shift fails, it
		// rotates back.
		bool bOk = false;
		Vector2 vBaseStartPos = m_SelectedWallsOldTilePos[0];
		
		
		RotateSelWallsPos();
		Vector2 vMin = Vector2.zero;
		Vector2 vMax = Vector2.zero;

		if( true == GetSelectWallsMinMax( out vMin, out vMax, false ) ) {
			m_bInitSelectedWallsMinMax = true;
			m_vSelectedWallsMinOffset = vMin - m_SelectedWallsOldTilePos[0];
			m_vSelectedWallsMaxOffset = vMax - m_SelectedWallsOldTilePos[0];
		} else {
			
			RotateSelWallsPos();
			return;
		}


		Vector2 vMinOffset = Vector2.zero;
		Vector2 vMaxOffset = Vector2.zero;
		if( false == GetValidOffset( vMin, vMax, out vMinOffset, out vMaxOffset ) ) {
			
			RotateSelWallsPos();
			return;
		}

		
		MoveSelectedWallsTo( m_SelectedWallsOldTilePos, vMinOffset, vMaxOffset);
		
	}

	void MoveSelectedWallsTo(List<Vector2> vListDst, Vector2 vMinOffset, Vector2 vMaxOffset) {
		// The first call records reset positions; later calls reuse them.
		if(m_bTargetMoved == false) {
			m_bTargetMoved = true;
			for(int i=0; i<m_SelectedWalls.Count; i++) {
				m_SelectedWalls[i].PrepareResetPos();
			}
		}

		IsoObjectLayer _Layer = IsoMapManager.m_ObjectLayer;

		bool bMoveOk = true;
		for(int i=0; i<m_SelectedWalls.Count; i++) {
			bool bMovable = true;
			// Each wall goes to its destination plus both offsets, and each is checked against the
			// target's footprint.
			Vector2 vPreValidPos = vListDst[i] + vMinOffset + vMaxOffset;
			bMovable = IsMoveEnable(vPreValidPos);
			if(bMovable == false) {
				bMoveOk = false;
			}
		
			m_SelectedWalls[i].OnStartMove(vPreValidPos, bMovable);

			m_SelectedWalls[i].OnMove(m_SelectedWallsOldTilePos[i], vPreValidPos, bMovable);
			
			_Layer.JustTransformForMoving(m_SelectedWalls[i].m_IO, vPreValidPos);			
			
			m_SelectedWallsOldTilePos[i] = vPreValidPos;			
		}

		AdjustSelectedWallsMoveArrow();

		// Only when every wall is valid is the group committed and sent; otherwise the walls keep
		// their direction images.
		if(bMoveOk == true) {
			bool bMove = true;
			bool bUpPos = true;
			bool bMoveUpdate = false;
			for(int i=0; i<m_SelectedWalls.Count; i++) {
				Vector2 finalMapLoc = m_SelectedWallsOldTilePos[i];
				m_SelectedWalls[i].m_IO.MoveStatic(finalMapLoc, bMove, bUpPos, bMoveUpdate);
				m_SelectedWalls[i].OnPostMove(finalMapLoc, true);				
			}
			SendMovedWallPos();
			m_bTargetMoved = false;
		} else {
			SetSelectedWallImg();
		}
		
		// 아웃라인에 맞추어 손가락 위치를 변경한다.
		Vector2 vMinTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMinOffset;
		Vector2 vMaxTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMaxOffset;

		vMaxTileWithSetting.x += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.x-1;
		vMaxTileWithSetting.y += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.y-1;

		if(!bMoveOk) {
			MoveWidget.end_for_movemulti(IsoMapManager.m_ObjectLayer, m_SelectedWalls[0].m_IO, vMinTileWithSetting, vMaxTileWithSetting, bMoveOk);
		}

		ShowSelectedWallsArrow();
	}

	public void SetBaseWallPos() {
		// Must run at drag start, before MoveSelectedWall, because MoveWalls measures from this
		// base.
		m_vBaseStartPos = m_SelectedWallsOldTilePos[0];
	}

	public void MoveSelectedWall(Vector2 vMoveAmount, bool bDragging) {
		// The move amount is subtracted from the base: base (10,10), offsets (0,0), (1,0), (2,0)
		// and amount (-3,1) give (13,9), (14,9) and (15,9).
		bool bTargetMovedStart = false;
		if(bDragging) {
			if(m_bTargetMoved == false) {
				bTargetMovedStart = true;
				m_bTargetMoved = true;
			}
		}

		// 드래그중지면 타겟 선택 상태 보장
		bool bIsDragingStop = false;
		if(!bDragging) {
			bIsDragingStop = true;
			m_SelectEnum = SelectEnum.WITH_TARGET_HAS_STEADY_TOUCH_SELECTED_WALLS;
		}

		bool bOk = MoveWalls(vMoveAmount, bTargetMovedStart, !bDragging);
	}

	bool MoveWalls(Vector2 vDiff, bool bDraggingStart, bool bDraggingEnd) {

		//완전 최초 이동
		//딱 한번만.
		if(bDraggingStart) {
			for(int i=0; i<m_SelectedWalls.Count; i++) {
				m_SelectedWalls[i].PrepareResetPos();
			}
		}

		IsoObjectLayer _Layer = IsoMapManager.m_ObjectLayer;

		bool bMoveOk = true;
		for(int i=0; i<m_SelectedWalls.Count; i++) {
			bool bMovable = true;
			Vector2 vPreValidPos = m_vBaseStartPos + m_SelectedWallsOffsetFromBase[i] - vDiff;
			bMovable = IsMoveEnable(vPreValidPos);
			if(bMovable == false) {
				bMoveOk = false;
			}
			
			if(bDraggingStart) {
				m_SelectedWalls[i].OnStartMove(vPreValidPos, bMovable);
			}

			m_SelectedWalls[i].OnMove(m_SelectedWallsOldTilePos[i], vPreValidPos, bMovable);

			_Layer.JustTransformForMoving(m_SelectedWalls[i].m_IO, vPreValidPos);
			
			m_SelectedWallsOldTilePos[i] = vPreValidPos;
		}
		
		AdjustSelectedWallsMoveArrow();

		// 첫 벽에 대해서 이동가능/불가능을 손가락 위치에 표시한다.
		if(bDraggingStart) {
			Vector2 vMinTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMinOffset;
			Vector2 vMaxTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMaxOffset;
			vMaxTileWithSetting.x += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.x-1;
			vMaxTileWithSetting.y += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.y-1;
			MoveWidget.end_for_movemulti(IsoMapManager.m_ObjectLayer, m_SelectedWalls[0].m_IO, vMinTileWithSetting, vMaxTileWithSetting, bMoveOk);
		}

		if(bMoveOk == true && bDraggingEnd) {
			bool bMove = true;
			bool bUpPos = true;
			bool bMoveUpdate = false;
			for(int i=0; i<m_SelectedWalls.Count; i++) {
				Vector2 finalMapLoc = m_SelectedWallsOldTilePos[i];
				m_SelectedWalls[i].m_IO.MoveStatic(finalMapLoc, bMove, bUpPos, bMoveUpdate);
				m_SelectedWalls[i].OnPostMove(finalMapLoc, true);				
			}
			SendMovedWallPos();

			m_bTargetMoved = false;
		} else {
			SetSelectedWallImg();

			// 이동한 벽들이었지만, 이동 중지한 상황이면 이동전 벽들을 표시한다.
			Vector2 vMinTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMinOffset;
			Vector2 vMaxTileWithSetting = m_SelectedWalls[0].m_IO.Def.SettingTileStart + m_SelectedWallsOldTilePos[0] + m_vSelectedWallsMaxOffset;
			vMaxTileWithSetting.x += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.x-1;
			vMaxTileWithSetting.y += m_SelectedWalls[0].m_IO.Def.SettingTileDimension.y-1;
			IsoMoveGridTile.m_Current.MoveMinMax(vMinTileWithSetting, vMaxTileWithSetting, bMoveOk);
		}
		
		ShowSelectedWallsArrow();

		return true;
	}

	void SetSelectedWallImg() {
		// Shows each wall's image for the current axis.
		for(int i = 0; i < m_SelectedWalls.Count; i++) {
			AIBuilding aiB = m_SelectedWalls[i] as AIBuilding;
			if(aiB) {
				if(m_bSelectedRowWalls) {
					aiB.SetDirectionWallImage(true, false);
				} else {
					aiB.SetDirectionWallImage(false, true);
				}
			}
		}
	}

	void SendMovedWallPos() {
		// Sends all selected walls' positions in one request.
		GamePacketSend.instance.ReqMapEditSetOffsetForArray( m_SelectedWalls );
	}

	void FinishWallMove() {
		// With a move still pending, each wall goes back to its committed tile before the
		// selection is released.
		for(int i = 0; i < m_SelectedWalls.Count; i++) {
			if(m_bTargetMoved) {
				// 취소된 상황
				m_SelectedWalls[i].OnResetPos(m_SelectedWalls[i].m_IO.m_CurrentMapLocIndex);				
			}
		}
		ReleaseSelectedWalls();
		m_bTargetMoved = false;
	}
	#endregion Selected_Wall_Upgrade

	#region MAP_EDIT

	public void ToggleMapEditMode() {
		m_bEditMode = !m_bEditMode;

		m_bEditMode = false;

		if(m_bEditMode) {
			GamePacketSend.instance.ReqMapEditGetMapInfo();
		}
	}
	#endregion MAP_EDIT


	IEnumerator UpgradeWall(List<AIObject> walls, bool bIsSameLevel) {
		// Every wall must be an idle AIBuilding; if any is not, nothing happens.
		if(walls == null) {
			yield break;
		} else if(walls.Count < 1) {
			yield break;
		}
		for(int i=0; i<walls.Count; i++) {
			AIBuilding wallAI = walls[i] as AIBuilding;
			if(wallAI == null || wallAI.currentState == null) {
				yield break;
			}
			if(wallAI.IsComprehensiveIdleState() == false) {
				yield break;
			}
		}

		ObjectTypeEnum objtype = walls[0].m_AIRecord.m_ObjectTypeEnum;
		int iObjLevel = walls[0].Level;

		if(objtype == ObjectTypeEnum.NONE) {
			yield break;
		}
		// Same level uses one check and price times count, so 4 walls at 500 gold cost 2000; mixed
		// levels check and price each wall.
		if(bIsSameLevel == true) {
			if(MyUIManager.instance.CheckCanUpgrade(objtype, iObjLevel, true, false, false, false, true) == false) {
				yield break;
			}

			if(TemptationManager.CheckValidCastleLevel(objtype, iObjLevel) == false) {
				yield break;
			}
		} else {
			bool bTestCastleLevel = true;
			for(int i=0; i<walls.Count; i++) {
				AIBuilding wallAI = walls[i] as AIBuilding;

				if(MyUIManager.instance.CheckCanUpgrade(wallAI.m_AIRecord.m_ObjectTypeEnum, wallAI.Level, true, false, bTestCastleLevel, false, true) == false) {
					yield break;
				}

			}
		}

		
		// The worker check uses the first wall's record.
		if(walls[0].m_AIRecord.m_NeedWorkerHouse) {
			yield return StartCoroutine(TemptationManager.CheckCanUseWorker());
			if(TemptationManager.m_bWorkerRet == false) {
				yield break;
			}
		}

		RscTypeEnum costRsc = RscTypeEnum.RSC_NONE;
		int num = 0;
		int _Height = 0;
		int pay_Cash = 0;
		int pay_Gold = 0;
		int pay_Power = 0;
		int upgradeCost = 0;

		if(bIsSameLevel == true) {
			MyUIManager.instance.GetUpgradePrice(objtype, iObjLevel, out costRsc, out num, out _Height);
			upgradeCost = num * walls.Count;
		} else {
			for(int i=0; i<walls.Count; i++) {
				MyUIManager.instance.GetUpgradePrice(walls[i].m_AIRecord.m_ObjectTypeEnum, walls[i].Level, out costRsc, out num, out _Height);
				upgradeCost += num;
			}
		}

		pay_Cash = costRsc == RscTypeEnum.RSC_CASH ? upgradeCost : 0;
		pay_Gold = costRsc == RscTypeEnum.RSC_GOLD ? upgradeCost : 0;
		pay_Power = costRsc == RscTypeEnum.RSC_LUMBER ? upgradeCost : 0;
		
		yield return StartCoroutine(TemptationManager.CheckRsc(null,pay_Cash, pay_Gold, pay_Power));
		if(TemptationManager.m_bRet == false) {
			yield break;
		}
		pay_Cash = TemptationManager.m_iCash;
		pay_Gold = TemptationManager.m_iGold;
		pay_Power = TemptationManager.m_iLumber;
		

		if(MyUIManager.instance.m_bNetLock) {
			yield break;
		}
		List<int> builIDs = new List<int>();
		for(int i=0; i<walls.Count; i++) {
			int idConv = (int)GenerateID.GenerateClientItemId(walls[i].m_IO.m_UniqueId, Relation.CLIENT_ITEM, (int)walls[i].m_AIRecord.m_ObjectTypeEnum);
			builIDs.Add( idConv );
		}
		
		// Aborts if the first wall's level changed during the waits.
		if(iObjLevel != walls[0].Level) {	//복구 Level만 넣어준다. 뒤쪽 레벨들은 복구 안시킴.
			yield break;
		}
		
		bool bDecRsc = MyGameManager.instance.m_ActivePlayer.DecreaseCash( pay_Cash );		//빼주고 넘어가야 NetLock이 풀림.
		bDecRsc = MyUIManager.instance.m_GameMenuManager.DecreaseRsc( pay_Gold, pay_Power, 0 );		//빼주고 넘어가야 NetLock이 풀림.

		GamePacketSend.instance.ReqTurnDecoStateArray( builIDs, (int)objtype, pay_Cash, pay_Gold, pay_Power, MyUIManager.instance.GetAllSilos() );

		// The network lock is set after sending, and released elsewhere.
		MyUIManager.instance.m_bNetLock = true;
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
	}

	public void OnChangeRscCounter( AIObject rscMine ) {
		// Shows the disabled mark when the current mine's counter is 0 or below, but only while
		// the collect button is active.
		if(rscMine != null) {
			if(m_CurrentTarget == rscMine) {
				// 경제 버튼 갱신
				if( null != m_ButtonCollectMine ) {
					if( NGUITools.GetActive( m_ButtonCollectMine ) ) {
						Transform goDim = m_ButtonCollectMine.transform.FindChild("disableMark");
						if( goDim ) {
							if( rscMine.m_Counter > 0 ) {
								NGUITools.SetActive( goDim.gameObject, false );
							} else {
								NGUITools.SetActive( goDim.gameObject, true );
							}
						}
					}
				}
			}			
		}
	}
}
