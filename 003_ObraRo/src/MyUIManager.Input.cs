/*
 * Builds popup windows from prefabs on first use, finds the scene's single manager instance, and
 * turns touches into selections on the isometric tile map. A press should start with OnStartDown,
 * which records the start position. Update then calls CheckMouseDrag each frame to flag a drag
 * once movement passes m_fMinDrag. OnPostUpEvent clears those flags and advances SelectManager's
 * state. Selection and item-use paths convert the screen point to a tile index, search the object
 * layer's cells around it, and hand any hit to SelectManager or ItemActionManager.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using GameProtocol;

public partial class MyUIManager : MonoBehaviour
{
	/// <summary>
	/// Creates the item window from its prefab on first access and returns the cached component
	/// afterwards; the window starts inactive, so callers must open it themselves.
	/// </summary>
	public ItemMainWindow ItemMainWin
	{
		get
		{
			if( null == m_ItemMainWin )
			{
				m_ItemMainWin = CreateWindowComponent<ItemMainWindow>();
			}
			
			return m_ItemMainWin;
		}
	}

	/// <summary>
	/// Same lazy creation as ItemMainWin, cached in m_FriendPopupMenu.
	/// </summary>
	public FriendPopupMenu friendPopupMenu
	{
		get
		{
			if( null == m_FriendPopupMenu )
			{
				m_FriendPopupMenu = CreateWindowComponent<FriendPopupMenu>();
			}
			
			return m_FriendPopupMenu;
		}
	}

	public InputPlatformMessageUI inputPlatformMsgWin
	{
		get
		{
			if( null == m_InputPlatformMsgWin )
			{
				m_InputPlatformMsgWin = CreateWindowComponent<InputPlatformMessageUI>();
			}
			
			return m_InputPlatformMsgWin;
		}
	}

	public WebViewWindow WebViewWin
	{
		get 
		{
			if( null == m_WebViewWin )
			{
				m_WebViewWin = CreateWindowComponent<WebViewWindow>();
			}
			
			return m_WebViewWin;
		}
	}
	
	/// <summary>
	/// Maps the requested component type to a prefab name under Resources/UI/uiprefabwindow,
	/// instantiates it under m_windowRoot, copies the prefab's local transform and leaves it
	/// inactive. Several prefab names differ from the type name; for example, InvenForGacha loads
	/// InvenWindow and FriendWindow loads FacebookFriendsWindow.
	/// </summary>
	private T CreateWindowComponent<T>() where T : Component
	{
		Type windowType = typeof(T);
		string windowName = string.Empty;
		
		if( windowType == typeof(NewWarResultWindow) )			windowName = "NewWarResultWindow";
		else if( windowType == typeof(PveWarResultWindow) )		windowName = "PveWarResultWindow";
		else if( windowType == typeof(GachaSelWindow) )			windowName = "GachaSelWindow";
		else if( windowType == typeof(GachaRunWindow) )			windowName = "GachaRunWindow";
		else if( windowType == typeof(GachaResultWindow) )		windowName = "GachaResultWindow";
		else if( windowType == typeof(InvenForGacha) )			windowName = "InvenWindow";
		else if( windowType == typeof(AttackWindow) )			windowName = "AttackWindow";
		else if( windowType == typeof(SellWindow) )				windowName = "SellWindow";
		else if( windowType == typeof(PveMapListWindow) )		windowName = "PveMapListWindow";
		else if( windowType == typeof(ChangeBuildingWindow) )	windowName = "ChangeObjWindow";
		else if( windowType == typeof(SelectUpgradeItemWindow) )	windowName = "SelectUpgradeItemWindow";
		else if( windowType == typeof(SelectMaterialItemWindow) )	windowName = "SelectTimeMatWindow";
		else if( windowType == typeof(CastleLvUpRewardWindow) )	windowName = "CastleLvUpRewardWindow";
		else if( windowType == typeof(GuildMainWindow) )		windowName = "GuildMainWindow";
		else if( windowType == typeof(GuildInfoWindow) )		windowName = "GuildInfoWindow";
		else if( windowType == typeof(GuildManageWindow) )		windowName = "GuildManageWindow";
		else if( windowType == typeof(CommunityWindow) )		windowName = "CommunityWindow";
		else if( windowType == typeof(ChangeChatChannelWindow) )		windowName = "ChatChannelInputWindow";
		else if( windowType == typeof(RankMainWindow) )		windowName = "RankMainWindow";
		else if( windowType == typeof(GuildLeagueWindow) )		windowName = "GuildLeagueWindow";
		else if( windowType == typeof(TestSendPacketWindow) )	windowName = "TestSendPacketWindow";
		else if( windowType == typeof(SupplyTroopsWindow) )		windowName = "SupplyUnitWindow";
		else if( windowType == typeof(SkillExchangeWindow) )	windowName = "BuffSkillExchangeWindow";
		else if( windowType == typeof(BuildingEnchantWindow) )	windowName = "BuildingEnchantWindow";
		else if( windowType == typeof(HerosWindow) )			windowName = "HerosWindow";
		else if( windowType == typeof(MissionWindow) )			windowName = "MissionWindow";
		else if( windowType == typeof(HeroPopupWindow) )		windowName = "HeroPopupWindow";
		else if( windowType == typeof(CampPopupWindow) )		windowName = "CampPopupWindow";
		else if( windowType == typeof(DefenceHistoryWindow) )	windowName = "DefenceHistoryWindow";
		else if( windowType == typeof(OptionPopupWindow) )		windowName = "OptionPopupWindow";
		else if( windowType == typeof(PlayerPopupMenu) )		windowName = "PlayerPopupMenu";
		else if( windowType == typeof(FriendPopupMenu) )		windowName = "FriendPopupMenu";
		else if( windowType == typeof(InputPlatformMessageUI) )	windowName = "InputPlatformMsgWin";
		else if( windowType == typeof(Shop) )					windowName = "ShopWindow";
		else if( windowType == typeof(DailyEventWindow) )		windowName = "DailyEventWindow";
		else if( windowType == typeof(InfoWindow2) )			windowName = "InfoWindow";
		else if( windowType == typeof(NickNameCreateWindow) )	windowName = "CreateNicknameWindow";
		else if( windowType == typeof(FriendWindow) )			windowName = "FacebookFriendsWindow";
		else if( windowType == typeof(FriendInviteWin) )		windowName = "FacebookInviteFriendsWindow";
		else if( windowType == typeof(FriendPresentGift) )		windowName = "FriendPresentWindow";
		else if( windowType == typeof(PictureMytownArea) )		windowName = "FBUploadImgWindow";
		else if( windowType == typeof(FriendAttackPostWindow) )	windowName = "FBAttackPostWindow";
		else if( windowType == typeof(BuffMenuInHero) )			windowName = "BuffPopupMenuInHero";
		else if( windowType == typeof(BuffInfoWindow) )			windowName = "BuffInfoWindow";
		else if( windowType == typeof(SkillInfoWindow) )		windowName = "SkillInfoWindow";
		else if( windowType == typeof(UnitUpgradeWin) )			windowName = "UnitUpPopupWindow";
		else if( windowType == typeof(BEnchantItemEnchantWindow) )		windowName = "EnchantItemEnchantWindow";
		else if( windowType == typeof(ConfirmUseMatitemWindow) )		windowName = "ConfirmUseMatItemWindow";
		else if( windowType == typeof(ItemMainWindow) )			windowName = "ItemMainWindow";
		else if( windowType == typeof(WebViewWindow) )			windowName = "WebViewWindow";
		
		// Resources.Load paths are relative to a Resources folder and omit the file extension.
		string path	= "UI/uiprefabwindow/" + windowName;
		GameObject prefabObj	= Resources.Load( path ) as GameObject;
		GameObject windowObj	= Instantiate( prefabObj ) as GameObject;
		// Local values are copied after reparenting so they are read relative to m_windowRoot
		// rather than world space.
		windowObj.transform.parent		= m_windowRoot.transform;
		windowObj.transform.localPosition	= prefabObj.transform.localPosition;
		windowObj.transform.localRotation	= prefabObj.transform.localRotation;
		windowObj.transform.localScale	= prefabObj.transform.localScale;

		NGUITools.SetActive( windowObj, false );

		// GetComponent returns null if the instantiated root has no component of type T.
		return windowObj.GetComponent<T>();
	}
	
	/// <summary>
	/// Returns the cached manager, or searches the scene for a GameObject named MyUIManager on
	/// first use. While MyGameManager.m_realquit is set it returns null without searching. A failed
	/// search is not cached, so later calls search again.
	/// </summary>
	public static MyUIManager instance
	{
		get
		{
			if( _instance == null)
			{
				if( MyGameManager.m_realquit ){
					return null;
				}
				
				GameObject go = GameObject.Find( "MyUIManager" );
				if( go != null )
				{				
					_instance = go.GetComponent<MyUIManager>();
				}
			}
					
			return _instance;
		}
		
		set
		{
			_instance = value;
		}
	}

	/// <summary>
	/// Clears the static reference so the getter searches again after this object is destroyed.
	/// </summary>
	void OnDestroy()
	{
		_instance = null;
	}
	
	/// <summary>
	/// Resets BasePopupWindow's static window list and last-open time, since static fields keep
	/// their values after the previous manager is destroyed.
	/// </summary>
	void Awake()
	{
		BasePopupWindow.m_listWindows.Clear();
		BasePopupWindow.m_fLastOpenWindowTime = 0;
	}
	
	/// <summary>
	/// Forwards a new zoom scale to the damage, overlay, reward, build-button, item-action and
	/// guild managers so their screen elements follow the camera; nothing happens without an active
	/// player.
	/// </summary>
	public void Zoom(float scale)
	{
		if( MyGameManager.instance.m_ActivePlayer == null )
			return;
		
		m_DamageManager.Zoom( scale );
		m_OverlayManager.Zoom( scale );
		m_RewardManager.Zoom( scale );
		m_SelectManager.ZoomBuildBtns( scale );
		m_ItemActionManager.OnZoom( scale );
		MyGuildManager.Instance.Zoom( scale );
		
		MyGameManager.instance.m_ActivePlayer.m_TileMap.AltMap();  // 줌인 줌아웃 변화시 영웅이 갇히는 타일이 나오는 문제가 발생하여 추가
	}
	
	/// <summary>
	/// Refreshes the in-game overlays on demand. It needs an active player and an overlay manager,
	/// which is assigned in Start.
	/// </summary>
	public void UpdateInGameUI()
	{
		if( MyGameManager.instance.m_ActivePlayer == null )
			return;
		
		if( m_OverlayManager == null )
			return;
		
		m_OverlayManager.UpdateAll();        // 진행되고 있는일의 정보.
		m_RewardManager.UpdateAll();		// 진행되고 있는 일의 완료를 알림
		m_SelectManager.UpdateBuildBtnsPos();  // 건물 선택시 주변의 건설보강 버튼을 위한 위치.
		m_ItemActionManager.UpdateItemActions();
		if( MyGuildManager.Instance != null )
			MyGuildManager.Instance.UpdateGuildMarkBuildingUI();
		
		MyGameManager.instance.m_ActivePlayer.m_TileMap.AltMap(); // 줌인 줌아웃 변화시 영웅이 갇히는 타일이 나오는 문제가 발생하여 추가
	}

	/// <summary>
	/// Wires the manager to its helper components by type or name lookup on this GameObject.
	/// ScreenShotHud, ReplayHud, SelectManager and GameMenuManager are the exceptions and come from
	/// the referenced child objects.
	/// </summary>
	void Start()
	{
		m_bUseTimeProduce=true;
		
		// Detaches any lobby login receiver so PlatformManager stops reporting lobby login events
		// to it.
		PlatformManager.instance.m_LobbyLoginEventReceiver = null;

		// Registers OnChangeLang so a language switch calls back into this manager.
		UIStaticData.m_callbackOnChangeLang = OnChangeLang;
		
		InitBuffFont();

		if( m_PopupUIRoot != null )
			NGUITools.SetActive( m_PopupUIRoot, false );

		// The icon database prefab is optional; when it fails to load, the PGS object toggle and
		// the icon atlas setup are skipped.
		GameObject go = Resources.Load( "UI/IconNameDB" ) as GameObject;
		if( go != null )
		{
			m_UIIconNameDB = (UIIconNameXmlDb) go.GetComponent( "UIIconNameXmlDb" ) as UIIconNameXmlDb;
			bool bShowBT = false;
			
			bShowBT = true;
			
			if( m_PGSGO != null ) NGUITools.SetActive( m_PGSGO, bShowBT );
			
			InitIconAtlasAndSprite();
		}

		UIStaticData.ApplyOptionState();
		
		m_EllipseTargetIndicator = gameObject.GetComponent<EllipseTargetIndicator>();
        m_RewardManager = gameObject.GetComponent<RewardTouchManager>();
        m_ItemActionManager = gameObject.GetComponent<ItemActionManager>();
        m_ChatDataManager = gameObject.GetComponent<ChatDataManager>();
		// The friend data manager is a plain object rather than a component, and is only created
		// if none was assigned before Start.
		if( m_FriendDataManager == null )
			m_FriendDataManager = new FriendsDataManager();
		m_BuildPanel = (BuildPanel) gameObject.GetComponent("BuildPanel");
		m_GestureManager = (GestureManager) gameObject.GetComponent("GestureManager");
		m_CScreenshotHud = (ScreenShotHud) m_ScreenShotHUD.GetComponent("ScreenShotHud"); 
		m_InGameLoadManager = (InGameloadManager) gameObject.GetComponent("InGameloadManager"); 
		m_DamageManager = (DamageDisplayManager) gameObject.GetComponent("DamageDisplayManager");
        m_OverlayManager = (OverlayManager) gameObject.GetComponent("OverlayManager");
		m_tkOverlayManager = (tkOverlayManager) gameObject.GetComponent("tkOverlayManager");
        m_AttackMenuManager = (AttackMenuManager) gameObject.GetComponent("AttackMenuManager");
        m_VisitMenuManager = (VisitMenuManager)gameObject.GetComponent("VisitMenuManager");
		m_CObjLoader = (UIObjLoader) gameObject.GetComponent("UIObjLoader");		
		m_EventUIManager= (EventUIManager)gameObject.GetComponent("EventUIManager");
		m_CReplayHud = (ReplayHud) m_ReplayHudObj.GetComponent("ReplayHud"); 
		m_SelectManager = (SelectManager) m_SelectMenuObj.GetComponent("SelectManager");  
		m_GameMenuManager = (GameMenuManager) m_MainHudObj.GetComponent("GameMenuManager"); 
		m_CPushInfos = (PushMsgManager) GetComponent<PushMsgManager>();	
		m_NoticeMsgMgr = GetComponent<NoticeMsgMgr>();
		
		// Caches the gacha inventory component that OnSelectIsoToReduceTime later writes the
		// chosen object into.
		if( m_InvenForGachaSelect )
			m_CInvenForGachaSelect = m_InvenForGachaSelect.GetComponent<InvenForGacha>();
		
		if( m_PlayerLeagueChangeGO )
			NGUITools.SetActive( m_PlayerLeagueChangeGO, false );
			
		InitNewTutorialManager();
		InitAdviceManager();
		
		if( null != PlatformManager.instance )
		{
			PlatformManager.instance.LoadGamePlayFriends( gameObject );
		}
	}
	
	/// <summary>
	/// Begins a press. It remembers the start position for drag detection and records whether the
	/// left button went down this frame with no UI element hovered.
	/// </summary>
	public void OnStartDown()
	{
		m_TouchDownObj = null;
		
		m_bMouseDowned = true;
		m_MouseDownPos = Input.mousePosition;
		m_bMouseDragged = false;
		m_bMouseDraggedInAttack = false;
		m_bMouseWorldDownd = IsMouseButtonDownOutSideUI(0);
	}
	
	/// <summary>
	/// Latches both drag flags once the pointer moves more than m_fMinDrag pixels from the press
	/// position on either axis. With m_fMinDrag 10, a press at (100,100) and a pointer at (105,112)
	/// counts as a drag because the y delta is 12. Once set, the flags stay true until
	/// OnPostUpEvent, even if the pointer moves back.
	/// </summary>
	void CheckMouseDrag()
	{
		if( m_bMouseDowned == false )
			return;
		
		if( m_bMouseDragged == false )
		{
			float diffx = m_MouseDownPos.x - Input.mousePosition.x;
			if( Math.Abs(diffx) > m_fMinDrag )
			{
				m_bMouseDragged = true;
				m_bMouseDraggedInAttack = true;
			}
			else
			{
				float diffy = m_MouseDownPos.y - Input.mousePosition.y;
				if( Math.Abs(diffy) > m_fMinDrag )
				{
					m_bMouseDragged = true;
					m_bMouseDraggedInAttack = true;
				}
			}
		}		
	}
	
	public bool IsMouseDragged()
	{
		return m_bMouseDragged;
	}
	
	public bool IsMouseDraggedInAttack()
	{
		return m_bMouseDraggedInAttack;
	}
	
	public bool IsMouseWorldDowned()
	{
		return m_bMouseWorldDownd;
	}
	
	/// <summary>
	/// Seconds of real time since m_fBeforNetTime was recorded; realtimeSinceStartup keeps
	/// advancing even when Time.timeScale is zero.
	/// </summary>
	public float GetNetTime()
	{
		return Time.realtimeSinceStartup - m_fBeforNetTime;
	}
	
	/// <summary>
	/// Runs from Update only while m_bDirtyNewMark is set, so several changes within one frame
	/// cause a single refresh.
	/// </summary>
	void OnNewMarkUpdate()
	{
		m_GameMenuManager.UpdateNewMarks();
		m_bDirtyNewMark = false;
	}
	
	/// <summary>
	/// In build edit mode the whole frame is skipped when there is no active player. Otherwise the
	/// drag check runs before the cursor proxy processes the hovered tile, so drag state is current
	/// for this frame.
	/// </summary>
	void Update()
	{
		if( IsoMapManager.m_ObjectLayer.m_ObjectEditMode == ObjectEditModeEnum.Build )
		{
			if( MyGameManager.instance.m_ActivePlayer == null )
				return;
		}
					
		// Purchase state is polled only while a purchase is locked or in progress.
		if( PlatformManager.m_inappState == PlatformManager.InappState.Lock
			|| PlatformManager.m_inappState == PlatformManager.InappState.InProgressing )
		{
			PlatformManager.CheckInappState();
		}
        

		DeleteDiedTokenEffect();
		
		if( m_OverlayManager != null )
		{
			m_OverlayManager.UpdateAll();
		}
		
		CheckMouseDrag();
		
		Vector2 tileindex = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		
		PveEditSelectCheck( tileindex );
		
		ApplyBuildingEnchant();
		
		if( IsoMapManager.instance.m_ObjCursor != null )
		{
			// The placement cursor follows the hovered tile only when it carries a proxy and no
			// selected object is being dragged, so the two kinds of movement never act in the same
			// frame.
			if( IsoMapManager.instance.m_ObjCursor.HaveProxy  && m_bTargetObjDragging == false )
			{
				bool bPro = IsoMapManager.instance.m_ObjCursor.Process( tileindex );
			}
		}		
		
		// Walks the list backwards so RemoveAt does not shift entries that are still to be
		// visited: with 3 entries the order is 2, 1, 0. An entry whose Update returns false is
		// dropped. Otherwise, if it names a target AI ID other than 0, that object's time display
		// is refreshed.
		int nCnt = m_ListChangingRemainedTime.Count;
		for( int i = 0; i < nCnt; i++)
		{
			int index = nCnt- i - 1;
			
			bool bDel = m_ListChangingRemainedTime[index].Update();
			if( bDel == false )
			{
				m_ListChangingRemainedTime.RemoveAt( index );
				continue;
			}
			
			AIObject ai = null;
			
			if( m_ListChangingRemainedTime[index].m_TargetAI_ID != 0 )
			{
				ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(
					m_ListChangingRemainedTime[index].m_TargetAI_ID);
				
				if( ai != null )
				{
					m_OverlayManager.UpdateTimeDisplay( ai.m_IO );
				}
			}
		}
		
		// Destroys at most one hidden cloned info window per frame. The break is needed because
		// Remove shifts the list under the loop index. The editor uses DestroyImmediate and builds
		// use Destroy.
		for( int i = 0; i < m_ClonedInfoWins.Count; i++)
		{
			if( NGUITools.GetActive(m_ClonedInfoWins[i]) == false )
			{
				GameObject go = m_ClonedInfoWins[i];
				
				bool bRemove = m_ClonedInfoWins.Remove(go);
				
				if( UnityEngine.Application.isEditor )
				{
					DestroyImmediate( go );
				}
				else
				{
					Destroy( go );
				}
				
				break;
			}
		}
		
		if( m_bDirtyNewMark )
			OnNewMarkUpdate();
	}
	/// <summary>
	/// Handles a press on the map. While fence dragging in arrange mode it extends a virtual fence
	/// at the tile. Otherwise it runs selection, except when a proxy-carrying cursor is active and
	/// no object is being dragged.
	/// </summary>
	public void ProcessPressEvent()
	{
		Vector2 tileindex = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		
		if( m_bFenceBuildDragging && m_SelectManager.m_bArrangeMode )
		{
			m_SelectManager.BuildVirtualFence( tileindex );
		}
		else
		{
			if( IsoMapManager.instance.m_ObjCursor == null || ( IsoMapManager.instance.m_ObjCursor.HaveProxy == false || m_bTargetObjDragging ) )
			{
				SelectProcess( tileindex );
			}
		}
	}
	
	/// <summary>
	/// Once no finger is touching, clears the all-fingers-released requirement and the pinch flag.
	/// This lets selection and item actions that check m_bNeedAllFingerRelease run again on the
	/// next touch.
	/// </summary>
	void LateUpdate()
	{
		if( EasyTouch.GetTouchCount() <= 0 )
		{
			if( m_bNeedAllFingerRelease )
				m_bNeedAllFingerRelease = false;
			
			m_GestureManager.Pinching = false;
		}
	}
	
	/// <summary>
	/// Ends a press by clearing all drag flags. A Selected state becomes MoveTarget; an empty
	/// selection becomes Impossible, with no candidate and the steady-press timer reset to -1.
	/// </summary>
	public void OnPostUpEvent()
	{
		m_bMouseDowned = false;
		m_bMouseDragged = false;
		m_bMouseDraggedInAttack = false;
		m_bMouseWorldDownd = false;
		
		if( m_SelectManager.m_SelectEnum == SelectEnum.Selected )
		{
			m_SelectManager.m_SelectEnum = SelectEnum.MoveTarget;
		}
		else if( m_SelectManager.m_SelectEnum == SelectEnum.SelectedEmpty )
		{
			m_SelectManager.m_SelectEnum = SelectEnum.Impossible;
			m_SelectManager.m_SelectCandidate = null;
			m_SelectManager.m_SteadyPressStartTime =-1.0f;
		}
	}
	
	/// <summary>
	/// Scans an iCheckSize by iCheckSize block of tiles around tileindex, column by column, and
	/// returns the first static object that fits selectmode. WatchTower accepts a camp or
	/// headquarters, Hut accepts a hut, HutSpeedUp accepts an object with time work, and any other
	/// mode accepts any object. With size 3 at tile (5,7) it checks x 4..6 and y 6..8, skipping
	/// tiles off the map. Returns null when nothing matches.
	/// </summary>
	IsoObject GetStaticIsoObj( Vector2 tileindex, int iCheckSize, SelectEnum selectmode )
	{
		IsoObjectLayer objectlayer = IsoMapManager.m_ObjectLayer;
		
		// For an even size the block is off-centre: size 4 at x 5 covers x 3..6.
		int half = iCheckSize/2;
		int startx = (int)tileindex.x - half;
		int starty = (int)tileindex.y - half;
		
		for( int x = startx; x < startx+iCheckSize; x++)
		{
			for( int y = starty; y < starty+iCheckSize; y++)
			{
				if( x < 0 || y < 0 || x >= objectlayer.TILE_COUNT.x || y >= objectlayer.TILE_COUNT.y ){
						continue;
				}
				
				IsoObject io = objectlayer.GetCell(x,y).GetStaticIO();
				if( io != null )
				{
					if( selectmode == SelectEnum.WatchTower )
					{
						if( io.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CAMP )
						{
							return io;
						}
						else if( io.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HEADQUARTER ) 
						{
							return io;
						}
					}
					else if( selectmode == SelectEnum.Hut )
					{
						if( io.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HUT )
						{
							return io;
						}
					}
					else if( selectmode == SelectEnum.HutSpeedUp )
					{
						if( m_SelectManager.IsInTimeWork(io.m_AIO) )
						{
							return io;
						}
					}
					else
					{
						return io;
					}
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Only camps and headquarters are accepted as targets for inserting a unit; the item is not
	/// examined.
	/// </summary>
	public bool OnSelectIsoToInsertUnit( IsoObject iso, GachaItem item )
	{
		if( iso.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CAMP )
		{
			return true;
		}
		else if( iso.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HEADQUARTER ) 
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// If the enchant window is already showing, it is reloaded with the new item; otherwise it is
	/// opened through EItemEWin with prev passed along.
	/// </summary>
	public void OpenEItemEWindow(BasePopupWindow prev, GachaItem item)
	{
		if( null != m_CEnchantItemEnchantWindow && NGUITools.GetActive(m_CEnchantItemEnchantWindow) )
		{
			m_CEnchantItemEnchantWindow.InitEnchantItem(item);
		}
		else if( null != EItemEWin )
		{
			EItemEWin.OpenBEchantItemEnchantWin(prev, item);
		}
	}
	/// <summary>
	/// Does nothing while the upgrade window is already active; otherwise opens the upgrade popup
	/// for ai with prev passed along.
	/// </summary>
	public void OpenUnitUpWindow(BasePopupWindow prev, AIObject ai)
	{
		if( null != m_CUnitUpgradeWindow && NGUITools.GetActive(m_CUnitUpgradeWindow) )
		{
			
		}
		else if( null != mUnitUpPopupWin )
		{
			mUnitUpPopupWin.OpenUnitUpgradeWindow(prev, ai);
		}
		
	}
	
	/// <summary>
	/// Only huts qualify, and only when IsComprehensiveIdleState is true; a busy hut shows a
	/// message box and is rejected.
	/// </summary>
	public bool OnSelectIsoToUpgradeItem( IsoObject iso, GachaItem item )
	{
		if( iso.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HUT )
		{
			if( iso.m_AIO.IsComprehensiveIdleState() == false )
			{
				CreateMsgBox("The hut's worker is busy.", false, false, NoticeMsgType.DefaultMsg);
				return false;
			}
			
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Coroutine. It stores the chosen object on the inventory window and waits until that window
	/// reports the Open state. It then looks up the reduce-time price for the item's type and level
	/// and sends the request with that price, so the packet is sent only after the window has
	/// opened.
	/// </summary>
	public IEnumerator OnSelectIsoToReduceTime( IsoObject iso, GachaItem item )
	{
		m_CInvenForGachaSelect.m_SelIso = iso;

		bool bWinOpen = true;
		while( bWinOpen )
		{
			if( m_CInvenForGachaSelect.winState == BasePopupWindow.ePOPUP_STATE.Open )
			{
				bWinOpen =false;
			}
			
			// Yielding null resumes on the next frame, so the window state is checked once per
			// frame.
			yield return null;
		}
		
		// The item is used on the object: its time is reduced at the item's price.
		RscTypeEnum pricetype = RscTypeEnum.RSC_NONE;
		int price = 0;
		GetReduceTimePrice(item.m_ObjectType, item.m_Level, out pricetype, out price);
		GamePacketSend.instance.SendReduceTimeWithItemPacket(iso.m_AIO, (int)item.m_UniqueID, price, pricetype, 0);
	}	


	
	/// <summary>
	/// A building item can replace an object only if the item's type exists in the AI record
	/// database and has the same object class as the target. Non-building items and unknown types
	/// are rejected.
	/// </summary>
	public bool OnSelectIsoToChangeBuilding( IsoObject iso, GachaItem item )
	{
		if( item.m_ObjectGroup != ObjectGroupEnum.BUILDING )
			return false;

		ObjectClassTypeEnum isoClassType		= iso.m_AIO.m_AIRecord.m_ObjectClassType;
				
		AIRecordXml airec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( item.m_ObjectType );
		if( airec == null )
			return false;
		if( isoClassType != airec.m_ObjectClassType )
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Applies the pending item action to the static object found in a 3-by-3 area around the
	/// touched tile, filtered by the current select mode. If no object accepts the action, the item
	/// selection mode is released, except while a tutorial is running.
	/// </summary>
	public void TryProcessItemAction()
	{
		if( m_bNeedAllFingerRelease )
			return;
		
		if( m_SelectManager.m_ItemForIsoAction == null )
			return;
		
		bool bSuccess = false;
		Vector2 tileindex =IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		
		IsoObject io = GetStaticIsoObj(tileindex, 3, m_SelectManager.m_SelectEnum );
		if( io != null )
		{
			bSuccess = m_ItemActionManager.OnSelectIsoForItemAction(io);
			if( bSuccess )
				return;
		}

		if( m_NewTutorialMgr == null || m_NewTutorialMgr.IsRunningTutorrial() == false )
			m_SelectManager.ReleaseIsoSelectMode();
	}

	public void OnTouchTab()
	{
		TryProcessItemAction();
	}
	public void PveEditSelectCheck(Vector2 tileindex)		
	{
	}
	
	/// <summary>
	/// Debug aid: on a right-button release outside the UI, logs the id, state and positions of
	/// every object in the touched cell and keeps the last one in m_TestAIO.
	/// </summary>
	public void DebugSelect(Vector2 tileindex)
	{
		IsoObjectLayer objectlayer = IsoMapManager.m_ObjectLayer;

		if( IsMouseButtonUpOutSideUI(1) )
		{
			// Cells are stored row by row, so tile (3,2) on a map 40 tiles wide is cell 3 + 2*40 =
			// 83.
			int cell_index = (int)( tileindex.x + tileindex.y * objectlayer.TILE_COUNT.x ) ;
			var cell_object  = objectlayer.m_ObjectCell[ cell_index ].GetIOList();
			if( cell_object != null )
			{
				foreach( IsoObject it in cell_object )
				{
					if( it != null )
					{
						int state = (int)it.m_AIO.GetCurrentStateToInt();
						
						CDebug.DebugLog( "testid"+it.m_UniqueId+"state:"+state+"curpos: "+it.m_CurrentMapLocIndex+"targetloc: "+it.m_AIO.TargetLoc );
						
						m_TestAIO = it.m_AIO;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns false whenever the pointer hovers an NGUI object, so clicks on UI elements never
	/// count as map presses.
	/// </summary>
	public bool IsMouseButtonDownOutSideUI( int index )
	{
		if( UICamera.hoveredObject != null )
			return false;

		return Input.GetMouseButtonDown(index);
	}
	
	/// <summary>
	/// Applies the same UI filter to button release.
	/// </summary>
	public bool IsMouseButtonUpOutSideUI( int index )
	{
		if( UICamera.hoveredObject != null )
			return false;

		return Input.GetMouseButtonUp(index);
	}

	
	/// <summary>
	/// Fallback for when the touched tile misses the current target. It scans the 3-by-3 tiles
	/// around it, selects the first object found in a cell, and makes that object's tile the touch
	/// point. A found object without an AI component throws.
	/// </summary>
	void TryGoodRangeSelectUnit( Vector2 tileindex )
	{
		IsoObjectLayer objectlayer = IsoMapManager.m_ObjectLayer;
		
		int startx = (int)tileindex.x - 1;
		int starty = (int)tileindex.y - 1;
		
		for( int x = startx; x < startx+3; x++)
		{
			for( int y = starty; y < starty+3; y++)
			{
				if( x < 0 || y < 0 || x >= objectlayer.TILE_COUNT.x || y >= objectlayer.TILE_COUNT.y ){
						continue;
				}
				
				int cell_index = (int)( x + y * objectlayer.TILE_COUNT.x ) ;
				IsoObject io = objectlayer.m_ObjectCell[cell_index].GetIO( 0 );
				
				if( io != null )
				{
						AIObject ai = io.m_AIO;
					if( ai == null )
						throw new Exception();
					
					tileindex.x = x;
					tileindex.y = y;
					m_SelectManager.m_SelectTouchPoint = tileindex;
					
					Vector2 align;
					// When DoubleSizeAlignCheck returns false, the tile it outputs replaces the
					// touch point.
					if( IsoObjectCursor.DoubleSizeAlignCheck(ai.m_IO,tileindex,out align) == false )
					{
						m_SelectManager.m_SelectTouchPoint = align;
					}												
					
					ai.OnSelected();

					// Stores the offset from the touch point back to the target's start position;
					// for example, start (10,10) and touch (11,10) give (-1,0).
					m_SelectManager.m_SelectDiff = m_SelectManager.m_CurTargetStartPos - m_SelectManager.m_SelectTouchPoint;
					
					return;

				}
			}
		}
	}
	
	/// <summary>
	/// Selects the current target if it is in the touched cell. Otherwise it clears the selection
	/// and tries the surrounding tiles through TryGoodRangeSelectUnit.
	/// </summary>
	void SetSelectedTarget( Vector2 tileindex )
	{
		if( m_bNeedAllFingerRelease )
			return;
		
		IsoObjectLayer objectlayer = IsoMapManager.m_ObjectLayer;

		int cell_index = (int)( tileindex.x + tileindex.y * objectlayer.TILE_COUNT.x ) ;
		
		ulong curid = m_SelectManager.m_CurTargetID;
		
		IsoObject io = objectlayer.m_ObjectCell[cell_index].GetIO(curid);
		if( io == null )
		{
			instance.m_SelectManager.RegisterSelected(null);

			TryGoodRangeSelectUnit(tileindex);
			return;
		}
		
		AIObject ai = io.m_AIO;
		if( ai == null )
			throw new Exception();
		
		m_SelectManager.m_SelectTouchPoint = tileindex;
		Vector2 align;
		if( IsoObjectCursor.DoubleSizeAlignCheck(ai.m_IO,tileindex,out align) == false )
		{
			m_SelectManager.m_SelectTouchPoint = align;
		}
		
		ai.OnSelected();
		
		m_SelectManager.m_SelectDiff = m_SelectManager.m_CurTargetStartPos - m_SelectManager.m_SelectTouchPoint;
	}
	
	/// <summary>
	/// Implements press-and-hold while the selection is empty and a static object is under the
	/// finger. If the press has become a drag, control returns to the current target, or the state
	/// becomes Impossible when there is none. Holding on the same candidate for more than one
	/// second selects it and enters Drag.
	/// </summary>
	public void CheckSteadyPress()
	{
		if( m_bNeedAllFingerRelease )
			return;
		
		Vector2 tileindex = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		
		if( m_SelectManager.m_SelectEnum == SelectEnum.SelectedEmpty )
		{
			IsoObject new_candidate = IsoMapManager.m_ObjectLayer.GetStaticUnderIndex(tileindex);

			if( new_candidate != null )
			{
				if( IsMouseDragged() )
				{
					if( m_SelectManager.m_CurrentTarget != null )
					{
						m_SelectManager.m_SelectCandidate = m_SelectManager.m_CurrentTarget.m_IO;
						m_SelectManager.m_SelectEnum = SelectEnum.MoveTarget;
					}
					else
					{
						m_SelectManager.m_SelectCandidate = null;
						m_SelectManager.m_SelectEnum = SelectEnum.Impossible;
					}
				}
				else if( new_candidate == m_SelectManager.m_SelectCandidate )
				{
					// If the hold started at 3.2 s since level load, it triggers once
					// timeSinceLevelLoad passes 4.2 s.
					float diff = Time.timeSinceLevelLoad - m_SelectManager.m_SteadyPressStartTime;
					if( diff > 1.0f )
					{
						m_bTargetObjPressed = true;
						
						m_SelectManager.m_SelectTouchPoint = AlignDoubleCoordinate(new_candidate, tileindex);
						
						m_SelectManager.m_SelectCandidate.m_AIO.OnSelected();

						m_SelectManager.m_SelectEnum = SelectEnum.Drag;					
						
						m_SelectManager.m_SelectDiff = m_SelectManager.m_CurTargetStartPos - m_SelectManager.m_SelectTouchPoint;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns isovector unchanged unless DoubleSizeAlignCheck returns false, in which case the
	/// aligned tile it produced is returned.
	/// </summary>
	public Vector2 AlignDoubleCoordinate( IsoObject iso, Vector2 isovector )
	{
		Vector2 aligned;
		Vector2 proposed = isovector;
		
		if( IsoObjectCursor.DoubleSizeAlignCheck(iso,isovector,out aligned) == false )
		{
			proposed = aligned;
		}
		
		return proposed;
	}
}
