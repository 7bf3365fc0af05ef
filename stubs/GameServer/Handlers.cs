// Stand-in of the game's servers: the game requests it answers, in a table by request id
// (GameProtocol.PROTODEF). A reply goes out under its request id + 400 with the class the client
// registers there (GamePacketRecvDef.RegisterHandlers.cs); the fields set are the ones the client's handler reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        public const int ReplyOffset = 400;

        private delegate object Handler(StandInServer server, GameConnection conn, Player p, byte[] packet);

        private static readonly Dictionary<int, Handler> s_Table = new Dictionary<int, Handler>
        {
            { (int)PROTODEF.LOADPLAYER_REQ, LoadPlayer },
            { (int)PROTODEF.DEFENSERESULT_REQ, DefenseResults },
            { (int)PROTODEF.BUILD_BUILDING_REQ, BuildBuilding },
            { (int)PROTODEF.ENDBUILDBUILDING_REQ, EndBuildBuilding },
            { (int)PROTODEF.UPGRADEBUILDING_REQ, UpgradeBuilding },
            { (int)PROTODEF.ENDUPGRADEBUILDING_REQ, EndUpgradeBuilding },
            { (int)PROTODEF.BUILD_UPGRADELEVEL_REQ, UpgradeLevel },
            { (int)PROTODEF.BUILD_REDUCEFINISHTIME_REQ, ReduceFinishTime },
            { (int)PROTODEF.BUILD_CANCELBUILD_REQ, CancelBuild },
            { (int)PROTODEF.REDUCETIME_REQ, ReduceTime },
            { (int)PROTODEF.OPENWALL_REQ, MoveBuilding },
            { (int)PROTODEF.SELLBUILDING_REQ, SellBuilding },
            { (int)PROTODEF.GACHACOLLECTION_REQ, CollectResource },
            { (int)PROTODEF.BUYRESOURCE_REQ, BuyResource },
            { (int)PROTODEF.REMOVEENVOBJECT_REQ, RemoveEnv },
            { (int)PROTODEF.REMOVEENVOBJECTCOMPLETE_REQ, RemoveEnvComplete },
            { (int)PROTODEF.UNIT_BUILD_REQ, UnitBuild },
            { (int)PROTODEF.END_UNIT_BUILD_REQ, EndUnitBuild },
            { (int)PROTODEF.IMMEDIATELY_UNIT_BUILD_REQ, ImmediateUnitBuild },
            { (int)PROTODEF.UNITPRODUCECOUNT_REQ, UnitProduceCount },
            { (int)PROTODEF.STARTEDITMODE_REQ, StartEditMode },
            { (int)PROTODEF.EDITBUILDING_REQ, EditBuildings },
            { (int)PROTODEF.MOVEMULTIWALL_REQ, MoveWalls },
            { (int)PROTODEF.UPGRADEMULTIWALL_REQ, UpgradeWalls },
            { (int)PROTODEF.REQUEST_REGISTER_NICKNAME_REQ, RegisterNickname },
            { (int)PROTODEF.RESETPINGPONGTIMER_REQ, ResetPingPong },
            { (int)PROTODEF.PING_REQ, Pong },
            { (int)PROTODEF.GACHAITEMLIST_REQ, GachaItemList },
            { (int)PROTODEF.GETPVECLEAREDMAP_REQ, ClearedPveMaps },
            { (int)PROTODEF.TUTORIAL_START_TYPE_REQUEST_REQ, TutorialGetType },
            { (int)PROTODEF.TUTORIAL_START_TYPE_REQ, TutorialSetType },
            { (int)PROTODEF.UNKNOWNERRORCODE_REQ, UnknownErrorCode },
            { (int)PROTODEF.BUYGEM_REQ, BuyGem },
        };

        /// <summary>
        /// Replies registered away from request id + 400 (paired by name in GamePacketRecvDef.RegisterHandlers.cs).
        /// </summary>
        private static readonly Dictionary<int, int> s_ReplyIds = new Dictionary<int, int>
        {
            { (int)PROTODEF.END_UNIT_BUILD_REQ, 908 }, // SNEndUnitBuildResponse
            { (int)PROTODEF.GACHAITEMLIST_REQ, 810 },  // PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND
        };

        // Each job's handlers add themselves to s_Table and s_ReplyIds in their own file.
        static Handlers() { AddVillage(); AddBattle(); AddShop(); AddSocial(); AddOptions(); AddUnits(); AddReplay(); AddSkills(); AddItems(); AddFriends(); }
        static partial void AddVillage();
        static partial void AddBattle();
        static partial void AddShop();
        static partial void AddSocial();
        static partial void AddOptions();
        static partial void AddUnits();
        static partial void AddReplay();
        static partial void AddSkills();
        static partial void AddItems();
        static partial void AddFriends();

        /// <summary>Request ids the stand-in answers.</summary>
        public static IEnumerable<int> Served { get { return s_Table.Keys; } }

        public static void Dispatch(StandInServer server, GameConnection conn, int id, byte[] packet)
        {
            Handler h;
            if (!s_Table.TryGetValue(id, out h))
            {
                Type reqType = RequestType(id);
                string fields = "";
                if (reqType != null)
                {
                    try { fields = " " + Describe(conn.Read(packet, reqType)); }
                    catch (Exception e) { fields = " (unreadable: " + e.Message + ")"; }
                }
                server.Log("[tcp] recv " + id + " " + NameOf(id) + fields + ": not served by the stand-in, no answer");
                return;
            }
            if (conn.Player == null)
            {
                server.Log("[tcp] recv " + id + " " + NameOf(id) + " before login: no answer");
                return;
            }
            object reply;
            try
            {
                lock (conn.Player)
                {
                    reply = h(server, conn, conn.Player, packet);
                }
            }
            catch (Exception e)
            {
                server.Log("[tcp] recv " + id + " " + NameOf(id) + ": failed (" + e.GetType().Name + ": " + e.Message + "), no answer");
                return;
            }
            if (reply == null)
            {
                server.Log("[tcp] recv " + id + " " + NameOf(id) + " (no reply expected)");
                return;
            }
            int replyId;
            if (!s_ReplyIds.TryGetValue(id, out replyId)) replyId = id + ReplyOffset;
            server.Log("[tcp] recv " + id + " " + NameOf(id) + " -> " + replyId + " " + reply.GetType().Name + " " + Describe(reply));
            conn.Send(replyId, reply);
        }

        /// <summary>The request class of an id by the client's naming (X_REQ is sent as X_cs_REQ).</summary>
        public static Type RequestType(int id)
        {
            string name = NameOf(id);
            if (!name.EndsWith("_REQ")) return null;
            return typeof(LOADPLAYER_cs_REQ).Assembly.GetType("GameProtocol." + name.Substring(0, name.Length - 4) + "_cs_REQ");
        }

        /// <summary>The client's name for a request id (the named member of PROTODEF, not MsgN).</summary>
        private static string NameOf(int id)
        {
            foreach (string n in Enum.GetNames(typeof(PROTODEF)))
                if (!n.StartsWith("Msg") && (int)Enum.Parse(typeof(PROTODEF), n) == id) return n;
            return "Msg" + id;
        }

        private static string Describe(object o)
        {
            List<string> parts = new List<string>();
            foreach (System.Reflection.PropertyInfo pi in o.GetType().GetProperties())
            {
                object v = pi.GetValue(o);
                if (v is System.Collections.ICollection) parts.Add(pi.Name + "[" + ((System.Collections.ICollection)v).Count + "]");
                else if (v != null && (v.GetType().IsPrimitive || v is string || v.GetType().IsEnum)) parts.Add(pi.Name + "=" + v);
            }
            return "{" + string.Join(" ", parts) + "}";
        }

        /// <summary>
        /// The client names an object in a request with GenerateID.dxl(guid, Relation.OBJECT, type),
        /// while its guid was made with MakeGuid(id, Relation.OWN, type) from the server's id: the
        /// difference of the two team seeds (8 and 2 steps of 1048576) comes off the id, and the
        /// unsigned value wraps. This gives the server's id back (an id that is already plain
        /// stays as it is).
        /// </summary>
        public static int ObjectId(long requestId)
        {
            const long seedGap = 6L * 1048576;
            return (int)(requestId < 0 ? requestId + seedGap : requestId);
        }

        public static int ObjectId(ulong requestId) { return ObjectId(unchecked((long)requestId)); }

        // ---- the village ----

        /// <summary>GetZone: the player's village (Handle_SNPlayer -> LoadZone reads info).</summary>
        private static object LoadPlayer(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<LOADPLAYER_cs_REQ>(packet);
            // A camp trains the units its kind and level produce (ProduceUnitXmlDb): an item of the camp each.
            foreach (Building camp in p.Buildings)
                foreach (JsonElement r in XmlDb.Rows("ProduceUnitXmlDb"))
                    if (XmlDb.Type(r, "m_CampName") == camp.Type && XmlDb.Int(r, "m_CampLevel") == camp.Level && !p.Units.ContainsKey(XmlDb.Type(r, "m_UnitName")))
                        p.Units[XmlDb.Type(r, "m_UnitName")] = 0;
            SNPlayer reply = new SNPlayer { pveModeCode = p.OpenWarSerial, nick = p.Nick, info = ZoneOf(p), query = new SNPlayer.QueryRecord { playerDbKey = p.DbKey } };
            return reply;
        }

        /// <summary>GetAlarmList: the defences against this village since the last login.</summary>
        private static object DefenseResults(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<DEFENSERESULT_cs_REQ>(packet);
            SNDefenseResultResponse reply = new SNDefenseResultResponse();
            reply.listDefenceResult.AddRange(p.DefenceResults);
            p.DefenceResults.Clear();
            return reply;
        }

        public static ZoneInfoAck ZoneOf(Player p)
        {
            ZoneInfoAck info = new ZoneInfoAck
            {
                PlayerDbKey = p.DbKey, PlayerName = p.Nick, PlayerLevel = p.Level, ZoneNo = p.ZoneNo, Exp = p.Exp,
                Gold = p.Gold, Elixir = p.Elixir, GachaToken = p.GachaToken, Gem = p.Gem, Trophy = p.Trophy,
                GuildName = "", IsTutorialDone = p.TutorialDone,
            };
            foreach (Building b in p.Buildings)
            {
                // A building under way gives its time left (LoadZone sets it before the state, whose timer counts it down);
                // one upgrading, the level before the upgrade (BUpgrade raises it by one at its end).
                info.Objects.Add(new ZoneInfoAck.ZoneObject { Type = b.Type, X = b.X, Y = b.Y, Id = b.Id, Level = b.Upgrading ? b.Level - 1 : b.Level, RemainTime = b.Busy ? SecondsLeft(b.WorkEnd) : 0, Counter = p.CounterOf(b), Status = b.Status });
            }
            // An obstacle being removed is in AIEnv's removal (BEnvRemove, 45) with its time left, which its wait counts down.
            foreach (Building e in p.Env)
                info.EnvObjects.Add(new EnvObject { Type = e.Type, X = e.X, Y = e.Y, Id = e.Id, IsPlaced = true, RemainTime = e.Busy ? SecondsLeft(e.WorkEnd) : 0, Status = e.Busy ? 45 : (int)e.Status });
            // The units whose time ran out while the client was away have joined the camp, each starting the next at its end.
            foreach (int type in p.QueuedUnits.Keys.ToList())
                for (; p.QueuedUnits[type] > 0 && DateTime.UtcNow >= p.UnitEnd; StartNextUnit(p, p.UnitEnd))
                {
                    p.QueuedUnits[type]--;
                    p.Units[type]++;
                }
            // The army stands in the village's first camp, an item of the camp per unit kind.
            Building camp = p.Buildings.Find(b => b.Type == 10);
            if (camp != null)
                foreach (KeyValuePair<int, int> u in p.Units)
                    info.CampItems.Add(new UsingItemInfo { ItemId = u.Key, Group = 2, Type = u.Key, Level = p.UnitLevel(u.Key), Count = u.Value, TargetId = camp.Id, TargetType = camp.Type, State = 0, IsEquipped = true });
            // Its queue, and while it trains the camp's state (BProduceSoldier, 6) with the unit's time left.
            if (camp != null && p.QueuedUnits.Values.Any(n => n > 0))
            {
                ZoneInfoAck.ZoneObject o = info.Objects.Find(x => x.Id == camp.Id);
                o.Status = 6;
                o.RemainTime = SecondsLeft(p.UnitEnd);
                foreach (KeyValuePair<int, int> q in p.QueuedUnits)
                    if (q.Value > 0) info.ProduceQueue.Add(new ZoneInfoAck.ProduceQueueItem { CampId = camp.Id, UnitId = q.Key, Count = q.Value });
            }
            ZoneItems(p, info); // (Shop.cs) the player's items, in the inventory and on buildings
            return info;
        }

        /// <summary>
        /// A price of the data as the client reads it (MyUIManager.GetUpgradePrice, ShopItemBase's
        /// shop price): fields names its columns with {0} for Gold, Lumber and Cash; the gold if any,
        /// else the lumber, else the gems; rsc its RscTypeEnum (0 gold, 2 lumber, 3 gems).
        /// </summary>
        static int PriceOf(JsonElement? row, string fields, out int rsc)
        {
            int gold = XmlDb.Int(row, string.Format(fields, "Gold")), lumber = XmlDb.Int(row, string.Format(fields, "Lumber"));
            rsc = gold > 0 ? 0 : lumber > 0 ? 2 : 3;
            return gold > 0 ? gold : lumber > 0 ? lumber : XmlDb.Int(row, string.Format(fields, "Cash"));
        }

        /// <summary>
        /// Takes a price (rsc: RscTypeEnum) as the client pays it (TemptationManager.CheckRsc): in
        /// the resource it names, and what the player lacked of it in gems as the client reckons
        /// them. False, nothing taken, when the request pays otherwise or the player hasn't it.
        /// </summary>
        static bool PayPrice(Player p, int rsc, int price, int gem, int gold, int lumber)
        {
            int paid = rsc == 0 ? gold : lumber;
            if (rsc == 3 ? gem != price || gold != 0 || lumber != 0
                : (rsc == 0 ? lumber : gold) != 0 || paid > price || gem != (paid < price ? GemsFor(price - paid) : 0))
                return false;
            return Pay(p, gem, gold, lumber);
        }

        /// <summary>The whole seconds until end (UTC), none when past.</summary>
        static int SecondsLeft(DateTime end) { return Math.Max(0, (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds)); }

        /// <summary>
        /// The client places the object first and asks (SelectManager.BuildOk): bought from the shop
        /// it pays the shop's row of the type (ShopItemXmlDb), AddGold the gold or lumber
        /// UseResourceType names (RscTypeEnum), UseGem the gems; an item of the inventory
        /// (UseBuildPartsGachaId) builds for nothing at its level and is used up.
        /// </summary>
        private static object BuildBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUILD_BUILDING_cs_REQ req = conn.Read<BUILD_BUILDING_cs_REQ>(packet);
            // objectId is the client's local id of the placed object; the client re-keys it with
            // CreateId(ownerAccountId, OWN, objectId), so ownerAccountId carries the new server id.
            SNPacketBuildBuildingResponse reply = new SNPacketBuildBuildingResponse { objectId = req.ObjId, level = 1 };
            Item item = req.UseBuildPartsGachaId == 0 ? null : p.FindItem(req.UseBuildPartsGachaId);
            JsonElement? shop = XmlDb.Row("ShopItemXmlDb", "m_ObjType", req.ObjType);
            if (item == null ? req.UseBuildPartsGachaId != 0 || shop == null : item.Type != req.ObjType || item.Building != 0)
            {
                reply.errorCode = (int)RET.FAILED;
                return reply;
            }
            int rsc = 3, price = item != null ? 0 : PriceOf(shop, "m_{0}ForBuy", out rsc);
            int gold = req.UseResourceType == 0 ? req.AddGold : 0, lumber = req.UseResourceType == 2 ? req.AddGold : 0;
            if (gold + lumber != req.AddGold || !PayPrice(p, rsc, price, req.UseGem, gold, lumber))
            {
                reply.errorCode = (int)RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            if (item != null)
            {
                p.Items.Remove(item);
                reply.level = item.Level;
            }
            Building b = p.Add(req.ObjType, 0, 0, reply.level);
            // A type whose build time is 0 stands when placed (AIFence sends no ENDBUILDBUILDING).
            int seconds = XmlDb.Int(XmlDb.Level(req.ObjType, b.Level), "m_BuildTime");
            b.Busy = seconds > 0;
            b.WorkEnd = DateTime.UtcNow.AddSeconds(seconds);
            reply.ownerAccountId = (ulong)b.Id;
            reply.errorCode = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The end of the work under way is told before its time (the client counts whole seconds from the reply: it may end s_UpgradeEndSlack early).</summary>
        static bool EndsEarly(Building b) { return b.Busy && DateTime.UtcNow < b.WorkEnd - s_UpgradeEndSlack; }

        private static object EndBuildBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            ENDBUILDBUILDING_cs_REQ req = conn.Read<ENDBUILDBUILDING_cs_REQ>(packet);
            Building b = p.Find(ObjectId(req.Id), req.ObjType);
            SNEndBuildBuildingResponse reply = new SNEndBuildBuildingResponse { BuildingFullID = ObjectId(req.Id), BuildingTid = req.ObjType };
            if (b == null || EndsEarly(b))
            {
                reply.Result = RET.FAILED;
                return reply;
            }
            b.Busy = false;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        private static object UpgradeBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UPGRADEBUILDING_cs_REQ req = conn.Read<UPGRADEBUILDING_cs_REQ>(packet);
            // The client finds the building again with CreateId(buildingUniqueId, OWN, ownerId):
            // the server's id, with the type in ownerId.
            SNPacketUpgradeBuildingResponse reply = new SNPacketUpgradeBuildingResponse { buildingUniqueId = (ulong)ObjectId(req.Id), ownerId = req.ObjType, beforeType = req.ObjType, aftertype = req.ObjType };
            Building b = p.Find(ObjectId(req.Id), req.ObjType);
            if (b == null || b.Busy)
            {
                reply.errorCode = RET.FAILED;
                return reply;
            }
            if (req.FinalLevel != b.Level + 1)
            {
                reply.errorCode = RET.FAILED;
                return reply;
            }
            // Its price, the level's row of ObjectLevelXmlDb (BuildingEnchantWindow's upgrade button): UseGem the gems, AddGold the gold, AddWood the lumber.
            int rsc, price = PriceOf(XmlDb.Level(b.Type, b.Level), "m_{0}ForUpgrade", out rsc);
            if (!PayPrice(p, rsc, price, req.UseGem, req.AddGold, req.AddWood))
            {
                reply.errorCode = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            b.WorkEnd = DateTime.UtcNow.AddSeconds(XmlDb.Int(XmlDb.Level(b.Type, b.Level), "m_UpgradeTime"));
            b.Level = req.FinalLevel;
            b.Busy = b.Upgrading = true;
            reply.errorCode = RET.RET_SUCCESS;
            return reply;
        }

        private static object EndUpgradeBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            ENDUPGRADEBUILDING_cs_REQ req = conn.Read<ENDUPGRADEBUILDING_cs_REQ>(packet);
            Building b = p.Find(ObjectId(req.Id), req.ObjType);
            SNEndUpgradeBuildingResponse reply = new SNEndUpgradeBuildingResponse { BuildingFullID = ObjectId(req.Id), BuildingTid = req.ObjType };
            if (b == null || EndsEarly(b))
            {
                reply.Result = RET.FAILED;
                return reply;
            }
            b.Busy = b.Upgrading = false;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>An object's level set at once (the client reads nothing of the reply).</summary>
        private static object UpgradeLevel(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUILD_UPGRADELEVEL_cs_REQ req = conn.Read<BUILD_UPGRADELEVEL_cs_REQ>(packet);
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            if (b != null && req.UpgradeLevel > 0)
                b.Level = req.UpgradeLevel;
            else
                server.Log("[tcp] BUILD_UPGRADELEVEL_REQ: no object " + ObjectId(req.ObjId) + " of type " + req.ObjType);
            return new SNUpgradeUnitResponse();
        }

        /// <summary>The gems for finishing now what has seconds left, as the client reckons them (MyUIManager.CalcNeedGemForTime).</summary>
        static int GemsForTime(int seconds)
        {
            return seconds > 86400 ? (seconds - 86400) / 700 + 260 : seconds > 3600 ? (seconds - 3600) / 345 + 20 : seconds > 60 ? (seconds - 60) / 186 + 1 : 1;
        }

        /// <summary>Finishes a construction at once for gems.</summary>
        private static object ReduceFinishTime(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUILD_REDUCEFINISHTIME_cs_REQ req = conn.Read<BUILD_REDUCEFINISHTIME_cs_REQ>(packet);
            SNImmediatelyBuildBuildingResponse reply = new SNImmediatelyBuildBuildingResponse { buildingID = (ulong)ObjectId(req.ObjId), worldID = p.ZoneNo };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            if (b == null)
            {
                reply.ret = RET.FAILED;
                return reply;
            }
            // The price is in gems whatever IsGemReduce says (the client fills it with its upgrade
            // flag, SelectManager.BuildingUpFinishNow, and takes the gems off its cash either way):
            // at least the gems for the time left here (the client's clock started after the server's).
            if (req.ReduceGem < GemsForTime(b.Busy ? SecondsLeft(b.WorkEnd) : 0) || !Pay(p, req.ReduceGem, 0, 0))
            {
                reply.ret = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            b.Busy = b.Upgrading = false;
            reply.ret = RET.RET_SUCCESS;
            reply.isBuilt = true;
            return reply;
        }

        /// <summary>
        /// A building's work shortened with an item of the inventory (the item window's pick,
        /// SelectManager/InfoWindow.OnSelectedReduceTimeItem): every caller of
        /// SendReduceTimeWithItemPacket gives the item's id first and its price second, which the
        /// request carries as ReduceGold and ReduceWood, the price paid in ResourceType. The item is
        /// used up, its seconds come off the work's end; the reply names the item, the resource left
        /// and the building's time left, as Handle_SNReduceTimeResponse reads them.
        /// </summary>
        private static object ReduceTime(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REDUCETIME_cs_REQ req = conn.Read<REDUCETIME_cs_REQ>(packet);
            SNReduceTimeResponse reply = new SNReduceTimeResponse { exp_item_id = req.ReduceGold, target_item_id = req.ResourceType, targetUnitAssetID = ObjectId(req.ObjId), continent = req.ObjType };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            Item item = p.FindItem(req.ReduceGold);
            // The item's seconds and their price in gold (ItemXmlDb m_ReduceTime, m_GoldForReduceTime).
            JsonElement? row = item == null ? null : XmlDb.Row("ItemXmlDb", "m_ObjectType", item.Type, "m_iLevel", item.Level);
            int seconds = XmlDb.Int(row, "m_ReduceTime"), price = XmlDb.Int(row, "m_GoldForReduceTime");
            if (b == null || !b.Busy || item == null || item.Building != 0 || seconds <= 0 || req.ResourceType != 0 || req.ReduceWood != price)
            {
                reply.eRes = RET.FAILED;
                return reply;
            }
            if (price > p.Gold)
            {
                reply.eRes = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            p.Gold -= price;
            p.Items.Remove(item);
            b.WorkEnd = b.WorkEnd.AddSeconds(-seconds);
            reply.target_item_count = p.Gold;
            reply.remainedTime = SecondsLeft(b.WorkEnd);
            reply.eRes = RET.RET_SUCCESS;
            return reply;
        }

        private static object CancelBuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUILD_CANCELBUILD_cs_REQ req = conn.Read<BUILD_CANCELBUILD_cs_REQ>(packet);
            SNCancelBuildBuildingResponse reply = new SNCancelBuildBuildingResponse { objectID = ObjectId(req.ObjId), objectTypeID = req.ObjType, destObjectTypeID = req.ObjType };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            Building env = p.Env.Find(o => o.Id == ObjectId(req.ObjId) && o.Type == req.ObjType);
            if (env != null)
                return CancelEnvRemoval(p, env, req, reply);
            // What comes back (SelectManager's cancel button): a tenth of the upgrade's price of the
            // data (the client has no cancel for a construction: nothing), or less.
            int rsc = 3, refund = b == null || !b.Upgrading ? 0 : (int)(PriceOf(XmlDb.Level(b.Type, b.Level - 1), "m_{0}ForUpgrade", out rsc) * 0.1f);
            if (b == null || !b.Busy || req.ReturnResourceValue < 0 || req.ReturnResourceValue > refund || req.ReturnResourceValue > 0 && req.ResourceType != rsc)
            {
                reply.ret = RET.FAILED;
                return reply;
            }
            // An upgrade given up leaves the building at its level; a construction leaves nothing.
            if (b.Upgrading)
            {
                b.Level--;
                b.Busy = b.Upgrading = false;
            }
            else
                p.Buildings.Remove(b);
            p.AddResource(req.ResourceType, req.ReturnResourceValue);
            reply.ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// The removal of an obstacle or decoration given up (SelectManager.OnEnvRemoveCancelBtnOk):
        /// it stays, and the price paid for the removal comes back whole, as the client counts it.
        /// </summary>
        private static object CancelEnvRemoval(Player p, Building env, BUILD_CANCELBUILD_cs_REQ req, SNCancelBuildBuildingResponse reply)
        {
            if (!env.Busy || req.ResourceType != env.PaidType || req.ReturnResourceValue != env.Paid)
            {
                reply.ret = RET.FAILED;
                return reply;
            }
            env.Busy = false;
            p.AddResource(env.PaidType, env.Paid);
            env.Paid = 0;
            reply.ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>Move (OPENWALL_REQ carries the building and its new tile).</summary>
        private static object MoveBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            OPENWALL_cs_REQ req = conn.Read<OPENWALL_cs_REQ>(packet);
            // The client finds the building with GenerateIndex(PlayerId, SELF, Id): the server's id,
            // with the type in Id.
            SMoveBuildingResponse reply = new SMoveBuildingResponse { PlayerId = (ulong)ObjectId(req.ObjId), Id = req.ObjType };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            if (b == null || req.TargetPosX < 0 || req.TargetPosY < 0)
            {
                reply.Ret = RET.CREATE_BUILDING_WRONGPOS;
                return reply;
            }
            b.X = req.TargetPosX;
            b.Y = req.TargetPosY;
            reply.Ret = RET.RET_SUCCESS;
            return reply;
        }

        private static object SellBuilding(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            SELLBUILDING_cs_REQ req = conn.Read<SELLBUILDING_cs_REQ>(packet);
            // Found again as GenerateIndex(PlayerId, SELF, IsoObjectId): the id, the type.
            SSellBuildingResponse reply = new SSellBuildingResponse { PlayerId = (ulong)ObjectId(req.ObjId), IsoObjectId = req.ObjType, ResourceType = req.UseResourceType };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            // Its price, the level's row of ObjectLevelXmlDb (MyUIManager.GetSellPrice: gold, else lumber).
            int rsc = 3, price = b == null ? 0 : PriceOf(XmlDb.Level(b.Type, b.Level), "m_{0}ForSell", out rsc);
            if (b == null || req.cost != (rsc == 3 ? 0 : price) || req.cost > 0 && req.UseResourceType != rsc)
            {
                reply.Ret = RET.FAILED;
                return reply;
            }
            p.Buildings.Remove(b);
            p.AddResource(req.UseResourceType, req.cost);
            reply.AddResource = req.cost;
            reply.Ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Collect: the client moves a mine's gathered amount into its silos and sends what stayed in
        /// the mine (GachaCounter); what left the mine goes to the player's gold (gold mine) or
        /// lumber (lumber mill).
        /// </summary>
        private static object CollectResource(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GACHACOLLECTION_cs_REQ req = conn.Read<GACHACOLLECTION_cs_REQ>(packet);
            // PlayerId is the zone the client checks (its zone number); IsoObjectId the server's id.
            SResourceCollectResponse reply = new SResourceCollectResponse { PlayerId = p.ZoneNo, IsoObjectId = ObjectId(req.GachaItemId) };
            Building b = p.Find(ObjectId(req.GachaItemId), req.GachaObjType);
            if (b == null || (b.Type != 1100 && b.Type != 1102) || req.GachaCounter < 0 || req.GachaCounter > b.Counter)
            {
                reply.Ret = RET.FAILED;
                return reply;
            }
            int collected = b.Counter - req.GachaCounter;
            p.AddResource(b.Type == 1100 ? 0 : 2, collected);
            b.Counter = req.GachaCounter;
            // The player's total of the resource now (RscMine.ChangeRscFromServer sets it) and the
            // silos the request names, those the mine's kind went into, as the server counts them
            // (CheckSilosWithServer).
            reply.Resource.Add(new SResourceCollectResponse.ResourceRecord { RscAmount = p.ResourceOf(b.Type == 1100 ? 0 : 2) });
            foreach (GachaInfo named in req.VisitorGachaCollectionList)
            {
                Building silo = p.Find(ObjectId(named.Id), named.ObjType);
                if (silo != null)
                    reply.silos.Add(new SilosCheck.SilosInfo { objectid = (ulong)silo.Id, objectype = silo.Type, counter = p.CounterOf(silo) });
            }
            reply.Ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>Starts removing an obstacle: its price (gems, gold or lumber) comes off.</summary>
        private static object RemoveEnv(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REMOVEENVOBJECT_cs_REQ req = conn.Read<REMOVEENVOBJECT_cs_REQ>(packet);
            Building e = p.Env.Find(o => o.Id == ObjectId((long)req.ObjId));
            SNEnvObjectRemoveResponse reply = new SNEnvObjectRemoveResponse { building_uid = e == null ? 0 : e.Id, building_server_id = e == null ? 0 : e.Type };
            if (e == null || e.Busy)
            {
                reply.ret = (int)RET.ERR_Already_Remove_Env;
                return reply;
            }
            // Its price and time (EnvironmentObjectXmlDb, AIEnv.tryWithdraw).
            JsonElement? row = XmlDb.Row("EnvironmentObjectXmlDb", "m_ObjectType", e.Type);
            int rsc, price = PriceOf(row, "m_{0}QualForRemove", out rsc);
            if (!PayPrice(p, rsc, price, req.GemReduceValue, req.UseGold, req.UseWood))
            {
                reply.ret = (int)RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            e.Busy = true;
            e.WorkEnd = DateTime.UtcNow.AddSeconds(XmlDb.Int(row, "m_RemoveTime"));
            // What was paid, given back if the removal is given up (RscTypeEnum: 0 gold, 2 lumber, 3 gems).
            e.PaidType = req.UseGold > 0 ? 0 : req.UseWood > 0 ? 2 : 3;
            e.Paid = req.UseGold > 0 ? req.UseGold : req.UseWood > 0 ? req.UseWood : req.GemReduceValue;
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The obstacle is gone: its reward goes to the player.</summary>
        private static object RemoveEnvComplete(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REMOVEENVOBJECTCOMPLETE_cs_REQ req = conn.Read<REMOVEENVOBJECTCOMPLETE_cs_REQ>(packet);
            Building e = p.Env.Find(o => o.Id == ObjectId((long)req.ObjId));
            SNEnvObjectRemoveCompleteResponse reply = new SNEnvObjectRemoveCompleteResponse();
            if (e == null || !e.Busy)
            {
                reply.ret = (int)RET.ERR_Already_Remove_Env;
                return reply;
            }
            // Its reward (EnvironmentObjectXmlDb): the client credits it as gems (AIEnv.TryRemoveAndReward).
            JsonElement? row = XmlDb.Row("EnvironmentObjectXmlDb", "m_ObjectType", e.Type);
            p.Env.Remove(e);
            p.AddResource(XmlDb.Int(row, "m_ResourceRscType"), XmlDb.Int(row, "m_ResourceValue"));
            reply.building_uid = e.Id;
            reply.building_server_id = e.Type;
            reply.resource_type = XmlDb.Int(row, "m_ResourceRscType");
            reply.reward_amount = XmlDb.Int(row, "m_ResourceValue");
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Buys Data of a resource (Itemid, taken as RscTypeEnum) for Cash gems; the client takes the
        /// gems off with the reply's cash and adds count of gemType.
        /// </summary>
        private static object BuyResource(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUYRESOURCE_cs_REQ req = conn.Read<BUYRESOURCE_cs_REQ>(packet);
            SNPurchaseResourceResponse reply = new SNPurchaseResourceResponse { gemType = req.Itemid };
            if (req.Cash < 0 || req.Data < 0 || req.Cash > p.Gem)
            {
                reply.errorCode = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            p.Gem -= req.Cash;
            p.AddResource(req.Itemid, req.Data);
            reply.cash = req.Cash;
            reply.count = req.Data;
            reply.errorCode = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Train units: each entry names the camp's item of a unit kind (ObjId, the type) and how many
        /// join (ObjCounter, negative when taken out of the queue); Cost is the gems it took.
        /// </summary>
        private static object UnitBuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UNIT_BUILD_cs_REQ req = conn.Read<UNIT_BUILD_cs_REQ>(packet);
            SNUnitBuildResponse reply = new SNUnitBuildResponse();
            if (p.Find(ObjectId(req.FacilityId), req.FacilityType) == null || req.UseUnitList.Exists(u => !p.Units.ContainsKey(u.ObjId)))
            {
                reply.Result = RET.FAILED;
                return reply;
            }
            // The price of each unit by its level (the client names the level in ObjType): its gold,
            // or else its lumber (ObjectLevelXmlDb, as MyUIManager reads it); a unit taken out of
            // the queue gives its price back.
            int cost = 0, gold = 0, lumber = 0;
            foreach (UnitUseList u in req.UseUnitList)
            {
                JsonElement? level = XmlDb.Level(u.ObjId, u.ObjType);
                int unitGold = XmlDb.Int(level, "m_GoldForProduceInUnit");
                cost += u.Cost;
                gold += unitGold * u.ObjCounter;
                lumber += (unitGold > 0 ? 0 : XmlDb.Int(level, "m_LumberForProduceInUnit")) * u.ObjCounter;
            }
            if (cost > p.Gem || gold > p.Gold || lumber > p.Elixir)
            {
                reply.Result = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            p.Gem -= cost;
            p.Gold -= gold;
            p.Elixir -= lumber;
            bool idle = !p.QueuedUnits.Values.Any(n => n > 0);
            foreach (UnitUseList u in req.UseUnitList)
            {
                int n;
                p.QueuedUnits.TryGetValue(u.ObjId, out n);
                p.QueuedUnits[u.ObjId] = Math.Max(0, n + u.ObjCounter);
            }
            if (idle) StartNextUnit(p);
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// The camp filled now with its queue for gems (the client names the price as UseResourceType):
        /// the queued units of each kind listed join the camp.
        /// </summary>
        private static object ImmediateUnitBuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            IMMEDIATELY_UNIT_BUILD_cs_REQ req = conn.Read<IMMEDIATELY_UNIT_BUILD_cs_REQ>(packet);
            SNImmediatelyUnitBuildResponse reply = new SNImmediatelyUnitBuildResponse();
            if (req.UseResourceType > p.Gem || p.Find(ObjectId(req.FacilityId), req.FacilityType) == null)
            {
                reply.Result = req.UseResourceType > p.Gem ? RET.ERR_Packet_NotEnough_Rsc : RET.FAILED;
                return reply;
            }
            p.Gem -= req.UseResourceType;
            foreach (IMMEDIATELY_UNIT_BUILD_UseUnitList u in req.ImmediateUseUnitList)
            {
                int n;
                if (!p.QueuedUnits.TryGetValue(u.UnitId, out n)) continue;
                p.Units[u.UnitId] += n;
                p.QueuedUnits[u.UnitId] = 0;
            }
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>A queued unit finished in the camp: the client names the kind's item and its new count (no reply).</summary>
        private static object UnitProduceCount(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UNITPRODUCECOUNT_cs_REQ req = conn.Read<UNITPRODUCECOUNT_cs_REQ>(packet);
            int had, queued;
            if (!p.Units.TryGetValue(req.Id, out had)) return null;
            p.QueuedUnits.TryGetValue(req.Id, out queued);
            int joined = Math.Min(Math.Max(0, req.Count - had), queued);
            p.Units[req.Id] = had + joined;
            p.QueuedUnits[req.Id] = queued - joined;
            if (joined > 0) StartNextUnit(p);
            return null;
        }

        /// <summary>The camp's next queued unit starts (now, unless from is given), for its level's ProduceTime (ObjectLevelXmlDb, as the camp counts it).</summary>
        static void StartNextUnit(Player p, DateTime? from = null)
        {
            foreach (KeyValuePair<int, int> q in p.QueuedUnits)
                if (q.Value > 0)
                {
                    p.UnitEnd = (from ?? DateTime.UtcNow).AddSeconds(XmlDb.Int(XmlDb.Level(q.Key, p.UnitLevel(q.Key)), "m_ProduceTime"));
                    return;
                }
        }

        /// <summary>The training in a camp is over (the units were counted when ordered).</summary>
        private static object EndUnitBuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            END_UNIT_BUILD_cs_REQ req = conn.Read<END_UNIT_BUILD_cs_REQ>(packet);
            Building b = p.Find(ObjectId(req.FacilityId), req.FacilityType);
            return new SNEndUnitBuildResponse { Result = b != null ? RET.RET_SUCCESS : RET.FAILED };
        }

        private static object StartEditMode(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<STARTEDITMODE_cs_REQ>(packet);
            return new SNStartEditModeResponse { Result = RET.RET_SUCCESS };
        }

        /// <summary>Edit mode's layout: every listed building moves, or none if one is unknown.</summary>
        private static object EditBuildings(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            EDITBUILDING_cs_REQ req = conn.Read<EDITBUILDING_cs_REQ>(packet);
            bool moved = MoveAll(p, req.EditBuildingList.ConvertAll(r => (r.Id, r.ObjType, r.LocX, r.LocY)));
            return new PROTOCOL_SN_EDIT_BUILDING_RES { m_enCode = moved ? RET.RET_SUCCESS : RET.CREATE_BUILDING_WRONGPOS };
        }

        private static object MoveWalls(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            MOVEMULTIWALL_cs_REQ req = conn.Read<MOVEMULTIWALL_cs_REQ>(packet);
            bool moved = MoveAll(p, req.MultiMoveWallList.ConvertAll(w => (w.ObjId, w.ObjType, w.PosX, w.PosY)));
            return new SNMoveMultiWallResponse { ret = moved ? RET.RET_SUCCESS : RET.CREATE_BUILDING_WRONGPOS };
        }

        /// <summary>
        /// Walls upgraded together (SelectManager.UpgradeWall: one wall, a row's lowest or all of a
        /// row): each listed wall of UpgradeObjType goes one level up at once (a wall's upgrade time
        /// is 0, AIFence asks nothing at its end). The price is the walls' upgrade prices of the data
        /// together; the client pays its gems in UseResourceType (it passes them there), gold in
        /// UseGold, lumber in UseWood. The reply names the walls as the request did: the client
        /// finds them with GenerateID.Make(id, CHILD, type).
        /// </summary>
        private static object UpgradeWalls(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UPGRADEMULTIWALL_cs_REQ req = conn.Read<UPGRADEMULTIWALL_cs_REQ>(packet);
            SNUpgradeMultiWallResponse reply = new SNUpgradeMultiWallResponse { wallType = req.UpgradeObjType };
            List<Building> walls = req.LevelUpList.ConvertAll(id => p.Find(ObjectId(id), req.UpgradeObjType));
            if (walls.Count == 0 || walls.Exists(b => b == null || b.Busy))
            {
                reply.ret = RET.FAILED;
                return reply;
            }
            int rsc = 2, price = 0;
            foreach (Building b in walls)
                price += PriceOf(XmlDb.Level(b.Type, b.Level), "m_{0}ForUpgrade", out rsc);
            if (!PayPrice(p, rsc, price, req.UseResourceType, req.UseGold, req.UseWood))
            {
                reply.ret = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            foreach (Building b in walls)
                b.Level++;
            reply.wallIds.AddRange(req.LevelUpList);
            reply.ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>Moves every listed (id, type, x, y), or none if one is unknown or off the map.</summary>
        private static bool MoveAll(Player p, List<(int id, int type, int x, int y)> moves)
        {
            List<Building> found = new List<Building>();
            foreach (var m in moves)
            {
                Building b = p.Find(ObjectId(m.id), m.type);
                if (b == null || m.x < 0 || m.y < 0) return false;
                found.Add(b);
            }
            for (int i = 0; i < found.Count; i++)
            {
                found[i].X = moves[i].x;
                found[i].Y = moves[i].y;
            }
            return true;
        }

        private static object RegisterNickname(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REQUEST_REGISTER_NICKNAME_cs_REQ req = conn.Read<REQUEST_REGISTER_NICKNAME_cs_REQ>(packet);
            SNRegisterNicknameResponse reply = new SNRegisterNicknameResponse { Nickname = req.NickName };
            if (string.IsNullOrEmpty(req.NickName) || server.World.NickTaken(req.NickName, p))
            {
                reply.Result = RET.ERR_EXIST_NICKNAME;
                return reply;
            }
            p.Nick = req.NickName;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }


        /// <summary>The client's answer to the server's ping (SNPing, 830): nothing goes back.</summary>
        private static object Pong(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<PING_cs_REQ>(packet);
            return null;
        }

        private static object ResetPingPong(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<RESETPINGPONGTIMER_cs_REQ>(packet);
            return new SNResetPingPongTimeResponse { Result = RET.RET_SUCCESS };
        }

        // ---- lists the stand-in keeps nothing for: bonus items, missions, mail, events, battle records ----

        /// <summary>The castle-upgrade bonus items: the stand-in hands out none.</summary>
        private static object GachaItemList(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<GACHAITEMLIST_cs_REQ>(packet);
            return new PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND();
        }





        private static object ClearedPveMaps(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<GETPVECLEAREDMAP_cs_REQ>(packet);
            PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES reply = new PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES { m_enCode = RET.RET_SUCCESS };
            foreach (int map in p.ClearedPveMaps)
                reply.m_stListClearMapInfo.Add(new __CLEAR_PVE_ATTACK_MAP_DATA__ { m_iMapId = map });
            return reply;
        }

        private static object TutorialGetType(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<START_TYPE_REQUEST_cs_REQ>(packet);
            return new SNTutorialGetTypeResponse { Result = RET.RET_SUCCESS, CompleteTutorials = p.CompleteTutorials };
        }

        private static object TutorialSetType(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            START_TYPE_CHANGE_cs_REQ req = conn.Read<START_TYPE_CHANGE_cs_REQ>(packet);
            // Taken as the client's bit set of finished tutorials, given back by TutorialGetType.
            p.CompleteTutorials = req.startType;
            return new SNTutorialStartTypeResponse { Result = RET.RET_SUCCESS };
        }


        private static object UnknownErrorCode(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<UNKNOWNERRORCODE_cs_REQ>(packet);
            return new SNUnknownErrorCodeCheckResponse { Result = RET.RET_SUCCESS };
        }

        // ---- purchases: unpaid unless a test sets StandInServer.PurchasesPaid ----

        private static object BuyGem(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUYGEM_cs_REQ req = conn.Read<BUYGEM_cs_REQ>(packet);
            SNPurchaseGem reply = new SNPurchaseGem { objectType = req.productId, buyType = req.platformType };
            if (!server.PurchasesPaid)
            {
                reply.errorCode = RET.FAILED;
                reply.gem = p.Gem;
                return reply;
            }
            p.Gem += req.Data;
            reply.gem = p.Gem;
            reply.cash = req.Cash;
            reply.errorCode = RET.RET_SUCCESS;
            return reply;
        }

    }

    /// <summary>
    /// The client's data tables, as the client loads them (data/prefabs/xmldb/XmlDb/&lt;Table&gt;.json,
    /// the m_List rows of the XmlDb prefab; a type by its ObjectTypeEnum name): the stand-in's
    /// costs, times and rewards are read from them. A field a row leaves out reads 0.
    /// </summary>
    public static class XmlDb
    {
        /// <summary>The tables' folder: the data beside the program, where the start reads its own.</summary>
        public static string Dir = Path.Combine(AppContext.BaseDirectory, "data", "prefabs", "xmldb", "XmlDb");

        static readonly Dictionary<string, List<JsonElement>> s_Tables = new Dictionary<string, List<JsonElement>>();

        public static List<JsonElement> Rows(string table)
        {
            lock (s_Tables)
            {
                List<JsonElement> rows;
                if (!s_Tables.TryGetValue(table, out rows))
                    using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(Dir, table + ".json")), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                        s_Tables[table] = rows = doc.RootElement.GetProperty("m_List").EnumerateArray().Select(r => r.Clone()).ToList();
                return rows;
            }
        }

        /// <summary>The (first) row of a type (typeField), at a level (levelField) if one is named; null when the table has none.</summary>
        public static JsonElement? Row(string table, string typeField, int type, string levelField = null, int level = 0)
        {
            foreach (JsonElement r in Rows(table))
                if (Type(r, typeField) == type && (levelField == null || Int(r, levelField) == level)) return r;
            return null;
        }

        /// <summary>ObjectLevelXmlDb's row of a type at a level.</summary>
        public static JsonElement? Level(int type, int level) { return Row("ObjectLevelXmlDb", "m_Name", type, "m_Level", level); }

        public static int Int(JsonElement? row, string field)
        {
            JsonElement v;
            return row.HasValue && row.Value.TryGetProperty(field, out v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
        }

        public static string Text(JsonElement? row, string field)
        {
            JsonElement v;
            return row.HasValue && row.Value.TryGetProperty(field, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        }

        /// <summary>The ObjectTypeEnum number of a field that names a type; -1 when it names none.</summary>
        public static int Type(JsonElement? row, string field)
        {
            ObjectTypeEnum t;
            return Enum.TryParse(Text(row, field), out t) ? (int)t : -1;
        }
    }
}
