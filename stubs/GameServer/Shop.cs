// Stand-in of the game's servers: the shop (items, shields, stamina, medals bought for gems, gold
// or lumber), the gacha, the items the player keeps and sells, and store purchases of gems. Prices
// are the rows of the client's ShopItemXmlDb, the levels of items and heroes its ItemXmlDb,
// BuffSkillXmlDb and ObjectLevelXmlDb.
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>Shield end (UTC); none when in the past.</summary>
        public DateTime ShieldEnd;
        public int Stamina;
        /// <summary>Items the player keeps (bought, drawn from the gacha), by their id.</summary>
        public List<Item> Items = new List<Item>();
        private int m_NextItemId = 1;

        public Item AddItem(int group, int type, int level)
        {
            Item item = new Item { Id = m_NextItemId++, Group = group, Type = type, Level = level };
            Items.Add(item);
            return item;
        }

        /// <summary>The item under a new id (one that comes back to the inventory, as the client learns it).</summary>
        public void Renumber(Item item)
        {
            item.Id = m_NextItemId++;
        }

        public Item FindItem(int id)
        {
            foreach (Item i in Items)
                if (i.Id == id) return i;
            return null;
        }
    }

    public class Item
    {
        public int Id;
        /// <summary>ObjectGroupEnum, ObjectTypeEnum and level of the item.</summary>
        public int Group;
        public int Type;
        public int Level;
        /// <summary>The building the item is equipped on (a hero on its altar); 0: in the inventory.</summary>
        public int Building;
        /// <summary>Experience toward the next level.</summary>
        public int Exp;
        /// <summary>The hero a buff (BUFFSKILL) is on; 0: none.</summary>
        public int Hero;
        /// <summary>A hero back from a war sleeps on its altar until then (UTC); awake when in the past.</summary>
        public DateTime SleepEnd;

        public int SleepSeconds { get { return Math.Max(0, (int)Math.Ceiling((SleepEnd - DateTime.UtcNow).TotalSeconds)); } }
    }

    /// <summary>A shop row: what it gives (seconds of shield, stamina, medals), and its price (gems, gold, lumber: ShopItemXmlDb).</summary>
    public class ShopRow
    {
        public int Gem, Gold, Lumber, Gives;
        /// <summary>ObjectGroupEnum of an item the row sells (0: none, the row gives Gives).</summary>
        public int Group;

        public int Price(int rscType) { return rscType == 0 ? Gold : rscType == 2 ? Lumber : rscType == 3 ? Gem : -1; }
    }

    public static partial class Handlers
    {
        /// <summary>What the shop's rows give, by ObjectTypeEnum (their prices: ShopRow).</summary>
        public static readonly Dictionary<int, ShopRow> ShopRows = new Dictionary<int, ShopRow>
        {
            { 1407, new ShopRow { Gives = 86400 } },     // ITEM_SHIELD_1DAY: a day of shield
            { 1411, new ShopRow { Gives = 5 } },         // ITEM_STAMINA_5
            { 1416, new ShopRow { Gives = 20 } },        // ITEM_TOKEN_20: twenty medals
            { 1400, new ShopRow { Group = 7 } },         // ITEM_ENCHANTCRYSTAL, an ITEM
            { 2400, new ShopRow { Group = 11 } },        // WARRIORHERO, a HERO
            { 2401, new ShopRow { Group = 11 } },        // ARCHERHERO, a HERO
        };

        /// <summary>The shop's row of a type at its price in the client's ShopItemXmlDb; null when either has none.</summary>
        static ShopRow ShopRowOf(int type)
        {
            ShopRow row;
            System.Text.Json.JsonElement? xml = XmlDb.Row("ShopItemXmlDb", "m_ObjType", type);
            if (!ShopRows.TryGetValue(type, out row) || xml == null) return null;
            return new ShopRow { Gives = row.Gives, Group = row.Group, Gem = XmlDb.Int(xml, "m_CashForBuy"), Gold = XmlDb.Int(xml, "m_GoldForBuy"), Lumber = XmlDb.Int(xml, "m_LumberForBuy") };
        }

        static partial void AddShop()
        {
            s_Table[(int)PROTODEF.BUYCASHSHIELD_REQ] = BuyShield;
            s_Table[(int)PROTODEF.SHOPBUYITEM_REQ] = ShopBuyItem;
            s_Table[(int)PROTODEF.PURCHASE_STAMINA_REQ] = PurchaseStamina;
            s_Table[(int)PROTODEF.PURCHASE_MEDAL_REQ] = PurchaseMedal;
            s_Table[(int)PROTODEF.RUNGACHA_REQ] = RunGacha;
            s_Table[(int)PROTODEF.SELLGACHAITEM_REQ] = SellItem;
            s_Table[(int)PROTODEF.UNITEQUIP_REQ] = UnitEquip;
            s_Table[(int)PROTODEF.GACHAITEMUPEXP_REQ] = AddItemExp;
            s_Table[(int)PROTODEF.GRADEUPGACHAITEM_REQ] = GradeUpItem;
            s_Table[(int)PROTODEF.IMMEDIATELYHEROSLEEP_REQ] = WakeHeroNow;
            s_Table[(int)PROTODEF.ENDHEROSLEEP_REQ] = EndHeroSleep;
            s_Table[(int)PROTODEF.IMMEDIATELYALLHEROSLEEP_REQ] = WakeAllHeroesNow;
            s_Table[(int)PROTODEF.HEROBUFFWITHDRAW_REQ] = WithdrawBuff;
            s_ReplyIds[(int)PROTODEF.HEROBUFFWITHDRAW_REQ] = 541; // SNHeroBuffSkillEquipResponse
            s_Table[(int)PROTODEF.HEROBUFFEQUIP_REQ] = EquipBuff;
            // Replaces the answer of Handlers.cs, which took no gems in: a paid receipt's gems.
            s_Table[(int)PROTODEF.PURCHASE_CASH_REQ] = PurchaseCashReceipt;
        }

        static partial void ZoneItems(Player p, ZoneInfoAck info);

        /// <summary>
        /// The player's items in the village (ZoneOf; LoadZone reads them): the inventory's as
        /// GachaItems, those on a building (a hero on its altar) as the camp's items, equipped as
        /// UNITEQUIP's answer equips them (ItemState USING 10). A sleeping hero is SLEEP (20) and
        /// its altar in the hero's sleep (AIBuildingStates.BHeroSleep 40) for the time left.
        /// </summary>
        static partial void ZoneItems(Player p, ZoneInfoAck info)
        {
            foreach (Item i in p.Items)
            {
                // A buff on a hero: LoadZone's stored items keep the hero's item id as their parent.
                if (i.Hero != 0)
                {
                    info.StoredItems.Add(new UsingItemInfo { ItemId = i.Id, Group = i.Group, Type = i.Type, Level = i.Level, Count = 1, TargetId = i.Hero, TargetType = p.FindItem(i.Hero).Type, State = 10 });
                    continue;
                }
                if (i.Building == 0)
                {
                    info.GachaItems.Add(new GachaItemInfo { ItemId = i.Id, Group = i.Group, Type = i.Type, Level = i.Level, Count = 1 });
                    continue;
                }
                Building b = p.Buildings.Find(x => x.Id == i.Building);
                int sleep = i.SleepSeconds;
                info.CampItems.Add(new UsingItemInfo { ItemId = i.Id, Group = i.Group, Type = i.Type, Level = i.Level, Count = 1, TargetId = b.Id, TargetType = b.Type, State = sleep > 0 ? 20 : 10, IsEquipped = true });
                if (sleep == 0) continue;
                ZoneInfoAck.ZoneObject altar = info.Objects.Find(o => o.Id == b.Id);
                altar.Status = 40;
                altar.RemainTime = sleep;
            }
        }

        static bool Pay(Player p, int gem, int gold, int lumber)
        {
            if (gem < 0 || gold < 0 || lumber < 0 || gem > p.Gem || gold > p.Gold || lumber > p.Elixir) return false;
            p.Gem -= gem;
            p.Gold -= gold;
            p.Elixir -= lumber;
            return true;
        }

        /// <summary>A shield for gems: it lasts its row's seconds from now (or from the end of the one on).</summary>
        private static object BuyShield(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUYCASHSHIELD_cs_REQ req = conn.Read<BUYCASHSHIELD_cs_REQ>(packet);
            ShopRow row = ShopRowOf(req.Id);
            if (row == null) return new SNBuyCashShieldResponse { ret = (int)RET.FAILED };
            if (!Pay(p, row.Gem, row.Gold, row.Lumber)) return new SNBuyCashShieldResponse { ret = (int)RET.ERR_Packet_NotEnough_Rsc };
            DateTime now = DateTime.UtcNow;
            p.ShieldEnd = (p.ShieldEnd > now ? p.ShieldEnd : now).AddSeconds(row.Gives);
            return new SNBuyCashShieldResponse { ret = (int)RET.RET_SUCCESS, shield_time = (int)(p.ShieldEnd - now).TotalSeconds };
        }
    
        /// <summary>
        /// An item of the shop (Shop.TryBuyShopItem: ObjId carries its level, BuyCount the price the
        /// client paid in RscType, RscTypeEnum): the price must be the row's; the item goes to the
        /// player's items.
        /// </summary>
        private static object ShopBuyItem(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            SHOPBUYITEM_cs_REQ req = conn.Read<SHOPBUYITEM_cs_REQ>(packet);
            SNShopBuyItemResponse reply = new SNShopBuyItemResponse();
            ShopRow row = ShopRowOf(req.ObjType);
            if (row == null || row.Group == 0 || row.Price(req.RscType) != req.BuyCount)
            {
                reply.RetCode = RET.FAILED;
                return reply;
            }
            if (!Pay(p, req.RscType == 3 ? row.Gem : 0, req.RscType == 0 ? row.Gold : 0, req.RscType == 2 ? row.Lumber : 0))
            {
                reply.RetCode = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            Item item = p.AddItem(row.Group, req.ObjType, Math.Max(req.ObjId, 1));
            reply.NewItem = new SNShopBuyItemResponse.NewItemRecord { ItemObjectId = item.Id, ItemObjectGroup = item.Group, ItemObjectType = item.Type, ItemObjectTypeVariable = item.Level };
            reply.IsNewObject = true;
            reply.RetCode = RET.RET_SUCCESS;
            return reply;
        }
    
        // Stamina and medals: Shop.TryBuyShopItem sends the row's type in id, then the gems, gold
        // and lumber it took off (in Type, UseGem, UseGold). The client has taken the gems off
        // already; the reply's Cash is what it still has to add (the difference to the row's price).

        private static object PurchaseStamina(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            PURCHASE_STAMINA_cs_REQ req = conn.Read<PURCHASE_STAMINA_cs_REQ>(packet);
            SNPurchaseStaminaResponse reply = new SNPurchaseStaminaResponse { Stamina = p.Stamina };
            ShopRow row = ShopRowOf(req.id);
            if (row == null) { reply.Result = RET.FAILED; return reply; }
            if (!Pay(p, row.Gem, row.Gold, row.Lumber)) { reply.Result = RET.ERR_Packet_NotEnough_Rsc; return reply; }
            p.Stamina += row.Gives;
            reply.Stamina = p.Stamina;
            reply.Cash = req.Type - row.Gem;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        private static object PurchaseMedal(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            PURCHASE_MEDAL_cs_REQ req = conn.Read<PURCHASE_MEDAL_cs_REQ>(packet);
            SNPurchaseMedalResponse reply = new SNPurchaseMedalResponse { Gacha = p.GachaToken };
            ShopRow row = ShopRowOf(req.id);
            if (row == null) { reply.Result = RET.FAILED; return reply; }
            if (!Pay(p, row.Gem, row.Gold, row.Lumber)) { reply.Result = RET.ERR_Packet_NotEnough_Rsc; return reply; }
            p.GachaToken += row.Gives;
            reply.Gacha = p.GachaToken;
            reply.Cash = req.Type - row.Gem;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>What the gacha gives, by GachaTypeEnum: heroes (GACHA_NORMAL 6, GACHA_PREMIUM 5) or items (GACHA_ITEM 4, GACHA_PREMIUM_ITEM 7), as (group, type).</summary>
        public static readonly Dictionary<int, int[][]> GachaPools = new Dictionary<int, int[][]>
        {
            { 4, new[] { new[] { 7, 1400 } } },                       // ITEM: ITEM_ENCHANTCRYSTAL
            { 7, new[] { new[] { 7, 1400 } } },
            { 6, new[] { new[] { 11, 2400 }, new[] { 11, 2401 } } },  // HERO: WARRIORHERO, ARCHERHERO
            { 5, new[] { new[] { 11, 2400 }, new[] { 11, 2401 } } },
        };

        static readonly Random s_Gacha = new Random();

        /// <summary>
        /// The gacha (GachaRunWindow: bRollUpperLimit for a premium draw paid in gems, itemId the
        /// gems taken off, cost the GachaTypeEnum, rollBonus for ten draws charged as nine). A
        /// normal draw is paid in medals: 30 a hero, 15 an item; a premium one in gems: 300, 150.
        /// </summary>
        private static object RunGacha(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            RUNGACHA_cs_REQ req = conn.Read<RUNGACHA_cs_REQ>(packet);
            SNRunGachaResponse reply = new SNRunGachaResponse { nMyGachaToken = p.GachaToken };
            int[][] pool;
            if (!GachaPools.TryGetValue(req.cost, out pool)) { reply.ret = RET.FAILED; return reply; }
            bool item = req.cost == 4 || req.cost == 7;
            int draws = req.rollBonus ? 10 : 1;
            int price = (req.bRollUpperLimit ? (item ? 150 : 300) : (item ? 15 : 30)) * (req.rollBonus ? 9 : 1);
            if (req.bRollUpperLimit ? price > p.Gem : price > p.GachaToken) { reply.ret = RET.ERR_Packet_NotEnough_Rsc; return reply; }
            if (req.bRollUpperLimit) p.Gem -= price; else p.GachaToken -= price;
            for (int i = 0; i < draws; i++)
            {
                int[] kind = pool[s_Gacha.Next(pool.Length)];
                Item got = p.AddItem(kind[0], kind[1], 1);
                reply.listGachaResult.Add(new SNRunGachaResponse.SNGachaResult { nKind = got.Group, nUID = got.Id, nType = got.Type, nLevel = got.Level, nX = 1 });
            }
            reply.nMyGachaToken = p.GachaToken;
            reply.ret = RET.RET_SUCCESS;
            return reply;
        }
    
        /// <summary>The store's gem products (the client's InAppMgr catalogue): gems by the end of the product id.</summary>
        public static readonly Dictionary<string, int> GemProducts = new Dictionary<string, int>
        {
            { ".300diamonds", 300 }, { ".550diamonds", 550 }, { ".1250diamonds", 1250 },
            { ".2700diamonds", 2700 }, { ".7200diamonds", 7200 }, { ".16000diamonds", 16000 },
        };

        /// <summary>
        /// A store receipt (PlatformManager.RequestNextReceiptCash: productCode is the client's
        /// receipt id, receiptData the store's receipt with its productId). Unpaid unless
        /// PurchasesPaid; a paid one's gems go to the player and the client learns of them by the
        /// push SNPurchaseCashSuccessServerSend (903).
        /// </summary>
        private static object PurchaseCashReceipt(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            PURCHASE_CASH_cs_REQ req = conn.Read<PURCHASE_CASH_cs_REQ>(packet);
            if (!server.PurchasesPaid) return new SNPurchaseCashResponse { ret = RET.FAILED };
            string product = null;
            try
            {
                using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(req.receiptData ?? ""))
                    if (doc.RootElement.ValueKind == System.Text.Json.JsonValueKind.Object && doc.RootElement.TryGetProperty("productId", out System.Text.Json.JsonElement id))
                        product = id.GetString();
            }
            catch (System.Text.Json.JsonException) { }
            int gems = 0;
            foreach (KeyValuePair<string, int> g in GemProducts)
                if (product != null && product.EndsWith(g.Key)) gems = g.Value;
            if (gems == 0) return new SNPurchaseCashResponse { ret = RET.ERR_PURCHASE_EMPTY_RECEIPT };
            p.Gem += gems;
            server.Log("[tcp] PURCHASE_CASH_REQ: " + product + " paid, " + gems + " gems");
            conn.Send(903, new SNPurchaseCashSuccessServerSend { Result = RET.RET_SUCCESS, KeyUseCount = req.productCode, Cash = gems });
            return new SNPurchaseCashResponse { ret = RET.RET_SUCCESS };
        }
    
        /// <summary>
        /// Sells an item (SellWindow: GachaId the item, ItemId the price asked, ResourceType,
        /// ReturnResourceValue the count): the price must be the row's; the reply carries the
        /// resource's new total.
        /// </summary>
        private static object SellItem(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            SELLGACHAITEM_cs_REQ req = conn.Read<SELLGACHAITEM_cs_REQ>(packet);
            SNSellGachaItemResponse reply = new SNSellGachaItemResponse { eGachaItemID = req.GachaId, eObjGroup = req.ResourceType };
            Item item = p.FindItem(req.GachaId);
            // What one gives back: gems (ObjectLevelXmlDb m_CashForSell).
            int sellGem = item == null ? 0 : XmlDb.Int(XmlDb.Level(item.Type, item.Level), "m_CashForSell");
            if (item == null || item.Building != 0 || req.ReturnResourceValue != 1 || sellGem == 0 || req.ResourceType != 3 || req.ItemId != sellGem)
            {
                reply.eRes = RET.FAILED;
                return reply;
            }
            p.Items.Remove(item);
            p.Gem += sellGem;
            reply.eSellItemIDCount = 1;
            reply.eMineral_GN = p.Gem;
            reply.eRes = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Equips an item of the inventory on a building (HeroChangeTabWindow: a hero on its altar;
        /// Id the item, SubId/SubType the building, SubType2 the item it replaces, 0 for none). The
        /// replaced item goes back to the inventory; Id 0 only takes it off (HeroInfoTabWindow's
        /// withdraw). The item keeps its id while equipped.
        /// </summary>
        private static object UnitEquip(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UNITEQUIP_cs_REQ req = conn.Read<UNITEQUIP_cs_REQ>(packet);
            SNProcessGachaItemResponse reply = new SNProcessGachaItemResponse { eRes = RET.FAILED };
            Building b = p.Find(ObjectId(req.SubId), req.SubType);
            Item item = p.FindItem(req.Id);
            Item prev = req.SubType2 == 0 ? null : p.FindItem(req.SubType2);
            if (b == null || (item == null && (req.Id != 0 || prev == null)) || (req.SubType2 != 0 && (prev == null || prev.Building != b.Id))
                || (item != null && (item.Building != 0 || (b.Type == 105) != (item.Group == 11))) || p.Items.Exists(i => i.Building == b.Id && i != prev))
                return reply;
            if (prev != null)
            {
                prev.Building = 0;
                reply.offset_sub_item_id = prev.Id;
                reply.offset_item_id = prev.Id;
            }
            reply.building_item_serial = b.Id;
            reply.continent = b.Type;
            if (item != null)
            {
                item.Building = b.Id;
                reply.target_item_id = item.Id;
                reply.target_sub_item_id = item.Id;
            }
            reply.eRes = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// The levels of an item as the client reads them (GachaItem): an ITEM's in ItemXmlDb and a
        /// BUFFSKILL's in BuffSkillXmlDb (the experience a level holds, m_Exp), a hero's in
        /// ObjectLevelXmlDb (m_ExpForLevelUp); each level's grade and the experience it gives as food.
        /// </summary>
        public class HeroRow
        {
            public int[] Exp, ExpAsMaterial, Grades;
            /// <summary>An ITEM or BUFFSKILL: its last level keeps experience below its cap (GachaItem.AddEXPForItem).</summary>
            public bool IsItem;
            public int MaxLevel { get { return Grades.Length; } }
            /// <summary>The level is the last of its grade (and not the last level).</summary>
            public bool LastInGrade(int level) { return level < MaxLevel && Grades[level - 1] != Grades[level]; }
        }

        /// <summary>The levels of an item of a group (ObjectGroupEnum) and type; null when its table has none.</summary>
        public static HeroRow HeroRowOf(int group, int type)
        {
            bool item = group == 7 || group == 18;
            List<System.Text.Json.JsonElement> rows = new List<System.Text.Json.JsonElement>();
            for (System.Text.Json.JsonElement? r; (r = group == 7 ? XmlDb.Row("ItemXmlDb", "m_ObjectType", type, "m_iLevel", rows.Count + 1)
                : group == 18 ? XmlDb.Row("BuffSkillXmlDb", "m_ObjectType", type, "m_iLevel", rows.Count + 1) : XmlDb.Level(type, rows.Count + 1)) != null; )
                rows.Add(r.Value);
            if (rows.Count == 0) return null;
            return new HeroRow
            {
                IsItem = item,
                Exp = rows.ConvertAll(r => XmlDb.Int(r, item ? "m_Exp" : "m_ExpForLevelUp")).ToArray(),
                ExpAsMaterial = rows.ConvertAll(r => XmlDb.Int(r, "m_ExpAsMaterial")).ToArray(),
                Grades = rows.ConvertAll(r => XmlDb.Int(r, "m_iObjectGrade")).ToArray(),
            };
        }

        /// <summary>
        /// Feeds items to an item (HeroAddExpTabWindow, ItemAddExpTabWindow: Id the fed item,
        /// StartExpGachaIds the food; AddGold the gems, UseGold the gold and UseResourceType the
        /// lumber the client took off). Experience costs a gold a point, a hero's ten
        /// (MyUIManager.CalcAddExpCost); the food goes.
        /// </summary>
        private static object AddItemExp(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GACHAITEMUPEXP_cs_REQ req = conn.Read<GACHAITEMUPEXP_cs_REQ>(packet);
            SNGachaItemUpExpResponse reply = new SNGachaItemUpExpResponse { Result = RET.FAILED, FullID = req.Id, OldObjType = req.ObjType, NewObjType = req.ObjType };
            Item item = p.FindItem(req.Id);
            HeroRow row = item == null ? null : HeroRowOf(item.Group, item.Type);
            if (item == null || item.Type != req.ObjType || row == null || req.StartExpGachaIds.Count == 0
                || item.Level >= row.MaxLevel || row.LastInGrade(item.Level)) return reply;
            List<Item> food = new List<Item>();
            int exp = 0;
            foreach (int id in req.StartExpGachaIds)
            {
                Item f = p.FindItem(id);
                HeroRow fr = f == null ? null : HeroRowOf(f.Group, f.Type);
                if (f == null || f == item || f.Building != 0 || food.Contains(f) || fr == null || f.Level > fr.MaxLevel) return reply;
                food.Add(f);
                exp += fr.ExpAsMaterial[f.Level - 1];
            }
            if (req.AddGold + req.UseGold + req.UseResourceType != exp * (item.Group == 11 ? 10 : 1)) return reply;
            if (!Pay(p, req.AddGold, req.UseGold, req.UseResourceType)) { reply.Result = RET.ERR_Packet_NotEnough_Rsc; return reply; }
            foreach (Item f in food) p.Items.Remove(f);
            item.Exp += exp;
            // Experience takes a hero to the last level of its grade, where it holds none (a grade up
            // goes on from there); an item's last level keeps what stays below its cap.
            while (item.Level < row.MaxLevel && !row.LastInGrade(item.Level) && item.Exp >= row.Exp[item.Level - 1])
            {
                item.Exp -= row.Exp[item.Level - 1];
                item.Level++;
            }
            if (row.IsItem ? item.Exp >= row.Exp[item.Level - 1] : item.Level == row.MaxLevel || row.LastInGrade(item.Level)) item.Exp = 0;
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// A hero's grade up (HeroGradeUpTabWindow: Id the hero, ObjType 2, GoldGradeUp the hero it
        /// eats): both at the last level of the same grade, the eaten one in the inventory. The hero
        /// goes one level up; an equipped one is answered as a using item (ObjectGroup 2).
        /// </summary>
        private static object GradeUpItem(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GRADEUPGACHAITEM_cs_REQ req = conn.Read<GRADEUPGACHAITEM_cs_REQ>(packet);
            SNGradeUpGachaItemResponse reply = new SNGradeUpGachaItemResponse { RetCode = RET.FAILED };
            Item item = p.FindItem(req.Id), mat = p.FindItem(req.GoldGradeUp);
            HeroRow row = item == null ? null : HeroRowOf(item.Group, item.Type);
            if (item == null || mat == null || mat == item || mat.Building != 0 || mat.Type != item.Type || row == null
                || !row.LastInGrade(item.Level) || mat.Level > row.MaxLevel || row.Grades[mat.Level - 1] != row.Grades[item.Level - 1] || !row.LastInGrade(mat.Level))
                return reply;
            p.Items.Remove(mat);
            item.Level++;
            item.Exp = 0;
            reply.NeedConsumeItemSid = mat.Id;
            if (item.Building != 0)
            {
                reply.ObjectGroup = 2;
                reply.ObjectId = item.Id;
            }
            else
            {
                reply.ObjectGroup = item.Group;
                reply.Sid = item.Id;
                reply.NewItem = new SNGradeUpGachaItemResponse.NewItemRecord { ItemObjectId = item.Id, ItemObjectGroup = item.Group, ItemObjectType = item.Type, ItemObjectTypeVariable = item.Level };
            }
            reply.ObjectType = item.Type;
            reply.RetCode = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The hero on an altar (Id the altar, as GenerateID names it to the server; HeroType the altar's type).</summary>
        static Item AltarHero(Player p, int altarId, int altarType)
        {
            Building b = p.Find(ObjectId(altarId), altarType);
            return b == null ? null : p.Items.Find(i => i.Building == b.Id && i.Group == 11);
        }

        /// <summary>Gems for a time left (MyUIManager.CalcNeedGemForTime).</summary>
        public static int GemForTime(int seconds)
        {
            if (seconds > 86400) return (seconds - 86400) / 700 + 260;
            if (seconds > 3600) return (seconds - 3600) / 345 + 20;
            if (seconds > 60) return (seconds - 60) / 186 + 1;
            return 1;
        }

        /// <summary>
        /// Wakes the altar's sleeping hero now (SelectManager.OnWakeUpHeroOkWithDia: Id the altar,
        /// HeroType its type, UseGem the gems the client took off): the gems for the time left.
        /// </summary>
        private static object WakeHeroNow(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            IMMEDIATELYHEROSLEEP_cs_REQ req = conn.Read<IMMEDIATELYHEROSLEEP_cs_REQ>(packet);
            SNImmediatelyHeroSleepResponse reply = new SNImmediatelyHeroSleepResponse { ret = (int)RET.FAILED, building_uid = ObjectId(req.Id), building_server_id = req.HeroType };
            Item hero = AltarHero(p, req.Id, req.HeroType);
            // The client's clock may be a second or two behind the server's.
            if (hero == null || hero.SleepSeconds == 0 || req.UseGem < GemForTime(Math.Max(0, hero.SleepSeconds - 2))) return reply;
            if (!Pay(p, req.UseGem, 0, 0)) { reply.ret = (int)RET.ERR_Packet_NotEnough_Rsc; return reply; }
            hero.SleepEnd = DateTime.MinValue;
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Wakes the heroes of several altars now (SelectManager's wake-all: migid the altars, UseGem
        /// the gems the client took off, the sum of each one's time left). The answer names each
        /// altar by its id (the client finds it by MakeIsoObjID(id, NORMAL_BUILDING, CAMP), the
        /// own side's guid) and the gems the client still has to add, none.
        /// </summary>
        private static object WakeAllHeroesNow(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            IMMEDIATELYALLHEROSLEEP_cs_REQ req = conn.Read<IMMEDIATELYALLHEROSLEEP_cs_REQ>(packet);
            SNSNImmediatelyAllHeroSleepResponse reply = new SNSNImmediatelyAllHeroSleepResponse { Result = RET.FAILED };
            List<Item> heroes = new List<Item>();
            int price = 0;
            foreach (int id in req.migid)
            {
                Building b = p.Buildings.Find(x => x.Id == ObjectId(id));
                Item hero = b == null ? null : AltarHero(p, b.Id, b.Type);
                if (hero == null || hero.SleepSeconds == 0 || heroes.Contains(hero)) return reply;
                heroes.Add(hero);
                price += GemForTime(Math.Max(0, hero.SleepSeconds - 2));
            }
            if (heroes.Count == 0 || req.UseGem < price) return reply;
            if (!Pay(p, req.UseGem, 0, 0)) { reply.Result = RET.ERR_Packet_NotEnough_Rsc; return reply; }
            foreach (Item hero in heroes)
            {
                hero.SleepEnd = DateTime.MinValue;
                reply.IsoID.Add(hero.Building);
            }
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The altar's hero wakes at the end of its sleep (AIHeroAltar's sleep timer: Id the altar, HeroType its type).</summary>
        private static object EndHeroSleep(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            ENDHEROSLEEP_cs_REQ req = conn.Read<ENDHEROSLEEP_cs_REQ>(packet);
            SNEndHeroSleepResponse reply = new SNEndHeroSleepResponse { ret = (int)RET.FAILED, building_uid = ObjectId(req.Id), building_server_id = req.HeroType };
            Item hero = AltarHero(p, req.Id, req.HeroType);
            if (hero == null || hero.SleepSeconds > 2) return reply;
            hero.SleepEnd = DateTime.MinValue;
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Takes a buff off a hero (BuffMenuInHero.OnClickWithdraw: HeroId the hero, HeroType its type,
        /// BuffType the buff's). It goes back to the inventory under a new id; the answer is the buff
        /// equip's, a slot left empty (Handle_SNHeroBuffSkillEquipResponse: recent_buff_skill_uid the
        /// buff on the hero, buff_skill_uid its id in the inventory).
        /// </summary>
        private static object WithdrawBuff(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            HEROBUFFWITHDRAW_cs_REQ req = conn.Read<HEROBUFFWITHDRAW_cs_REQ>(packet);
            SNHeroBuffSkillEquipResponse reply = new SNHeroBuffSkillEquipResponse { ret = (int)RET.FAILED };
            Item hero = p.FindItem((int)req.HeroId);
            Item buff = hero == null || hero.Type != req.HeroType ? null : p.Items.Find(i => i.Hero == hero.Id && i.Type == req.BuffType);
            return buff == null ? reply : TakeOffBuff(p, buff);
        }

        /// <summary>The buff goes back to the inventory under a new id, told as a slot left empty.</summary>
        private static SNHeroBuffSkillEquipResponse TakeOffBuff(Player p, Item buff)
        {
            SNHeroBuffSkillEquipResponse reply = new SNHeroBuffSkillEquipResponse { ret = (int)RET.RET_SUCCESS, recent_buff_skill_uid = (ulong)buff.Id };
            buff.Hero = 0;
            p.Renumber(buff);
            reply.buff_skill_uid = (ulong)buff.Id;
            return reply;
        }

        /// <summary>
        /// Puts a buff stone of the inventory on a hero (ItemChangeTabWindow's buff window:
        /// StartHeroBuffGachaId the hero, HeroBuffGachaId the stone, EquipCount the buff it replaces,
        /// 0 for none). The stone keeps its id (Handle_SNHeroBuffSkillEquipResponse:
        /// recent_buff_skill_uid and buff_skill_uid both its id). A replaced buff goes back to the
        /// inventory first, told as a withdraw is.
        /// </summary>
        private static object EquipBuff(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            HEROBUFFEQUIP_cs_REQ req = conn.Read<HEROBUFFEQUIP_cs_REQ>(packet);
            SNHeroBuffSkillEquipResponse reply = new SNHeroBuffSkillEquipResponse { ret = (int)RET.FAILED };
            Item hero = p.FindItem(req.StartHeroBuffGachaId), buff = p.FindItem(req.HeroBuffGachaId);
            Item prev = req.EquipCount == 0 ? null : p.FindItem(req.EquipCount);
            if (hero == null || hero.Group != 11 || buff == null || buff.Group != 18 || buff.Building != 0 || buff.Hero != 0
                || (req.EquipCount != 0 && (prev == null || prev.Hero != hero.Id)))
                return reply;
            if (prev != null) conn.Send(541, TakeOffBuff(p, prev));
            buff.Hero = hero.Id;
            reply.hero_gacha_item_uid = (ulong)hero.Id;
            reply.recent_buff_skill_uid = (ulong)buff.Id;
            reply.buff_skill_uid = (ulong)buff.Id;
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }
    }
}
