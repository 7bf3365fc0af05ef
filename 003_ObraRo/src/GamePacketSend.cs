using ObraRo;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
/// <summary>
/// Inherits dxd, SendControlPacket and AdjustPacketEncode from GamePacketSendBase; the requests
/// built here end in one of those calls or in the session send call used by the raw frame builders.
/// </summary>
public class GamePacketSend : GamePacketSendBase
{
    //cs_-------------------
    public static GamePacketSend instance;
    /// <summary>
    /// Instance, packet, dvq and Get() all return this same field, so whichever name a caller uses
    /// reaches the same sender object and its state.
    /// </summary>
    public static GamePacketSend Instance { get { return instance; } }
    public static GamePacketSend packet { get { return instance; } }
    public static GamePacketSend dvq { get { return instance; } }
    public static GamePacketSend Get() { return instance; }
    /// <summary>
    /// Static forwarders pick the instance overload by argument types. The no-argument call reaches
    /// dwp, which sends GUILD_RANDOMLIST; the string call reaches dvs(string), which sends
    /// GUILD_SEARCH with the name as GuildName.
    /// </summary>
    public static void SendReqRandomGuildList() { instance.dwp(); }
    public static void SendSearchGuild(string name) { instance.dvs(name); }
    /// <summary>
    /// Passes all nine arguments in the same order to the dvr overload that builds REQUEST_CREATE
    /// with GuildID 0. The defaults 0, 0 and null mean no consume type, no cost type and no silo
    /// entries.
    /// </summary>
    public static void SEND_GQ_GUILD_CREATE(string guildName, int guildLevel, GuildJoinConditionEnum condition, GuildJoinMethodEnum method, int guildIcon, int ResourceConditionValue, int consumeRsType = 0, int costResourceType = 0, List<IsoObject> _List = null) { instance.dvr(guildName, guildLevel, condition, method, guildIcon, ResourceConditionValue, consumeRsType, costResourceType, _List); }
    /// <summary>
    /// The (int, method, condition, int, int) signature resolves to the dvr that sends
    /// GUILD_MANAGEMENT. Swapping the two enums would fail to compile because their types differ,
    /// but swapping conditionValue and iconType would compile and send them in the wrong fields.
    /// </summary>
    public static void SendReqExecuteGuildDesignation(int guildId, GuildJoinMethodEnum method, GuildJoinConditionEnum condition, int conditionValue, int iconType) { instance.dvr(guildId, method, condition, conditionValue, iconType); }
    // Senders reached as GamePacketSend.ReqCS_GachaStart.Send(...) and GamePacketSend.StageChange.send...(...).
    public static GamePacketSend ReqCS_GachaStart { get { return instance; } }
    /// <summary>
    /// Returns the same shared instance as ReqCS_GachaStart, so StageChange.send_pve_war and the
    /// other send methods run on it.
    /// </summary>
    public static GamePacketSend StageChange { get { return instance; } }
    /// <summary>
    /// The ulong argument picks dvr(ulong), which sends VISITFRIEND with friendKey as UserDbKey and
    /// logs after sending.
    /// </summary>
    public void send(ulong friendKey) { dvr(friendKey); }
    // Leaving a replay for the own village: REPLAYEND (answered by SEndReplayResponse, which rebuilds the own zone).
    public void send_for_my_world() { CS_StopEmulateBattle_Request(); }
    /// <summary>
    /// Forwards to dvw. That method attaches the checksum PveMapFileManager reports for the map and
    /// may switch its save state to PVEDISK before READYPVEWAR goes out.
    /// </summary>
    public void send_pve_war(int pveMapID) { dvw(pveMapID); }
    // Callers' names for the senders above/below whose request fits their arguments.
    public static GamePacketSend UpgradeCardPoint { get { return instance; } }
    /// <summary>
    /// Another name for the shared instance; calls through it run the same methods as calls through
    /// UpgradeCardPoint.
    /// </summary>
    public static GamePacketSend Chat_Guide { get { return instance; } }
    /// <summary>
    /// Chooses which resource a payment uses: gold wins when it is positive, otherwise lumber when
    /// it is positive, otherwise 0. Examples: gold 0 and lumber 300 gives RSC_LUMBER; gold 50 and
    /// lumber 0 gives RSC_GOLD; both 0 gives 0. Callers send gold + lumber as the amount, so gold
    /// 50 with lumber 300 sends 350 under RSC_GOLD.
    /// </summary>
    static int PayType(int gold, int lumber) { return gold > 0 ? (int)RscTypeEnum.RSC_GOLD : (lumber > 0 ? (int)RscTypeEnum.RSC_LUMBER : 0); }
    /// <summary>
    /// A positional forward to SendToSvrAddExp. cash, gold and lumber fill its reduceGem,
    /// reduceGold and reduceResourceType slots, which that builder writes to AddGold, UseGold and
    /// UseResourceType; silos become VisitorGachaCollectionList entries.
    /// </summary>
    public void Request(GachaItem item, bool reduce, List<GachaItem> items, int cash, int gold, int lumber, List<IsoObject> silos) { SendToSvrAddExp(item, reduce, items, cash, gold, lumber, silos); }
    /// <summary>
    /// roomId is widened to ulong because the matching dvy overload takes its last value as the
    /// ulong GuildDbkey of GUILD_UNITSENDTROOP; msgId and unitType become EnumId and EnumType.
    /// </summary>
    public void Time_Helping(int msgId, int unitType, int roomId) { dvy(msgId, unitType, (ulong)roomId); }
    /// <summary>
    /// Maps onto the GUILD_SENDTROOP builder: msgId becomes GuildId, level becomes EnumId, the
    /// PayType result becomes EnumType, cash becomes Open and gold + lumber becomes Cost. Example:
    /// gold 0 and lumber 80 send EnumType RSC_LUMBER with Cost 80.
    /// </summary>
    public void Help(int msgId, ObjectTypeEnum type, int level, int cash, int gold, int lumber, List<IsoObject> silos) { dvr(msgId, type, level, PayType(gold, lumber), cash, gold + lumber, silos); }
    /// <summary>
    /// Arguments flow in order into SendReduceTimeWithItemPacket, so itemId lands in ReduceGold,
    /// pay in ReduceWood, rscType in ResourceType and gem in ReduceGem of REDUCETIME.
    /// </summary>
    public void ReqChangeDecoState(AIObject target, int itemId, int pay, RscTypeEnum rscType, int gem) { SendReduceTimeWithItemPacket(target, itemId, pay, rscType, gem); }
    /// <summary>
    /// Reaches the IMMEDIATELYHEROSLEEP builder. id is Id, cash is UseGem, type is HeroType,
    /// PayType is ResourceType and gold + lumber is UpgradeWaitResrouceCount. Example: gold 200 and
    /// lumber 0 send RSC_GOLD and 200, then one entry per silo.
    /// </summary>
    public void ReqChangeDecoState(int id, int type, int cash, int gold, int lumber, List<IsoObject> silos) { dvs(id, cash, type, PayType(gold, lumber), gold + lumber, silos); }
    /// <summary>
    /// Same shape for a list of ids, which go to the migid list of IMMEDIATELYALLHEROSLEEP. cash is
    /// UseGem, PayType is ResourceType and the summed amount is UpgradeWaitResrouceCount.
    /// </summary>
    public void ReqChangeDecoStateArray(List<int> ids, int cash, int gold, int lumber, List<IsoObject> silos) { dvr(ids, cash, PayType(gold, lumber), gold + lumber, silos); }
    /// <summary>
    /// price becomes ReduceGem and bIsUpgrade becomes IsGemReduce of BUILD_REDUCEFINISHTIME; id and
    /// type are combined through GenerateID.dxl there.
    /// </summary>
    public void ReqChangeDecoState(ulong id, int type, int price, bool bIsUpgrade) { SendUpgradeFinishNowPacket(id, type, price, bIsUpgrade); }
    /// <summary>
    /// Forwards to SendUpgradeCancelPacket. There, type is the object type used both for the id and
    /// for ObjType, price is the returned resource value, and silos are listed only when the list
    /// is non-null.
    /// </summary>
    public void ReqChangeDecoState(ulong id, int type, RscTypeEnum rscType, int price, bool isAddToSilo, List<IsoObject> silos) { SendUpgradeCancelPacket(id, type, rscType, price, isAddToSilo, silos); }
    /// <summary>
    /// Identical request to the four-argument ReqChangeDecoState; cash is sent as ReduceGem.
    /// </summary>
    public void WriteTimeRequest(ulong id, int type, int cash, bool bIsUpgrade) { SendUpgradeFinishNowPacket(id, type, cash, bIsUpgrade); }
    /// <summary>
    /// Takes the unique id from target.m_IO and the type from target.m_AIRecord, and always sends
    /// IsGemReduce false. target and both of those members must be non-null.
    /// </summary>
    public void WriteTimeRequest(AIObject target, int cash) { SendUpgradeFinishNowPacket(target.m_IO.m_UniqueId, (int)target.m_AIRecord.m_ObjectTypeEnum, cash, false); }
    /// <summary>
    /// mailId travels as ReportKey and accept as bConfirm of CONFIRMREPORT.
    /// </summary>
    public void SendGuildMailProcess(ulong mailId, bool accept) { ARequestEventReward(mailId, accept); }
    /// <summary>
    /// The ulong id is cast to int, which in C#'s default unchecked context keeps only its low 32
    /// bits. The resource type is fixed to gold and the last value to 1.
    /// </summary>
    public void ItemSell(ulong itemId, int gold) { SendItemSell((int)itemId, gold, RscTypeEnum.RSC_GOLD, 1); }
    /// <summary>
    /// Sends the same request as ItemSell, argument for argument.
    /// </summary>
    public void SendSell(ulong itemId, int gold) { SendItemSell((int)itemId, gold, RscTypeEnum.RSC_GOLD, 1); }
    /// <summary>
    /// Equip goes out as UNITEQUIP: itemId is Id, ownerId and ownerType form SubId, itemId2 is
    /// GachaItemId1 and prevItemId is SubType2. The null list means no unit settings, but bank and
    /// lumber-house silos and both silo limits are still attached.
    /// </summary>
    public void SendEquipChangePacket(int itemId, ulong ownerId, ObjectTypeEnum ownerType, int itemId2, int prevItemId) { SendAIUnGacha(itemId, ownerId, ownerType, itemId2, prevItemId, null); }
    /// <summary>
    /// Same mapping as SendEquipChangePacket.
    /// </summary>
    public void SendHeroEquip(int itemId, ulong ownerId, ObjectTypeEnum ownerType, int itemId2, int prevItemId) { SendAIUnGacha(itemId, ownerId, ownerType, itemId2, prevItemId, null); }
    // A buff stone put on a hero (ItemChangeTabWindow's buff window), answered as SkillExchangeWindow's equip; a hero is no buff-skill building.
    public void hero_equip(int heroId, ObjectTypeEnum heroType, int itemId, int itemId2, int prevItemId) { XpTrainWindow_REQ_SKILLCHANGE(heroId, false, itemId, itemId2, prevItemId); }
    /// <summary>
    /// heroId is widened to ulong so that it can serve as the owner key passed through
    /// GenerateID.dxl with heroType.
    /// </summary>
    public void SendItemSlot(int heroId, ObjectTypeEnum heroType, int itemId, int itemId2, int prevItemId) { SendAIUnGacha(itemId, (ulong)heroId, heroType, itemId2, prevItemId, null); }
    /// <summary>
    /// Unequip is an UNITEQUIP with Id and GachaItemId1 both 0. ownerType is cast back to
    /// ObjectTypeEnum, and the item id, cast to int, travels in SubType2.
    /// </summary>
    public void ChangeItemUnEquip(ulong ownerId, int ownerType, ulong itemId) { SendAIUnGacha(0, ownerId, (ObjectTypeEnum)ownerType, 0, (int)itemId, null); }
    // AIEnv passes the gold price fourth (its "lumber" holds TemptationManager.m_iGold, see there).
    public static void SendEnvRemove(int id, int workerHouseId, int cash, int gold, int lumber, List<IsoObject> silos) { instance.dvt(id, cash, PayType(gold, lumber), gold, lumber, silos); }
    /// <summary>
    /// Completion always reports IsRemoveOk true and UseCash false to REMOVEENVOBJECTCOMPLETE; the
    /// defaulted resource arguments are not written to the packet.
    /// </summary>
    public static void SendEnvRemoveComplete(int id) { instance.dvu(id, true, false); }
    /// <summary>
    /// Reaches the BUILD_BUILDING builder: hutInfo goes to AddGachaGem, gold + lumber to AddGold,
    /// cash to UseGem and PayType to UseResourceType, with both medal values 0. That builder sets
    /// io.m_ProxyState to true before sending.
    /// </summary>
    public void SendBuildStartRequest(IsoObject io, int x, int y, int hutInfo, int cash, int gold, int lumber, List<IsoObject> silos) { dvs(io, hutInfo, gold + lumber, cash, PayType(gold, lumber), 0, 0, silos); }
    /// <summary>
    /// Reaches the UPGRADEBUILDING builder, which asks for the current level plus one. hutInfo is
    /// AddGachaGem, gold is AddGold, lumber is AddWood and cash is UseGem, and rscType fills both
    /// RscType and UseResourceType.
    /// </summary>
    public void SendUpgradeRequest(IsoObject io, RscTypeEnum rscType, int price, int hutInfo, int cash, int gold, int lumber, List<IsoObject> silos) { dvr(io, rscType, hutInfo, gold, lumber, cash, (int)rscType, silos); }
    /// <summary>
    /// The item counts go unchanged into ReduceCount of REDUCETIMEMULTIITEM, with price as
    /// ReduceGold.
    /// </summary>
    public void SendBuildingReduceTime(AIObject target, List<int> items, int price, RscTypeEnum rscType) { SendReduceTime(target, items, price, rscType); }
    /// <summary>
    /// Reaches the GRADEUPGACHAITEM builder with itemId as count, reduce as isReduceGachaTime,
    /// materialId as goldGradeUp and 0 as UseResourceType. That builder sets Id and ObjType only
    /// when the target is null and reduce is true.
    /// </summary>
    public void SendHeroGradeUp(AIObject target, int itemId, bool reduce, int materialId) { dvs(target, itemId, reduce, materialId, 0); }
    /// <summary>
    /// Static entry to dwv, which sends ENDHEROSLEEP with id as Id and type as HeroType.
    /// </summary>
    public static void dwakeup(int id, int type) { instance.dwv(id, type); }
    /// <summary>
    /// index selects the slot in ENDUPGRADEGACHAITEM for this building.
    /// </summary>
    public void SendUpgradeObject(AIObject target, int index) { SendBuildingProduceFinish(target, index); }
    /// <summary>
    /// Static entry to GUILD_MEMBER_LIST for the given guild id.
    /// </summary>
    public static void SendReqGuildInfo(int guildId) { instance.SendGuildDBInfo(guildId); }
    /// <summary>
    /// Both list requests carry no fields: MISSIONLIST here and DIRECTEVENTLIST on the next line.
    /// </summary>
    public void Send_DailyEventListRequest() { MissionInfoReq(); }
    public void Send_EventTutorialListRequest() { dwx(); }
    // The defence results since the last login (answered by SNDefenseResultResponse).
    public void GetAlarmList(bool bTutorial)
    {
        GameProtocol.DEFENSERESULT_cs_REQ packet = new GameProtocol.DEFENSERESULT_cs_REQ();
        packet.bTutorial = bTutorial;
        dxd(GameProtocol.PROTODEF.DEFENSERESULT_REQ, packet, typeof(GameProtocol.DEFENSERESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sends the same REPLAYEND request as send_for_my_world.
    /// </summary>
    public void CmdBackToMe() { CS_StopEmulateBattle_Request(); }
    /// <summary>
    /// Sends ENDFRIEND through CS_StopEmulate_Request; no layout data is sent.
    /// </summary>
    public void SendLoadGameAreaLayout() { CS_StopEmulate_Request(); }
    // Home from the war's result: ENDWAR (its reply releases the battle's zone and loads the own village; LOADPLAYER would load it over the one there).
    public void Send_HomeRefreshInWarResult() { WarCancel(); }
    /// <summary>
    /// Both this and the next method send an empty LOADPLAYER through GetZone.
    /// </summary>
    public void Send_RetreatToWorld() { GetZone(); }
    public void Send_CG_MY_WORLD_UNIT_INFO_REQ() { GetZone(); }
    // Watching a replay asks for it by its id alone (LOADWARINFO without a recording; answered by SNPacketLoadReplayResponse).
    public void send_for_replay_war(int replayId)
    {
        GameProtocol.LOADWARINFO_cs_REQ packet = new GameProtocol.LOADWARINFO_cs_REQ();
        // The int id is widened to the ulong Key. HeroId and the recorded data stay unset, unlike
        // CS_SaveReplayData_Request, which fills both under the same protocol id.
        packet.Key = (ulong)replayId;
        dxd(GameProtocol.PROTODEF.LOADWARINFO_REQ, packet, typeof(GameProtocol.LOADWARINFO_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sends the same non-guest login request as SendLogin with name and password.
    /// </summary>
    public void SendRegister(IPacketInterface session, string name, string password) { SendLoginRequest(session, name, password, false); }
    /// <summary>
    /// Reaches the SHOPBUYITEM builder with level as ObjId, price as BuyCount and IsGachaBuy false.
    /// That builder appends an entry for each bank and lumber house the player has.
    /// </summary>
    public void SendTryToPurchaseItem(ObjectTypeEnum type, int level, RscTypeEnum rscType, int price) { dvr(type, level, rscType, price, false); }
    /// <summary>
    /// The order changes here: rscType becomes BUYRESOURCE's Itemid, amount its Data and cash its
    /// Cash.
    /// </summary>
    public void SendTryToPurchaseItem(int cash, int amount, int rscType) { dvr(rscType, amount, cash); }
    /// <summary>
    /// The string goes verbatim into CHEAT's Cheat field.
    /// </summary>
    public void SendPacketMessage(string cheat) { dvr(cheat); }
    // Production without timed production: the log goes against the camp found by its id (no silo list).
    public void SendReqUnitProduce(int gem, ulong campId, ObjectTypeEnum campType, int index, int bUseGem, List<UnitSettingLog> myLists) { SendReqUnitProduce(IsoMapManager.instance.m_IsoObjectManager.GetAIObject(campId), myLists, null); }
    /// <summary>
    /// Forwards target and sub to the two-argument overload, which sends ENDCONTINENTCASTLECHANGE.
    /// </summary>
    public void SendChangeCompleteRequest(AIObject target, int sub, int hutInfo) { SendChangeCompleteRequest(target, sub); }
    /// <summary>
    /// Always searches with IsPve false and default defence values. cash fills the iLevel slot, so
    /// it is sent as LeagueLevel.
    /// </summary>
    public void send(bool bIsRevenge, ulong enemyId, int enemyServerId, int cash, int gold) { Send_Packet_Password_Search_Enemy(false, enemyId, enemyServerId, cash); }
    /// <summary>
    /// Fills EQUIPBUILDINGENCHANTGACHAITEM with the four values unchanged and logs the request name
    /// before sending; SendEnchantRequest reaches this same method.
    /// </summary>
    public void ower_equip_enchant(int enchantItemId, int detachItemId, int objId, int objType)
    {
        FPacket.eav.dww("request EQUIPBUILDINGENCHANTGACHAITEM");
        var packet = new GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ();
        packet.EnchantItemId = enchantItemId;
        packet.DetachItemId = detachItemId;
        packet.ObjId = objId;
        packet.ObjType = objType;
        dxd(GameProtocol.PROTODEF.EQUIPBUILDINGENCHANTGACHAITEM_REQ, packet, typeof(GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    public void SendEnchantRequest(int enchantItemId, int detachItemId, int objId, int objType) { ower_equip_enchant(enchantItemId, detachItemId, objId, objType); }
    /// <summary>
    /// ItemLevel is the only field of SEARCHCHESTITEM.
    /// </summary>
    public void Send_CG_ITEM_CHEST_OPEN_REQ(int itemLevel)
    {
        FPacket.eav.dww("request SEARCHCHESTITEM");
        var packet = new GameProtocol.SEARCHCHESTITEM_cs_REQ();
        packet.ItemLevel = itemLevel;
        dxd(GameProtocol.PROTODEF.SEARCHCHESTITEM_REQ, packet, typeof(GameProtocol.SEARCHCHESTITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// The ids of both battle parties go into ENDWARREWARD.
    /// </summary>
    public void Send_CG_WAR_RESULT_CONFIRM_REQ(ulong attackerId, ulong defenderId)
    {
        FPacket.eav.dww("request ENDWARREWARD");
        var packet = new GameProtocol.ENDWARREWARD_cs_REQ();
        packet.AttackerId = attackerId;
        packet.DefenderId = defenderId;
        dxd(GameProtocol.PROTODEF.ENDWARREWARD_REQ, packet, typeof(GameProtocol.ENDWARREWARD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// CHECKRESOURCESYNC and CHECKPRICESYNC below carry no fields, so the protocol id is all the
    /// request holds.
    /// </summary>
    public void CsPacket_SCheckResourceSync()
    {
        FPacket.eav.dww("request CHECKRESOURCESYNC");
        var packet = new GameProtocol.CHECKRESOURCESYNC_cs_REQ();
        dxd(GameProtocol.PROTODEF.CHECKRESOURCESYNC_REQ, packet, typeof(GameProtocol.CHECKRESOURCESYNC_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    public void CsPacket_SCheckPriceSync()
    {
        FPacket.eav.dww("request CHECKPRICESYNC");
        var packet = new GameProtocol.CHECKPRICESYNC_cs_REQ();
        dxd(GameProtocol.PROTODEF.CHECKPRICESYNC_REQ, packet, typeof(GameProtocol.CHECKPRICESYNC_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// SHOWNICKNAME is also an empty request.
    /// </summary>
    public void CsPacket_ShowNickName()
    {
        FPacket.eav.dww("request SHOWNICKNAME");
        var packet = new GameProtocol.SHOWNICKNAME_cs_REQ();
        dxd(GameProtocol.PROTODEF.SHOWNICKNAME_REQ, packet, typeof(GameProtocol.SHOWNICKNAME_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Asks for the gacha item list with an empty GACHAITEMLIST request.
    /// </summary>
    public void Send_CSGetItemList()
    {
        FPacket.eav.dww("request GACHAITEMLIST");
        var packet = new GameProtocol.GACHAITEMLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.GACHAITEMLIST_REQ, packet, typeof(GameProtocol.GACHAITEMLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// PlayerDbKey is the only field of STARTEMULATEBATTLE; STARTEMULATEPVEREPLAY below carries
    /// none.
    /// </summary>
    public void CS_StartEmulateBattle_Request(ulong playerDbKey)
    {
        FPacket.eav.dww("request STARTEMULATEBATTLE");
        var packet = new GameProtocol.STARTEMULATEBATTLE_cs_REQ();
        packet.PlayerDbKey = playerDbKey;
        dxd(GameProtocol.PROTODEF.STARTEMULATEBATTLE_REQ, packet, typeof(GameProtocol.STARTEMULATEBATTLE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    public void CS_StartEmulatePveReplay_Request()
    {
        FPacket.eav.dww("request STARTEMULATEPVEREPLAY");
        var packet = new GameProtocol.STARTEMULATEPVEREPLAY_cs_REQ();
        dxd(GameProtocol.PROTODEF.STARTEMULATEPVEREPLAY_REQ, packet, typeof(GameProtocol.STARTEMULATEPVEREPLAY_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    // The menu's tutorial button (SelectManager.OnResetTutorial), agreed: RESETTUTORIAL, answered by SNResetTurorialResponse.
    public void SendForcedFinishTutorial() { dwo(); }
    /// <summary>
    /// ITEMCHESTCOMPLETE and DEATHPENALTYACK below are both empty requests.
    /// </summary>
    public void Send_CG_ITEM_CHEST_COMPLETE_REQ()
    {
        FPacket.eav.dww("request ITEMCHESTCOMPLETE");
        var packet = new GameProtocol.ITEMCHESTCOMPLETE_cs_REQ();
        dxd(GameProtocol.PROTODEF.ITEMCHESTCOMPLETE_REQ, packet, typeof(GameProtocol.ITEMCHESTCOMPLETE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    public void Send_CG_ASTAROTH_DEATH_PENALTY_ACKNOWLEDGE_REQ()
    {
        FPacket.eav.dww("request DEATHPENALTYACK");
        var packet = new GameProtocol.DEATHPENALTYACK_cs_REQ();
        dxd(GameProtocol.PROTODEF.DEATHPENALTYACK_REQ, packet, typeof(GameProtocol.DEATHPENALTYACK_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// type is sent unchanged as PURCHASESTART's Type.
    /// </summary>
    public void SendPurchaseStart(int type)
    {
        FPacket.eav.dww("request PURCHASESTART");
        var packet = new GameProtocol.PURCHASESTART_cs_REQ();
        packet.Type = type;
        dxd(GameProtocol.PROTODEF.PURCHASESTART_REQ, packet, typeof(GameProtocol.PURCHASESTART_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    // The guild info tab's join info is the guild's league entry (MYGUILDLEAGUE: its answer draws the tab's league state).
    public static void SendReqGuildJoinInfo(int guildId) { instance.dwe(guildId); }
    /// <summary>
    /// id and count are copied into UNITPRODUCECOUNT as given.
    /// </summary>
    public void RequestSet_GachaLog(int id, int count)
    {
        FPacket.eav.dww("request UNITPRODUCECOUNT");
        var packet = new GameProtocol.UNITPRODUCECOUNT_cs_REQ();
        packet.Id = id;
        packet.Count = count;
        dxd(GameProtocol.PROTODEF.UNITPRODUCECOUNT_REQ, packet, typeof(GameProtocol.UNITPRODUCECOUNT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// All five values go unchanged into HEROBUFFWITHDRAW, with the hero id kept as a full ulong.
    /// </summary>
    public void SendGachaListChange_Old(int heroType, ulong heroId, int index, int count, int buffType)
    {
        FPacket.eav.dww("request HEROBUFFWITHDRAW");
        var packet = new GameProtocol.HEROBUFFWITHDRAW_cs_REQ();
        packet.HeroType = heroType;
        packet.HeroId = heroId;
        packet.Index = index;
        packet.Count = count;
        packet.BuffType = buffType;
        dxd(GameProtocol.PROTODEF.HEROBUFFWITHDRAW_REQ, packet, typeof(GameProtocol.HEROBUFFWITHDRAW_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sends DOWNENCHANT with cash, gold and lumber as separate UseCash, UseGold and UseWood
    /// fields, unlike the wrappers that sum gold and lumber into one amount.
    /// </summary>
    public void SendDownEnchant(int itemId, int cash, int materialId, int gold, int lumber, List<IsoObject> silos)
    {
        FPacket.eav.dww("request DOWNENCHANT");
        var packet = new GameProtocol.DOWNENCHANT_cs_REQ();
        packet.ItemId = itemId;
        packet.UseCash = cash;
        packet.MaterialId = materialId;
        packet.UseGold = gold;
        packet.UseWood = lumber;
        // Each silo becomes a GachaInfo of generated id, counter and type, the same entry the
        // other builders write; a null list adds none.
        if (silos != null) foreach (IsoObject i in silos) packet.VisitorGachaCollectionList.Add(new GameProtocol.GachaInfo { Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum), Counter = i.m_AIO.m_Counter, ObjType = (int)i.Def.m_ObjectTypeEnum });
        dxd(GameProtocol.PROTODEF.DOWNENCHANT_REQ, packet, typeof(GameProtocol.DOWNENCHANT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Three ulong ids and two costs are copied unchanged into ENCHANTITEM.
    /// </summary>
    public void vqEnchantItemReq(ulong targetId, ulong materialId, ulong secondMaterialId, int cash, int gold)
    {
        FPacket.eav.dww("request ENCHANTITEM");
        var packet = new GameProtocol.ENCHANTITEM_cs_REQ();
        packet.TargetId = targetId;
        packet.MaterialId = materialId;
        packet.SecondMaterialId = secondMaterialId;
        packet.UseCash = cash;
        packet.UseGold = gold;
        dxd(GameProtocol.PROTODEF.ENCHANTITEM_REQ, packet, typeof(GameProtocol.ENCHANTITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// The platform enum is sent as its int value, next to the friend id and app name strings.
    /// </summary>
    public void ReqFriendSelected(string friendId, PlatformManager.PlatformTypeEnum platform, string appName)
    {
        FPacket.eav.dww("request FRIENDSELECTED");
        var packet = new GameProtocol.FRIENDSELECTED_cs_REQ();
        packet.FriendId = friendId;
        packet.Platform = (int)platform;
        packet.AppName = appName;
        dxd(GameProtocol.PROTODEF.FRIENDSELECTED_REQ, packet, typeof(GameProtocol.FRIENDSELECTED_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Empty CHANGETOPVEATTACK request.
    /// </summary>
    public void Send_CSChangeToPveAttack()
    {
        FPacket.eav.dww("request CHANGETOPVEATTACK");
        var packet = new GameProtocol.CHANGETOPVEATTACK_cs_REQ();
        dxd(GameProtocol.PROTODEF.CHANGETOPVEATTACK_REQ, packet, typeof(GameProtocol.CHANGETOPVEATTACK_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// A guid login puts id in the username slot and guid in the password slot, and marks the
    /// request as a guest login.
    /// </summary>
    public void Send_CS_REQUEST_GUID(IPacketInterface session, string guid, string id) { SendLoginRequest(session, id, guid, true); }
    /// <summary>
    /// Static entry to GUILDRANKING.
    /// </summary>
    public static void SendHall() { instance.C2L_GuildRankingRequest(); }
    /// <summary>
    /// The string list resolves to dvs(List&lt;string&gt;), which sends REQUEST_FRIEND_INVITE with
    /// the ids as InviteIds.
    /// </summary>
    public void ARequestFriendGift(List<string> ids) { dvs(ids); }
    /// <summary>
    /// Saves the world as SAVEWORLD: the player key, the last committed cookie, then one
    /// MapObjectInfo per object in the player's czt dictionary whose AI object came from the
    /// server.
    /// </summary>
    public void EditorSaveRequestWithMap()
    {
        GameProtocol.SAVEWORLD_cs_REQ jjj = new GameProtocol.SAVEWORLD_cs_REQ();
        jjj.Info = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
        // daa is narrowed to int with an explicit cast.
        jjj.LastCommitedCookie = (int)MyGameManager.instance.m_ActivePlayer.daa; 
        foreach (var objaaa in MyGameManager.instance.m_ActivePlayer.czt)
        {
            IsoObject obj = objaaa.Value;
            // obj.m_AIO must be non-null for every entry, because its flag is read on the next
            // line.
            AIObject aiobj = obj.m_AIO;
            // Objects whose m_CreatedFromServer is false are left out of ArmyCampInfo. Example:
            // with five objects of which two have the flag false, three entries are sent.
            if (aiobj.m_CreatedFromServer)
            {
                GameProtocol.MapObjectInfo objpactket = new GameProtocol.MapObjectInfo();
                objpactket.Obj_id = GenerateID.dxl(aiobj.m_IO.m_UniqueId, Relation.OBJECT, (int)aiobj.m_IO.Def.m_ObjectTypeEnum);
                objpactket.Level = aiobj.Level;
                objpactket.Counter = aiobj.m_Counter;
                objpactket.ObjType = (int)aiobj.m_IO.Def.m_ObjectTypeEnum; 
            	jjj.ArmyCampInfo.Add(objpactket);
            }
        }
    
        dxd(GameProtocol.PROTODEF.SAVEWORLD_REQ, jjj, typeof(GameProtocol.SAVEWORLD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

        // The log line is written after the send, not before it as in most builders.
        FPacket.eav.dww("savepveworld  request");
    }

    /// <summary>
    /// Builds GACHACOLLECTION: obj fills GachaItemId, GachaCounter and GachaObjType, and each
    /// object in lll becomes a GachaInfo entry after it.
    /// </summary>
    public void dvr(IsoObject obj, List<IsoObject> lll)
    {
        GameProtocol.GACHACOLLECTION_cs_REQ jjj = new GameProtocol.GACHACOLLECTION_cs_REQ();
        jjj.GachaItemId = GenerateID.dxl(obj.m_UniqueId, Relation.OBJECT, (int)obj.Def.m_ObjectTypeEnum);
        jjj.GachaCounter = obj.m_AIO.m_Counter;
        jjj.GachaObjType = (int)obj.Def.m_ObjectTypeEnum;

        // lll is iterated without a null check, so callers must pass a list; an empty list sends
        // only obj.
        foreach (IsoObject iii in lll)
        {
            GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
            info.Id = GenerateID.dxl(iii.m_UniqueId, Relation.OBJECT, (int)iii.Def.m_ObjectTypeEnum);
            info.Counter = iii.m_AIO.m_Counter;
            info.ObjType = (int)iii.Def.m_ObjectTypeEnum;
            jjj.VisitorGachaCollectionList.Add(info);
        }

        dxd(GameProtocol.PROTODEF.GACHACOLLECTION_REQ, jjj, typeof(GameProtocol.GACHACOLLECTION_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("resource collect  request");
    }

    /// <summary>
    /// VISITFRIEND with userkey as UserDbKey; the log follows the send.
    /// </summary>
    public void dvr(ulong userkey)
    {
        GameProtocol.VISITFRIEND_cs_REQ packet = new GameProtocol.VISITFRIEND_cs_REQ();
        packet.UserDbKey = userkey;
        dxd(GameProtocol.PROTODEF.VISITFRIEND_REQ, packet, typeof(GameProtocol.VISITFRIEND_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("visitfriend  request");
    }
    /// <summary>
    /// Empty FRIENDLIST request.
    /// </summary>
    public void CsPacket_FriendAll()
    {
        GameProtocol.FRIENDLIST_cs_REQ packet = new GameProtocol.FRIENDLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.FRIENDLIST_REQ, packet, typeof(GameProtocol.FRIENDLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("friendlist  request");
    }

    /// <summary>
    /// REGISTERFRIEND with key as UserDbKey.
    /// </summary>
    public void dvs(ulong key)
    {
        GameProtocol.REGISTERFRIEND_cs_REQ packet = new GameProtocol.REGISTERFRIEND_cs_REQ();
        packet.UserDbKey = key;
        dxd(GameProtocol.PROTODEF.REGISTERFRIEND_REQ, packet, typeof(GameProtocol.REGISTERFRIEND_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("registerfriend  request");
    }
    /// <summary>
    /// OPENWALL puts the object's current map location in the TargetObjId and TargetObjType fields
    /// and loc in the target position. Float coordinates are cast to int, which truncates toward
    /// zero: loc (12.7, 3.2) is sent as 12 and 3.
    /// </summary>
    public void dvr(IsoObject obj, Vector2 loc)
    {
        GameProtocol.OPENWALL_cs_REQ packet = new GameProtocol.OPENWALL_cs_REQ();
        packet.ObjId = GenerateID.dxl(obj.m_UniqueId, Relation.OBJECT, (int)obj.Def.m_ObjectTypeEnum);
        packet.ObjType = (int)obj.Def.m_ObjectTypeEnum;
        packet.TargetObjId = (int)obj.m_CurrentMapLocIndex.x;
        packet.TargetObjType = (int)obj.m_CurrentMapLocIndex.y;
        packet.TargetPosX = (int)loc.x;
        packet.TargetPosY = (int)loc.y;

        dxd(GameProtocol.PROTODEF.OPENWALL_REQ, packet, typeof(GameProtocol.OPENWALL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Same OPENWALL layout as dvr(IsoObject, Vector2), but the old location comes from the caller
    /// instead of obj.m_CurrentMapLocIndex.
    /// </summary>
    public void ReqSettingPos(IsoObject obj, Vector2 oldloc, Vector2 newloc)
    {
        GameProtocol.OPENWALL_cs_REQ packet = new GameProtocol.OPENWALL_cs_REQ();
        packet.ObjId = GenerateID.dxl(obj.m_UniqueId, Relation.OBJECT, (int)obj.Def.m_ObjectTypeEnum);
        packet.ObjType = (int)obj.Def.m_ObjectTypeEnum;
        packet.TargetObjId = (int)oldloc.x;
        packet.TargetObjType = (int)oldloc.y;
        packet.TargetPosX = (int)newloc.x;
        packet.TargetPosY = (int)newloc.y;
        dxd(GameProtocol.PROTODEF.OPENWALL_REQ, packet, typeof(GameProtocol.OPENWALL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Empty REPLAYEND request; CmdBackToMe and send_for_my_world both end here.
    /// </summary>
    public void CS_StopEmulateBattle_Request()
    {
        GameProtocol.REPLAYEND_cs_REQ packet = new GameProtocol.REPLAYEND_cs_REQ();
        dxd(GameProtocol.PROTODEF.REPLAYEND_REQ, packet, typeof(GameProtocol.REPLAYEND_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("endreplay  request");
    }
    /// <summary>
    /// Empty ENDWAR request; Send_HomeRefreshInWarResult ends here.
    /// </summary>
    public void WarCancel()
    {
        GameProtocol.ENDWAR_cs_REQ packet = new GameProtocol.ENDWAR_cs_REQ();
        dxd(GameProtocol.PROTODEF.ENDWAR_REQ, packet, typeof(GameProtocol.ENDWAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

        FPacket.eav.dww("endwar  request");
    }
    /// <summary>
    /// Reports the PvP battle held in the player's czm. It is sent as COMBATRESULT, or under
    /// COMBAT_RESULT_REQ_LOGIN when the result is flagged as a login-time result; dwk also calls
    /// this.
    /// </summary>
    public void dvv()
    {
        var conn = MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session as UnityTcpSession;
        // Only a UnityTcpSession whose connectState is NONE stops the report, and then only with a
        // log line. Any other session type (conn is null) or any other state goes on to send.
        if (conn != null && conn.mSession.connectState == ConnectState.NONE)
        {
            UnityEngine.Debug.Log(" _------   Net Connect State is None ----------- ");
            return;
        }

        GameProtocol.COMBATRESULT_cs_REQ packet = new GameProtocol.COMBATRESULT_cs_REQ();

        // All fields below are read from this one CombatResult at call time, so it must be fully
        // filled before the call.
        CombatResult tempCombatresult = MyGameManager.instance.m_ActivePlayer.czm;

        packet.EnemyDbKeyId = tempCombatresult.m_EnemyID;
        packet.CombatResultInLogin = tempCombatresult.m_CombatResultInLogin;

        packet.MyRankPoint = tempCombatresult.m_RankPoint;
        packet.DesCastle = tempCombatresult.m_EnemyCastleDestruct;
        packet.CurrentHeroToBeKilled = tempCombatresult.m_CurrentHeroToBeKilled;
        packet.Victory = tempCombatresult.m_Victory;
        // Revenge results carry the replay id held by the in-game load manager; every other result
        // sends 0.
        if (tempCombatresult.m_bIsRevenge == true)
        {
            packet.EnemyReplayKey = MyUIManager.instance.m_InGameLoadManager.m_iReplayID;
        }
        else
        {
            packet.EnemyReplayKey = 0;
        }
        
        packet.IsRevenge = tempCombatresult.m_bIsRevenge;
        packet.StructureLevel = tempCombatresult.m_GuildHouseLevel;
        packet.IsGuildHouse = tempCombatresult.m_IsGuildHouse;

        // Each touched resource building sends its id and its counter narrowed to int. The ids go
        // through GenerateID.dxl with Relation.ENEMY, unlike own-village requests, which use
        // Relation.OBJECT.
        foreach (KeyValuePair<ulong, IdValueContainer> tempkv in tempCombatresult.m_ResourceBuildingList)
        {
            GameProtocol.RESOURCEBUILDINGDATA tempdata = new GameProtocol.RESOURCEBUILDINGDATA();
            tempdata.Id = GenerateID.dxl(tempkv.Value.m_Id, Relation.ENEMY, (int)tempkv.Value.m_Type);
            tempdata.Counter = (int)tempkv.Value.m_Counter;
            packet.ResourceBuildingData.Add(tempdata);
            
        }
        // Destroyed buildings and used traps produce the same record type but go to different
        // lists: DestructBuildingData here and EnvDestroyData below.
        foreach (KeyValuePair<ulong, IdContainer> tempkv in tempCombatresult.m_DestructBuildingList)
        {
            GameProtocol.DESTRUCTSUCCESSBUILDINGDATA tempdata = new GameProtocol.DESTRUCTSUCCESSBUILDINGDATA();
            tempdata.Id = GenerateID.dxl(tempkv.Value.m_Id, Relation.ENEMY, (int)tempkv.Value.m_Type);
            tempdata.Type = (int)tempkv.Value.m_Type;
            packet.DestructBuildingData.Add(tempdata);
        }
        foreach (KeyValuePair<ulong, IdContainer> tempkv in tempCombatresult.m_UsedTrapList)
        {
            GameProtocol.DESTRUCTSUCCESSBUILDINGDATA tempdata = new GameProtocol.DESTRUCTSUCCESSBUILDINGDATA();
            tempdata.Id = GenerateID.dxl(tempkv.Value.m_Id, Relation.ENEMY, (int)tempkv.Value.m_Type);
            tempdata.Type = (int)tempkv.Value.m_Type;
            packet.EnvDestroyData.Add(tempdata);
        }
        // Elapsed time, both hero types and the castle gold and wood are narrowed to int with
        // explicit casts.
        packet.ElapsedTime = (int)tempCombatresult.m_ElapsedTime;
        packet.MyHeroType = (int)tempCombatresult.m_MyHeroType;
        packet.FriendHeroType = (int)tempCombatresult.m_FriendHeroType;
        packet.GoldFromCastle = (int)tempCombatresult.m_GoldFromCastle;
        packet.WoodFromCastle = (int)tempCombatresult.m_WoodFromCastle;

        // Attack units are filtered twice. Entries with ItemID 0 are skipped, and so are units
        // whose ItemID equals a friend hero's gacha item id; friend heroes are reported in
        // FriendHero further down. Example: ItemIDs 0, 17 and 23 with one friend hero of id 23
        // leave only 17.
        foreach (KeyValuePair<ulong, GachaCombatUnit>TempUnit in tempCombatresult.m_DicAttackUnit)
        {

            if (TempUnit.Value.m_ItemID == 0)
            {
                continue;
            }

            bool IsMyFriend = false;
            // A linear scan of the friend heroes for each unit, so the work grows as units times
            // friend heroes.
            for (int i = 0; i < tempCombatresult.m_ListMyFriendHero.Count; i++)
            {
                if (tempCombatresult.m_ListMyFriendHero[i].m_iGachaItemID == TempUnit.Value.m_ItemID)
                {
                    IsMyFriend = true;
                    break;
                }
            }

            if (IsMyFriend)
                continue;

            GameProtocol.GACHACOMBATUNIT data = new GameProtocol.GACHACOMBATUNIT();
            data.EnumId = TempUnit.Value.m_ItemID;
            data.EnumType = (int)TempUnit.Value.m_ObjType;
            data.Level = TempUnit.Value.m_iLevel;
            data.Deploy = TempUnit.Value.m_iNumDeploy;
            data.KilledCount = TempUnit.Value.m_iNumDie;
            data.CampId = TempUnit.Value.m_CampId;
            data.CampType = (int)TempUnit.Value.m_CampType;
            packet.AttackUnit.Add(data);

        }

        // Guild-house attack units go into the same AttackUnit list without the zero-id or friend
        // filters.
        foreach (KeyValuePair<ulong, GachaCombatUnit> TempUnit in tempCombatresult.m_DicAttackGuildHouseUnit)
        {
            GameProtocol.GACHACOMBATUNIT data = new GameProtocol.GACHACOMBATUNIT();
            data.EnumId = TempUnit.Value.m_ItemID;
            data.EnumType = (int)TempUnit.Value.m_ObjType;
            data.Level = TempUnit.Value.m_iLevel;
            data.Deploy = TempUnit.Value.m_iNumDeploy;
            data.KilledCount = TempUnit.Value.m_iNumDie;
            data.CampId = TempUnit.Value.m_CampId;
            data.CampType = (int)TempUnit.Value.m_CampType;
            packet.AttackUnit.Add(data);
        }

        // Dead defence units are grouped under an outer key. That key and each unit's m_icamptype
        // go through GenerateID.dxl with Relation.ENEMY, and the result is narrowed to int for Id,
        // while m_icamptype is also sent as GuildId.
        foreach (KeyValuePair<ulong, Dictionary<ulong, GachaDefenceUnit>> Temp in tempCombatresult.m_DicDieDefenceUnit)
        {
            foreach (KeyValuePair<ulong, GachaDefenceUnit> TempUnit in Temp.Value)
            {
                GameProtocol.GACHADIEDEFUNIT data = new GameProtocol.GACHADIEDEFUNIT();
                data.Id = (int)GenerateID.dxl(Temp.Key, Relation.ENEMY, (int)TempUnit.Value.m_icamptype);
                data.GuildId = TempUnit.Value.m_icamptype;
                data.EnumId = TempUnit.Value.m_ItemID;
                data.EnumType = (int)TempUnit.Value.m_ObjType;
                data.Level = TempUnit.Value.m_iLevel;
                data.KilledCount = TempUnit.Value.m_iNumDie;
                packet.DieDefUnit.Add(data);
            }
        }

        // Enemy buffs and then own buffs are sent as type and level pairs, in list order.
        for (int i = 0; i < tempCombatresult.m_ListEnemyBuffs.Count; i++)
        {
            GameProtocol.GACHACOMBATBUFF data2 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListEnemyBuffs[i].m_Type, Level = tempCombatresult.m_ListEnemyBuffs[i].m_iLevel };
            packet.EnemyBuffs.Add(data2);
        }

        for (int i = 0; i < tempCombatresult.m_ListMyBuffs.Count; i++)
        {
            GameProtocol.GACHACOMBATBUFF data2 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListMyBuffs[i].m_Type, Level = tempCombatresult.m_ListMyBuffs[i].m_iLevel };
            packet.MyBuffs.Add(data2);
        }

        // Enemy heroes carry only type, level and their buffs.
        for (int i = 0; i < tempCombatresult.m_ListEnemyHero.Count; i++)
        {
            GameProtocol.GACHACOMBATHERO data3 = new GameProtocol.GACHACOMBATHERO() { EnumType = (int)tempCombatresult.m_ListEnemyHero[i].m_Type, Level = tempCombatresult.m_ListEnemyHero[i].m_iLevel };
            for (int j = 0; j < tempCombatresult.m_ListEnemyHero[i].m_ListHeroBuff.Count; j++)
            {
                GameProtocol.GACHACOMBATBUFF data4 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListEnemyHero[i].m_ListHeroBuff[j].m_Type, Level = tempCombatresult.m_ListEnemyHero[i].m_ListHeroBuff[j].m_iLevel };
                data3.Buff.Add(data4);
            }
            packet.EnemyHero.Add(data3);
        }

        // Own heroes also carry their gacha item id and whether they died.
        for (int i = 0; i < tempCombatresult.m_ListMyHero.Count; i++)
        {
            GameProtocol.GACHACOMBATHERO data3 = new GameProtocol.GACHACOMBATHERO() { EnumType = (int)tempCombatresult.m_ListMyHero[i].m_Type, Level = tempCombatresult.m_ListMyHero[i].m_iLevel, GachaItemId = (ulong)tempCombatresult.m_ListMyHero[i].m_iGachaItemID, Died = tempCombatresult.m_ListMyHero[i].m_bDied };
            for (int j = 0; j < tempCombatresult.m_ListMyHero[i].m_ListHeroBuff.Count; j++)
            {
                GameProtocol.GACHACOMBATBUFF data4 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListMyHero[i].m_ListHeroBuff[j].m_Type, Level = tempCombatresult.m_ListMyHero[i].m_ListHeroBuff[j].m_iLevel };
                data3.Buff.Add(data4);
            }
            packet.MyHero.Add(data3);
        }

        // Friend heroes, like enemy heroes, send type, level and buffs only.
        for (int i = 0; i < tempCombatresult.m_ListMyFriendHero.Count; i++)
        {
            GameProtocol.GACHACOMBATHERO data3 = new GameProtocol.GACHACOMBATHERO() { EnumType = (int)tempCombatresult.m_ListMyFriendHero[i].m_Type, Level = tempCombatresult.m_ListMyFriendHero[i].m_iLevel };
            for (int j = 0; j < tempCombatresult.m_ListMyFriendHero[i].m_ListHeroBuff.Count; j++)
            {
                GameProtocol.GACHACOMBATBUFF data4 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListMyFriendHero[i].m_ListHeroBuff[j].m_Type, Level = tempCombatresult.m_ListMyFriendHero[i].m_ListHeroBuff[j].m_iLevel };
                data3.Buff.Add(data4);
            }

            packet.FriendHero.Add(data3);
        }


        // The friend player's key and server id are set only when at least one friend hero was
        // listed; otherwise they keep the packet's defaults.
        if (packet.FriendHero.Count > 0)
        {
            packet.FriendPlayerKey = tempCombatresult.m_FriendPlayerID;
            packet.FriendServerId = tempCombatresult.m_FriendServerID;
        }
        // Both branches send the same COMBATRESULT_cs_REQ type; only the protocol id changes with
        // m_CombatResultInLogin.
        if (tempCombatresult.m_CombatResultInLogin)
        {
            dxd(GameProtocol.PROTODEF.COMBAT_RESULT_REQ_LOGIN, packet, typeof(GameProtocol.COMBATRESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        }
        else
        {
            dxd(GameProtocol.PROTODEF.COMBATRESULT_REQ, packet, typeof(GameProtocol.COMBATRESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        }

        FPacket.eav.dww("war result  request");
    }
    /// <summary>
    /// Empty ENDFRIEND request, reached through SendLoadGameAreaLayout.
    /// </summary>
    public void CS_StopEmulate_Request()
    {
        GameProtocol.ENDFRIEND_cs_REQ packet = new GameProtocol.ENDFRIEND_cs_REQ();
        dxd(GameProtocol.PROTODEF.ENDFRIEND_REQ, packet, typeof(GameProtocol.ENDFRIEND_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("endfriend  request");
    }
    /// <summary>
    /// Empty SEARCHFRIEND request.
    /// </summary>
    public void dvx()
    {
        GameProtocol.SEARCHFRIEND_cs_REQ packet = new GameProtocol.SEARCHFRIEND_cs_REQ();
        dxd(GameProtocol.PROTODEF.SEARCHFRIEND_REQ, packet, typeof(GameProtocol.SEARCHFRIEND_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("searchfriend  request");
    }

    /// <summary>
    /// Fills SEARCHENEMY with the PvE flag, the target player and server, iLevel as LeagueLevel and
    /// the two defence gacha values, which default to 0.
    /// </summary>
    public void Send_Packet_Password_Search_Enemy(bool bIsPVE, ulong playerId, int serverId, int iLevel, int iDefenceGachaItemId = 0, int iDefenceGachaType = 0, List<IsoObject> _List = null)
    {
        GameProtocol.SEARCHENEMY_cs_REQ packet = new GameProtocol.SEARCHENEMY_cs_REQ();
        packet.IsPve = bIsPVE;
        packet.EnemyId = playerId;
        packet.EnemyServerId = serverId;
        packet.LeagueLevel = iLevel;
        packet.DefenceGachaItemId = iDefenceGachaItemId;
        packet.DefenceGachaType = iDefenceGachaType;

        dxd(GameProtocol.PROTODEF.SEARCHENEMY_REQ, packet, typeof(GameProtocol.SEARCHENEMY_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("searchenemy  request");
    }
    public void dvy()
    {
    }
    public void dvz()
    {
    }
    /// <summary>
    /// STARTWAR's eforcetotal is computed by a call on the player's czx at the moment of sending.
    /// </summary>
    public void dwa()
    {
        GameProtocol.STARTWAR_cs_REQ packet = new GameProtocol.STARTWAR_cs_REQ();
        packet.eforcetotal = MyGameManager.instance.m_ActivePlayer.czx.__ndc0e9c3658a1a3ed1ec94274();

        dxd(GameProtocol.PROTODEF.STARTWAR_REQ, packet, typeof(GameProtocol.STARTWAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("startwar  request");
    }
    /// <summary>
    /// Empty LOADPLAYER request, reached through Send_RetreatToWorld and
    /// Send_CG_MY_WORLD_UNIT_INFO_REQ.
    /// </summary>
    public void GetZone()
    {
        GameProtocol.LOADPLAYER_cs_REQ packet = new GameProtocol.LOADPLAYER_cs_REQ();
        dxd(GameProtocol.PROTODEF.LOADPLAYER_REQ, packet, typeof(GameProtocol.LOADPLAYER_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        FPacket.eav.dww("load player request");
    }
    
    /// <summary>
    /// Asks to raise obj by one level: FinalLevel is the AI object's current level plus one, so a
    /// level 4 building asks for 5. Resource and gem amounts are copied as given, and silos are
    /// listed only for a non-null _List.
    /// </summary>
    public void dvr(IsoObject obj, RscTypeEnum rscType, int addGhasGem, int addGold, int addWood, int useGem = 0, int useResourceType = 0,
        List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request UpgradeBuildingRequest.+++++++++++++++");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.UPGRADEBUILDING_cs_REQ packet = new GameProtocol.UPGRADEBUILDING_cs_REQ();

        packet.Id = GenerateID.dxl(obj.m_UniqueId, Relation.OBJECT, (int)obj.Def.m_ObjectTypeEnum);
        packet.FinalLevel = obj.m_AIO.Level + 1;
        packet.ObjType = (int)obj.Def.m_ObjectTypeEnum;
        packet.RscType = (int)rscType;
        packet.AddGachaGem = addGhasGem;
        packet.AddGold = addGold;
        packet.AddWood = addWood;
        packet.UseGem = useGem;
        packet.UseResourceType = useResourceType;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        dxd(GameProtocol.PROTODEF.UPGRADEBUILDING_REQ, packet, typeof(GameProtocol.UPGRADEBUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Requests placing a new building. ObjId is obj.m_UniqueId itself, not passed through
    /// GenerateID.dxl as most other ids are.
    /// </summary>
    public void dvs(IsoObject obj, int addGhasGem, int addGold, int useGem, int useResourceType,
        int bChangeByMedal = 0, int nMedalCountUsed=0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request Build Building.");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUILD_BUILDING_cs_REQ packet = new GameProtocol.BUILD_BUILDING_cs_REQ();
        packet.ObjId = obj.m_UniqueId;
        FPacket.eav.dww("build request" + packet.ObjId);

        packet.ObjType = (int)obj.Def.m_ObjectTypeEnum;
        // obj.m_ProxyState is set to true here, while the request is still being built and before
        // dxd runs.
        obj.m_ProxyState = true;
        packet.AddGachaGem = addGhasGem;
        packet.AddGold = addGold;
        packet.UseGem = useGem;
        packet.UseResourceType = useResourceType;
        // The building-parts gacha id comes from the select manager's current
        // m_nBuildingGachaItemID, cast to int, not from an argument.
        packet.UseBuildPartsGachaId = (int)MyUIManager.instance.m_SelectManager.m_nBuildingGachaItemID;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        // bChangeByMedal and nMedalCountUsed become UseGacha and UseGachaCount; both default to 0.
        packet.UseGacha = bChangeByMedal;
        packet.UseGachaCount = nMedalCountUsed;

        dxd(GameProtocol.PROTODEF.BUILD_BUILDING_REQ, packet, typeof(GameProtocol.BUILD_BUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Reports a destroyed object during combat as COMBATDESTRUCTSUCCESS. ID goes out raw, the
    /// position is truncated to int, bMining becomes IsNeedDestructPreview, and addGold with
    /// _RscType fill the two silo update fields.
    /// </summary>
    public void Send_I_Come_To_World(ObjectTypeEnum type, ulong ID, Vector2 vec, bool bMining, RscTypeEnum _RscType, int addGold)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ packet = new GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ();

        packet.ObjType = (int)type;
        packet.ObjId = ID;
        packet.PosX = (int)vec.x;
        packet.PosY = (int)vec.y;
        packet.IsNeedDestructPreview = bMining;
        packet.UpdateSiloGold = addGold;
        packet.UpdateSiloType = (int)_RscType;
        dxd(GameProtocol.PROTODEF.COMBATDESTRUCTSUCCESS_REQ, packet, typeof(GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Moves an army camp's units. Selected must be an AIArmyCamp: otherwise the as cast gives null
    /// and reading its TargetGuid throws NullReferenceException.
    /// </summary>
    public void dvr(AIObject Selected, Vector2 vec)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.UNITMOVE_cs_REQ packet = new GameProtocol.UNITMOVE_cs_REQ();

        AIArmyCamp TempArmyCamp = Selected as AIArmyCamp;
        // TargetId is the camp's TargetGuid narrowed to int, while TargetObjectId below takes
        // Selected.TargetGuid without narrowing.
        packet.TargetId = (int)TempArmyCamp.TargetGuid;
        packet.ObjType = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        packet.PosX = (int)vec.x;
        packet.PosY = (int)vec.y;
        packet.TargetObjectId = Selected.TargetGuid;

        dxd(GameProtocol.PROTODEF.UNITMOVE_REQ, packet, typeof(GameProtocol.UNITMOVE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Unlike most AIObject builders, the type comes from m_IO.Def rather than m_AIRecord;
    /// upgradeLevel and rscType go unchanged into BUILD_UPGRADELEVEL.
    /// </summary>
    public void dvr(AIObject Selected, int upgradeLevel, RscTypeEnum rscType)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUILD_UPGRADELEVEL_cs_REQ packet = new GameProtocol.BUILD_UPGRADELEVEL_cs_REQ();

        packet.ObjId = GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_IO.Def.m_ObjectTypeEnum);
        packet.ObjType = (int)Selected.m_IO.Def.m_ObjectTypeEnum;
        packet.UpgradeLevel = upgradeLevel;
        packet.RscType = (int)rscType;

        dxd(GameProtocol.PROTODEF.BUILD_UPGRADELEVEL_REQ, packet, typeof(GameProtocol.BUILD_UPGRADELEVEL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

    }

    /// <summary>
    /// IsPVE is REPLAYLIST's only field.
    /// </summary>
    public void SendPacket_AsyncBattleHistoryRequest(bool IsPVE)
    {
        FPacket.eav.dww("request BattleList");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.REPLAYLIST_cs_REQ packet = new GameProtocol.REPLAYLIST_cs_REQ();
        packet.IsPve = IsPVE;
        dxd(GameProtocol.PROTODEF.REPLAYLIST_REQ, packet, typeof(GameProtocol.REPLAYLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Sends GETFRIENDHERO with no Uids; SendPacket_GetUserAttackDeck sends the same protocol id
    /// with a list of user ids.
    /// </summary>
    public void ReqFriendFind()
    {
        FPacket.eav.dww("request HeroList.");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.GETFRIENDHERO_cs_REQ packet = new GameProtocol.GETFRIENDHERO_cs_REQ();
        dxd(GameProtocol.PROTODEF.GETFRIENDHERO_REQ, packet, typeof(GameProtocol.GETFRIENDHERO_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// HEROSLEEP with the hero type as its only field.
    /// </summary>
    public void dvr(int heroType)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;

        GameProtocol.HEROSLEEP_cs_REQ packet = new GameProtocol.HEROSLEEP_cs_REQ();
        packet.HeroType = heroType;

        dxd(GameProtocol.PROTODEF.HEROSLEEP_REQ, packet, typeof(GameProtocol.HEROSLEEP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// CONSIGNSOLDER with the id as given.
    /// </summary>
    public void dvt(ulong id)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.CONSIGNSOLDER_cs_REQ packet = new GameProtocol.CONSIGNSOLDER_cs_REQ();
        packet.Id = id;
        dxd(GameProtocol.PROTODEF.CONSIGNSOLDER_REQ, packet, typeof(GameProtocol.CONSIGNSOLDER_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// id becomes mainid and level becomes subid of DUNGEONENT.
    /// </summary>
    public void dwd(int id, int level)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.DUNGEONENT_cs_REQ packet = new GameProtocol.DUNGEONENT_cs_REQ();
        packet.mainid = id;
        packet.subid = level;
        dxd(GameProtocol.PROTODEF.DUNGEONENT_REQ, packet, typeof(GameProtocol.DUNGEONENT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty PVPCHARM request.
    /// </summary>
    public void dwe()
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.PVPCHARM_cs_REQ packet = new GameProtocol.PVPCHARM_cs_REQ();
        dxd(GameProtocol.PROTODEF.PVPCHARM_REQ, packet, typeof(GameProtocol.PVPCHARM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Writes a STARTWAR_NOTI frame by hand instead of through dxd: a flag byte, two zero bytes, a
    /// two-byte length, the two-byte protocol id and then three strings. The length is then patched
    /// and the bytes are handed to the session.
    /// </summary>
    public void dvr(IPacketInterface session, string execUuid, string playLogPlayMapData)
    {
        MemoryStream memoryStream = new MemoryStream();
        try
        {
            byte b1 = 0;
            // The first byte is whatever AdjustPacketEncode returns for this protocol id, given a
            // starting value of 0.
            byte result = AdjustPacketEncode((BinaryProtocol)GameProtocol.PROTODEF.STARTWAR_NOTI, b1);
            memoryStream.WriteByte(result);
            // Two zero bytes follow the flag byte, one here and one two lines down.
            byte bodyLength = 0;
            memoryStream.WriteByte(bodyLength);
            byte num10 = 0;
            memoryStream.WriteByte(num10);
            // The length starts at FPacket.eaw, and each string's byte count is added to it later;
            // this first write only reserves the two bytes and is overwritten.
            ushort num11 = (ushort)FPacket.eaw;
            // BitConverter.GetBytes uses the machine's byte order, so these two bytes are
            // little-endian on little-endian devices.
            byte[] bytes1 = System.BitConverter.GetBytes(num11);
            memoryStream.Write(bytes1, 0, 2);
            // The protocol id is written in the same two-byte form right after the length.
            ushort num12 = (ushort)GameProtocol.PROTODEF.STARTWAR_NOTI;
            byte[] bytes2 = System.BitConverter.GetBytes(num12);
            memoryStream.Write(bytes2, 0, 2);
            GameClient client = (GameClient)session.m_PlayerSessionProxy.m_Owner;
            // The three strings are appended in a fixed order: execUuid, then the map data, then
            // the AES key bytes. Each call returns the number of bytes it added, and those
            // counts are summed into the length below.
            int num13 = FPacket.ebs(memoryStream, execUuid);
            int num14 = FPacket.ebs(memoryStream, playLogPlayMapData);
            int num15 = FPacket.ebs(memoryStream, Aes.Instance.m_Key);
            // Seeks to offset FPacket.ebf so that the next two-byte write overwrites the stream
            // there instead of appending. For the length to land on its placeholder, ebf must be
            // that placeholder's offset.
            long num16 = memoryStream.Seek((long)FPacket.ebf, SeekOrigin.Begin);

            // The total is kept in a ushort. Example: if the three strings add 10, 40 and 16
            // bytes, eaw + 66 is written; a sum above 65535 wraps around modulo 65536.
            num11 += (ushort)num13;
            num11 += (ushort)num14;
            num11 += (ushort)num15;
            byte[] bytes3 = System.BitConverter.GetBytes(num11);
            memoryStream.Write(bytes3, 0, 2);
            // ToArray copies the whole stream whatever the current position is, and eau on
            // ObjectPool<FPacket>.mdy builds the packet from that array with offset 0 and the
            // patched length.
            FPacket packet = ObjectPool<FPacket>.mdy.eau(memoryStream.ToArray(), 0, (int)num11);
            // The finished packet goes out through a method on the session itself, not through
            // dxd.
            session.__ne77b9a9ae9e30b0dbdb6f510(packet);
        }
        finally
        {
            // The finally block disposes the stream whether building or sending threw or not.
            if (memoryStream != null)
                ((System.IDisposable)memoryStream).Dispose();
        }
    }
    /// <summary>
    /// Sends MAPLOADREQUEST with a one-byte body of value 1, through the dxd overload that takes
    /// raw bytes and an explicit session.
    /// </summary>
    public void LoadMapOne(PlayerSessionProxy session)
    {
        byte[] data = new byte[1] { 1 };
        System.ArraySegment<byte> arraySegment = new System.ArraySegment<byte>(data);
        
        dxd((ushort)GameProtocol.PROTODEF.MAPLOADREQUEST, arraySegment, session);
        FPacket.eav.dww("request load map");
    }

    public void LoadMap(PlayerSessionProxy session)
    {
        // The body is 5000 * 2 + 22 = 10022 bytes, each set to 12, and it is sent as
        // MAPLOADRESPONSE on the given session.
        byte[] data = new byte[5000 * 2 + 22];
        for(int i=0;i< 5000 * 2 + 22; i++)
        {
            data[i] = 12;
        }
        System.ArraySegment<byte> arraySegment = new System.ArraySegment<byte>(data);
        
        dxd((ushort)GameProtocol.PROTODEF.MAPLOADRESPONSE, arraySegment, session);
        FPacket.eav.dww("request save map");   
    }

    /// <summary>
    /// idx is sent as TILTMAINSIGHT's TiltCount.
    /// </summary>
    public void dvs(int idx)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;

        GameProtocol.TILTMAINSIGHT_cs_REQ packet = new GameProtocol.TILTMAINSIGHT_cs_REQ();
        packet.TiltCount = idx;

        dxd(GameProtocol.PROTODEF.TILTMAINSIGHT_REQ, packet, typeof(GameProtocol.TILTMAINSIGHT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Uses the same LOADWARINFO protocol id as send_for_replay_war, but also sends HeroId and the
    /// data ReplayManager.Instance.GetReplayData() returns at send time.
    /// </summary>
    public void CS_SaveReplayData_Request(ulong Key, ulong HeroId)
    {
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;

        GameProtocol.LOADWARINFO_cs_REQ packet = new GameProtocol.LOADWARINFO_cs_REQ();
        packet.Key = Key;
        packet.HeroId = HeroId;
        packet.WebManagerWithServerIoData = ReplayManager.Instance.GetReplayData();

        dxd(GameProtocol.PROTODEF.LOADWARINFO_REQ, packet, typeof(GameProtocol.LOADWARINFO_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    //cs_-------------------
    public void dvr(ulong id, int type, uint count, int value1, int value2) { }
    public void dvt(ulong id, int type, ulong targetId) { }
    public void dwg(ulong id, int type, ulong targetId, int value) { }
    public void dwh(ulong id, int type, ulong targetId, int value) { }
    public void dvu(ulong id, ulong targetId, ulong subId, int value1, int value2) { }
    public void dvu(ulong id, int type, ulong targetId) { }
    public void dvv(ulong id, int type, ulong targetId) { }
    /// <summary>
    /// productId, platformType, data and cash go unchanged into BUYGEM.
    /// </summary>
    public void dwi(int productId, int data, int cash, int platformType)
    {

        FPacket.eav.dww("request Purchase Gem");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUYGEM_cs_REQ packet = new GameProtocol.BUYGEM_cs_REQ();
        packet.productId = productId;
        packet.platformType = platformType;
        packet.Data = data;
        packet.Cash = cash;
        dxd(GameProtocol.PROTODEF.BUYGEM_REQ, packet, typeof(GameProtocol.BUYGEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    public void dvr(ulong key, int type) { }


    /// <summary>
    /// Fills BUYRESOURCE with itemId as Itemid, data as Data and cash as Cash.
    /// </summary>
    public void dvr(int itemId, int data, int cash, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request Purchase Resources ");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUYRESOURCE_cs_REQ packet = new GameProtocol.BUYRESOURCE_cs_REQ();
        packet.Itemid = itemId;
        packet.Data = data;
        packet.Cash = cash;
        dxd(GameProtocol.PROTODEF.BUYRESOURCE_REQ, packet, typeof(GameProtocol.BUYRESOURCE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// The cheat name is sent as CHEAT's Cheat string.
    /// </summary>
    public void dvr(string enumname)
    {
        FPacket.eav.dww("request Cheat Request.");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.CHEAT_cs_REQ packet = new GameProtocol.CHEAT_cs_REQ();
        packet.Cheat = enumname;
        dxd(GameProtocol.PROTODEF.CHEAT_REQ, packet, typeof(GameProtocol.CHEAT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// id and type form ObjId through GenerateID.dxl; reduce is ReduceGem and bcash is IsGemReduce
    /// of BUILD_REDUCEFINISHTIME.
    /// </summary>
    public void SendUpgradeFinishNowPacket(ulong id, int type, int reduce, bool bcash)
    {
        FPacket.eav.dww("request Build Building Finish now.");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ packet = new GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ();
        packet.ObjId = GenerateID.dxl(id, Relation.OBJECT, type);
        packet.ObjType = type;
        packet.ReduceGem = reduce;
        packet.IsGemReduce = bcash;
        dxd(GameProtocol.PROTODEF.BUILD_REDUCEFINISHTIME_REQ, packet, typeof(GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

    }
    /// <summary>
    /// Here id is the object type: it goes into GenerateID.dxl with key and is sent as ObjType. The
    /// returned resource, its type and the silo flag follow, then silo entries if the list is
    /// non-null.
    /// </summary>
    public void SendUpgradeCancelPacket(ulong key, int id, RscTypeEnum resourceType, int returnResource, bool isAddToSilo, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request Cancel Build Building");
        IPacketInterface session = MyGameManager.instance.m_ActivePlayer.dor;
        GameProtocol.BUILD_CANCELBUILD_cs_REQ packet = new GameProtocol.BUILD_CANCELBUILD_cs_REQ();
        packet.ObjId = GenerateID.dxl(key, Relation.OBJECT, id);
        packet.ObjType = id;
        packet.ResourceType = (int)resourceType;
        packet.ReturnResourceValue = returnResource;
        packet.IsAddToSilo = isAddToSilo;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        dxd(GameProtocol.PROTODEF.BUILD_CANCELBUILD_REQ, packet, typeof(GameProtocol.BUILD_CANCELBUILD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

    }
    /// <summary>
    /// Empty NEXTSTAGE request.
    /// </summary>
    public void GoToStage()
    {
        FPacket.eav.dww("request DefenseResultRequest");
        var packet = new GameProtocol.NEXTSTAGE_cs_REQ();
        dxd(GameProtocol.PROTODEF.NEXTSTAGE_REQ, packet, typeof(GameProtocol.NEXTSTAGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Logs, then sends the same combat report as dvv, including its connection-state check.
    /// </summary>
    public void dwk()
    {
        FPacket.eav.dww("request NoEndWarResultRequest");
        dvv();
    }
    /// <summary>
    /// Copies the two roll flags, the item id and the cost into RUNGACHA.
    /// </summary>
    public void Send(bool bRollUpperLimit, int itemId, int cost, bool bRollBonus, int subGem = 0, int subResType = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RunGachaRequest");
        var packet = new GameProtocol.RUNGACHA_cs_REQ();
        packet.bRollUpperLimit = bRollUpperLimit;
        packet.itemId = itemId;
        packet.cost = cost;
        packet.rollBonus = bRollBonus;
        dxd(GameProtocol.PROTODEF.RUNGACHA_REQ, packet, typeof(GameProtocol.RUNGACHA_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sends BUILDINGWITHDRAW for Selected with the given totals. When AIHelper.fjx(Selected) is
    /// true, each building of the same class found through the player's czx lookup is added to
    /// MultiResourceSiloList.
    /// </summary>
    public void SendWithdrawRequest(AIObject Selected, int totalCount, int totalCounter)
    {
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        FPacket.eav.dww("request BuildingWithdrawRequest");
        var packet = new GameProtocol.BUILDINGWITHDRAW_cs_REQ();
        packet.ObjId = id;
        packet.ObjType = type;
        packet.ObjTotalCount = totalCount;
        packet.ObjTotalCounter = totalCounter;

        if (AIHelper.fjx(Selected))
        {
            // The lookup is keyed by Selected's m_ObjectClassType and may return null, which
            // leaves the silo list empty.
            var otherHouseList = MyGameManager.instance.m_ActivePlayer.czx.__nf299791cddd3d6664f667084().dbf(Selected.m_AIRecord.m_ObjectClassType);

            if (otherHouseList != null)
            {
                foreach (var data in otherHouseList)
                {
                    var temp = new GameProtocol.ResourceSilo();
                    // These ids use each house's own m_Relation instead of Relation.OBJECT, and
                    // the result is narrowed to int.
                    temp.ObjId = (int)GenerateID.dxl(data.Value.m_UniqueId, data.Value.m_AIO.m_Relation, (int)data.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum);
                    temp.ObjType = (int)data.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum;
                    temp.ObjCounter = data.Value.m_AIO.m_Counter;
                    packet.MultiResourceSiloList.Add(temp);
                }

            }
        }
        dxd(GameProtocol.PROTODEF.BUILDINGWITHDRAW_REQ, packet, typeof(GameProtocol.BUILDINGWITHDRAW_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// ENDWITHDRAW carries only the building's id and type.
    /// </summary>
    public void SendWithdrawCompleteRequest(AIObject Selected, int count)
    {
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        FPacket.eav.dww("request EndWithdrawRequest");
        var packet = new GameProtocol.ENDWITHDRAW_cs_REQ();
        packet.ObjId = id;
        packet.ObjType = type;
        dxd(GameProtocol.PROTODEF.ENDWITHDRAW_REQ, packet, typeof(GameProtocol.ENDWITHDRAW_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Equips or unequips through UNITEQUIP. id and ItemId fill Id and GachaItemId1, symKey with
    /// type forms SubId, ItemType goes to SubType2, and the second id fields are always 0. Bank and
    /// lumber-house silos and the two silo limits are attached.
    /// </summary>
    public void SendAIUnGacha(int id, ulong symKey, ObjectTypeEnum type, int ItemId, int ItemType,List<UnitSettingLog> _equceItems)
    {
        FPacket.eav.dww("request UnitEquipRequest");
        var packet = new GameProtocol.UNITEQUIP_cs_REQ();
        packet.Id = id;
        int subId = (int)GenerateID.dxl(symKey, Relation.OBJECT, (int)type);
        int subType = (int)type;
        packet.SubId = subId;
        packet.SubType = subType;
        packet.GachaItemId1 = ItemId;
        packet.GachaItemId2 = 0;
        packet.SubType2 = ItemType;
        packet.SubId2 = 0;
        var itembank = MyGameManager.instance.m_ActivePlayer.czn;
        // Bank silos come first in MultiResourceSiloList, then lumber houses. Either lookup may
        // return null, and its block is then skipped.
        var BankList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.BANK);
        if (BankList != null)
        foreach (var item in BankList)
        {
            var aiobj = item.Value.m_AIO;
            int bankId = (int)GenerateID.dxl(item.Key, Relation.OBJECT, (int)aiobj.m_AIRecord.m_ObjectTypeEnum);
            int bankType = (int)aiobj.m_AIRecord.m_ObjectTypeEnum;

            var temp = new GameProtocol.ResourceSilo();
            temp.ObjId = bankId;
            temp.ObjType = bankType;
            temp.ObjCounter = aiobj.m_Counter;
            packet.MultiResourceSiloList.Add(temp);
        }
        var LumberList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.LUMBERHOUSE);
        if (LumberList != null)
            foreach (var item in LumberList)
            {
                var aiobj = item.Value.m_AIO;
                int bankId = (int)GenerateID.dxl(item.Key, Relation.OBJECT, (int)aiobj.m_AIRecord.m_ObjectTypeEnum);
                int bankType = (int)aiobj.m_AIRecord.m_ObjectTypeEnum;

                var temp = new GameProtocol.ResourceSilo();
                temp.ObjId = bankId;
                temp.ObjType = bankType;
                temp.ObjCounter = aiobj.m_Counter;
                packet.MultiResourceSiloList.Add(temp);
            }

        // Each unit log maps m_NIDItem to ObjId, m_iChangeValue to ObjCounter and m_iLevel to
        // ObjType; a null list adds nothing.
        if (_equceItems != null)
        {
            for (int i = 0; i < _equceItems.Count; i++)
            {
                GameProtocol.UnitSetting _unitSetting = new GameProtocol.UnitSetting();
                _unitSetting.ObjId = (int)_equceItems[i].m_NIDItem;
                _unitSetting.ObjCounter = _equceItems[i].m_iChangeValue;
                _unitSetting.ObjType = _equceItems[i].m_iLevel;
                packet.MultiResourceUnitList.Add(_unitSetting);
            }
        }


        int gold = 0;
        int goldlimit = 0;
        // dbf fills two out values for each silo type. Only the second, held in goldlimit and
        // woodlimit, is sent, as SiloGold and SiloLumber.
        MyGameManager.instance.m_ActivePlayer.dbf(ObjectTypeEnum.RSC_SILO_GOLD, out gold, out goldlimit);
        int wood = 0;
        int woodlimit = 0;
        MyGameManager.instance.m_ActivePlayer.dbf(ObjectTypeEnum.RSC_SILO_LUMBER, out wood, out woodlimit);
        packet.SiloGold = goldlimit;
        packet.SiloLumber = woodlimit;
        dxd(GameProtocol.PROTODEF.UNITEQUIP_REQ, packet, typeof(GameProtocol.UNITEQUIP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);

    }
    /// <summary>
    /// The first argument is sent as GachaId and the second as ItemId; the resource type and return
    /// value follow as given.
    /// </summary>
    public void SendItemSell(int itemId, int gachaId, RscTypeEnum rscType, int CancelValue)
    {
        FPacket.eav.dww("request SellGachaItemRequest");
        var packet = new GameProtocol.SELLGACHAITEM_cs_REQ();
        packet.GachaId = itemId;
        packet.ItemId = gachaId;
        packet.ResourceType = (int)rscType;
        packet.ReturnResourceValue = CancelValue;
        dxd(GameProtocol.PROTODEF.SELLGACHAITEM_REQ, packet, typeof(GameProtocol.SELLGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// REDUCETIME for Selected with both reduce amounts, the resource type and the gem count; the
    /// id goes through GenerateID.dxl and is narrowed to int.
    /// </summary>
    public void SendReduceTimeWithItemPacket(AIObject Selected, int goldReduce, int woodReduce, RscTypeEnum rscType, int gem)
    {
        FPacket.eav.dww("request ReduceTimeRequest");
        var packet = new GameProtocol.REDUCETIME_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.ReduceGold = goldReduce;
        packet.ReduceWood = woodReduce;
        packet.ResourceType = (int)rscType;
        packet.ReduceGem = gem;
        dxd(GameProtocol.PROTODEF.REDUCETIME_REQ, packet, typeof(GameProtocol.REDUCETIME_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// UPGRADEGACHAITEM for Selected: goldUpgrade is AddGold and isResourceType is UseResourceType,
    /// and itemId1 and itemType1 name one consumed item, both 0 by default.
    /// </summary>
    public void SendUpgradeGachaItemRequest(AIObject Selected, int goldUpgrade, bool isReduceGachaTime, int reduceGem, int isResourceType, int itemId1 = 0, int itemType1 = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request UpgradeGachaItemRequest");
        var packet = new GameProtocol.UPGRADEGACHAITEM_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.Id = id;
        packet.ObjType = type;
        packet.AddGold = goldUpgrade;
        packet.ReduceAddTime = isReduceGachaTime;
        packet.ReduceGem = reduceGem;
        packet.UseResourceType = isResourceType;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        packet.UseGachaId1 = itemId1;
        packet.UseGachaType1 = itemType1;

        dxd(GameProtocol.PROTODEF.UPGRADEGACHAITEM_REQ, packet, typeof(GameProtocol.UPGRADEGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// ENDUPGRADEGACHAITEM with Selected's id and type and the slot index.
    /// </summary>
    public void SendBuildingProduceFinish(AIObject Selected, int index)
    {
        FPacket.eav.dww("request EndUpgradeGachaItemRequest");
        var packet = new GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.Id = id;
        packet.ObjType = type;
        packet.Index = index;
        dxd(GameProtocol.PROTODEF.ENDUPGRADEGACHAITEM_REQ, packet, typeof(GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Same fields as the previous request plus the cost, sent as IMMEDIATELYUPGRADEGACHAITEM.
    /// </summary>
    public void WriteBuffProduceTimeRequest(AIObject Selected, int index, int cost)
    {
        FPacket.eav.dww("request ImmediatelyUpgradeGachaItemRequest");
        var packet = new GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.Id = id;
        packet.ObjType = type;
        packet.Index = index;
        packet.Cost = cost;
        dxd(GameProtocol.PROTODEF.IMMEDIATELYUPGRADEGACHAITEM_REQ, packet, typeof(GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// CANCELUPGRADEGACHAITEM puts all silos in one VisitorGachaCollectionList: the caller's _List
    /// first, then each bank, then each lumber house found on the player.
    /// </summary>
    public void ReqPayForSiegeUpgradeCancel(AIObject Selected, int index, int count, RscTypeEnum _resourceType, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request CancelUpgradeGachaItemRequest");
        var packet = new GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.Id = id;
        packet.ObjType = type;
        packet.Index = index;
        packet.Count = count;
        packet.UseResourceType = (int)_resourceType;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        var otherHouseList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.BANK);

        if (otherHouseList != null)
        {
            foreach (var data in otherHouseList)
            {
                var temp2 = data.Value.m_AIO;
                // The generated id is narrowed to int and then converted to ulong for
                // GachaInfo.Id, unlike the caller's entries above, which keep the full value.
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.GachaInfo();
                packParam.Id = (ulong)temp;
                packParam.ObjType = temp3;
                packParam.Counter = temp2.m_Counter;
                packet.VisitorGachaCollectionList.Add(packParam);
            }
        }

        var otherHouseList2 = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.LUMBERHOUSE);

        if (otherHouseList2 != null)
        {
            foreach (var data in otherHouseList2)
            {
                var temp2 = data.Value.m_AIO;
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.GachaInfo();
                packParam.Id = (ulong)temp;
                packParam.ObjType = temp3;
                packParam.Counter = temp2.m_Counter;
                packet.VisitorGachaCollectionList.Add(packParam);
            }
        }
        dxd(GameProtocol.PROTODEF.CANCELUPGRADEGACHAITEM_REQ, packet, typeof(GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GRADEUPGACHAITEM puts reduceGem in UseResourceType and goldGradeUp in GoldGradeUp. Id and
    /// ObjType are set only when Selected is null and isReduceGachaTime is true; then Id is count
    /// and ObjType is 2, and otherwise both keep their defaults.
    /// </summary>
    public void dvs(AIObject Selected, int count, bool isReduceGachaTime, int goldGradeUp, int reduceGem , int itemId1 = 0, int itemType1 =0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request GradeUpGachaItemRequest");
        var packet = new GameProtocol.GRADEUPGACHAITEM_cs_REQ();
        packet.UseResourceType = reduceGem;
        if (Selected == null)
        {
            if(isReduceGachaTime)
            {
                packet.Id = count;
                packet.ObjType = 2;
            }
        }

        packet.GoldGradeUp = goldGradeUp;
        dxd(GameProtocol.PROTODEF.GRADEUPGACHAITEM_REQ, packet, typeof(GameProtocol.GRADEUPGACHAITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// SHOPBUYITEM with type, id, resource type, count and the gacha flag, followed by bank and
    /// lumber-house entries built like those of the cancel request.
    /// </summary>
    public void dvr(ObjectTypeEnum type, int id, RscTypeEnum rscType, int value, bool isGacha)
    {
        FPacket.eav.dww("request ShopBuyItemRequest");
        var packet = new GameProtocol.SHOPBUYITEM_cs_REQ();
        packet.ObjType = (int)type;
        packet.ObjId = id;
        packet.RscType = (int)rscType;
        packet.BuyCount = value;
        packet.IsGachaBuy = isGacha;
        var otherHouseList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.BANK);

        if (otherHouseList != null)
        {
            foreach (var data in otherHouseList)
            {
                var temp2 = data.Value.m_AIO;
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.GachaInfo();
                packParam.Id = (ulong)temp;
                packParam.ObjType = temp3;
                packParam.Counter = temp2.m_Counter;
                packet.VisitorGachaCollectionList.Add(packParam);
            }
        }

        var otherHouseList2 = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.LUMBERHOUSE);

        if (otherHouseList2 != null)
        {
            foreach (var data in otherHouseList2)
            {
                var temp2 = data.Value.m_AIO;
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.GachaInfo();
                packParam.Id = (ulong)temp;
                packParam.ObjType = temp3;
                packParam.Counter = temp2.m_Counter;
                packet.VisitorGachaCollectionList.Add(packParam);
            }
        }
        dxd(GameProtocol.PROTODEF.SHOPBUYITEM_REQ, packet, typeof(GameProtocol.SHOPBUYITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// CONTINENTCASTLECHANGE for Selected with subid and cost. Bank silos and then lumber-house
    /// silos go to MultiResourceSiloList as ResourceSilo entries.
    /// </summary>
    public void ReqPayForSiegeUpgrade(AIObject Selected, int subid, int cost)
    {
        FPacket.eav.dww("request ChangeAIObjectRequest");
        var packet = new GameProtocol.CONTINENTCASTLECHANGE_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.SubId = subid;
        packet.SubCost = cost;
        
        var itemBank = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.BANK);
        if (itemBank != null)
            foreach (var itemData in itemBank)
            {
                var temp2 = itemData.Value.m_AIO;
                var temp = (int)GenerateID.dxl(itemData.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;

                var temp4 = new GameProtocol.ResourceSilo() { ObjId = temp, ObjType = temp3, ObjCounter = temp2.m_Counter };
                 packet.MultiResourceSiloList.Add(temp4);
            }

        var otherHouseList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.LUMBERHOUSE);

        if (otherHouseList != null)
        {
            foreach (var data in otherHouseList)
            {
                var temp2 = data.Value.m_AIO;
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.ResourceSilo();
                packParam.ObjId = temp;
                packParam.ObjType = temp3;
                packParam.ObjCounter = temp2.m_Counter;
                packet.MultiResourceSiloList.Add(packParam);
            }
        }
        dxd(GameProtocol.PROTODEF.CONTINENTCASTLECHANGE_REQ, packet, typeof(GameProtocol.CONTINENTCASTLECHANGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// ENDCONTINENTCASTLECHANGE with Selected's id, type and sub.
    /// </summary>
    public void SendChangeCompleteRequest(AIObject Selected, int sub)
    {
        FPacket.eav.dww("request EndChangeAIObjectRequest");
        var packet = new GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.SubId = sub;
        dxd(GameProtocol.PROTODEF.ENDCONTINENTCASTLECHANGE_REQ, packet, typeof(GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// IMMEDIATELYCONTINENTCASTLECHANGE with subid and cost.
    /// </summary>
    public void WriteBonusActionTimeRequest(AIObject Selected, int subid, int cost)
    {
        FPacket.eav.dww("request ImmediatelyChangeAIObjectRequest");
        var packet = new GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.SubId = subid;
        packet.cost = cost;
        dxd(GameProtocol.PROTODEF.IMMEDIATELYCONTINENTCASTLECHANGE_REQ, packet, typeof(GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sells a building: its id and type, and the resource amount and type the sale pays. The
    /// reply is SSellBuildingResponse. Every building's TrySell sends it under its own name.
    /// </summary>
    public void SendSellRequest(AIObject Selected, int rsc, RscTypeEnum rscType)
    {
        FPacket.eav.dww("request SellBuildingRequest");
        var packet = new GameProtocol.SELLBUILDING_cs_REQ();
        // The object id passes through GenerateID.dxl with Relation.OBJECT and is narrowed to int;
        // the type comes from m_AIRecord.
        packet.ObjId = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        packet.ObjType = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.cost = rsc;
        packet.UseResourceType = (int)rscType;
        dxd(GameProtocol.PROTODEF.SELLBUILDING_REQ, packet, typeof(GameProtocol.SELLBUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// TrySell, Send_AIEvent_Sell, RequestFieldObjectRemove and the static
    /// SendPacket_GUISellCommand_Outer all send SELLBUILDING with their arguments unchanged.
    /// </summary>
    public void TrySell(AIObject Selected, int rsc, RscTypeEnum rscType) { SendSellRequest(Selected, rsc, rscType); }
    public void Send_AIEvent_Sell(AIObject Selected, int rsc, RscTypeEnum rscType) { SendSellRequest(Selected, rsc, rscType); }
    public void RequestFieldObjectRemove(AIObject Selected, int rsc, RscTypeEnum rscType) { SendSellRequest(Selected, rsc, rscType); }
    public static void SendPacket_GUISellCommand_Outer(AIObject Selected, int rsc, RscTypeEnum rscType) { instance.SendSellRequest(Selected, rsc, rscType); }

    /// <summary>
    /// CANCELCONTINENTCASTLECHANGE with sub, cost and resource type, then bank and lumber-house
    /// silos in MultiResourceSiloList.
    /// </summary>
    public void dvr(AIObject Selected, int sub, int cost, RscTypeEnum rscType)
    {
        FPacket.eav.dww("request CancelChangeAIObjectRequest");
        var packet = new GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.SubId = sub;
        packet.cost = cost;
        packet.UseResourceType = (int)rscType;

        var itembank = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.BANK);
        if (itembank != null)
            foreach (var itemData in itembank)
            {
                var temp2 = itemData.Value.m_AIO;
                var temp = (int)GenerateID.dxl(itemData.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;

                var temp4 = new GameProtocol.ResourceSilo() { ObjId = temp, ObjType = temp3, ObjCounter = temp2.m_Counter };
                packet.MultiResourceSiloList.Add(temp4);
            }
        var otherHouseList = MyGameManager.instance.m_ActivePlayer.dbf(ObjectClassTypeEnum.LUMBERHOUSE);

        if (otherHouseList != null)
        {
            foreach (var data in otherHouseList)
            {
                var temp2 = data.Value.m_AIO;
                var temp = (int)GenerateID.dxl(data.Key, Relation.OBJECT, (int)temp2.m_AIRecord.m_ObjectTypeEnum);
                var temp3 = (int)temp2.m_AIRecord.m_ObjectTypeEnum;
                var packParam = new GameProtocol.ResourceSilo();
                packParam.ObjId = temp;
                packParam.ObjType = temp3;
                packParam.ObjCounter = temp2.m_Counter;
                packet.MultiResourceSiloList.Add(packParam);
            }
        }
        dxd(GameProtocol.PROTODEF.CANCELCONTINENTCASTLECHANGE_REQ, packet, typeof(GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// PROCESSGEM: reduceGem is ProcessGem, the mining object's id and type fill ReduceGemObjId and
    /// ReduceGemObjType, cost is ObtainGold, and ObtainWood and UseFreeMachine are fixed to 0.
    /// </summary>
    public void dvr(int reduceGem, ulong miningId, ObjectTypeEnum miningType, int mineryCount, int cost)
    {
        FPacket.eav.dww("request ProcessGemRequest");
        var packet = new GameProtocol.PROCESSGEM_cs_REQ();
        packet.ProcessGem = reduceGem;
        int id = (int)GenerateID.dxl(miningId, Relation.OBJECT, (int)miningType);
        int type = (int)miningType;
        packet.ReduceGemObjId = id;
        packet.ReduceGemObjType = type;
        packet.ObtainGold = cost;
        packet.ObtainWood = 0;
        packet.UseFreeMachine = 0;
        dxd(GameProtocol.PROTODEF.PROCESSGEM_REQ, packet, typeof(GameProtocol.PROCESSGEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Sends each arranged item's id, type and current map location in one EDITBUILDING. items must
    /// be non-null, and each m_Object must have an AI object.
    /// </summary>
    public void dvr(List<ArrangeIsoItem> items)
    {
        FPacket.eav.dww("request EditBuildingRequest");
        var packet = new GameProtocol.EDITBUILDING_cs_REQ();
        for (int i = 0; i < items.Count; i++)
        {
            int id = (int)GenerateID.dxl(items[i].m_Object.m_UniqueId, Relation.OBJECT, (int)items[i].m_Object.m_AIO.m_AIRecord.m_ObjectTypeEnum);
            int type = (int)items[i].m_Object.m_AIO.m_AIRecord.m_ObjectTypeEnum;
            var temp = new GameProtocol.EDITBUILDINGRECORDREQ();
            temp.Id = id;
            temp.ObjType = type;
            // The location is cast to int, which drops any fraction.
            temp.LocX = (int)items[i].m_Object.m_CurrentMapLocIndex.x;
            temp.LocY = (int)items[i].m_Object.m_CurrentMapLocIndex.y;
            packet.EditBuildingList.Add(temp);
        }
        
        dxd(GameProtocol.PROTODEF.EDITBUILDING_REQ, packet, typeof(GameProtocol.EDITBUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty GETPVECLEAREDMAP request.
    /// </summary>
    public void ReqPveClearList()
    {
        FPacket.eav.dww("request GetClearPveMapList");
       var packet  = new GameProtocol.GETPVECLEAREDMAP_cs_REQ();
       dxd(GameProtocol.PROTODEF.GETPVECLEAREDMAP_REQ, packet, typeof(GameProtocol.GETPVECLEAREDMAP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Prepares a PvE war: the request carries the map id and the checksum that
    /// PveMapFileManager.egu.mos returns for it.
    /// </summary>
    public void dvw(int pveMapID)
    {
        FPacket.eav.dww("request ReadyPveWarRequest");
        GameProtocol.READYPVEWAR_cs_REQ packet = new GameProtocol.READYPVEWAR_cs_REQ();
        packet.iPveMapId = pveMapID;
        packet.ClientCheckSum = PveMapFileManager.egu.mos(pveMapID);
        // A non-empty checksum switches egv to PVEDISK before sending. Otherwise only the log line
        // differs, and the empty checksum is sent.
        if (packet.ClientCheckSum != string.Empty)
        {
            FPacket.eav.dww("try use pve disk :" + pveMapID.ToString());
            PveMapFileManager.egu.egv = PVEMAPSAVE_STATE.PVEDISK;
        }
        else
        {
            FPacket.eav.dww("cannot load pve disk and just request server :" + pveMapID.ToString());
        }
           
        dxd(GameProtocol.PROTODEF.READYPVEWAR_REQ, packet, typeof(GameProtocol.READYPVEWAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// cBaseSequence is STARTPVEWAR's only field.
    /// </summary>
    public void dvv(ulong cBaseSequence)
    {
        FPacket.eav.dww("request StartPveWarRequest");
        GameProtocol.STARTPVEWAR_cs_REQ packet = new GameProtocol.STARTPVEWAR_cs_REQ();
        packet.cBaseSequence = cBaseSequence;
        dxd(GameProtocol.PROTODEF.STARTPVEWAR_REQ, packet, typeof(GameProtocol.STARTPVEWAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty ENDPVEWAR request.
    /// </summary>
    public void PveCancel()
    {
        FPacket.eav.dww("request EndPveWarRequest");
        GameProtocol.ENDPVEWAR_cs_REQ packet = new GameProtocol.ENDPVEWAR_cs_REQ();
        dxd(GameProtocol.PROTODEF.ENDPVEWAR_REQ, packet, typeof(GameProtocol.ENDPVEWAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Reports a PvE battle from the same czm as dvv, but without revenge, buffs, enemy heroes or
    /// friend heroes, and adds BossAllDie. No connection-state check is made before sending.
    /// </summary>
    public void dwn()
    {
        FPacket.eav.dww("request EndPveWarResultRequest");

        var packet = new GameProtocol.ENDPVEWAR_RESULT_cs_REQ();

        CombatResult tempCombatresult = MyGameManager.instance.m_ActivePlayer.czm;
        packet.PveId = tempCombatresult.m_PveMapID;
        packet.CombatResultInLogin = tempCombatresult.m_CombatResultInLogin;
        packet.DesPve = tempCombatresult.m_EnemyCastleDestruct;
        packet.Victory = tempCombatresult.m_Victory;
        packet.ElapsedTime = (int)tempCombatresult.m_ElapsedTime;

        // Resource buildings and destroyed buildings are written the same way as in dvv, with
        // Relation.ENEMY ids.
        foreach (KeyValuePair<ulong, IdValueContainer> tempkv in tempCombatresult.m_ResourceBuildingList)
        {
            GameProtocol.RESOURCEBUILDINGDATA tempdata = new GameProtocol.RESOURCEBUILDINGDATA();
            tempdata.Id = GenerateID.dxl(tempkv.Value.m_Id, Relation.ENEMY, (int)tempkv.Value.m_Type);
            tempdata.Counter = (int)tempkv.Value.m_Counter;
            packet.ResourceBuildingData.Add(tempdata);
        }

        foreach (KeyValuePair<ulong, IdContainer> TempUnit in tempCombatresult.m_DestructBuildingList)
        {
            GameProtocol.DESTRUCTSUCCESSBUILDINGDATA data = new GameProtocol.DESTRUCTSUCCESSBUILDINGDATA();
            data.Id = GenerateID.dxl(TempUnit.Value.m_Id, Relation.ENEMY, (int)TempUnit.Value.m_Type);
            data.Type = (int)TempUnit.Value.m_Type;
            packet.DestructBuildingData.Add(data);
        }

        // Castle gold and wood become RewardGold and RewardWood here.
        packet.RewardGold = (int)tempCombatresult.m_GoldFromCastle;
        packet.RewardWood = (int)tempCombatresult.m_WoodFromCastle;

        // The same zero-id and friend-hero filters as in dvv apply to attack units, although
        // friend heroes themselves are not sent here.
        foreach (KeyValuePair<ulong, GachaCombatUnit> TempUnit in tempCombatresult.m_DicAttackUnit)
        {
            if (TempUnit.Value.m_ItemID == 0)
            {
                continue;
            }

            bool IsMyFriend = false;
            for (int i = 0; i < tempCombatresult.m_ListMyFriendHero.Count; i++)
            {
                if (tempCombatresult.m_ListMyFriendHero[i].m_iGachaItemID == TempUnit.Value.m_ItemID)
                {
                    IsMyFriend = true;
                    break;
                }
            }

            if (IsMyFriend)
                continue;

            GameProtocol.GACHACOMBATUNIT data = new GameProtocol.GACHACOMBATUNIT();
            data.EnumId = TempUnit.Value.m_ItemID;
            data.EnumType = (int)TempUnit.Value.m_ObjType;
            data.Level = TempUnit.Value.m_iLevel;
            data.Deploy = TempUnit.Value.m_iNumDeploy;
            data.KilledCount = TempUnit.Value.m_iNumDie;
            data.CampId = TempUnit.Value.m_CampId;
            data.CampType = (int)TempUnit.Value.m_CampType;
            packet.AttackUnit.Add(data);
        }

        for (int i = 0; i < tempCombatresult.m_ListMyHero.Count; i++)
        {
            GameProtocol.GACHACOMBATHERO data3 = new GameProtocol.GACHACOMBATHERO() { EnumType = (int)tempCombatresult.m_ListMyHero[i].m_Type, Level = tempCombatresult.m_ListMyHero[i].m_iLevel, GachaItemId = (ulong)tempCombatresult.m_ListMyHero[i].m_iGachaItemID, Died = tempCombatresult.m_ListMyHero[i].m_bDied };
            for (int j = 0; j < tempCombatresult.m_ListMyHero[i].m_ListHeroBuff.Count; j++)
            {
                GameProtocol.GACHACOMBATBUFF data4 = new GameProtocol.GACHACOMBATBUFF() { EnumType = (int)tempCombatresult.m_ListMyHero[i].m_ListHeroBuff[j].m_Type, Level = tempCombatresult.m_ListMyHero[i].m_ListHeroBuff[j].m_iLevel };
                data3.Buff.Add(data4);
            }
            packet.MyHero.Add(data3);
        }

        // diePveCount sums m_iNumDie over dead defence units whose object type lies between 2400
        // and 2599 inclusive; other types are not counted.
        int diePveCount = 0;
        foreach (KeyValuePair<ulong, Dictionary<ulong, GachaDefenceUnit>> Temp in tempCombatresult.m_DicDieDefenceUnit)
        {
            foreach (KeyValuePair<ulong, GachaDefenceUnit> TempUnit in Temp.Value)
            {
                var unit = TempUnit.Value;
                if (2400 <= (int)unit.m_ObjType && (int)unit.m_ObjType <= 2599)
                    diePveCount += unit.m_iNumDie;
            }
        }

        bool bossAllDie = false;
        // BossAllDie needs at least one expected boss and an exact match. Example: m_iBossCnt 2
        // with counted deaths 1 and 1 gives true; m_iBossCnt 0 always gives false, and so does a
        // sum of 3 against 2.
        if (0 < tempCombatresult.m_iBossCnt && tempCombatresult.m_iBossCnt == diePveCount)
        {
            bossAllDie = true;
        }

        packet.BossAllDie = bossAllDie;

        // The login path uses ENDPVEWAR_NEXT_REQ with the same packet type.
        if (tempCombatresult.m_CombatResultInLogin)
        {
            dxd(GameProtocol.PROTODEF.ENDPVEWAR_NEXT_REQ, packet, typeof(GameProtocol.ENDPVEWAR_RESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        }
        else
        {
            dxd(GameProtocol.PROTODEF.ENDPVEWAR_RESULT_REQ, packet, typeof(GameProtocol.ENDPVEWAR_RESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
        }
    }

    /// <summary>
    /// ENDUPGRADEBUILDING with Selected's generated id and type.
    /// </summary>
    public void SendUpgradeCompleteRequest(AIObject Selected)
    {
        FPacket.eav.dww("request EndUpgradeBuildingRequest");
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        var packet = new GameProtocol.ENDUPGRADEBUILDING_cs_REQ();
        packet.Id = id;
        packet.ObjType = type;
        dxd(GameProtocol.PROTODEF.ENDUPGRADEBUILDING_REQ, packet, typeof(GameProtocol.ENDUPGRADEBUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// ENDBUILDBUILDING with Selected's generated id and type.
    /// </summary>
    public void SendBuildCompleteRequest(AIObject Selected)
    {
        FPacket.eav.dww("request EndBuildBuildingRequest");
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        var packet = new GameProtocol.ENDBUILDBUILDING_cs_REQ();
        packet.Id = id;
        packet.ObjType = type;
        dxd(GameProtocol.PROTODEF.ENDBUILDBUILDING_REQ, packet, typeof(GameProtocol.ENDBUILDBUILDING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty RESETTUTORIAL request, reached through SendForcedFinishTutorial.
    /// </summary>
    public void dwo()
    {
        FPacket.eav.dww("request ResetTutorialRequest");
        var packet = new GameProtocol.RESETTUTORIAL_cs_REQ();
        dxd(GameProtocol.PROTODEF.RESETTUTORIAL_REQ, packet, typeof(GameProtocol.RESETTUTORIAL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// type goes into START_TYPE_CHANGE as startType, under the TUTORIAL_START_TYPE_REQ id.
    /// </summary>
    public void SendNotifyJoinTutorial(ulong type)
    {
        FPacket.eav.dww("request TutorialStartTypeRequest");

        GameProtocol.START_TYPE_CHANGE_cs_REQ packet = new GameProtocol.START_TYPE_CHANGE_cs_REQ();
        packet.startType = type;
        dxd(GameProtocol.PROTODEF.TUTORIAL_START_TYPE_REQ, packet, typeof(GameProtocol.START_TYPE_CHANGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Asks for the tutorial start type. platformType is 0 on Android, 1 on iOS and 3 on any other
    /// platform, the editor included.
    /// </summary>
    public void dvs(bool bLowerVersion)
    {
        FPacket.eav.dww("request TutorialGetTypeRequest");

        GameProtocol.START_TYPE_REQUEST_cs_REQ packet = new GameProtocol.START_TYPE_REQUEST_cs_REQ();
        packet.bIsLowerVersion = bLowerVersion;

        if (Application.platform == RuntimePlatform.Android)
            packet.platformType = 0;
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
            packet.platformType = 1;
        else
            packet.platformType = 3;

        dxd(GameProtocol.PROTODEF.TUTORIAL_START_TYPE_REQUEST_REQ, packet, typeof(GameProtocol.START_TYPE_REQUEST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REQUEST_CREATE for a new guild: GuildID is 0, and the name, level, the enums as ints and the
    /// icon fill GuildInfo. Silos are listed only for a non-null _List.
    /// </summary>
    public void dvr(string guildName, int guildLevel, GuildJoinConditionEnum condition, GuildJoinMethodEnum method, int guildIcon, int ResourceConditionValue, int consumeRsType = 0, int costResourceType = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestCreateRequest");
        var packet = new GameProtocol.REQUEST_CREATE_cs_REQ();
        packet.GuildInfo = new GameProtocol.GuildInfo();
        packet.GuildInfo.GuildID = 0;
        packet.GuildInfo.GuildName = guildName;
        packet.GuildInfo.GuildLevel = guildLevel;
        packet.GuildInfo.JoinConditionType = (int)condition;
        packet.GuildInfo.JoinMethodType = (int)method;
        packet.GuildInfo.GuildInconType = guildIcon;
        packet.ResourceConditionValue = ResourceConditionValue;
        packet.ConsumeRsType = consumeRsType;
        packet.CostResourceType = costResourceType;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        dxd(GameProtocol.PROTODEF.REQUEST_CREATE_REQ, packet, typeof(GameProtocol.REQUEST_CREATE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// Empty GUILD_RANDOMLIST request.
    /// </summary>
    public void dwp()
    {
        FPacket.eav.dww("request GuildRandomListRequest");
        var packet = new GameProtocol.GUILD_RANDOMLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.GUILD_RANDOMLIST_REQ, packet, typeof(GameProtocol.GUILD_RANDOMLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_JOIN with the guild id.
    /// </summary>
    public void SendGuildJoinPacket(int guildid)
    {
        FPacket.eav.dww("request GuildJoinRequest");
        var packet = new GameProtocol.GUILD_JOIN_cs_REQ();
        packet.GuildId = guildid;
        dxd(GameProtocol.PROTODEF.GUILD_JOIN_REQ, packet, typeof(GameProtocol.GUILD_JOIN_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_SEARCH with the name as typed.
    /// </summary>
    public void dvs(string name)
    {
        FPacket.eav.dww("request GuildSearchListRequest");
        var packet = new GameProtocol.GUILD_SEARCH_cs_REQ();
        packet.GuildName = name;
        dxd(GameProtocol.PROTODEF.GUILD_SEARCH_REQ, packet, typeof(GameProtocol.GUILD_SEARCH_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_MEMBER_LIST for guildId, reached through the static SendReqGuildInfo.
    /// </summary>
    public void SendGuildDBInfo(int guildId)
    {
        FPacket.eav.dww("request GuildMemberListRequest");
        var packet = new GameProtocol.GUILD_MEMBER_LIST_cs_REQ();
        packet.GuildId = guildId;
        dxd(GameProtocol.PROTODEF.GUILD_MEMBER_LIST_REQ, packet, typeof(GameProtocol.GUILD_MEMBER_LIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_KICK with the guild and the target's database key.
    /// </summary>
    public void SendGuildKickMember(int guildId, ulong dbkey)
    {
        FPacket.eav.dww("request GuildKickMemberRequest");
        var packet = new GameProtocol.GUILD_KICK_cs_REQ();
        packet.GuildId = guildId;
        packet.TargetDbKey = dbkey;
        dxd(GameProtocol.PROTODEF.GUILD_KICK_REQ, packet, typeof(GameProtocol.GUILD_KICK_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_LEADEVE with the guild id.
    /// </summary>
    public void SendGuildLeave(int guildId)
    {
        FPacket.eav.dww("request GuildLeaveRequest");
        var packet = new GameProtocol.GUILD_LEADEVE_cs_REQ();
        packet.GuildId = guildId;
        dxd(GameProtocol.PROTODEF.GUILD_LEADEVE_REQ, packet, typeof(GameProtocol.GUILD_LEADEVE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_INVITE with the guild and the invited player's key.
    /// </summary>
    public void C2G_InviteRequest(int guildid, ulong key)
    {
        FPacket.eav.dww("request GuildInviteRequest");
        var packet = new GameProtocol.GUILD_INVITE_cs_REQ();
        packet.GuildId = guildid;
        packet.TargetDbKey = key;

        dxd(GameProtocol.PROTODEF.GUILD_INVITE_REQ, packet, typeof(GameProtocol.GUILD_INVITE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GACHAITEMUPEXP for item: its unique id and type are narrowed to int, reduce is IsGemUpLevel
    /// and reduceGem is AddGold. Each item in items adds its unique id, narrowed to int, to
    /// StartExpGachaIds; null lists add nothing.
    /// </summary>
    public void SendToSvrAddExp(GachaItem item, bool reduce, List<GachaItem> items, int reduceGem, int reduceGold = 0, int reduceResourceType = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request GachaItemUpExpRequest");
        var packet = new GameProtocol.GACHAITEMUPEXP_cs_REQ();
        int temp = (int)item.m_UniqueID;
        int temp2 = (int)item.m_ObjectType;

        packet.Id = temp;
        packet.ObjType = temp2;
        packet.IsGemUpLevel = reduce;
        packet.AddGold = reduceGem;

        if(items != null)
        {
            for(int i=0;i<items.Count;i++)
            {
                int subid = 0;
                subid = (int)items[i].m_UniqueID;
                packet.StartExpGachaIds.Add(subid);
            }
        }

        if(_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.UseGold = reduceGold;
        packet.UseResourceType = reduceResourceType;

         dxd(GameProtocol.PROTODEF.GACHAITEMUPEXP_REQ, packet, typeof(GameProtocol.GACHAITEMUPEXP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// GUILD_DELEGATE_AUTHORITY with the guild and the target key.
    /// </summary>
    public void SendGuildDelegate(int guildId, ulong targetDbkey)
    {
        FPacket.eav.dww("request GuildDelegateAuthorityRequest");
        var packet = new GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ();
        packet.GuildId = guildId;
        packet.TargetDbKey = targetDbkey;

        dxd(GameProtocol.PROTODEF.GUILD_DELEGATE_AUTHORITY_REQ, packet, typeof(GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// GUILD_GRANT_AUTHORITY with the position enum as an int.
    /// </summary>
    public void SendGuildGivePosition(int guildid, ulong targetDbkey, GuildPositionEnum type)
    {
        FPacket.eav.dww("request GuildGrantAuthorityRequest");
        var packet = new GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ();

        packet.GuildId = guildid;
        packet.TargetDbKey = targetDbkey;
        packet.PositionType = (int)type;

        dxd(GameProtocol.PROTODEF.GUILD_GRANT_AUTHORITY_REQ, packet, typeof(GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_MANAGEMENT with both enums as ints and the condition value and icon as given.
    /// </summary>
    public void dvr(int guildId, GuildJoinMethodEnum method, GuildJoinConditionEnum condition, int conditionValue, int iconType)
    {
        FPacket.eav.dww("request GuildManagementRequest");
        var packet = new GameProtocol.GUILD_MANAGEMENT_cs_REQ();
        packet.GuildId = guildId;
        packet.MethodType = (int)method;
        packet.ConditionType = (int)condition;
        packet.ConditionValue = conditionValue;
        packet.IconType = iconType;
        dxd(GameProtocol.PROTODEF.GUILD_MANAGEMENT_REQ, packet, typeof(GameProtocol.GUILD_MANAGEMENT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_VISIT_PLAYER with the player's database key.
    /// </summary>
    public void dvx(ulong dbkey)
    {
        FPacket.eav.dww("request GuildVisitPlayerRequest");
        var packet = new GameProtocol.GUILD_VISIT_PLAYER_cs_REQ();
        packet.UserDbKey = dbkey;
        dxd(GameProtocol.PROTODEF.GUILD_VISIT_PLAYER_REQ, packet, typeof(GameProtocol.GUILD_VISIT_PLAYER_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_SENDTROOP with the guild, the type as an int, both enum values, and iopen and icost as
    /// Open and Cost.
    /// </summary>
    public void dvr(int guildId, ObjectTypeEnum type, int EnumID, int EnumType, int iopen = 0, int icost = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request GuildSendTroopRequest");
        var packet = new GameProtocol.GUILD_SENDTROOP_cs_REQ();
        packet.GuildId = guildId;
        packet.ObjType = (int)type;
        packet.EnumId = EnumID;
        packet.EnumType = EnumType;
        packet.Open = iopen;
        packet.Cost = icost;
        dxd(GameProtocol.PROTODEF.GUILD_SENDTROOP_REQ, packet, typeof(GameProtocol.GUILD_SENDTROOP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty CHATJOIN request.
    /// </summary>
    public void dwq()
    {
        FPacket.eav.dww("request ChatJoinRequest");
        var packet = new GameProtocol.CHATJOIN_cs_REQ();
        dxd(GameProtocol.PROTODEF.CHATJOIN_REQ, packet, typeof(GameProtocol.CHATJOIN_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// CHATMOVE with the target room key.
    /// </summary>
    public void ChangeChatChannel(int roomkey)
    {
        FPacket.eav.dww("request ChatMoveRequest");
        var packet = new GameProtocol.CHATMOVE_cs_REQ();
        packet.RoomKey = roomkey;
        dxd(GameProtocol.PROTODEF.CHATMOVE_REQ, packet, typeof(GameProtocol.CHATMOVE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// The message is taken by ref but only read here.
    /// </summary>
    // The guild house's troop request goes out as a chat message too (its two counts in the last two slots).
    public void SendChat(int roomkey, ChatRoomTypeEnum roomtype, ChatMessagetypeEnum messagetype, int targetdbkey, ref string message, int cost, int gachaid) { ChatMessage(roomkey, roomtype, messagetype, targetdbkey, ref message, cost, gachaid); }
    /// <summary>
    /// Copies every chat field into CHATMESSAGE; both enums are sent as ints and message is read
    /// once into Message.
    /// </summary>
    public void ChatMessage(int roomkey, ChatRoomTypeEnum roomtype, ChatMessagetypeEnum messagetype, int targetdbkey, ref string message, int cost, int gachaid)
    {
        FPacket.eav.dww("request ChatMessageRequest");
        var packet = new GameProtocol.CHATMESSAGE_cs_REQ();
        packet.RoomKey = roomkey;
        packet.RoomType = (int)roomtype;
        packet.MessageType = (int)messagetype;
        packet.TargetDbKey = targetdbkey;
        packet.Message = message;
        packet.Cost = cost;
        packet.GachaId = gachaid;
        dxd(GameProtocol.PROTODEF.CHATMESSAGE_REQ, packet, typeof(GameProtocol.CHATMESSAGE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty REPORTLIST request.
    /// </summary>
    public void RequestMailList()
    {
        FPacket.eav.dww("request RequestMailBoxList");
        var packet = new GameProtocol.REPORTLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.REPORTLIST_REQ, packet, typeof(GameProtocol.REPORTLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// CONFIRMREPORT with the report key and the confirm flag.
    /// </summary>
    public void ARequestEventReward(ulong reportkey, bool confirm)
    {
        FPacket.eav.dww("request RequestConfirmMail");
        var packet = new GameProtocol.CONFIRMREPORT_cs_REQ();
        packet.ReportKey = reportkey;
        packet.bConfirm = confirm;
        dxd(GameProtocol.PROTODEF.CONFIRMREPORT_REQ, packet, typeof(GameProtocol.CONFIRMREPORT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty GUILDSIMPLE request, sent under the GUILDSIMPLE_INFO_REQ id.
    /// </summary>
    public void dws()
    {
        FPacket.eav.dww("request RequestGuildSimpleInfo");
        GameProtocol.GUILDSIMPLE_cs_REQ packet = new GameProtocol.GUILDSIMPLE_cs_REQ();
        dxd(GameProtocol.PROTODEF.GUILDSIMPLE_INFO_REQ, packet, typeof(GameProtocol.GUILDSIMPLE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty GUILDRANKING request.
    /// </summary>
    public void C2L_GuildRankingRequest()
    {
        FPacket.eav.dww("request RequestGuildRanking");
        GameProtocol.GUILDRANKING_cs_REQ packet = new GameProtocol.GUILDRANKING_cs_REQ();
        dxd(GameProtocol.PROTODEF.GUILDRANKING_REQ, packet, typeof(GameProtocol.GUILDRANKING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// PLAYERRANKING with iRequestType as given.
    /// </summary>
    public void C2L_ReqPlayerRanking(int iRequestType)
    {
        FPacket.eav.dww("request RequestPlayerRankingList");
        GameProtocol.PLAYERRANKING_cs_REQ packet = new GameProtocol.PLAYERRANKING_cs_REQ();
        packet.iRequestType = iRequestType;
        dxd(GameProtocol.PROTODEF.PLAYERRANKING_REQ, packet, typeof(GameProtocol.PLAYERRANKING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty CHATLIST request.
    /// </summary>
    public void dwu()
    {
        FPacket.eav.dww("request RequestChatList");
        GameProtocol.CHATLIST_cs_REQ packet = new GameProtocol.CHATLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.CHATLIST_REQ, packet, typeof(GameProtocol.CHATLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// BUILDING_ENCHANT with the start id, the type as an int and the sub id and type. Silos come
    /// next if _List is non-null, then the gem and gold amounts.
    /// </summary>
    public void SendBuildingEnchant(int startgid, ObjectTypeEnum type, int subid, int subtype, int ireducegem = 0, int igold = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestBuildingEnchant");
        var packet = new GameProtocol.BUILDING_ENCHANT_cs_REQ();
        packet.StartBuildingGachaId = startgid;
        packet.Type = (int)type;
        packet.SubId = subid;
        packet.SubType = subtype;


        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.ReduceGem = ireducegem;
        packet.Gold = igold;

        dxd(GameProtocol.PROTODEF.BUILDING_ENCHANT_REQ, packet, typeof(GameProtocol.BUILDING_ENCHANT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// HEROBUFFEQUIP: startgid is StartHeroBuffGachaId, hegid is HeroBuffGachaId, pre is
    /// PrevEquipCount and curr is EquipCount.
    /// </summary>
    public void XpTrainWindow_REQ_SKILLCHANGE(int startgid, bool bbuff, int hegid, int pre, int curr)
    {
        FPacket.eav.dww("request RequestHeroBuffSkillEquip");
        var packet = new GameProtocol.HEROBUFFEQUIP_cs_REQ();
        packet.StartHeroBuffGachaId = startgid;
        packet.HeroBuffGachaId = hegid;
        packet.IsBuff = bbuff;
        packet.PrevEquipCount = pre;
        packet.EquipCount = curr;

        dxd(GameProtocol.PROTODEF.HEROBUFFEQUIP_REQ, packet, typeof(GameProtocol.HEROBUFFEQUIP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// HEROBUFFCLEAR with the slot index as HeroBuffIndex and after as EquipCount.
    /// </summary>
    public void dvr(int startgid, bool bbuff, int idx, int after)
    {
        FPacket.eav.dww("request RequestHeroBuffSkillClear");
        var packet = new GameProtocol.HEROBUFFCLEAR_cs_REQ();
        packet.StartHeroBuffGachaId = startgid;
        packet.HeroBuffIndex = idx;
        packet.IsBuff = bbuff;
        packet.EquipCount = after;

        dxd(GameProtocol.PROTODEF.HEROBUFFCLEAR_REQ, packet, typeof(GameProtocol.HEROBUFFCLEAR_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// HEROBUFFENCHANT: idx is HeroBuffGachaId and ireducetype is UseResourceType. Silos come next
    /// if given, then the wasted gold and wood as UseGold and UseWood.
    /// </summary>
    public void XpTrainWindow_REQ_SKILLUPGRADE(int startgid, bool bbuff, int idx, int ireduce, int igold, int ireducetype, int iwastegold = 0, int iwastewood = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestHeroBuffSkillEnchant");
        var packet = new GameProtocol.HEROBUFFENCHANT_cs_REQ();
        packet.StartHeroBuffGachaId = startgid;
        packet.HeroBuffGachaId = idx;
        packet.ReduceGem = ireduce;
        packet.Gold = igold;
        packet.UseResourceType = ireducetype;

        packet.IsBuff = bbuff;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        packet.UseGold = iwastegold;
        packet.UseWood = iwastewood;

        dxd(GameProtocol.PROTODEF.HEROBUFFENCHANT_REQ, packet, typeof(GameProtocol.HEROBUFFENCHANT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// IMMEDIATELYHEROSLEEP: igem is UseGem and type is HeroType, then silos, with icash as
    /// ResourceType and iwaste as UpgradeWaitResrouceCount.
    /// </summary>
    public void dvs(int id, int igem, int type, int icash = 0, int iwaste = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestImmediatelyHeroSleep");
        var packet = new GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ();
        packet.Id = id;
        packet.UseGem = igem;
        packet.HeroType = type;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.ResourceType = icash;
        packet.UpgradeWaitResrouceCount = iwaste;

        dxd(GameProtocol.PROTODEF.IMMEDIATELYHEROSLEEP_REQ, packet, typeof(GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// ENDHEROSLEEP with ist as HeroType.
    /// </summary>
    public void dwv(int id, int ist)
    {
        FPacket.eav.dww("request RequestEndHeroSleep");
        var packet = new GameProtocol.ENDHEROSLEEP_cs_REQ();
        packet.Id = id;
        packet.HeroType = ist;

        dxd(GameProtocol.PROTODEF.ENDHEROSLEEP_REQ, packet, typeof(GameProtocol.ENDHEROSLEEP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// BUYCASHSHIELD with the id as its only field.
    /// </summary>
    public void SendAssignBuff(int id)
    {
        FPacket.eav.dww("request RequestBuyCashShield");
        var packet = new GameProtocol.BUYCASHSHIELD_cs_REQ();
        packet.Id = id;
        dxd(GameProtocol.PROTODEF.BUYCASHSHIELD_REQ, packet, typeof(GameProtocol.BUYCASHSHIELD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REDUCETIMEMULTIITEM for Selected: _List goes whole into ReduceCount, with goldReduce and the
    /// resource type after it.
    /// </summary>
    public void SendReduceTime(AIObject Selected, List<int> _List, int goldReduce, RscTypeEnum rscType)
    {
        FPacket.eav.dww("request ReduceTimeMultiItemRequest");
        var packet = new GameProtocol.REDUCETIMEMULTIITEM_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.ObjId = id;
        packet.ObjType = type;
        packet.ReduceCount.AddRange(_List);
        packet.ReduceGold = goldReduce;
        packet.ResourceType = (int)rscType;
        dxd(GameProtocol.PROTODEF.REDUCETIMEMULTIITEM_REQ, packet, typeof(GameProtocol.REDUCETIMEMULTIITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// REQENVOBJECTCHECK carries the caller's EnvObject list as MaxEnvInfoList.
    /// </summary>
    public void SendEnvObjectPlacement(List<GameProtocol.EnvObject> _List)
    {
        FPacket.eav.dww("request RequestEnvObjectCheck");

        GameProtocol.REQENVOBJECTCHECK_cs_REQ packet = new GameProtocol.REQENVOBJECTCHECK_cs_REQ();
        packet.MaxEnvInfoList.AddRange(_List);

        dxd(GameProtocol.PROTODEF.REQENVOBJECTCHECK_REQ, packet, typeof(GameProtocol.REQENVOBJECTCHECK_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REMOVEENVOBJECT: igem is GemReduceValue and ist is ResourceType; silos come next if given,
    /// then the gold and wood as UseGold and UseWood.
    /// </summary>
    public void dvt(int id, int igem, int ist, int iwastegold = 0, int iwastewood = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestRemoveEnvObject " + id);
        var packet = new GameProtocol.REMOVEENVOBJECT_cs_REQ();
        packet.ObjId = id;
        packet.GemReduceValue = igem;
        packet.ResourceType = ist;

        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.UseGold = iwastegold;
        packet.UseWood = iwastewood;

        dxd(GameProtocol.PROTODEF.REMOVEENVOBJECT_REQ, packet, typeof(GameProtocol.REMOVEENVOBJECT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REMOVEENVOBJECTCOMPLETE carries only the id and the two flags.
    /// </summary>
    public void dvu(int id, bool isOk, bool bUseCash, int ist = 0, int iwaste = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestRemoveEnvObjectComplete " + id);
        var packet = new GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ();
        packet.ObjId = id;
        packet.IsRemoveOk = isOk;
        packet.UseCash = bUseCash;
        dxd(GameProtocol.PROTODEF.REMOVEENVOBJECTCOMPLETE_REQ, packet, typeof(GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REPAIR_TRAP: TrapCount is the caller's Count and is not computed from _List, so the two can
    /// differ; _List must be non-null, and each trap adds its id, type and level.
    /// </summary>
    public void ReqChangeTrapStatePos(List<AIObject> _List, int Count, int repairWood = 0, int repairGold = 0, List<IsoObject> _VisitGach = null)
    {
        FPacket.eav.dww("request RequestRepairTrap");
        var packet = new GameProtocol.REPAIR_TRAP_cs_REQ();

        packet.TrapCount = Count;
        for (int i = 0; i < _List.Count; i++)
        {
            int objId = (int)GenerateID.dxl(_List[i].m_IO.m_UniqueId, Relation.OBJECT, (int)_List[i].m_AIRecord.m_ObjectTypeEnum);
            int objType = (int)_List[i].m_AIRecord.m_ObjectTypeEnum;
            var temp = new GameProtocol.RepairTrapInfo();
            temp.Id = objId;
            temp.ObjType = objType;
            temp.Level = _List[i].Level;
            packet.RepairTrapList.Add(temp);
        }

        if (_VisitGach != null)
        {
            foreach (IsoObject i in _VisitGach)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.RepairWood = repairWood;
        packet.RepairGold = repairGold;
        dxd(GameProtocol.PROTODEF.REPAIR_TRAP_REQ, packet, typeof(GameProtocol.REPAIR_TRAP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty MISSIONLIST request.
    /// </summary>
    public void MissionInfoReq()
    {
        FPacket.eav.dww("request RequestRequestMissionList");
        GameProtocol.MISSIONLIST_cs_REQ packet = new GameProtocol.MISSIONLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.MISSIONLIST_REQ, packet, typeof(GameProtocol.MISSIONLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// MISSIONREWARD with the mission sequence number.
    /// </summary>
    public void MissionReward(int missionSeq)
    {
        FPacket.eav.dww("request RequestMissionReward");
        GameProtocol.MISSIONREWARD_cs_REQ packet = new GameProtocol.MISSIONREWARD_cs_REQ();
        packet.missionSeq = missionSeq;
        dxd(GameProtocol.PROTODEF.MISSIONREWARD_REQ, packet, typeof(GameProtocol.MISSIONREWARD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty DIRECTEVENTLIST request.
    /// </summary>
    public void dwx()
    {
        FPacket.eav.dww("request RequestDirectEventList");
        GameProtocol.DIRECTEVENTLIST_cs_REQ packet = new GameProtocol.DIRECTEVENTLIST_cs_REQ();
        dxd(GameProtocol.PROTODEF.DIRECTEVENTLIST_REQ, packet, typeof(GameProtocol.DIRECTEVENTLIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// MYGUILDLEAGUE; SendReqGuildJoinInfo passes a guild id here, and it is sent as LeagueId.
    /// </summary>
    public void dwe(int leagueId)
    {
        FPacket.eav.dww("request RequestMyGuildLeague");
        GameProtocol.MYGUILDLEAGUE_cs_REQ packet = new GameProtocol.MYGUILDLEAGUE_cs_REQ();
        packet.LeagueId = leagueId;
        dxd(GameProtocol.PROTODEF.MYGUILDLEAGUE_REQ, packet, typeof(GameProtocol.MYGUILDLEAGUE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// FRIENDGAMEINFO with the given friend ids.
    /// </summary>
    public void SendPacket_RequestAppFriendInfo(List<string> _List)
    {
        FPacket.eav.dww("request RequestFriendsGameInfo");
        GameProtocol.FRIENDGAMEINFO_cs_REQ packet = new GameProtocol.FRIENDGAMEINFO_cs_REQ();
        packet.FriendIds.AddRange(_List);
        dxd(GameProtocol.PROTODEF.FRIENDGAMEINFO_REQ, packet, typeof(GameProtocol.FRIENDGAMEINFO_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GETFRIENDHERO with the user ids as Uids, the same protocol id ReqFriendFind sends empty.
    /// </summary>
    public void SendPacket_GetUserAttackDeck(List<ulong> _List)
    {
        FPacket.eav.dww("request RequestFriendHero");
        var packet = new GameProtocol.GETFRIENDHERO_cs_REQ();
        packet.Uids.AddRange(_List);
        dxd(GameProtocol.PROTODEF.GETFRIENDHERO_REQ, packet, typeof(GameProtocol.GETFRIENDHERO_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// RESPONSE_EVENT_PURCHASE with the event id.
    /// </summary>
    public void dwf(int eventid)
    {
        FPacket.eav.dww("request ResponseEventStart");
        GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ packet = new GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ();
        packet.EventId = eventid;
        dxd(GameProtocol.PROTODEF.RESPONSE_EVENT_PURCHASE_REQ, packet, typeof(GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REQUEST_REGISTER_NICKNAME with the chosen name.
    /// </summary>
    public void dvt(string name)
    {
        FPacket.eav.dww("request RequestRegisterNickname");
        GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ packet = new GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ();
        packet.NickName = name;
        dxd(GameProtocol.PROTODEF.REQUEST_REGISTER_NICKNAME_REQ, packet, typeof(GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// REQUEST_FRIEND_INVITE with the ids as InviteIds.
    /// </summary>
    public void dvs(List<string> _List)
    {
        FPacket.eav.dww("request RequestFriendInvite");
        GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ packet = new GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ();
        packet.InviteIds.AddRange(_List);
        dxd(GameProtocol.PROTODEF.REQUEST_FRIEND_INVITE_REQ, packet, typeof(GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// REQUEST_FRIEND_STATUS with the token, the user key and the status, sent without a log line.
    /// </summary>
    public void dvr(string FBToken, ulong userDbKey, int friendStatus)
    {
        GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ packet = new GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ();
        packet.FbToken = FBToken;
        packet.UserDbKey = userDbKey;
        packet.FriendStatus = friendStatus;
        dxd(GameProtocol.PROTODEF.REQUEST_FRIEND_STATUS_REQ, packet, typeof(GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// USER_LEAGUELIST for the given league number.
    /// </summary>
    public void C2L_RankRequest(int leagueno)
    {
        FPacket.eav.dww("request RequestUserLeagueList");
        GameProtocol.USER_LEAGUELIST_cs_REQ packet = new GameProtocol.USER_LEAGUELIST_cs_REQ();
        packet.LeagueId = leagueno;
        dxd(GameProtocol.PROTODEF.USER_LEAGUELIST_REQ, packet, typeof(GameProtocol.USER_LEAGUELIST_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty STARTEDITMODE request.
    /// </summary>
    public void ReqMapEditGetMapInfo()
    {
        FPacket.eav.dww("request RequestStartEditMode");

        GameProtocol.STARTEDITMODE_cs_REQ packet = new GameProtocol.STARTEDITMODE_cs_REQ();
        dxd(GameProtocol.PROTODEF.STARTEDITMODE_REQ, packet, typeof(GameProtocol.STARTEDITMODE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// Empty PING request answering the server's ping.
    /// </summary>
    public void Send_Pong()//pingpong
    {
        FPacket.eav.dww("request Pong");
        GameProtocol.PING_cs_REQ packet = new GameProtocol.PING_cs_REQ();
        dxd(GameProtocol.PROTODEF.PING_REQ, packet, typeof(GameProtocol.PING_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// MOVEMULTIWALL with each wall's id, type and current map location truncated to int; _List
    /// must be non-null.
    /// </summary>
    public void ReqMapEditSetOffsetForArray(List<AIObject> _List)
    {
        FPacket.eav.dww("request RequestMoveMultiWall");
        var packet = new GameProtocol.MOVEMULTIWALL_cs_REQ();
        for (int i = 0; i < _List.Count; i++)
        {
            var temp = new GameProtocol.MultiMoveWallInfo();
            temp.ObjId = (int)GenerateID.dxl(_List[i].m_IO.m_UniqueId, Relation.OBJECT, (int)_List[i].m_AIRecord.m_ObjectTypeEnum);
            temp.ObjType = (int)_List[i].m_AIRecord.m_ObjectTypeEnum;
            temp.PosX = (int)_List[i].m_IO.m_CurrentMapLocIndex.x;
            temp.PosY = (int)_List[i].m_IO.m_CurrentMapLocIndex.y;
            packet.MultiMoveWallList.Add(temp);
        }

        dxd(GameProtocol.PROTODEF.MOVEMULTIWALL_REQ, packet, typeof(GameProtocol.MOVEMULTIWALL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// UPGRADEMULTIWALL: the ids go to LevelUpList and iup to UpgradeObjType; silos come next if
    /// given, then the resource type and the gold and wood amounts.
    /// </summary>
    public void ReqTurnDecoStateArray(List<int> _List, int iup, int ireducetype, int iwastegold = 0, int iwastewood = 0, List<IsoObject> _List2 = null)
    {
        FPacket.eav.dww("request RequestUpgradeMultiWall");
        var packet = new GameProtocol.UPGRADEMULTIWALL_cs_REQ();
        packet.LevelUpList.AddRange(_List);
        packet.UpgradeObjType = iup;
        if (_List2 != null)
        {
            foreach (IsoObject i in _List2)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.UseResourceType = ireducetype;
        packet.UseGold = iwastegold;
        packet.UseWood = iwastewood;

        dxd(GameProtocol.PROTODEF.UPGRADEMULTIWALL_REQ, packet, typeof(GameProtocol.UPGRADEMULTIWALL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// PURCHASE_CASH with the product code and receipt data, plus platform and device details read
    /// at send time from PlatformManager and UnityEngine.SystemInfo.
    /// </summary>
    public void RequestReceiptCash(int id, string receiptData)
    {
        UnityEngine.Debug.Log(" -- QUATALIA : RequestPurchaseCash ");
        GameProtocol.PURCHASE_CASH_cs_REQ packet = new GameProtocol.PURCHASE_CASH_cs_REQ();
        packet.productCode = id;
        packet.andId = PlatformManager.GetAndId();
        packet.platformAppId = PlatformManager.GetAppId();
        packet.appVersion = PlatformManager.GetAppVersionString();
        packet.country = PlatformManager.GetCountry();
        packet.deviceModel = UnityEngine.SystemInfo.deviceModel;
        // networkType is filled from PlatformManager.GetSysLang().
        packet.networkType = PlatformManager.GetSysLang();
        packet.macAddress = PlatformManager.GetMac();
        packet.market = PlatformManager.GetMarket();
        packet.mobile = PlatformManager.instance.GetPhoneNumber();

        packet.os = UnityEngine.SystemInfo.operatingSystem;
        packet.receiptData = receiptData;
        int temp = 0;
        // uniqueId is GetDeviceId's return value; its out value goes to temp.
        packet.uniqueId = PlatformManager.GetDeviceId(out temp);
        UnityEngine.Debug.Log(packet.platformAppId);
        UnityEngine.Debug.Log(packet.country);
        UnityEngine.Debug.Log(packet.deviceModel);
        UnityEngine.Debug.Log(packet.market);
        UnityEngine.Debug.Log(packet.appVersion);
        UnityEngine.Debug.Log(packet.networkType);

       dxd(GameProtocol.PROTODEF.PURCHASE_CASH_REQ, packet, typeof(GameProtocol.PURCHASE_CASH_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// PURCHASE_STAMINA with id and type; silos come next if given, then the gem and gold amounts.
    /// </summary>
    public void SendTryToPurchaseStamina(int id, int type, int igem = 0, int igold = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestPurchaseStamina");
        var packet = new GameProtocol.PURCHASE_STAMINA_cs_REQ();
        packet.id = id;
        packet.Type = type;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        packet.UseGem = igem;
        packet.UseGold = igold;

        dxd(GameProtocol.PROTODEF.PURCHASE_STAMINA_REQ, packet, typeof(GameProtocol.PURCHASE_STAMINA_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// PURCHASE_MEDAL uses the same layout as the stamina purchase.
    /// </summary>
    public void SendTryToPurchaseToken(int id, int type, int igem = 0, int igold = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestPurchaseMedal");
        var packet = new GameProtocol.PURCHASE_MEDAL_cs_REQ();
        packet.id = id;
        packet.Type = type;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        packet.UseGem = igem;
        packet.UseGold = igold;

        dxd(GameProtocol.PROTODEF.PURCHASE_MEDAL_REQ, packet, typeof(GameProtocol.PURCHASE_MEDAL_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// UPGRADE_BUILDING_ENCHANT_ITEM with the item id, index, enchant type, gem and resource type,
    /// then silos if given.
    /// </summary>
    public void dvv(int iGachaItemID, int idx, int type, int ReduceGem = 0, int resourcetype = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestUpgradeBuildingEnchantItem");
        var packet = new GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ();
        packet.BuildingEnchantItemId = iGachaItemID;
        packet.Index = idx;
        packet.EnchantType = type;
        packet.ReduceGem = ReduceGem;
        packet.ResourceType = resourcetype;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }
        dxd(GameProtocol.PROTODEF.UPGRADE_BUILDING_ENCHANT_ITEM_REQ, packet, typeof(GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// PVEDIEUNITRESULT with the string as DieUnitResult.
    /// </summary>
    public void dvu(string dt)
    {
        FPacket.eav.dww("request RequestUpgradeBuildingEnchantItem");
        var packet = new GameProtocol.PVEDIEUNITRESULT_cs_REQ();
        packet.DieUnitResult = dt;
        dxd(GameProtocol.PROTODEF.PVEDIEUNITRESULT_REQ, packet, typeof(GameProtocol.PVEDIEUNITRESULT_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// UNKNOWNERRORCODE with the code as given.
    /// </summary>
    public void dwh(int code)
    {
        FPacket.eav.dww("request RequestUnknownErrorCode");
        var packet = new GameProtocol.UNKNOWNERRORCODE_cs_REQ();
        packet.ErrorCode = code;
        dxd(GameProtocol.PROTODEF.UNKNOWNERRORCODE_REQ, packet, typeof(GameProtocol.UNKNOWNERRORCODE_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// RESETPINGPONGTIMER with code, 0 by default, as ErrorCode.
    /// </summary>
    public void SendPause(int code = 0)
    {
        FPacket.eav.dww("request RequestResetPingPongTimer");
        var packet = new GameProtocol.RESETPINGPONGTIMER_cs_REQ();
        packet.ErrorCode = code;
        dxd(GameProtocol.PROTODEF.RESETPINGPONGTIMER_REQ, packet, typeof(GameProtocol.RESETPINGPONGTIMER_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// IMMEDIATELYALLHEROSLEEP: wlist goes whole into migid and igem is UseGem; silos come next if
    /// given, then icash as ResourceType and iwaste as the wait count.
    /// </summary>
    public void dvr(List<int> wlist, int igem, int icash = 0, int iwaste = 0, List<IsoObject> _List = null)
    {
        FPacket.eav.dww("request RequestImmediatelyAllHeroSleep");

        var packet = new GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ();
        packet.migid.AddRange(wlist);
        packet.UseGem = igem;
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        packet.ResourceType = icash;
        packet.UpgradeWaitResrouceCount = iwaste;

        dxd(GameProtocol.PROTODEF.IMMEDIATELYALLHEROSLEEP_REQ, packet, typeof(GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// UNIT_BUILD: silos first if given, then both silo limits, then each unit log, and the
    /// facility's id and type last.
    /// </summary>
    public void SendReqUnitProduce(AIObject Selected, List<UnitSettingLog> myLists, List<IsoObject> _List)
    {
        FPacket.eav.dww("request RequestUnitBuild");

        var packet = new GameProtocol.UNIT_BUILD_cs_REQ();
        if (_List != null)
        {
            foreach (IsoObject i in _List)
            {
                GameProtocol.GachaInfo info = new GameProtocol.GachaInfo();
                info.Id = GenerateID.dxl(i.m_UniqueId, Relation.OBJECT, (int)i.Def.m_ObjectTypeEnum);
                info.Counter = i.m_AIO.m_Counter;
                info.ObjType = (int)i.Def.m_ObjectTypeEnum;
                packet.VisitorGachaCollectionList.Add(info);
            }
        }

        int priceGold = 0, priceGoldsiloLimit = 0;
        // dbf fills two out values per silo type; the second, the limit, is sent, gold as
        // WaitResourceCount and lumber as BarrackResourceCount.
        MyGameManager.instance.m_ActivePlayer.dbf(ObjectTypeEnum.RSC_SILO_GOLD, out priceGold, out priceGoldsiloLimit);

        int priceLumber = 0, priceLumbersiloLimit = 0;
        MyGameManager.instance.m_ActivePlayer.dbf(ObjectTypeEnum.RSC_SILO_LUMBER, out priceLumber, out priceLumbersiloLimit);

        packet.WaitResourceCount = priceGoldsiloLimit;
        packet.BarrackResourceCount = priceLumbersiloLimit;
        // Each log maps m_NIDItem to ObjId, m_iLevel to ObjType, m_iChangeValue to ObjCounter and
        // m_iUsedCash to Cost; a null list adds none.
        if (myLists != null)
        {
            for (int i = 0; i < myLists.Count; i++)
            {
                GameProtocol.UnitUseList index = new GameProtocol.UnitUseList();
                index.ObjId = (int)myLists[i].m_NIDItem;
                index.ObjType = myLists[i].m_iLevel;
                index.ObjCounter = myLists[i].m_iChangeValue;
                index.Cost = myLists[i].m_iUsedCash;
                packet.UseUnitList.Add(index);
            }
        }
        // Selected is read only here, after the lists, and must be non-null; the
        // SendReqUnitProduce wrapper passes whatever GetAIObject returns for the camp id.
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.FacilityId = id;
        packet.FacilityType = type;
        dxd(GameProtocol.PROTODEF.UNIT_BUILD_REQ, packet, typeof(GameProtocol.UNIT_BUILD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// IMMEDIATELY_UNIT_BUILD for Selected: myLists must be non-null, and each entry sends its
    /// m_iItemId as UnitId and isbonus() as RollBonus.
    /// </summary>
    public void RequestSend_RefillCampNow(AIObject Selected,int ireducetype, List<UsingGachaItem> myLists)
    {
        FPacket.eav.dww("request RequestImmediatelyUnitBuild");
        var packet = new GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ();
        int id = (int)GenerateID.dxl(Selected.m_IO.m_UniqueId, Relation.OBJECT, (int)Selected.m_AIRecord.m_ObjectTypeEnum);
        int type = (int)Selected.m_AIRecord.m_ObjectTypeEnum;
        packet.FacilityId = id;
        packet.FacilityType = type;
        packet.UseResourceType = ireducetype;
        for (int i = 0; i < myLists.Count; i++)
        {
            var temp = new GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList();
            temp.UnitId = (int)myLists[i].m_iItemId;
            temp.RollBonus = myLists[i].isbonus();
            packet.ImmediateUseUnitList.Add(temp);
        }
        dxd(GameProtocol.PROTODEF.IMMEDIATELY_UNIT_BUILD_REQ, packet, typeof(GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// END_UNIT_BUILD with the facility id and type as given.
    /// </summary>
    public void dxa(int id, int type)
    {
        FPacket.eav.dww("request RequestEndUnitBuild");
        var packet = new GameProtocol.END_UNIT_BUILD_cs_REQ();
        packet.FacilityId = id;
        packet.FacilityType = type;
        dxd(GameProtocol.PROTODEF.END_UNIT_BUILD_REQ, packet, typeof(GameProtocol.END_UNIT_BUILD_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// END_EXTEND_UNITS with the facility, the gem amount and the extend slot index, sent without a
    /// log line.
    /// </summary>
    public void dxb(int id, int type, int gem, int index)
    {
        var packet = new GameProtocol.END_EXTEND_UNITS_cs_REQ();
        packet.FacilityId = id;
        packet.FacilityType = type;
        packet.ReduceGem = gem;
        packet.UnitExtendFacilityIndex = index;
        dxd(GameProtocol.PROTODEF.END_EXTEND_UNITS_REQ, packet, typeof(GameProtocol.END_EXTEND_UNITS_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GUILD_UNITSENDTROOP with the enum id and type and the guild key as GuildDbkey.
    /// </summary>
    public void dvy(int eid, int et, ulong gid)
    {
        FPacket.eav.dww("request GuildUnitSendTroopRequest");

        var packet = new GameProtocol.GUILD_UNITSENDTROOP_cs_REQ();
        packet.EnumId = eid;
        packet.EnumType = et;
        packet.GuildDbkey = gid; 

        dxd(GameProtocol.PROTODEF.GUILD_UNITSENDTROOP_REQ, packet, typeof(GameProtocol.GUILD_UNITSENDTROOP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    /// <summary>
    /// GETSERVERPVEMAP with the map id.
    /// </summary>
    public void dwj(int pveMapID)
    {
        FPacket.eav.dww("request GetServerPveMapRequest");
        GameProtocol.GETSERVERPVEMAP_cs_REQ packet = new GameProtocol.GETSERVERPVEMAP_cs_REQ();
        packet.pveMapId = pveMapID;
        dxd(GameProtocol.PROTODEF.GETSERVERPVEMAP_REQ, packet, typeof(GameProtocol.GETSERVERPVEMAP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }

    /// <summary>
    /// SETCHECKSUMPVEMAP with the map id and checksum string.
    /// </summary>
    public void DoSNSetChecksumPveMap(int pveMapID, string checkSum)
    {
        FPacket.eav.dww("request SetCheckSumPveMapRequest");
        GameProtocol.SETCHECKSUMPVEMAP_cs_REQ packet = new GameProtocol.SETCHECKSUMPVEMAP_cs_REQ();
        packet.pveMapId = pveMapID;
        packet.checkSum = checkSum;
        dxd(GameProtocol.PROTODEF.SETCHECKSUMPVEMAP_REQ, packet, typeof(GameProtocol.SETCHECKSUMPVEMAP_cs_REQ), MyGameManager.instance.m_ActivePlayer.m_SessionProxy);
    }
    //cs_-------------------
    /// <summary>
    /// Login on the connected server: the LOGINREQ control header (as SendLoginPacket_Req) followed
    /// by a Fixed32-prefixed GameMessages.LoginRequest; a guid login is a guest login. The answer
    /// is control id 1804 (Handle_SNLoginServerSend). SendLogined logs in on the game connection.
    /// </summary>
    public void SendLogin(IPacketInterface session, string name, string password) { SendLoginRequest(session, name, password, false); }
    /// <summary>
    /// A guid login sends the guid in the username slot, string.Empty as the password, and IsGuest
    /// true.
    /// </summary>
    public void SendLogin(IPacketInterface session, string guid) { SendLoginRequest(session, guid, string.Empty, true); }
    /// <summary>
    /// Builds the same request as the name-and-password SendLogin; only the session passed in
    /// differs.
    /// </summary>
    public void SendLogined(IPacketInterface session, string name, string password) { SendLoginRequest(session, name, password, false); }

    /// <summary>
    /// Builds a GameMessages.LoginRequest, including the auth key from LoginManager as DeviceId,
    /// and sends it as the body of a LOGINREQ control packet.
    /// </summary>
    private void SendLoginRequest(IPacketInterface session, string name, string password, bool isGuest)
    {
        GameMessages.LoginRequest req = new GameMessages.LoginRequest();
        req.Username = name;
        req.Password = password;
        req.DeviceId = LoginManager.instance.GetAuthKey();
        req.IsGuest = isGuest;
        using (MemoryStream body = new MemoryStream())
        {
            // SerializeWithLengthPrefix with PrefixStyle.Fixed32 writes a four-byte length before
            // the message body.
            ProtoBuf.Serializer.SerializeWithLengthPrefix(body, req, ProtoBuf.PrefixStyle.Fixed32);
            // The header sequence is taken from the session's proxy at this moment, and
            // body.ToArray() copies the bytes before the using block disposes the stream.
            SendControlPacket(session, (ushort)BinaryProtocol.LOGINREQ, session.m_PlayerSessionProxy.GetHeaderSequence(), body.ToArray());
        }
        FPacket.eav.dww("login  request");
    }
    //us_-------------------

    public void dvs(ObraRo.IPacketInterface session, string args1, string args2)
    {
        // Writes a USCLOSE frame with two strings, using the same layout as the STARTWAR_NOTI
        // builder: the length starts at FPacket.eaw, grows by each FPacket.ebs result and is
        // rewritten at offset FPacket.ebf.
        MemoryStream memoryStream = new MemoryStream();
        try
        {
            byte b1 = (byte)0;
            byte result = AdjustPacketEncode((BinaryProtocol)GameProtocol.PROTODEF.USCLOSE, b1);
            memoryStream.WriteByte(result);
            byte packetLength = (byte)0;
            memoryStream.WriteByte(packetLength);
            byte num8 = (byte)0;
            memoryStream.WriteByte(num8);
            ushort num9 = (ushort)FPacket.eaw;
            byte[] bytes1 = System.BitConverter.GetBytes(num9);
            memoryStream.Write(bytes1, 0, 2);
            ushort num10 = (ushort)GameProtocol.PROTODEF.USCLOSE;
            byte[] bytes2 = System.BitConverter.GetBytes(num10);
            memoryStream.Write(bytes2, 0, 2);
            GameClient client = (GameClient)session.m_PlayerSessionProxy.m_Owner;
            int num11 = FPacket.ebs(memoryStream, args1);
            int num12 = FPacket.ebs(memoryStream, args2);
            long num13 = memoryStream.Seek((long)FPacket.ebf, SeekOrigin.Begin);
        
            // Example: with eaw as the start and strings adding 12 and 30 bytes, eaw + 42 is
            // written over the placeholder; the ushort wraps above 65535.
            num9 += (ushort)num11;
            num9 += (ushort)num12;
            byte[] bytes3 = System.BitConverter.GetBytes(num9);
            memoryStream.Write(bytes3, 0, 2);
            FPacket packet = ObjectPool<FPacket>.mdy.eau(memoryStream.ToArray(), 0, (int)num9);
            session.__ne77b9a9ae9e30b0dbdb6f510(packet);
        }
        finally
        {
            if (memoryStream != null)
                ((System.IDisposable)memoryStream).Dispose();
        }
    }

    /// <summary>
    /// USMESSAGE frame with a single string, in the same layout as the USCLOSE frame.
    /// </summary>
    public void dvr(ObraRo.IPacketInterface session, string args1)
    {
        MemoryStream memoryStream = new MemoryStream();
        try
        {
            byte flag = AdjustPacketEncode((BinaryProtocol)GameProtocol.PROTODEF.USMESSAGE, (byte)0);
            memoryStream.WriteByte(flag);
            memoryStream.WriteByte((byte)0);
            memoryStream.WriteByte((byte)0);
            ushort totalLength = (ushort)FPacket.eaw;
            memoryStream.Write(System.BitConverter.GetBytes(totalLength), 0, 2);
            ushort protocolId = (ushort)GameProtocol.PROTODEF.USMESSAGE;
            memoryStream.Write(System.BitConverter.GetBytes(protocolId), 0, 2);
            GameClient client = (GameClient)session.m_PlayerSessionProxy.m_Owner;
            int argsLength = FPacket.ebs(memoryStream, args1);
            // Only the new position matters here, since the following write replaces the two bytes
            // at FPacket.ebf.
            memoryStream.Seek((long)FPacket.ebf, SeekOrigin.Begin);

            totalLength += (ushort)argsLength;
            memoryStream.Write(System.BitConverter.GetBytes(totalLength), 0, 2);
            FPacket packet = ObjectPool<FPacket>.mdy.eau(memoryStream.ToArray(), 0, (int)totalLength);
            session.__ne77b9a9ae9e30b0dbdb6f510(packet);
        }
        finally
        {
            if (memoryStream != null)
                ((System.IDisposable)memoryStream).Dispose();
        }
    }
    //us_-------------------
}
