/*
 * Holds the shared state of the game's UI manager: references to scene managers, counters of new
 * messages and shop items, input and icon bookkeeping, and a cache of popup windows. Each window
 * is reached through a property that fills its private field on first access and then returns the
 * cached component. Those caches are filled in one of two ways: either by a CreateWindowComponent
 * call, or by GetComponent on a GameObject assigned in the inspector. The counter properties share
 * one flag, m_bDirtyNewMark, which their setters raise so that whatever reads it knows the counts
 * have changed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SecureTypeForUnity;

public partial class MyUIManager:MonoBehaviour
{
	/// <summary>
	/// Being const, the value is compiled into every caller and is never serialized, so neither the
	/// inspector nor a scene can change it; editing it means recompiling everything that reads it.
	/// </summary>
	[HideInInspector]
	public const float ItemRefundRate = 0.51f;

	public GameObject m_windowRoot = null;
	//
	[System.NonSerialized]
	public GestureManager m_GestureManager = null;                  // in game.unity
	[System.NonSerialized]
	public DamageDisplayManager	m_DamageManager = null;				// in game.unity
	[System.NonSerialized]
	public OverlayManager m_OverlayManager = null;					// in game.unity
	[System.NonSerialized]
    public tkOverlayManager m_tkOverlayManager = null;
	[System.NonSerialized]
	public SelectManager m_SelectManager = null;					// in game.unity
	[System.NonSerialized]
	public GameMenuManager m_GameMenuManager = null;				// in game.unity
	[System.NonSerialized]
    public AttackMenuManager m_AttackMenuManager = null;			// in game.unity
    [System.NonSerialized]
    public InGameloadManager m_InGameLoadManager = null;            // in logo.unity
	[System.NonSerialized]
	public HudManager m_HudManager = null;							// in game.unity
	[System.NonSerialized]
	public EllipseTargetIndicator m_EllipseTargetIndicator = null;	// in game.unity
	[System.NonSerialized]
    public ScreenShotHud m_CScreenshotHud = null;					// in game.unity
	[System.NonSerialized]
	public UIObjLoader m_CObjLoader = null;							// in game.unity
    [System.NonSerialized]
    public NoticeMsgMgr m_NoticeMsgMgr = null;
	[System.NonSerialized]
	public BuildPanel m_BuildPanel = null;
	[System.NonSerialized]
	public RewardTouchManager m_RewardManager = null;				// in game.unity
	[System.NonSerialized]
	public ItemActionManager m_ItemActionManager = null;			// in game.unity
	//
	[System.NonSerialized]
	public ChatDataManager m_ChatDataManager = null;
	//
	[System.NonSerialized]
	public FriendsDataManager m_FriendDataManager = null;
	[System.NonSerialized]
	public VisitMenuManager m_VisitMenuManager = null;				// in game.unity
	[System.NonSerialized]
	public EventUIManager m_EventUIManager = null;

    [System.NonSerialized]
	public bool	m_bNetLock = false;
	[System.NonSerialized]
	public bool	m_bSuccGachaRes	= false;
	/// <summary>
	/// Shared dirty flag raised by every counter setter below; no setter here ever clears it, so it
	/// stays true until some reader resets it.
	/// </summary>
	[System.NonSerialized]
	private bool m_bDirtyNewMark = false;
	[System.NonSerialized]
	private float m_fPauseTime = 0.0f;
	[System.NonSerialized]
    private ulong m_LastUsedUnitCamp = 0;

    /// <summary>
    /// Created eagerly instead of lazily like the windows, so it is never null.
    /// </summary>
    [System.NonSerialized]
    public IsoAreaLine m_AreaLine = new IsoAreaLine();

	[System.NonSerialized]
	private int	m_iConfirmLogoutID = 0;
    [System.NonSerialized]
    private List<ChangeRemainedTimeCommand> m_ListChangingRemainedTime = new List<ChangeRemainedTimeCommand>();

	[System.NonSerialized]
	private int	_NumNewGuildMsg = 0;
	[System.NonSerialized]
	private int _NumNewDefenceMsg = 0;
	[System.NonSerialized]
	private int _NumNewShopItem = 0;
	[System.NonSerialized]
	private int _NumNewShopDefenceItem = 0;
	[System.NonSerialized]
	private int _NumNewShopBuildingItem = 0;
	[System.NonSerialized]
	private int	_NumGachaToken	= 0;
	[System.NonSerialized]
    public SecureInt m_Serialize = 999;

	/// <summary>
	/// Unlike the shop and token counters, this setter raises m_bDirtyNewMark on every write, even
	/// when the value does not change; for example, writing 3 over 3 still marks the counts dirty.
	/// </summary>
	public int	m_iNumNewGuildMsg
	{
		get
		{
			return _NumNewGuildMsg;
		}
		set
		{ 
			_NumNewGuildMsg = value;
			m_bDirtyNewMark = true;
		}
	}

	/// <summary>
	/// Behaves like the guild counter: each assignment raises the dirty flag, whether or not the
	/// number changed.
	/// </summary>
	public int m_iNumNewDefenceMsg
	{
		get
		{
			return _NumNewDefenceMsg;
		}
		set
		{
			_NumNewDefenceMsg = value;
			m_bDirtyNewMark = true;
		}
	}

	/// <summary>
	/// Change-guarded: the flag is raised only when the new value differs, so writing 5 over 5
	/// leaves m_bDirtyNewMark as it was, while writing 6 over 5 stores 6 and raises it.
	/// </summary>
	public int m_iNumNewShopItem
	{
		get
		{
			return _NumNewShopItem;
		}
		set
		{
			if(_NumNewShopItem != value)
			{
				_NumNewShopItem = value;
				m_bDirtyNewMark = true;
			}
		}
	}

	/// <summary>
	/// Same change guard as the shop item counter; repeated writes of an equal count cost nothing.
	/// </summary>
	public int m_iNumNewShopDefenceItem
	{
		get
		{
			return _NumNewShopDefenceItem;
		}
		set
		{
			if(_NumNewShopDefenceItem != value)
			{
				_NumNewShopDefenceItem = value;
				m_bDirtyNewMark = true;
			}
		}
	}

	/// <summary>
	/// Same change guard; only a different value updates the count and raises the dirty flag.
	/// </summary>
	public int m_iNumNewShopBuildingItem
	{
		get
		{
			return _NumNewShopBuildingItem;
		}
		set
		{
			if(_NumNewShopBuildingItem != value)
			{
				_NumNewShopBuildingItem = value;
				m_bDirtyNewMark = true;
			}
		}
	}

	/// <summary>
	/// Same change guard as the shop counters, so the token count can be written every frame
	/// without marking the counts dirty each time.
	/// </summary>
	public int m_iNumGachaToken
	{
		get
		{
			return _NumGachaToken;
		}
		set
		{
			if(_NumGachaToken != value)
			{
				_NumGachaToken = value;
				m_bDirtyNewMark = true;
			}
		}
	}


	// this is always on
	public	GameObject				m_GameUICamera			= null;
	// sesison effect, loading ui...
	public	GameObject				m_OverlayUICamera		= null;
	
	public	GameObject 				GameUITopPanel			= null;

   	// frame 0 UI
	public	GameObject				m_PopupUIRoot			= null;
	public	GameObject				m_PopupWindowCam		= null;
    private int                     m_iPopupUIRootRef       = 0;
	public	GameObject				m_LevelupWindow			= null;	// level up reward popup window
	public	GameObject				m_ItemInvenWindow		= null;
	public	GameObject				m_ItemInvenWindow2		= null;
	public	GameObject				m_EnchantWindow			= null;	// enchant popup window
	public	GameObject				m_PopupMsgBox			= null;	// Popup ok/cancel message box
	public	GameObject				m_WaitMark				= null;

	public	GameObject				m_InAppLockMarkGO				= null;
	public	GameObject				m_InAppProcessingMarkGO			= null;
	public	GameObject				m_InAppFailedMarkGO				= null;
	public	GameObject				m_InAppSuccessMarkGO			= null;

	// select friend hero
	public	GameObject				m_SelectFriendHeroWindowObj	= null;
	/// <summary>
	/// HideInInspector only hides the field in the inspector; Unity still serializes it because it
	/// is public.
	/// </summary>
	[HideInInspector]
	public	FriendHeroWindow		m_SeleteFriendHeroWindow		= null;

	// replay window
	public	GameObject				m_ReplayHudObj	= null;		// replay hud, buttons...
	[HideInInspector]
	public	ReplayHud				m_CReplayHud	= null;
	
	// defence unit
	public GameObject				m_DefenceUnitWindowObj	= null;
	public  GameObject				m_CreateItemWindowObj	= null;
	public GameObject				m_WarAcquireItemWindow	= null;

	/// <summary>
	/// Private cache behind mInvenWin; it is separate from m_CInvenForGachaSelect, which is a
	/// public field and is not filled lazily by this class.
	/// </summary>
	private InvenForGacha			m_CInvenForGacha		= null;
	public GameObject				m_InvenForGachaSelect	= null;
	[HideInInspector]
	public	InvenForGacha			m_CInvenForGachaSelect	= null;

	public GameObject				m_ScreenShotHUD			= null;     // ScreenShotHud template
	/// <summary>
	/// The private window fields from here on start null and are filled only by their matching
	/// property on first access, so read them through those properties and not directly.
	/// </summary>
	private SellWindow				m_CSellWindow			= null;
	private ChangeBuildingWindow	m_CChangeObjWindow		= null;	// change building window
	private SelectMaterialItemWindow	m_CSelectTimeMaterialWindow	= null;
	private SelectUpgradeItemWindow	m_CSelectUpgradeItemWindow	= null;
	private ChangeChatChannelWindow		m_CChangeChatChannelWindow	= null;
	private SupplyTroopsWindow	m_CSupplyUnitWindow	= null;	// supply troops
	private SkillExchangeWindow		m_CBuffExchangeWindow	= null;	// buff window
	private UnitUpgradeWin			m_CUnitUpgradeWindow	= null;    // 유닛 승급 팝업창

	// hero window
	private HerosWindow				m_CHerosWindow			= null;
	private HeroPopupWindow			m_CHeroPopupWindow		= null;

	//-------- popup window
	private CampPopupWindow			m_CampPopupWindow	= null;
	public	GameObject				m_CampWinGO			= null;

	private DefenceHistoryWindow	m_CDefenceLogWindow = null;
	private OptionPopupWindow		m_COptionPopupWindow= null;		// option popup window
	private PlayerPopupMenu			m_CPlayerPopupMenu	= null;         // 1 depth popup menu

	// shop window
	private Shop				m_CShopWindow		= null;
	public	GameObject			m_ShopWinGO			= null;		// shop window

    // building window
    public GameObject           m_BuildingWinGO     = null;     // building(castle, altar, etc) window

	public	GameObject			m_HeroPopupWinGO	= null;

	// info window
	private InfoWindow2 m_CInfoWindow = null; // info window template
	
	// create nickname window
	private NickNameCreateWindow	m_CCreateNickNameWindow = null;

	// friend window
	private FriendWindow			m_CFriendsWindow		= null;
	private FriendInviteWin 		m_CInviteFriendsWindow	= null;
	private PictureMytownArea 		m_CUploadScreenShotWindow = null;
	private FriendPresentGift		m_CPresentFriendWindow	= null;
	private FriendAttackPostWindow	m_CAttackFriendPostWindow = null;

	// buff popup menu
	private BuffMenuInHero			m_CBuffPopupMenu		= null;

	// buff info window
	private BuffInfoWindow			m_CBuffInfoWindow		= null;

	// skill info window
	private SkillInfoWindow			m_CSkillInfoWindow		= null;

	// confirm use matitem window
	private ConfirmUseMatitemWindow m_CConfirmUseMatItemWin = null;

	// guild, community, ranking window
	private GuildMainWindow			m_CGuildMainWindow		= null;
	private GuildInfoWindow			m_CGuildInfoWindow		= null;
	private GuildManageWindow		m_CGuildManageWindow	= null;
	private CommunityWindow			m_CCommunityWindow		= null;
	private RankMainWindow			m_CRankMainWindow		= null;
	private GuildLeagueWindow		m_CGuildLeagueWindow	= null;

	private BuildingEnchantWindow	m_CBuildingEnchantWindow = null;
	private MissionWindow			m_CMissionWindow		= null;
	private DailyEventWindow		m_CDailyEventWindow		= null;
	private BasePopupWindow			m_CLockHUDPickWin		= null;
	private ItemMainWindow			m_ItemMainWin			= null;
	private FriendPopupMenu			m_FriendPopupMenu		= null;
	private InputPlatformMessageUI	m_InputPlatformMsgWin	= null;
	private WebViewWindow			m_WebViewWin			= null;
	private BEnchantItemEnchantWindow	m_CEnchantItemEnchantWindow = null;

	[System.NonSerialized]
	public PushMsgManager			m_CPushInfos			= null;

	private TestSendPacketWindow	m_CTestSendPacketWindow	= null;

	// ------- fight : city, replay
	public	GameObject				m_WarRetWinGO			= null;		// war result window
	public	GameObject				m_LockHUDPickingWinGO	= null;

	private NewWarResultWindow		m_CWarResultWin			= null;
	/// <summary>
	/// Looks the component up on m_WarRetWinGO rather than creating one, so that GameObject must be
	/// assigned in the inspector. If it has no NewWarResultWindow, GetComponent returns null, the
	/// cache stays null, and the lookup is tried again on every access.
	/// </summary>
	public NewWarResultWindow       WarResultWin
    {
        get
        {
            // UnityEngine.Object overloads ==, so a cached component whose object has been
            // destroyed also compares equal to null here and is fetched again instead of being
            // returned stale.
            if (null == m_CWarResultWin)
            {
               m_CWarResultWin = m_WarRetWinGO.GetComponent<NewWarResultWindow>();
            }
            return m_CWarResultWin;
        }
    }

	private PveWarResultWindow		m_CPveResultWin			= null;
	/// <summary>
	/// First of the getters that build their window through CreateWindowComponent. The result is
	/// cached, so every later access returns the same instance. If that instance is destroyed,
	/// Unity's overloaded null comparison lets the next access create a fresh one.
	/// </summary>
	public PveWarResultWindow		PveResultWin
	{
		get
		{
			if(null == m_CPveResultWin)
			{
				m_CPveResultWin = CreateWindowComponent<PveWarResultWindow>();
			}
			return m_CPveResultWin;
		}
	}

	// --> temp
	private GachaSelWindow		m_CGachaSelWin		= null;
	/// <summary>
	/// Lazily created and cached like the other windows; the gacha select, run and result windows
	/// each have their own cache, so creating one does not create the others.
	/// </summary>
	public GachaSelWindow GachaSelWin
	{
		get
		{
			if(null == m_CGachaSelWin)
			{
				m_CGachaSelWin = CreateWindowComponent<GachaSelWindow>();
			}
			return m_CGachaSelWin;
		}
	}
	private GachaRunWindow		m_CGachaRunWin		= null;
	public GachaRunWindow GachaRunWin
	{
		get
		{
			if(null == m_CGachaRunWin)
			{
				m_CGachaRunWin = CreateWindowComponent<GachaRunWindow>();
			}
			return m_CGachaRunWin;
		}
	}
	private GachaResultWindow		m_CGachaResultWin	= null;
	public GachaResultWindow	GachaResultWin
	{
		get
		{
			if(null == m_CGachaResultWin)
			{
				m_CGachaResultWin = CreateWindowComponent<GachaResultWindow>();
			}
			return m_CGachaResultWin;
		}
	}
	// temp <--
	private AttackWindow m_CAttackWin = null;
	/// <summary>
	/// Created on first access only, so code that merely checks m_CAttackWin for null sees null
	/// until this property has been read once.
	/// </summary>
	public AttackWindow	AttackWin
	{
		get
		{
			if(null == m_CAttackWin)
			{
				m_CAttackWin = CreateWindowComponent<AttackWindow>();
			}
			return m_CAttackWin;
		}
	}

	/// <summary>
	/// Caches into m_CInvenForGacha, the private field declared earlier, and not into
	/// m_CInvenForGachaSelect.
	/// </summary>
	public InvenForGacha mInvenWin
	{
		get
		{
			if(null == m_CInvenForGacha)
			{
				m_CInvenForGacha = CreateWindowComponent<InvenForGacha>();
			}
			return m_CInvenForGacha;
		}
	}

	/// <summary>
	/// Same lazy pattern; the first read pays the creation cost, and later reads return the cached
	/// SellWindow.
	/// </summary>
	public SellWindow mSellWin
	{
		get
		{
			if(null == m_CSellWindow)
			{
				m_CSellWindow = CreateWindowComponent<SellWindow>();
			}
			return m_CSellWindow;
		}
	}

	private PveMapListWindow		m_CPveMapListWin	= null;
	
	/// <summary>
	/// Lazily created on first access; the backing field is declared just above instead of with the
	/// other window caches.
	/// </summary>
	public PveMapListWindow PveMapListWin
	{
		get
		{
			if(null == m_CPveMapListWin)
			{
				m_CPveMapListWin = CreateWindowComponent<PveMapListWindow>();
			}
			return m_CPveMapListWin;
		}
	}

	/// <summary>
	/// Fills m_CSelectTimeMaterialWindow, the field for the SelectMaterialItemWindow type; the
	/// property and field names differ, but they refer to the same window.
	/// </summary>
	public SelectMaterialItemWindow mSelectTimeMatWindow
	{
		get
		{
			if(null == m_CSelectTimeMaterialWindow)
			{
				m_CSelectTimeMaterialWindow = CreateWindowComponent<SelectMaterialItemWindow>();
			}
			return m_CSelectTimeMaterialWindow;
		}
	}

	private CastleLvUpRewardWindow	m_CCastleLvUpRewardWin	= null;
	/// <summary>
	/// Lazily created like the other windows; the backing field sits directly above the property.
	/// </summary>
	public CastleLvUpRewardWindow CastleLvUpRewardWin
	{
		get
		{
			if(null == m_CCastleLvUpRewardWin)
			{
				m_CCastleLvUpRewardWin = CreateWindowComponent<CastleLvUpRewardWindow>();
			}
			return m_CCastleLvUpRewardWin;
		}
	}
	
	public SelectUpgradeItemWindow mSelectUpgradeItemWin
	{
		get
		{
			if(null == m_CSelectUpgradeItemWindow)
			{
				m_CSelectUpgradeItemWindow = CreateWindowComponent<SelectUpgradeItemWindow>();
			}
			return m_CSelectUpgradeItemWindow;
		}
	}
	
	/// <summary>
	/// Cached in m_CChangeChatChannelWindow after the first call to CreateWindowComponent.
	/// </summary>
	public ChangeChatChannelWindow mChangeChannelWin
	{
		get
		{
			if(null == m_CChangeChatChannelWindow)
			{
				m_CChangeChatChannelWindow = CreateWindowComponent<ChangeChatChannelWindow>();
			}
			return m_CChangeChatChannelWindow;
		}
	}
	/// <summary>
	/// Backed by m_CSupplyUnitWindow, which holds a SupplyTroopsWindow.
	/// </summary>
	public SupplyTroopsWindow mSupplyUnitWin
	{
		get
		{
			if(null == m_CSupplyUnitWindow)
			{
				m_CSupplyUnitWindow = CreateWindowComponent<SupplyTroopsWindow>();
			}
			return m_CSupplyUnitWindow;
		}
	}

	/// <summary>
	/// The guild main, info and manage windows each have their own cache, so each is created
	/// independently on its first access.
	/// </summary>
	public GuildMainWindow GuildMainWin
	{
		get
		{
			if(null == m_CGuildMainWindow)
			{
				m_CGuildMainWindow = CreateWindowComponent<GuildMainWindow>();
			}
			return m_CGuildMainWindow;
		}
	}

	public GuildInfoWindow GuildInfoWin
	{
		get
		{
			if(null == m_CGuildInfoWindow)
			{
				m_CGuildInfoWindow = CreateWindowComponent<GuildInfoWindow>();
			}
			return m_CGuildInfoWindow;
		}
	}

	public GuildManageWindow GuildManageWin
	{
		get
		{
			if(null == m_CGuildManageWindow)
			{
				m_CGuildManageWindow = CreateWindowComponent<GuildManageWindow>();
			}
			return m_CGuildManageWindow;
		}
	}

	public CommunityWindow CommunityWin
	{
		get
		{
			if(null == m_CCommunityWindow)
			{
				m_CCommunityWindow = CreateWindowComponent<CommunityWindow>();
			}
			return m_CCommunityWindow;
		}
	}

	/// <summary>
	/// Same pattern for the ranking window; nothing is created until the first read.
	/// </summary>
	public RankMainWindow RankMainWin
	{
		get
		{
			if(null == m_CRankMainWindow)
			{
				m_CRankMainWindow = CreateWindowComponent<RankMainWindow>();
			}
			return m_CRankMainWindow;
		}
	}

	public GuildLeagueWindow GuildLeagueWin
	{
		get
		{
			if(null == m_CGuildLeagueWindow)
			{
				m_CGuildLeagueWindow = CreateWindowComponent<GuildLeagueWindow>();
			}
			return m_CGuildLeagueWindow;
		}
	}

	/// <summary>
	/// Backed by m_CBuffExchangeWindow, which holds a SkillExchangeWindow; the property, field and
	/// type names differ, but they are the same object.
	/// </summary>
	public SkillExchangeWindow BuffSkillWin
	{
		get
		{
			if(null == m_CBuffExchangeWindow)
			{
				m_CBuffExchangeWindow = CreateWindowComponent<SkillExchangeWindow>();
			}
			return m_CBuffExchangeWindow;
		}
	}

	/// <summary>
	/// Created only on first access, like the other windows; until then nothing of it exists in the
	/// scene.
	/// </summary>
	public TestSendPacketWindow TestSendPacketWin
	{
		get
		{
			if(null == m_CTestSendPacketWindow)
			{
				m_CTestSendPacketWindow = CreateWindowComponent<TestSendPacketWindow>();
			}
			return m_CTestSendPacketWindow;
		}
	}

	public HerosWindow mHerosWin
	{
		get
		{
			if(null == m_CHerosWindow)
			{
				m_CHerosWindow = CreateWindowComponent<HerosWindow>();
			}
			return m_CHerosWindow;
		}
	}

	public HeroPopupWindow mHeroPopupWin
	{
		get
		{
			if(null == m_CHeroPopupWindow)
			{
				// Uses GetComponent on m_HeroPopupWinGO instead of creating a window, so that
				// GameObject must be assigned in the inspector; a missing component leaves the
				// cache null, and the lookup is retried on each access.
				m_CHeroPopupWindow = m_HeroPopupWinGO.GetComponent<HeroPopupWindow>();
			}
			return m_CHeroPopupWindow;
		}
	}

	public CampPopupWindow mCampPopupWin
	{
		get
		{
			if(null == m_CampPopupWindow)
			{
				// Looks the component up on m_CampWinGO; the same preconditions apply as for the
				// hero popup: the GameObject must be assigned, and a missing component is retried
				// on each access.
				m_CampPopupWindow = m_CampWinGO.GetComponent<CampPopupWindow>();
			}
			return m_CampPopupWindow;
		}
	}

	public DefenceHistoryWindow mDefenceHistoryWin
	{
		get
		{
			if(null == m_CDefenceLogWindow)
			{
				m_CDefenceLogWindow = CreateWindowComponent<DefenceHistoryWindow>();
			}
			return m_CDefenceLogWindow;
		}
	}

	public OptionPopupWindow mOptionWin
	{
		get
		{
			if(null == m_COptionPopupWindow)
			{
				m_COptionPopupWindow = CreateWindowComponent<OptionPopupWindow>();
			}
			return m_COptionPopupWindow;
		}
	}

	public PlayerPopupMenu mPlayerPopupMenu
	{
		get
		{
			if(null == m_CPlayerPopupMenu)
			{
				m_CPlayerPopupMenu = CreateWindowComponent<PlayerPopupMenu>();
			}
			return m_CPlayerPopupMenu;
		}
	}

	public Shop mShopWin
	{
		get
		{
			if(null == m_CShopWindow)
			{
				// The shop is looked up on m_ShopWinGO, not created, so it must already carry a
				// Shop component.
				m_CShopWindow = m_ShopWinGO.GetComponent<Shop>();
			}
			return m_CShopWindow;
		}
	}

	/// <summary>
	/// Lazily created; the cached instance is reused for every later info window request through
	/// this property.
	/// </summary>
	public InfoWindow2 mInfoWin
	{
		get
		{
			if(null == m_CInfoWindow)
			{
				m_CInfoWindow = CreateWindowComponent<InfoWindow2>();
			}
			return m_CInfoWindow;
		}
	}

	public NickNameCreateWindow mCreateNickWin
	{
		get
		{
			if(null == m_CCreateNickNameWindow)
			{
				m_CCreateNickNameWindow = CreateWindowComponent<NickNameCreateWindow>();
			}
			return m_CCreateNickNameWindow;
		}
	}

	public FriendWindow mFriendsWin
	{
		get
		{
			if(null == m_CFriendsWindow)
			{
				m_CFriendsWindow = CreateWindowComponent<FriendWindow>();
			}
			return m_CFriendsWindow;
		}
	}

	/// <summary>
	/// Backed by m_CInviteFriendsWindow; the friends, invite, gift, screenshot and attack-post
	/// windows each get their own instance.
	/// </summary>
	public FriendInviteWin mInviteFriendsWin
	{
		get
		{
			if(null == m_CInviteFriendsWindow)
			{
				m_CInviteFriendsWindow = CreateWindowComponent<FriendInviteWin>();
			}
			return m_CInviteFriendsWindow;
		}
	}

	public FriendPresentGift mPresentFriendWin
	{
		get
		{
			if(null == m_CPresentFriendWindow)
			{
				m_CPresentFriendWindow = CreateWindowComponent<FriendPresentGift>();
			}
			return m_CPresentFriendWindow;
		}
	}

	public PictureMytownArea mUploadScreenShotWin
	{
		get
		{
			if(null == m_CUploadScreenShotWindow)
			{
				m_CUploadScreenShotWindow = CreateWindowComponent<PictureMytownArea>();
			}
			return m_CUploadScreenShotWindow;
		}
	}

	public FriendAttackPostWindow mFriendAttackPostWin
	{
		get
		{
			if(null == m_CAttackFriendPostWindow)
			{
				m_CAttackFriendPostWindow = CreateWindowComponent<FriendAttackPostWindow>();
			}
			return m_CAttackFriendPostWindow;
		}
	}

	/// <summary>
	/// Creates and caches the BuffMenuInHero on first access.
	/// </summary>
	public BuffMenuInHero mBuffPopupMenu
	{
		get
		{
			if(null == m_CBuffPopupMenu)
			{
				m_CBuffPopupMenu = CreateWindowComponent<BuffMenuInHero>();
			}
			return m_CBuffPopupMenu;
		}
	}

	public BuffInfoWindow mBuffInfoWin
	{
		get
		{
			if(null == m_CBuffInfoWindow)
			{
				m_CBuffInfoWindow = CreateWindowComponent<BuffInfoWindow>();
			}
			return m_CBuffInfoWindow;
		}
	}

	public SkillInfoWindow mSkillInfoWin
	{
		get
		{
			if(null == m_CSkillInfoWindow)
			{
				m_CSkillInfoWindow = CreateWindowComponent<SkillInfoWindow>();
			}
			return m_CSkillInfoWindow;
		}
	}

	/// <summary>
	/// Cached after the first creation, so each confirmation reuses the same window instance.
	/// </summary>
	public ConfirmUseMatitemWindow mConfirmUseMatItem
	{
		get
		{
			if(null == m_CConfirmUseMatItemWin)
			{
				m_CConfirmUseMatItemWin = CreateWindowComponent<ConfirmUseMatitemWindow>();
			}
			return m_CConfirmUseMatItemWin;
		}
	}

	/// <summary>
	/// Backed by m_CUnitUpgradeWindow, which holds a UnitUpgradeWin.
	/// </summary>
	public UnitUpgradeWin mUnitUpPopupWin
	{
		get
		{
			if(null == m_CUnitUpgradeWindow)
			{
				m_CUnitUpgradeWindow = CreateWindowComponent<UnitUpgradeWin>();
			}
			return m_CUnitUpgradeWindow;
		}
	}

	public BuildingEnchantWindow BuildingEnchantWin
	{
		get
		{
			if(null == m_CBuildingEnchantWindow)
			{
				// Taken from m_BuildingWinGO with GetComponent, so the enchant window must already
				// be a component of that assigned GameObject.
				m_CBuildingEnchantWindow = m_BuildingWinGO.GetComponent<BuildingEnchantWindow>();
			}
			return m_CBuildingEnchantWindow;
		}
	}

	public MissionWindow MissionWin
	{
		get
		{
			if(null == m_CMissionWindow)
			{
				m_CMissionWindow = CreateWindowComponent<MissionWindow>();
			}
			return m_CMissionWindow;
		}
	}

	public DailyEventWindow DailyEventWin
	{
		get
		{
			if(null == m_CDailyEventWindow)
			{
				m_CDailyEventWindow = CreateWindowComponent<DailyEventWindow>();
			}
			return m_CDailyEventWindow;
		}
	}

	/// <summary>
	/// Backed by m_CEnchantItemEnchantWindow and created through CreateWindowComponent on first
	/// read.
	/// </summary>
	public BEnchantItemEnchantWindow EItemEWin
	{
		get
		{
			if(null == m_CEnchantItemEnchantWindow)
			{
				m_CEnchantItemEnchantWindow = CreateWindowComponent<BEnchantItemEnchantWindow>();
			}
			return m_CEnchantItemEnchantWindow;
		}
	}

	public BasePopupWindow LockHUDPickWin
	{
		get
		{
			if(null == m_CLockHUDPickWin)
			{
				// GetComponent<BasePopupWindow> also returns a component of any class derived from
				// BasePopupWindow, so whichever popup component is on m_LockHUDPickingWinGO is
				// cached here.
				m_CLockHUDPickWin = m_LockHUDPickingWinGO.GetComponent<BasePopupWindow>();
			}
			return m_CLockHUDPickWin;
		}
	}

   //-------- major ui object : loaded at init time and always ready
    public	GameObject				m_MainHudObj			= null;
	public GameObject				m_SelectMenuObj			= null;

	public	GameObject				m_MsgBoxUIRoot			= null;		// always on, message box ui
    private int                     m_iMsgBoxUIRootRef      = 0;
	public	GameObject				m_MsgBoxTemplate		= null;		// origin of msgboxs
	public  GameObject              m_GuideMsgTemplate      = null;     // guide msg promotion box
	/// <summary>
	/// Starts as an empty list, so it is never null when read or added to.
	/// </summary>
	private List<GameObject>		m_MsgBoxs				= new List<GameObject>();
	[System.NonSerialized]
	private UIMsgBox				m_GuideMsgBox			= null;

	public	GameObject              m_MsgSpecialWindow      = null;     // MsgSpecialWindow
	public	GameObject				m_GachaFlyPanel			= null;		// guage panel
	public  GameObject              m_OKSimpleWindow        = null;     // OKSimpleWindow

//---- input method ---------
   private	bool	m_bMouseDowned		= false;
   private	bool	m_bMouseWorldDownd	= false;
   private	bool	m_bMouseDragged		= false;
   private	bool	m_bMouseDraggedInAttack	= false;
   private Vector3  m_MouseDownPos;
   /// <summary>
   /// Public and serialized, so a value saved in the scene or prefab overrides this 70 default;
   /// change it in the inspector as well as here.
   /// </summary>
   public	float	m_fMinDrag			= 70.0f;
   [System.NonSerialized]
   public   bool    m_bTargetObjDragging = false;
   [System.NonSerialized]
   public   bool    m_bTargetObjPressed = false;
   /// <summary>
   /// Both switches default to true, but as serialized public fields their saved inspector values
   /// take precedence over these initializers.
   /// </summary>
   public   bool    m_bUseTimeProduce = true;
   public   bool    m_bUseNewReadyTroopsSystem = true;
   
   /// <summary>
   /// Runtime-only flag; NonSerialized means it always starts false when the scene loads.
   /// </summary>
   [System.NonSerialized]
   public   bool    m_bFenceBuildDragging = false;
   
	[System.NonSerialized]
	public float		m_fBeforNetTime = 0.0f;

 	[System.NonSerialized]
	public int			m_CurPlayerLevel = 0;
	
    [System.NonSerialized]
    public bool         m_bEnableBilling = false;

    [System.NonSerialized]
    public bool         m_bDeveloper = false;
    public	GameObject	m_DeveloperPanel = null;
    public  GameObject  m_DeveloperLogLabel = null;


	/// <summary>
	/// Private and without SerializeField, so Unity neither saves nor shows it; it always starts
	/// true.
	/// </summary>
	private bool		m_bToggleConsumePurchase = true;

	public GameObject   m_GameObjCam  = null;
	public GameObject   m_GameObjCam2 = null;
	public GameObject   m_IsoRTTemplate = null;
	
	/// <summary>
	/// Eagerly initialized empty list, so it is never null.
	/// </summary>
	private List<IsoGameRTInfo>	m_ListIsoGameRT = new List<IsoGameRTInfo>();

    [HideInInspector]
    public GameObject m_CreatingGemListener = null;


    private List<string> m_DevLog = new List<string>();

    //

	[HideInInspector]
	public NewTutorialManager m_NewTutorialMgr = null;
	
	[HideInInspector]
	public AdviceManager m_AdviceMgr = null;
	
    ///// UIAtlas manager
	public Dictionary<ObjectTypeEnum, List<UIIconRef>> m_DicObjectIcon = new Dictionary<ObjectTypeEnum, List<UIIconRef>>();

	public Dictionary<string, GameObject> m_DicUIAtlas = new Dictionary<string, GameObject>();

	/// <summary>
	/// Private texture map keyed by string; it starts empty.
	/// </summary>
	private Dictionary<string, Texture2D> m_LoadedTexRes = new Dictionary<string, Texture2D>();

	[System.NonSerialized]
	private string	m_DefaultSpriteName = "notfound";
    [System.NonSerialized]
    private UIAtlas m_DefaultAtlas = null;

	[System.NonSerialized]
	private	UIIconNameXmlDb	m_UIIconNameDB = null;

	//
	private IsoObject	m_TouchDownObj = null;

	private bool m_bNeedAllFingerRelease = false;

	/// <summary>
	/// The int literal 33 is converted to float here; as a serialized public field, its inspector
	/// value can replace it.
	/// </summary>
	public float m_fIntervalBetweenUIPanels = 33;


	public GameObject m_NoUseItemMark;
	public Vector3 m_NoUseItemMarkPos;

	[System.NonSerialized]
	public List<GachaItem>	m_ListCastleUpgradeBonusItems = new List<GachaItem>();

    [System.NonSerialized]
    public GachaItem        m_curBonusItem;	

	public GameObject m_TokenAcquireEffect = null;

	public GameObject	m_TokenEffectCurvePointGO	= null;	// for panel in game: token
	public GameObject	m_TokenEffectDstPointGO		= null;
	public GameObject	m_TokenDstArriveEffectGO	= null;

	/// <summary>
	/// Serialized public switch; the scene value overrides this true default.
	/// </summary>
	public bool m_bUseUIPool	= true;

	private List<UIMovePos> m_listTokenEffects = new List<UIMovePos>();

	/// <summary>
	/// Serialized public float defaulting to 2.0; the saved inspector value takes precedence.
	/// </summary>
	public float m_fShowTimeOfInappLateSuccess = 2.0f;

	[System.NonSerialized]
	private bool m_bDisablePauseRestart = false;
	[System.NonSerialized]
	private bool m_bShowingInappState = false;
	
	/// <summary>
	/// Static, so this one slot is shared by every MyUIManager instance and keeps its value across
	/// scene loads until it is assigned again.
	/// </summary>
	private	static	MyUIManager		_instance = null;
	
	/// <summary>
	/// Private and not serialized, since Unity skips dictionaries; it starts empty.
	/// </summary>
	private Dictionary<ObjectTypeEnum, string> m_DicBuffFont = new Dictionary<ObjectTypeEnum, string>();
	
	[System.NonSerialized]
	public Dictionary<ObjectTypeEnum, int>	m_DicShopCoolTime = new Dictionary<ObjectTypeEnum, int>();
	//
	[System.NonSerialized]
	private	List<GameObject>	m_ClonedInfoWins	= new List<GameObject>();

	//
	[System.NonSerialized]
	public	List<EnchantBuildingCmd>	m_ListEnchantBuildingCmd	= new List<EnchantBuildingCmd>();
	
	public GameObject m_GuildBuildingMark;
	public Vector3 m_GuildBuildingMarkPos;
	
	public GameObject m_HeroAltarMark;
	public Vector3 m_HeroAltarMarkPos;

    [System.NonSerialized]
    public AIObject m_TestAIO = null;
	
	public GameObject m_PlayerLeagueChangeGO;

	public GameObject m_PGSGO = null;

	/// <summary>
	/// Private list that starts empty on each load, so it can be read without a null check.
	/// </summary>
	private List<PlayerLevelInfo> m_ToShowPlayerLvActions = new List<PlayerLevelInfo>();

	/// <summary>
	/// These four strings are static, so one value of each is shared by all instances and persists
	/// across scene loads.
	/// </summary>
	private static string m_szDay = string.Empty;
	private static string m_szTime = string.Empty;
	private static string m_szMin = string.Empty;
	private static string m_szSec = string.Empty;

	/// <summary>
	/// Public, static and not readonly, so a write from anywhere changes the value for every reader
	/// at once, and it is not serialized by Unity.
	/// </summary>
	public static float m_fEpsilon = 0.005f;
}
