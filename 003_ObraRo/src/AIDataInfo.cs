/// <summary>
/// Where an abnormal-state effect is anchored: on the caster, on the target, or on an area.
/// </summary>
public enum AIAbnormalAttach
{
    None, 
    SELF, 
    TARGET, 
    Area, 
    CurrentTargetOnHit = 4, 
    Body = 5, 
    Upper = 6, 
    Lower = 7, 
    ON_TARGET_POS = 8, 
    CONST = 9, 
    DAMAGE = 10, 
    CURE = 11, 
    PARENT = 12, 
}
/// <summary>
/// Explicit values suggest these are stored or sent as integers; renumbering would change the
/// meaning of existing data.
/// </summary>
public enum AIAbnormalTargetGroupType
{
    None = 0, 
    Self = 1, 
    Ally = 2, 
    Enemy = 3, 
    ALL = 4, 
    BUILDING = 5, 
    UNIT = 6, 
    HERO = 7, 
    UNIT_HERO = 8, 
    ALL_UNIT = 9, 
    ALL_BUILDING = 10, 
    GROUND = 11, 
    AIR_UNIT = 12, 
    WALL = 13, 
    NONWALL = 14, 
    NOSKY = 15, 
    SKY = 16, 
}
/// <summary>
/// Both means a unit can hit ground and air targets.
/// </summary>
public enum AIAttackAirGroundType
{
    GROUND = 0, 
    AIR = 1, 
    ALL = 2, 
}
public enum AIBuildingType
{
    Any = 0, 
    Defense = 1, 
    Resource = 2, 
    TOTEM = 3, 
    SPECIAL_BUILDING = 4, 
    WIZARD_TOWER = 5, 
    TESLA = 6, 
    DOOM = 7, 
    BANSHEE = 8, 
    PLAGUE = 9, 
    ULTIMATE_ARCHER_TOWER = 10, 
    INFERNO = 11, 
    OBSTACLE = 12, 
    SHOP_ITEM_PRODUCTER = 13, 
}
/// <summary>
/// Shape of the area a damage skill hits; the heal ranges use the same values.
/// </summary>
public enum AIDamageRangeType
{
    Single = 0, 
    Circle = 1, 
    Line = 2, 
    Fan = 3, 
    All = 4, 
    SPLASH = 5, 
    DAMAGE_AREA = 6, 
    ONE = 7, 
    NINE = 8, 
    TWENTYFIVE = 9, 
    INVALID = 10, 
    POSITION_RANGE = 11, 
    POSITION_RANGE_ANIMATION = 12, 
    TARGET_RANGE = 13, 
    ZONE = 14, 
    RANGE_ENEMY = 15, 
}
/// <summary>
/// Kept in step with AIDamageRangeType, so the same number means the same shape for damage and
/// healing.
/// </summary>
public enum AIHealRangeType
{
    Single = 0, 
    Circle = 1, 
    Line = 2, 
    Fan = 3, 
    All = 4, 
    ONE = 5, 
    NINE = 6, 
    TWENTYFIVE = 7, 
}
public enum AIResurrectionState
{
    None = 0, 
    Dead = 1, 
    Resurrected = 2, 
    Finished = Resurrected, 
    Available = 4, 
    RESURRECT = Resurrected, 
    NONE = None, 
    SENDTORESURRECT = 6, 
}
public enum AISkillActionType
{
    Attack = 0, 
    Heal = 1, 
    Buff = 2, 
    PROJECTILE = 3, 
    NONE = 4, 
    BUILDING = 5, 
    PASSIVE = 6, 
    INSTANT = 7, 
    ACTIVE = 8, 
    VOSS_NORMAL = 9, 
    VOSS_OVERLOAD = 10, 
    ARTOO_NORMAL = 11, 
    ARTOO_SHOCK = 12, 
    KASA_NORMAL = 13, 
    KASA_HIDE = 14, 
    KETH_NORMAL = 15, 
    KETH_FORCING = 16, 
    BASIC_ATTACK = 17, 
    BASIC_SKILL = 18, 
    BASIC_SKILL_TARGETING = 19, 
    AbilSpecificSpelluR30 = 20, 
    INSTANTSKILL = 21, 
    IN_RADIUS = 22, 
}
/// <summary>
/// Trigger that lets an AI skill fire; the value is matched as a number, so reordering breaks
/// existing skill data.
/// </summary>
public enum AISkillConditionType
{
    NONE = 0, 
    Always = 1, 
    HpBelow = 2, 
    HpAbove = 3, 
    EnemyInRange = 4, 
    AllyInRange = 5, 
    TargetHpBelow = 6, 
    TargetHpAbove = 7, 
    Attacked = 8, 
    Cooldown = 9, 
    Random = 10, 
    Dead = 11, 
    NEED_IN_ATTACK_RANGE = 12, 
    Move = 13, 
    DIST = 14, 
    ALLY_BUFF_SKILL_TRIGGERED = 15, 
    ON_HP_INCREASE = 16, 
    InSafe = 17, 
    Time = 18, 
    BUILDING_HURT_FORSHORTRANGE = 19, 
    UNIT_HURT_FORSHORTRANGE = 20, 
    SHORTRANGE_HURT_FORSHORTRANGE = 21, 
    TARGET_DAMAGE_BEING_COMPLETED = 22, 
    SELF_DAMAGE_BEING_COMPLETED = 23, 
    TARGET_DEAD = 24, 
    TARGET_HITTED_DEAD = 25, 
    SELF_DEAD = 26, 
}
public enum ATTACKRANGE
{
    MELEE = 0, 
    RANGED = 1, 
    LONG = 2, 
    MELLE = MELEE, 
    WAVE_ADD = 4, 
    Long = LONG, 
    LINE = 5, 
    SHORT = MELEE, 
    TYPE1 = MELEE, 
    TYPE2 = LONG, 
    NEAR = 9, 
    COMBAT = 10, 
    ARCHER = 11, 
    ALL_RANGE = 12, 
    FRONT = 13, 
    ATTACK_LONG = 14, 
    ATTACK_SHORT = 15, 
    RANGE = RANGED, 
    NORMAL = MELEE, 
    ATTACKRANGE_ENGAGE = 18, 
}
#if false // repeat of enum AdviceConditionType; the copy its callers fit is built from Advice.cs (see README)
public enum AdviceConditionType
{
    None = 0, 
    Level = 1, 
    Gold = 2, 
    Lumber = 3, 
    Building = 4, 
    Unit = 5, 
    Hero = 6, 
    Item = 7, 
    Guild = 8, 
    Battle = 9, 
}
#endif
public enum AlphaEnum
{
    None = 0, 
    FadeIn = 1, 
    FadeOut = 2, 
    Blink = 3, 
    BACK = 4, 
    FADE_OUT = FadeOut, 
    FADE_IDLE = 6, 
    FADE_IN = FadeIn, 
    NORMAL = 8, 
}
public enum ArrowCheckType
{
    None = 0, 
    Building = 1, 
    Unit = 2, 
    Button = 3, 
    Window = 4, 
    Tab = 5, 
    Item = 6, 
    Hero = 7, 
    Resource = 8, 
    Shop = 9, 
    Mission = 10, 
    Mail = 11, 
    Guild = 12, 
    Friend = 13, 
    Battle = 14, 
    Map = 15, 
    TARGET_NAME = 16, 
    UI_SELECT = 17, 
    PUSH_DOWN = 18, 
    RecvPacket = 19, 
    SendPacket = 20, 
    Btn_Click = 21, 
    Active_Disappear = 22, 
    Active_Disappear_Opposite = 23, 
    BuildObjectType = 24, 
    PopupTargetObjType = 25, 
    BtnIsNormalState = 26, 
    BtnIsNoneNomalState = 27, 
    TapsBtnIsNormalState_UsingAIRecordxmlType = 28, 
    TapsBtnIsNoneNormalState_UsingAIRecordxmlType = 29, 
    UpdateComplete = 30, 
    UpdateComplete_NotSameIso = 31, 
    SelectedTargetInvenUnitGachaItem = 32, 
    SelectedTargetInvenUnitGachaItem_notsame = 33, 
}
#if false // repeat of enum ArrowTargetType; the copy its callers fit is built from AdviceArrowPos.cs (see README)
public enum ArrowTargetType
{
    None = 0, 
    Building = 1, 
    Unit = 2, 
    Button = 3, 
    Window = 4, 
    Item = 5, 
    Hero = 6, 
    Resource = 7, 
    Shop = 8, 
    Map = 9, 
}
#endif
/// <summary>
/// Eleven deploy slots, 0 to 10; code indexing by slot number relies on these values.
/// </summary>
public enum AttackUnitSlotType
{
    Slot0 = 0, 
    Slot1 = 1, 
    Slot2 = 2, 
    Slot3 = 3, 
    Slot4 = 4, 
    Slot5 = 5, 
    Slot6 = 6, 
    Slot7 = 7, 
    Slot8 = 8, 
    Slot9 = 9, 
    Slot10 = 10, 
    Fri1 = 11, 
    HERO = 12, 
    HEROEXTRA = 13, 
    PET = 14, 
    SCROLL1 = Slot6, 
    SCROLL4 = Slot9, 
    BUILDING = 17, 
    UNIT = 18, 
    SCROLL = 19, 
    FROSTHERO = 20, 
    BUFF = 21, 
    CHAMPION1 = 22, 
    CHAMPION2 = 23, 
    CHAMPION3 = 24, 
    CHAMPION4 = 25, 
}
/// <summary>
/// Message ids on the binary channel, grouped by hundreds per feature: chat 1200, battle 1500, room
/// 1800, keepalive 1900. Each request is followed by its Ack at the next number.
/// </summary>
public enum BinaryProtocol
{
    ChatLogin = 1200, 
    ChatLoginAck = 1201, 
    ChatMessage = 1202, 
    ChatMessageAck = 1203, 
    BattleStart = 1500, 
    BattleStartAck = 1501, 
    BattleEnd = 1502, 
    BattleEndAck = 1503, 
    RoomEnter = 1800, 
    RoomEnterAck = 1801, 
    RoomLeave = 1802, 
    RoomLeaveAck = 1803, 
    RoomUnitDeploy = 1804, 
    RoomUnitDeployAck = 1805, 
    RoomSkillUse = 1806, 
    RoomSkillUseAck = 1807, 
    RoomSync = 1808, 
    RoomSyncAck = 1809, 
    RoomResult = 1810, 
    RoomResultAck = 1811, 
    KeepAlive = 1900, 
    KeepAliveAck = 1901, 
    /// <summary>
    /// Session control ids sent by GamePacketSendBase; the receive side (GamePacketRecv) handles
    /// the same range: 1800 login step, 1801 connect notify, 1802 login needed, 1900/1901 replies.
    /// </summary>
    LOGINREQ = 1800, 
    LOGINACK = 1801, 
    LOGIN_FROM_OTHER = 1802, 
    PING = KeepAlive, 
    PONG = KeepAliveAck, 
    /// <summary>
    /// Error sits outside the request/Ack pairs and has no Ack.
    /// </summary>
    Error = 1950, 
}
public enum BonusMedalTypeEnum
{
    None = 0, 
    Medal = 1, 
    GoldMedal = 2, 
}
/// <summary>
/// PLUS and UP come in pairs per stat; the numeric codes identify the buff, so new kinds go at the
/// end.
/// </summary>
public enum BuffSkillTypeEnum
{
    NONE = 0, 
    UNIT_DAMAGE_PLUS = 1, 
    UNIT_DAMAGE_UP = 2, 
    BUILDING_DAMAGE_PLUS = 3, 
    BUILDING_DAMAGE_UP = 4, 
    UNIT_HITPOINT_PLUS = 5, 
    UNIT_HITPOINT_UP = 6, 
    BUILDING_HITPOINT_PLUS = 7, 
    BUILDING_HITPOINT_UP = 8, 
    SHIELD_TIME_UP = 9, 
    RESOURCE_PRODUCE_UP = 10, 
    RESOURCE_LOOT_UP = 11, 
    RESOURCE_INSURANCE = 12, 
    UNIT_TRAINING_REDUCE = 13, 
    UNIT_RETURN = 14, 
    UNIT_UPGRADE_REDUCE = 15, 
    UNIT_UPGRADE_TIME_REDUCE = 16, 
    BUILDING_UPGRADE_REDUCE = 17, 
    BUILDING_UPGRADE_TIME_REDUCE = 18, 
    BUILDING_ENCHANT_REDUCE = 19, 
    BUILDING_ENCHANT_VOLUME_REDUCE = 20, 
    HERO_EXP_UP = 21, 
    HERO_SLEEP_REDUCE = 22, 
    SUMMON_BONUS_UP = 23, 
    SCROLL_BONUS_UP = 24, 
    HERO_CAPTURE_UP = 25, 
    STAMINA_REDUCE = 26, 
    SEARCH_REDUCE = 27, 
    CURE = 28, 
    ADDHP = 29, 
    ATKUP = 30, 
    ADDHP_AND_ATKUP = 31, 
    TARGETING_PISOS = 32, 
    TARGETING_KASA = 33, 
}
public enum BuildStateEnum
{
    Idle = 0, 
    Building = 1, 
    Upgrading = 2, 
    Enchanting = 3, 
    Complete = 4, 
    NORMAL = 5, 
    NONE = 6, 
    PRESSED = 7, 
    MOVED_PROCESS = 8, 
    MOVED = 9, 
}
public enum BuildingEnchantWindowMode
{
    ENCHANT = 0, 
    UPGRADE = 1, 
    Info = 2, 
    Complete = 3, 
    UPGRADING = 4, 
    REQ_CUR_SHOW = 5, 
}
public enum BuildingSpaceTypeEnum
{
    Small = 0, 
    Medium = 1, 
    Large = 2, 
    NONE = 3, 
    FIRE1 = 4, 
    ICE1 = 5, 
    DISEASE1 = 6, 
    TERROR1 = 7, 
    HARVEST_MARKET1 = 8, 
    PET1 = 9, 
    HERO_HUT1 = 10, 
    HIDDEN_FIRE1 = 11, 
    HIDDEN_ICE1 = 12, 
    HIDDEN_DISEASE1 = 13, 
    HIDDEN_TERROR1 = 14, 
    HIDDEN_HARVEST_MARKET1 = 15, 
    HIDDEN_PET1 = 16, 
    HIDDEN_HERO_HUT1 = 17, 
    FIELD = 18, 
    WALL = 19, 
}
/// <summary>
/// Restart error codes use the 99xx block, which keeps them apart from protocol ids and the close
/// codes below.
/// </summary>
public enum CL_RESTART_ERR_CODE
{
    NETWORK_ERROR = 9901, 
    LOGIN_FAILED = 9902, 
    SESSION_EXPIRED = 9903, 
    VERSION_MISMATCH = 9904, 
    DATA_ERROR = 9905, 
    TIMEOUT = 9906, 
    DUPLICATE_LOGIN = 9907, 
    SERVER_MAINTENANCE = 9908, 
    PATCH_REQUIRED = 9909, 
    UNKNOWN = 9910, 
}
public enum ChatMessagetypeEnum
{
    Normal = 0, 
    System = 1, 
    Notice = 2, 
    Guild = 3, 
    Whisper = 4, 
    SYSTEM = System, 
    SUPPLY_TROOPS_REQUEST = 5, 
    CHATMESSAGETYPE_NOTICE = Notice, 
    CHATMESSAGETYPE_NORMAL = Normal, 
    SINGLE = SUPPLY_TROOPS_REQUEST, 
    SystemNotice = 9, 
    GuildChatTroopRequest = SUPPLY_TROOPS_REQUEST, 
}
public enum ChatProtoTypeEnum
{
    Login = 1, 
    Message = 2, 
    Logout = 3, 
}
public enum ChatRoomTypeEnum
{
    World = 0, 
    GUILD = 1, 
    NONE = 2, 
    CHATROOMTYPE_NORMAL = World, 
    CHATROOMTYPE_GUILD = GUILD, 
    PRIVATE = 5, 
    eRoomType_Normal = World, 
    eRoomType_Guild = GUILD, 
}
public enum ChatWindowType
{
    World = 0, 
    GUILD = 1, 
    System = 2, 
    HUD = 3, 
    NORMAL = 4, 
}
public enum ChestTypeEnum
{
    Wood = 0, 
    Silver = 1, 
    Gold = 2, 
    Diamond = 3, 
}
/// <summary>
/// Numbers follow the WebSocket close codes; 3000 to 4999 is the range left for applications, and
/// Undefined (-1) marks a close with no code.
/// </summary>
public enum CloseEventCode
{
    Undefined = -1, 
    Normal = 1000, 
    Away = 1001, 
    ProtocolError = 1002, 
    UnsupportedData = 1003, 
    Reserved = 1004, 
    NoStatus = 1005, 
    Abnormal = 1006, 
    InvalidData = 1007, 
    /// <summary>
    /// ApplicationMin and ApplicationMax mark range bounds, not single codes, so test ranges with
    /// &gt;= and &lt;=.
    /// </summary>
    ApplicationMin = 3000, 
    ApplicationMax = 4999, 
    NormalClosure = 5000, 
}
public enum CommanderRelation
{
    NONE = 0, 
    Friend = 1, 
    Guild = 2, 
    Self = 3, 
    COMMANDED = 4, 
    LEADER = 5, 
    FOLLOWER = 6, 
    FREINDLY = 7, 
    NULL = 8, 
    CR_FOLLOWER = 9, 
    CR_NONE = 10, 
    CR_COMMANDER = 11, 
    BOSS = 12, 
    TARGET = 13, 
    MEMBER = 14, 
}
public enum ConnectState
{
    DisConnected = 0, 
    Connecting = 1, 
    Connected = 2, 
    Closing = 3, 
    ConnectionError = 4, 
    /// <summary>
    /// Spellings used by UnityTcpObsolete for the same states.
    /// </summary>
    NONE = DisConnected, 
    CONNECTING = Connecting, 
    CONNECTED = Connected, 
    CONNECT_ERROR = ConnectionError, 
}
/// <summary>
/// Selects the transport; the close codes above apply to WebSocket.
/// </summary>
public enum ConnectionType
{
    Tcp = 0, 
    WebSocket = 1, 
}
public enum CursorMode
{
    NORMAL = 0, 
    Select = 1, 
    Move = 2, 
    Attack = 3, 
    NEW_BUILD = 4, 
    mine = 5, 
    MODE_SELECT = 6, 
    MODE_SETTINGPOS = 7, 
    CursorModeBuild = NEW_BUILD, 
    SKILL = 9, 
}
public enum EllipseKind
{
    Circle = 0, 
    Ellipse = 1, 
    SelectedByMyAttack = 2, 
    ATTACK = 3, 
    HOVER = 4, 
    POSITIVE_EFFECT = 5, 
}
public enum ErrorCodeDefinition
{
    /// <summary>
    /// The Description text is attached to the value and can be read by reflection for messages; it
    /// names the request that failed.
    /// </summary>
    [System.ComponentModel.Description("Protocol [CNBuildBuildingRequest] ")]
    BuildBuildingFailed = 1000, 
}
public enum EventConditionEnum
{
    None = 0, 
    Level = 1, 
    Login = 2, 
    Battle = 3, 
    Purchase = 4, 
    Time = 5, 
    Provide = 6, 
    Join = 7, 
    LevelUp = 8, 
    BattleCount = 9, 
    WinCount = 10, 
}
public enum EventRewardMethodEnum
{
    Mail = 0, 
    Direct = 1, 
    Post = 2, 
}
/// <summary>
/// The DC_ entries are discounts, and the Boost entries are split by gold or lumber and by collect
/// or acquire.
/// </summary>
public enum EventRewardTypeEnum
{
    None = 0, 
    Rsc_Cash = 1, 
    Rsc_Gold = 2, 
    Rsc_Lumber = 3, 
    Rsc_GoldLumber = 4, 
    Medal = 5, 
    Gold_Medal = 6, 
    Rsc_Produce_Up = 7, 
    Rsc_Loot_Up = 8, 
    GachaItem = 9, 
    GachaProb = 10, 
    DC_Rsc_Cash = 11, 
    DC_Rsc_Gold_Lumber = 12, 
    Stamina = 13, 
    Rsc_Gold_Collect_Boost = 14, 
    Rsc_Lumber_Collect_Boost = 15, 
    Rsc_Gold_Acquired_Boost = 16, 
    Rsc_Lumber_Acquired_Boost = 17, 
    EVT_RWD_NONE = 18, 
}
public enum EventStateEnum
{
    None = 0, 
    Ready = 1, 
    Progress = 2, 
    Complete = 3, 
    Rewarded = 4, 
}
public enum EventTypeEnum
{
    NONE = 0, 
    EVT_ATTENDANCE = 1, 
    EVT_ATTENDANCE_COMBO = 2, 
    EVT_LEVEL_UP = 3, 
    EVT_SPECIAL_LEVEL_UP = 4, 
    EVT_BATTLE_ENTER = 5, 
    EVT_BATTLE_WIN = 6, 
    EVT_SPECIAL_TIME = 7, 
    EVT_SHOP_PRICE_DC = 8, 
    EVT_DIA_PRICE_DC = 9, 
    EVT_RSC_PRODUCE_UP = 10, 
    EVT_OPEN_HERO_GACHA_DC = 11, 
}
public enum ExchangeWindowMode
{
    Gold = 0, 
    Lumber = 1, 
    Cash = 2, 
    Stamina = 3, 
    EN_PTYPE_LEVELUP = 4, 
    EN_PTYPE_EQUIP = 5, 
}
public enum ExpEnum
{
    Hero = 0, 
    Buff = 1, 
    Item = 2, 
    EXP_BUILD = BUILD, 
    EXP_BUILD_UPGRADE = UPGRADE, 
    NONE = 5, 
    BUILD = 6, 
    UPGRADE = 7, 
    BuildConstruction = BUILD, 
    Upgrade = UPGRADE, 
    UPGRADEBUILDING = UPGRADE, 
    BUILDBUILDING = BUILD, 
    Create_Building = BUILD, 
    Upgrade_Building = UPGRADE, 
}
public enum FreeCellType
{
    Empty = 0, 
    Blocked = 1, 
    NormalSetting = 2, 
    None = 3, 
    Free_Normal = NormalSetting, 
}
public enum FriendWindowMode
{
    FriendList = 0, 
    Invite = 1, 
    NoInstalledFBFriends = 2, 
    Request = 3, 
    NOT_FBGameUser = 4, 
    PlayedFriends = 5, 
    FriendWithGame = 6, 
    PictureCapture = 7, 
    NoInstalledHiveFriends = 8, 
}
/// <summary>
/// GachaItemIcon.SetState tells apart the shown item (Normal), EMPTY, DISABLED and WRAPPING; the
/// other spellings the windows use for those states share their values.
/// </summary>
public enum GachaIconState
{
    Normal = 0, 
    Free = 1, 
    DISABLED = 2, 
    Event = 3, 
    EMPTY = 4, 
    READY = Normal, 
    NONE = 6, 
    BLANK = EMPTY, 
    NORMAL = Normal, 
    GACHAICON_EMPTY = EMPTY, 
    GACHAICON_ON = Normal, 
    ADD = 10, 
    LOCK = 11, 
    UNKNOWN = ADD, 
    ENABLE = Normal, 
    LOCKED = LOCK, 
    Able = Normal, 
    Disable = DISABLED, 
    Lock = LOCK, 
    ENABLED = Normal, 
    WRAPPING = 19, 
    ShowIcon = Normal, 
    Clear = 21, 
    NEW_ICON = Normal, 
}
public enum GachaTypeEnum
{
    Normal = 0, 
    Premium = 1, 
    Event = 2, 
    Free = 3, 
    GACHA_ITEM = 4, 
    GACHA_PREMIUM = 5, 
    GACHA_NORMAL = 6, 
    GACHA_PREMIUM_ITEM = 7, 
}
public enum GachaUIItemMode
{
    None = 0, 
    Hero = 1, 
    Item = 2, 
    Scroll = 3, 
    Gold = 4, 
    Lumber = 5, 
    Cash = 6, 
    Medal = 7, 
    Stamina = 8, 
    Buff = 9, 
    Exp = 10, 
    Chest = 11, 
    Rare = 12, 
    Epic = 13, 
    Legend = 14, 
    Result = 15, 
    UIITEM_INVEN = 16, 
    UIMode_StackSelect = 17, 
    MODE_ITEM = 18, 
    UNIT_REFINE_FOOD = 19, 
}
public enum GestureStateEnum
{
    None = 0, 
    Tap = 1, 
    DoubleTap = 2, 
    LongPress = 3, 
    DragStart = 4, 
    Drag = 5, 
    DragEnd = 6, 
    PinchStart = 7, 
    Pinch = 8, 
    PinchEnd = 9, 
    Swipe = 10, 
    Cancel = 11, 
    End = 12, 
    LongTapStart = 13, 
    LongTap = 14, 
    PinchIn = 15, 
    DragContinue = 16, 
    DragSwipe = 17, 
}
/// <summary>
/// Given a computed path and the current position, returns the next points to move toward.
/// </summary>
public delegate UnityEngine.Vector3[] GetNextTargetDelegate(Pathfinding.Path p, UnityEngine.Vector3 currentPosition);
/// <summary>
/// Selects which pathfinding value tints graph nodes in debug drawing: G is cost so far, H the
/// heuristic estimate, F their sum.
/// </summary>
public enum GraphDebugMode
{
    Areas = 0, 
    G = 1, 
    H = 2, 
    F = 3, 
    Penalty = 4, 
    Connections = 5, 
    Tags = 6, 
}
public enum GuildCreateStateEnum
{
    None = 0, 
    Creating = 1, 
    Created = 2, 
}
public enum GuildJoinConditionEnum
{
    Anyone = 0, 
    Approval = 1, 
    LimitHonorPoint = 2, 
    NONE = 3, 
    Auto = 4, 
    UserSelect = 5, 
    LEV = 6, 
    GJCE_LevelPoint = LEV, 
    GJCE_NoCondition = NONE, 
}
public enum GuildJoinMethodEnum
{
    Open = 0, 
    Approval = 1, 
    Invite = 2, 
    Closed = 3, 
    OnlyInvitation = Invite, 
    NoJoin = Closed, 
    NeedAllow = Approval, 
    Immediate = Open, 
    AUTO_JOIN = Open, 
    Auto = Open, 
    FREEZE_REJOIN = 10, 
    FREEZE = 11, 
}
public enum GuildLeaveReturnStateEnum
{
    Success = 0, 
    NotMember = 1, 
    Master = 2, 
    InWar = 3, 
    Failed = 4, 
}
public enum GuildMemberStateEnum
{
    NONE = 0, 
    Member = 1, 
    Applicant = 2, 
    Invited = 3, 
    Kicked = 4, 
    Left = 5, 
    OFFLINE = 6, 
    LEADER = 7, 
    LEAVE_WAIT = 8, 
    DURING_JOIN = 9, 
    GuildLeader = LEADER, 
    _DISMISSED = 11, 
}
public enum GuildPositionEnum
{
    NONE = 0, 
    Member = 1, 
    Elder = 2, 
    SubMaster = 3, 
    Master = 4, 
    Leader = Master, 
    Senior = SubMaster, 
    Junior = 7, 
    MEMBER = Member, 
    MASTER = Master, 
    SUB_MASTER = SubMaster, 
    NORMAL = Member, 
}
public enum HeroPopupWindowTab
{
    Info = 0, 
    Skill = 1, 
    Item = 2, 
    Upgrade = 3, 
    INFO = Info, 
    CHANGE = 4, 
    LEVEL_UP = 5, 
    GRADE_UP = 6, 
    EHeroPopupWindowTab_Purchase = 7, 
    EHeroPopupWindowTab_ArmyManagement = 8, 
    Potential = 9, 
    LevelUp = LEVEL_UP, 
    Evolve = GRADE_UP, 
}
/// <summary>
/// Distance estimate for A*; None gives zero, so the search behaves like Dijkstra.
/// </summary>
public enum Heuristic
{
    Manhattan = 0, 
    DiagonalManhattan = 1, 
    Euclidean = 2, 
    None = 3, 
}
public partial interface IBasePlatform
{
    bool IsInitialized { get; }
    bool IsLoggedIn { get; }
    void Initialize();
    void Login();
    void Logout();
    void Release();
    /// <summary>
    /// All options default to false, so a bare call sends only to the given recipients with no
    /// dialog.
    /// </summary>
    void Invite(string title, string message, string[] recipients, bool excludeInstalled = false, bool excludeInvited = false, bool showDialog = false);
    /// <summary>
    /// Returns an IEnumerator so it can run as a coroutine over several frames while the upload
    /// finishes.
    /// </summary>
    System.Collections.IEnumerator PostPhoto(UnityEngine.Texture2D image, string title, string message);
}
public interface IFunnelGraph
{
    /// <summary>
    /// Fills left and right with the corridor edges for nodes startIndex through endIndex of path.
    /// The lists are output, so callers pass them in and read them afterwards.
    /// </summary>
    void BuildFunnelCorridor(System.Collections.Generic.List<Pathfinding.Node> path, int startIndex, int endIndex, System.Collections.Generic.List<UnityEngine.Vector3> left, System.Collections.Generic.List<UnityEngine.Vector3> right);
    /// <summary>
    /// Appends one portal edge, the shared border between two adjacent nodes, to left and right.
    /// </summary>
    void AddPortal(Pathfinding.Node from, Pathfinding.Node to, System.Collections.Generic.List<UnityEngine.Vector3> left, System.Collections.Generic.List<UnityEngine.Vector3> right);
}
public enum INAPP_ERROR
{
    NONE = 0, 
    NOT_SUPPORTED = 1, 
    CANCELED = 2, 
    FAILED = 3, 
    ALREADY_OWNED = 4, 
    VERIFY_FAILED = 5, 
}
public interface IPriorityQueue<T>
{
    /// <summary>
    /// Push returns an int, the position in the queue, which can later be passed to RemoveAt.
    /// </summary>
    int Push(T item);
    T Pop();
    T Peek();
    void RemoveAt(int index);
}
public interface IProcConditionEventHandler
{
    void ProcessConditionEventMsg(object val);
}
public interface ITcpSession
{
    void Connect();
}
public interface ITutorialEventHandler
{
    void OnTutorialEvent(object arg);
}
/// <summary>
/// This attribute only affects MonoBehaviour classes in the component menu, so on an enum it has no
/// effect.
/// </summary>
[UnityEngine.AddComponentMenu("RelaxUI/InfoGages")]
public enum InfoGageType
{
    /// <summary>
    /// Kind of stat shown by a gauge bar.
    /// </summary>
    HP = 0, 
    Attack = 1, 
    Defense = 2, 
    Speed = 3, 
    Range = 4, 
    AttackSpeed = 5, 
    Capacity = 6, 
    Production = 7, 
    Storage = 8, 
    Level = 9, 
    Exp = 10, 
    Damage = 11, 
    Heal = 12, 
    Cost = 13, 
    Time = 14, 
    Housing = 15, 
    Stamina = 16, 
    Skill = 17, 
    HP_GAGE = 18, 
    GOLD_PRODUCERESOURCE_GAGE = 19, 
    WOOD_PRODUCERESOURCE_GAGE = 20, 
    GOLD_CAPACITY_GAGE = 21, 
    WOOD_CAPACITY_GAGE = 22, 
    GOLD_TOTAL_CAPACITY_GAGE = 23, 
    WOOD_TOTAL_CAPACITY_GAGE = 24, 
    ITEM_CAPACITY_GAGE = 25, 
    BUILDING_ATTACK_GAGE = 26, 
    UNIT_ATTACK_GAGE = 27, 
    ARMYCAMP = 28, 
    ADD_HP_GAGE = 29, 
    ADD_ATTACK_GAGE = 30, 
    ADD_RESPROUDCE_GAGE = 31, 
    MOVEUNIT_PRODUCE_GAGE = 32, 
    HEAL_GAGE = 33, 
    EXP_GAGE = 34, 
    ATTACK_TO_BUILDING = 35, 
    ATTACK_TO_UNIT = 36, 
    RSC_FOOD = 37, 
    RSC_LUMBER = 38, 
    MINE_FOOD_CAPACITY = 39, 
    MINE_LUMBER_CAPACITY = 40, 
    SILO_FOOD_CAPACITY = 41, 
    SILO_LUMBER_CAPACITY = 42, 
    CRYSTAL_CAPACITY = 43, 
    UNIT_CAPACITY = 44, 
    HEAL_POWER = 45, 
    UNIT_COST = 46, 
    HERO_EXP = 47, 
}
public enum InfoModeInCamp
{
    Unit = 0, 
    Hero = 1, 
}
#if false // repeat of enum InfoTabState; the copy its callers fit is built from InfoWindow.cs (see README)
public enum InfoTabState
{
    Info = 0, 
    Upgrade = 1, 
    Skill = 2, 
}
#endif
#if false // repeat of enum InfoWindowMode; the copy its callers fit is built from InfoWindow.cs (see README)
public enum InfoWindowMode
{
    Normal = 0, 
    Upgrade = 1, 
    Enchant = 2, 
}
#endif
#if false // repeat of enum InvenMode; the copy its callers fit is built from ItemInventory.cs (see README)
public enum InvenMode
{
    Normal = 0, 
    Sell = 1, 
    Equip = 2, 
    Use = 3, 
    Select = 4, 
    Compose = 5, 
    Upgrade = 6, 
    Enchant = 7, 
    Gift = 8, 
    Exchange = 9, 
    Lock = 10, 
    Reward = 11, 
    View = 12, 
}
#endif
public enum InvenSort
{
    Grade = 0, 
    Type = 1, 
    SORT_ACQUIREDATE = 2, 
    SORT_GRADE = 3, 
}
public enum InvenTab
{
    All = 0, 
    Hero = 1, 
    Item = 2, 
    Scroll = 3, 
    Etc = 4, 
    INVEN_ALL_ITEM = 5, 
    INVEN_BUILDING_ITEM = 6, 
    INVEN_UNIT_ITEM = 7, 
    INVEN_BUFF_ITEM = 8, 
    INVEN_ETC_ITEM = 9, 
}
public enum ItemGradeEnum
{
    Normal = 0, 
    Rare = 1, 
    Epic = 2, 
    Unique = 3, 
    Legend = 4, 
    D = 5, 
    C = 6, 
    B = 7, 
    A = 8, 
    S = 9, 
    SS = 10, 
    SSS = 11, 
    GENERAL = 12, 
    ELITE = 13, 
    CAPTAIN = 14, 
    COMMANDER = 15, 
}
public enum ItemParentClassEnum
{
    None = 0, 
    HERO = 1, 
    Scroll = 2, 
    Gem = 3, 
    Consumable = 4, 
    Material = 5, 
    ZONE = 6, 
    AREA = 7, 
    CASTLE = 8, 
    BUILDING = 9, 
    UNIT = 10, 
    SQUAD = 11, 
    ITEM = 12, 
    SPELL = 13, 
    RELIC = 14, 
}
public enum ItemSortTypeEnum
{
    GRADE = 0, 
    Level = 1, 
    Type = 2, 
    Recent = 3, 
    USER_ID = 4, 
}
public enum ItemState
{
    NORMAL = 0, 
    Equipped = 1, 
    Locked = 2, 
    New = 3, 
    Disabled = 4, 
    InBase = 5, 
    ENCHANTING = 6, 
    norm = NORMAL, 
    upgrading = 8, 
    Deploying = 9, 
    USING = 10, 
    UPGRADE = upgrading, 
    IMMEDIATELY_UPGRADE = 12, 
    NONE = NORMAL, 
    BUILDING_CHANGE = 14, 
    UPGRADING = upgrading, 
    Upgrading = upgrading, 
    IS_BEING_UPGRADE = upgrading, 
    IS_NEED_UPGRADE = 18, 
    eItemState_UnEquiping = 19, 
    SLEEP = 20, 
}
public enum ItemWinTabType
{
    All = 0, 
    Hero = 1, 
    Item = 2, 
    Scroll = 3, 
    CHANGE = 4, 
    ADD_EXP = 5, 
    INFO = 6, 
    // The tab windows' and the info tab's names for the three tabs above.
    UPGRADEEXP = ADD_EXP, 
    NONE = 8, 
    CHANGE_TAB = CHANGE, 
    DETAILED = INFO, 
    ADDITEM = CHANGE, 
    ENCHANT = ADD_EXP, 
}
public enum ItemWinType
{
    Inventory = 0, 
    Shop = 1, 
    BUFF = 2, 
    ENCHANT = 3, 
    // The change and info tabs' names for the two windows above (a building's enchant items, a hero's buffs).
    ENCHANT_ITEM_WIN = ENCHANT, 
    BUFF_SKILL_ITEM_WIN = BUFF, 
    HERO = BUFF, 
}
public enum JumpState
{
    Idle = 0, 
    Ready = 1, 
    Rising = 2, 
    Top = 3, 
    Falling = 4, 
    Landing = 5, 
    JUMPUP = 6, 
    JUMPDOWNBY = 7, 
    JUMPUP_END = 8, 
    JUMPDOWNBY_END = 9, 
    JUMPDOWN = 10, 
    OFF = 11, 
    Normal = 12, 
    Fly = 13, 
}
public enum LeagueStateEnum
{
    NONE = 0, 
    Ready = 1, 
    Open = 2, 
    Progress = 3, 
    Settling = 4, 
    Closed = 5, 
    Rewarded = 6, 
    LeagueOngoingState = Progress, 
    LeagueFindingState = 8, 
    LeagueFinishState_20 = 9, 
    PROCEED = Progress, 
}
public enum LoginResult
{
    Succeed = 1, 
    Failed = 2, 
    BeNewbie = 3, 
    SUCCESS = Succeed, 
}
public enum MOVETYPE
{
    GROUND = 0, 
    AIR = 1, 
    JUMP = 2, 
    FLY = AIR, 
    None = 4, 
    GROUND_AIR = 5, 
    MT_AIR = AIR, 
    MOVE = GROUND, 
    MOVE_GROUND = GROUND, 
    MOVE_FLY = AIR, 
    STATIC_MV = 10, 
    MT_GROUND = GROUND, 
    Ground = GROUND, 
    Flying = AIR, 
    STATICUNIT = 13, 
    MOVETYPE_FLY = AIR, 
    WALK = 15, 
    SPHERE = 16, 
    APPEAR = 17, 
}
public enum MailTypeEnum
{
    HeadLineMessage = 0, 
    GuildInvite = 1, 
    GuildApproval = 2, 
    GuildTroop = 3, 
    GuildKick = 4, 
    GuildReject = 5, 
    LeagueReward = 6, 
    GuildRankingReward = 7, 
    FriendSendPresent = 8, 
    EventReward = 9, 
    TutorialReward = 10, 
}
/// <summary>
/// Internal, so it is visible only within this assembly.
/// </summary>
internal enum ManualOrderEnum
{
    None = 0, 
    Move = 1, 
    Attack = 2, 
}
public enum MapLookEnum
{
    GRASS = 0, 
    TERRAIN = 1, 
    Normal = 2, 
}
public enum MissionRequiredTypeEnum
{
    None = 0, 
    Level = 1, 
    Gold = 2, 
    Lumber = 3, 
    Cash = 4, 
    Medal = 5, 
    Building = 6, 
    BuildingLevel = 7, 
    Unit = 8, 
    UnitLevel = 9, 
    HERO = 10, 
    HeroLevel = 11, 
    Item = 12, 
    Scroll = 13, 
    Battle = 14, 
    BattleWin = 15, 
    Attack = 16, 
    Defense = 17, 
    Guild = 18, 
    Friend = 19, 
    Gacha = 20, 
    Login = 21, 
    CASTLE = 22, 
    STAGE = 23, 
    TECH_TREE = 24, 
    DECO = 25, 
    DUMMY = 26, 
    FLOW_CLEAR = 27, 
}
public enum MissionStateEnum
{
    Progress = 0, 
    Complete = 1, 
    Rewarded = 2, 
}
public enum MissionTypeEnum
{
    None = 0, 
    BuildBuilding = 1, 
    UpgradeBuilding = 2, 
    TrainUnit = 3, 
    UpgradeUnit = 4, 
    CollectGold = 5, 
    CollectLumber = 6, 
    Attack = 7, 
    WinBattle = 8, 
    Defend = 9, 
    DestroyBuilding = 10, 
    DestroyCastle = 11, 
    UseSkill = 12, 
    UseScroll = 13, 
    SummonHero = 14, 
    UpgradeHero = 15, 
    CaptureHero = 16, 
    Gacha = 17, 
    EnchantBuilding = 18, 
    JoinGuild = 19, 
    DonateTroop = 20, 
    SendPresent = 21, 
    AddFriend = 22, 
    LeagueRank = 23, 
    GetMedal = 24, 
    SpendCash = 25, 
    SpendGold = 26, 
    SpendLumber = 27, 
    LevelUp = 28, 
    Login = 29, 
    RemoveObstacle = 30, 
    Tutorial = 31, 
    MAIN_MISSION = 32, 
    NEXT_MAIN_MISSION = 33, 
    TUTORIAL_MISSION = 34, 
    COMMON_MISSION = 35, 
    DAILY_MISSION = 36, 
}
public enum MsgBoxType
{
    Ok = 0, 
    OkCancel = 1, 
    YesNo = 2, 
    Notice = 3, 
    MBT_QUIT = 4, 
    ForwardMsgBox = 5, 
    MSGBOX_R_OK = 6, 
    MBT_OKQUIT = 7, 
    MBT_OK = 8, 
    MBT_OK_CANCEL = 9, 
    NONE = 10, 
    MBT_CANCEL = 11, 
}
public enum NamePlateKind
{
    Unit = 0, 
    Building = 1, 
    HERO = 2, 
    BUILD = 3, 
}
public delegate void NodeDelegate(Pathfinding.Node node);
public enum NoticeMsgType
{
    Normal = 0, 
    Urgent = 1, 
    NONE = 2, 
    Failed = 3, 
    NMT_Default = 4, 
    NMT_NONE = 5, 
    ITEM_UPDATE = 6, 
    OkOnly = 7, 
    eOK = 8, 
    MSG_DEFAULT = 9, 
    NTF_NORMAL = 10, 
    DEFAULT = 11, 
    DefaultMsg = 12, 
    System = 13, 
    INFO = 14, 
    GAME_NOTICE = 15, 
    TIMER = 16, 
    Information = 17, 
    NMT_LimitMessage = 18, 
    Common = 19, 
    NoticeMsgBox_Notice = 20, 
}
public enum ObjChangeMode
{
    	None = 0,
    	Move = 1,
    	Rotate = 2,
    	Remove = 3,
    eObjChangeMode_BUILDING = 4, 
    eObjChangeMode_UNIT = 5, 
    eObjChangeMode_SCROLL = 6, 
}
/// <summary>
/// Values come in ranges: units below 1000, buildings from 1000, wall units from 2000, mines from
/// 3000, decorations from 4000, and exp-up items from 5000. Code may classify by range, so new
/// entries go inside their block.
/// </summary>
public enum ObjectClassTypeEnum
{
    NONE = 0, 
    SOLDIER = 1, 
    ARCHER = 2, 
    THIEF = 3, 
    MAGE = 4, 
    WALLBREAKER = 5, 
    GOLEM = 6, 
    HEALER = 7, 
    DRAGON = 8, 
    HATCHLING = 9, 
    LAMB = 10, 
    CANNON = 1000, 
    WATCHTOWER = 1001, 
    STONETOWER = 1002, 
    CATAPULT = 1003, 
    LASERTOWER = 1004, 
    DISPELTOWER = 1005, 
    CASTLE = 1006, 
    HUT = 1007, 
    DIMENSIONGATE = 1008, 
    WAREHOUSE = 1009, 
    GOLDMINE = 1010, 
    FOREST = 1011, 
    BANK = 1012, 
    LUMBERHOUSE = 1013, 
    WALLGATE = 1014, 
    OUTERWALL = 1015, 
    INNERWALL = 1016, 
    CANAL = 1017, 
    HEADQUARTER = 1018, 
    CAMP = 1019, 
    GUILDHOUSE = 1020, 
    TRAP_BOMB = 1021, 
    BALLISTAR = 1022, 
    HEROALTAR = 1023, 
    ACADEMY = 1024, 
    ARCHERONWALL = 2000, 
    MINE_SMALL = 3000, 
    MINE_LARGE = 3001, 
    MINE_AIR = 3002, 
    MINE_FAN = 3003, 
    MINE_CIRCLE_LIGHTING = 3004, 
    DECO_CLASS = 4000, 
    DECO_INITIAL = 4001, 
    HERO_EXP_UP = 5000, 
    	BUFF_EXP_UP = 5001,
    	ITEM_EXP_UP = 5002,
    CONQUEROR = 5003, 
    WIZARD = 5004, 
    PRIEST = 5005, 
    none = NONE, 
    WORKERHAND = 5006, 
}
public enum ObjectEditModeEnum
{
    None = 0, 
    Move = 1, 
    Build = 2, 
    NORMAL = 3, 
    WICKER = 4, 
    SHOT = 5, 
}
/// <summary>
/// NONE is 12, not 0, so default(ObjectGroupEnum) is NPC, not NONE.
/// </summary>
public enum ObjectGroupEnum
{
    NPC = 0, 
    BUILDING = 1, 
    MOVEUNIT = 2, 
    ENV = 3, 
    EFFECT = 4, 
    PROJECTILE = 5, 
    RESOURCE = 6, 
    ITEM = 7, 
    SCROLL = 8, 
    SKILL = 9, 
    ICON = 10, 
    HERO = 11, 
    NONE = 12, 
    LEVEL = 13, 
    UNITTEMPLATE = 14, 
    UNITONWALL = 15, 
    ABNORMAL = 16, 
    DECO = 17, 
    BUFFSKILL = 18, 
    EXPUP = 19, 
    ALL = 20, 
    UNIT = 21, 
    OBSTACLE = 22, 
    SHOP = 23, 
    WALL = 24, 
    TRAIN_CAMP_GROUP = 25, 
    TRAIN = 26, 
    ARMOUREDUNIT = 27, 
    BULLET = 28, 
    eIDEL = 29, 
    BUILDING_DEFENSE = 30, 
    MISC = 31, 
}
