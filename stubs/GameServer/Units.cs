// Stand-in of the game's servers: the unit level upgrade. The village's castle holds one item per
// unit kind (its level); the academy upgrades one kind at a time on its timer (UPGRADEGACHAITEM),
// and the kind's level rises when the client tells the timer's end (ENDUPGRADEGACHAITEM). Its
// lumber and time are the kind's level row of the client's ObjectLevelXmlDb.
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        /// <summary>The client counts the academy's time down in whole seconds from the reply: it may end this much early.</summary>
        private static readonly TimeSpan s_UpgradeEndSlack = TimeSpan.FromSeconds(2);

        private const int AcademyType = 121;
        private const int CastleType = 9;

        static partial void AddUnits()
        {
            Handler load = s_Table[(int)PROTODEF.LOADPLAYER_REQ];
            s_Table[(int)PROTODEF.LOADPLAYER_REQ] = (server, conn, p, packet) =>
            {
                // An upgrade whose time ran out while the client was away is over (its academy comes back idle).
                if (p.UpgradingUnit != 0 && DateTime.UtcNow >= p.UnitUpgradeEnd)
                    p.FinishUnitUpgrade();
                SNPlayer reply = (SNPlayer)load(server, conn, p, packet);
                AddCastleUnitItems(p, reply.info);
                return reply;
            };
            s_Table[(int)PROTODEF.UPGRADEGACHAITEM_REQ] = UpgradeUnitLevel;
            s_Table[(int)PROTODEF.ENDUPGRADEGACHAITEM_REQ] = EndUpgradeUnitLevel;
        }

        /// <summary>The castle's item of each unit kind (UnitUpSelect lists them), at the kind's level.</summary>
        private static void AddCastleUnitItems(Player p, ZoneInfoAck info)
        {
            Building castle = p.Buildings.Find(b => b.Type == CastleType);
            if (castle == null) return;
            foreach (int type in p.Units.Keys)
                info.CampItems.Add(new UsingItemInfo { ItemId = Player.CastleItemId(type), Group = 2, Type = type, Level = p.UnitLevel(type), Count = 1, TargetId = castle.Id, TargetType = castle.Type, State = 0, IsEquipped = true });
            if (p.UpgradingUnit == 0) return;
            // The kind under upgrade: LoadZone gives a camp's upgrading item (8) to the academy, whose
            // BUpgradeGachaItem state (32) counts the time left down.
            info.CampItems.Find(i => i.ItemId == p.UpgradingUnit).State = 8;
            ZoneInfoAck.ZoneObject academy = info.Objects.Find(o => o.Id == p.UpgradingAcademy);
            academy.Status = 32;
            academy.RemainTime = SecondsLeft(p.UnitUpgradeEnd);
        }

        /// <summary>
        /// The academy starts upgrading a unit kind. UnitUpgradeWindow's call (TryUpgradeGachaItem)
        /// names the castle's item in AddGold and whether it is an item in use in ReduceAddTime (the
        /// reply's isImmediately: the client finds the item among its items in use then); the price
        /// is the server's own.
        /// </summary>
        private static object UpgradeUnitLevel(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            UPGRADEGACHAITEM_cs_REQ req = conn.Read<UPGRADEGACHAITEM_cs_REQ>(packet);
            Building academy = p.Find(ObjectId(req.Id), req.ObjType);
            int type = Player.UnitOfCastleItem(req.AddGold);
            SNUpgradeGachaItemResponse reply = new SNUpgradeGachaItemResponse { offset_item_id = ObjectId(req.Id), continent = req.ObjType, src_item_id = req.AddGold, target_item_id = req.AddGold, isImmediately = req.ReduceAddTime };
            // The kind's level row (ObjectLevelXmlDb): the upgrade's lumber and time; the next level's
            // row, the academy level it needs (m_CastleLevelRequired).
            int level = p.UnitLevel(type);
            System.Text.Json.JsonElement? row = XmlDb.Level(type, level), next = XmlDb.Level(type, level + 1);
            int lumber = XmlDb.Int(row, "m_LumberForUpgrade");
            if (academy == null || academy.Type != AcademyType || academy.Busy || p.UpgradingUnit != 0 || !p.Units.ContainsKey(type)
                || next == null || academy.Level < XmlDb.Int(next, "m_CastleLevelRequired"))
            {
                reply.eRes = RET.FAILED;
                return reply;
            }
            if (lumber > p.Elixir)
            {
                reply.eRes = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            p.Elixir -= lumber;
            p.UpgradingUnit = type;
            p.UpgradingAcademy = academy.Id;
            p.UnitUpgradeEnd = DateTime.UtcNow.AddSeconds(XmlDb.Int(row, "m_UpgradeTime"));
            reply.eRes = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The academy's timer ended: the kind it upgrades goes one level up (not before its time).</summary>
        private static object EndUpgradeUnitLevel(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            ENDUPGRADEGACHAITEM_cs_REQ req = conn.Read<ENDUPGRADEGACHAITEM_cs_REQ>(packet);
            SNEndUpgradeGachaItemResponse reply = new SNEndUpgradeGachaItemResponse { building_item_serial = ObjectId(req.Id), continent = req.ObjType };
            if (p.UpgradingUnit == 0 || p.UpgradingAcademy != ObjectId(req.Id) || DateTime.UtcNow < p.UnitUpgradeEnd - s_UpgradeEndSlack)
            {
                reply.eRes = RET.FAILED;
                return reply;
            }
            reply.item_id = Player.CastleItemId(p.FinishUnitUpgrade());
            reply.isFinish = true;
            reply.eRes = RET.RET_SUCCESS;
            return reply;
        }
    }

    public partial class Player
    {
        /// <summary>The unit kind the academy is upgrading (0: none), and the academy.</summary>
        public int UpgradingUnit;
        public int UpgradingAcademy;
        public DateTime UnitUpgradeEnd;

        /// <summary>The castle's item of a unit kind (the camp's item of the kind has the type itself as its id).</summary>
        public static int CastleItemId(int type) { return 1000 + type; }

        public static int UnitOfCastleItem(int itemId) { return itemId - 1000; }

        /// <summary>The kind the academy upgrades goes one level up; gives the kind.</summary>
        public int FinishUnitUpgrade()
        {
            int type = UpgradingUnit;
            UnitLevels[type] = UnitLevel(type) + 1;
            UpgradingUnit = 0;
            return type;
        }
    }
}
