// Stand-in of the game's servers: what the player does with items beyond buying and selling them:
// a building enchanted with an enchant item (the building becomes the enchanted kind), an enchant
// item equipped on a building of its class. The enchants are the client's BuildingEnchantXmlDb.
using System.Text.Json;
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        /// <summary>
        /// An enchant item is for the buildings of its rows' class (BuildingEnchantXmlDb; the client
        /// takes the first row's), a building's class its AIRecordXmlDb row's.
        /// </summary>
        static bool EnchantsClassOf(int itemType, int buildingType)
        {
            string cls = XmlDb.Text(XmlDb.Row("BuildingEnchantXmlDb", "m_ItemObjectType", itemType), "m_ObjectClassType");
            return cls != null && cls == XmlDb.Text(XmlDb.Row("AIRecordXmlDb", "m_ObjectTypeEnum", buildingType), "m_ObjectClassType");
        }

        static partial void AddItems()
        {
            // The enchant items of the shop's gem page.
            ShopRows[2005] = new ShopRow { Group = 7 };   // TORCH_WATCHTOWER_ENCHANT, an ITEM
            s_Table[(int)PROTODEF.BUILDING_ENCHANT_REQ] = BuildingEnchant;
            s_Table[(int)PROTODEF.EQUIPBUILDINGENCHANTGACHAITEM_REQ] = EquipEnchantItem;
        }

        /// <summary>The gems for an amount of gold or lumber the player lacks: (above, per gem, plus) tiers, a gem at least.</summary>
        static int GemsFor(int amount)
        {
            foreach (int[] t in new[] { new[] { 1000000, 3750, 600 }, new[] { 100000, 1894, 125 }, new[] { 10000, 900, 25 }, new[] { 1000, 450, 5 }, new[] { 100, 225, 1 } })
                if (amount > t[0]) return (amount - t[0] + t[1] - 1) / t[1] + t[2];
            return 1;
        }

        /// <summary>
        /// Enchants a building (BuildingEnchantWindow: StartBuildingGachaId the building, Type its
        /// kind, SubId/SubType the enchant item, ReduceGem the gems and Gold the lumber the client
        /// took off): the item of the inventory is used, the lumber of the item's row at the
        /// building's level (or the gems for what lumber lacked) paid, and the building becomes the
        /// row's kind, keeping its id and level.
        /// </summary>
        private static object BuildingEnchant(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            BUILDING_ENCHANT_cs_REQ req = conn.Read<BUILDING_ENCHANT_cs_REQ>(packet);
            SNBuildingEnchantResponse reply = new SNBuildingEnchantResponse { ret = (int)RET.FAILED };
            Building b = p.Find(ObjectId(req.StartBuildingGachaId), req.Type);
            Item item = p.FindItem(req.SubId);
            JsonElement? row = b == null || item == null ? null : XmlDb.Row("BuildingEnchantXmlDb", "m_ItemObjectType", item.Type, "m_ObjectTypeLevel", b.Level);
            int lumber = XmlDb.Int(row, "m_LumberCount");
            if (b == null || b.Busy || item == null || item.Building != 0 || item.Type != req.SubType || row == null
                || XmlDb.Text(row, "m_ObjectClassType") != XmlDb.Text(XmlDb.Row("AIRecordXmlDb", "m_ObjectTypeEnum", b.Type), "m_ObjectClassType") || item.Level > b.Level)
                return reply;
            // The lumber the player lacked is paid in gems, as the client reckons them (CalculationHelper).
            if (req.Gold > lumber || req.ReduceGem != (req.Gold < lumber ? GemsFor(lumber - req.Gold) : 0)) return reply;
            if (!Pay(p, req.ReduceGem, 0, req.Gold)) { reply.ret = (int)RET.ERR_Packet_NotEnough_Rsc; return reply; }
            p.Items.Remove(item);
            reply.building_uid = b.Id;
            reply.building_server_id = b.Type;
            b.Type = XmlDb.Type(row, "m_ObjectType");
            reply.update_server_id = b.Type;
            reply.update_object_type = b.Type;
            reply.gacha_item_uid = (ulong)item.Id;
            reply.enchant_count = 0;
            reply.resource = p.Elixir;
            reply.ret = (int)RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// Equips an enchant item on a building of its class (ItemChangeTabWindow: EnchantItemId the
        /// item of the inventory, DetachItemId the one it replaces, 0 for none, ObjId/ObjType the
        /// building). The replaced item goes back to the inventory under its id; a building holds one.
        /// EnchantItemId 0 only takes the building's item off (ItemInfoTabWindow's withdraw).
        /// </summary>
        private static object EquipEnchantItem(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ req = conn.Read<EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ>(packet);
            SNEquipBuildingEnchantGachaItemResponse reply = new SNEquipBuildingEnchantGachaItemResponse { Result = RET.FAILED };
            Building b = p.Find(ObjectId(req.ObjId), req.ObjType);
            Item item = p.FindItem(req.EnchantItemId);
            Item prev = req.DetachItemId == 0 ? null : p.FindItem(req.DetachItemId);
            if (b == null || (item == null && (req.EnchantItemId != 0 || prev == null)) || (req.DetachItemId != 0 && (prev == null || prev.Building != b.Id))
                || (item != null && (item.Building != 0 || !EnchantsClassOf(item.Type, b.Type)))
                || p.Items.Exists(i => i.Building == b.Id && i != prev))
                return reply;
            if (prev != null)
            {
                prev.Building = 0;
                reply.LocationID = prev.Id;
                reply.Item = prev.Id;
            }
            reply.IsoID = b.Id;
            reply.ObjectGroup = b.Type;
            reply.ObjectType = b.Type;
            reply.IsoOwner = b.Type;
            if (item != null)
            {
                item.Building = b.Id;
                reply.Channel = item.Id;
                reply.SameSlotItemID = item.Id;
            }
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }
    }
}
