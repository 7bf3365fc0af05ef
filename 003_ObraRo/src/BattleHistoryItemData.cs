/*
 * Holds one battle history record received from the server: who fought, what each side brought and
 * what the battle earned. The upper fields describe the player, guild and guild-house troops. The
 * lower fields mirror the server's battle record field by field. The read-only properties at the
 * end give the replay list and HUD their own names for those fields, and a few of them compute a
 * value on the fly. Nothing here validates or converts the data when it is stored; every
 * conversion happens only when a property is read.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleHistoryItemData
{
    /// <summary>
    /// Backing field for isAttacked, so it can be set either directly or through that property's
    /// setter.
    /// </summary>
    public bool m_bAttacker;

    public ulong m_Uid;
    public int m_nCivilizationID;
    public string m_szName;
    public string m_szGuildName;
    public int m_GuildEmblemIdx;
    public int m_nLV;
    public bool m_bIgnored;
    public int m_nEXP;
    public int m_nGen;
    public int m_nPw;
    public int m_Mvmt;
    public int m_nAlly;
    public int m_nBReputation = 0;
    public int m_nScore;

    public ObjectTypeEnum m_ProviderTroopType;
    public ObjectTypeEnum m_ConsumerTroopType;

    /// <summary>
    /// Starts empty, so attackGuildHouse reads false until the record gets at least one provided
    /// unit.
    /// </summary>
    public List<BattleUnitInfoData> m_ProvidedUnitInfos = new List<BattleUnitInfoData>();
    public List<BattleUnitInfoData> m_ServicedUnitInfos = new List<BattleUnitInfoData>();

    /// <summary>
    /// Defaults to 1, so attackGuildHouseLevel reads 1 for a record that never sets it.
    /// </summary>
    public int m_ResProvided = 1;
    public int m_ResServiced;

    public bool m_WinningDollarAttendPlayer;
    public bool realworlddollar;

    // Filled from SNBattleListResponse.battleInfoRecord (GamePacketRecvDef.BuildAndBattle), one field per
    // message field.
    public int m_Index;
    /// <summary>
    /// battleTime subtracts this from the current UTC Unix time and divides by 60: a record 600
    /// seconds old reads as 10 minutes.
    /// </summary>
    public int m_DateCreated;
    /// <summary>
    /// Exposed unchanged as replayRemainSec.
    /// </summary>
    public int m_DueDate;
    public int m_UserID;
    public int m_Seed;
    public int m_GoldToGet;
    public int m_WoodToGet;
    public int m_HonorToGet;
    /// <summary>
    /// isWon only checks the sign: any positive value counts as a win, and 0 or a negative value
    /// counts as a loss.
    /// </summary>
    public int m_PetalseDissectPoint;
    public int m_AcquiredGoldAmt;
    public int m_AcquiredWoodAmt;
    public int m_HonorpointAmt;
    public int m_MaxLevel;
    public int m_UserLevel;
    public int m_WorldID;
    public ObjectTypeEnum m_ObjTypeID;
    public ObjectTypeEnum m_FirstCommander;
    public List<BattleUnitInfoData> m_UsedUnitList = new List<BattleUnitInfoData>();
    public List<BattleUnitInfoData> m_RemainUnitList = new List<BattleUnitInfoData>();
    public int m_IsMultajoongUsed;
    public string m_PlayerName;
    public bool m_revengeFlag;

    // The replay list and hud read the record under these names.
    public int replayID { get { return m_Index; } }
    /// <summary>
    /// The int is cast to ulong unchecked, so a negative m_UserID would come out as a very large
    /// id.
    /// </summary>
    public ulong opponentPlayerID { get { return (ulong) m_UserID; } }
    /// <summary>
    /// Reads m_WorldID, while opponentPlayerID reads m_UserID.
    /// </summary>
    public int opponentUserID { get { return m_WorldID; } }
    public string opponentPlayerName { get { return m_PlayerName; } }
    public int opponentPlayerLevel { get { return m_UserLevel; } }
    public string opponentGuildName { get { return m_szGuildName; } }
    public int opponentGuildMark { get { return m_GuildEmblemIdx; } }
    public int opponentTrophiesRsc { get { return m_HonorToGet; } }
    public int attackGoldRsc { get { return m_GoldToGet; } }
    public int attackWoodRsc { get { return m_WoodToGet; } }
    public List<BattleUnitInfoData> attackUnitList { get { return m_UsedUnitList; } }
    // The recorded battle length in seconds.
    public int replayRemainSec { get { return m_DueDate; } }
    // Minutes since the battle (dateCreated is in Unix seconds).
    public int battleTime { get { return (int) ((System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - m_DateCreated) / 60); } }
    // Seen from the attacker: a battle that destroyed camps is won.
    public bool isWon { get { return m_PetalseDissectPoint > 0; } }
    // true when the active player was the attacker.
    public bool isAttacked { get { return m_bAttacker; } set { m_bAttacker = value; } }
    public ObjectTypeEnum attackGuildHouseType { get { return m_ProviderTroopType; } }
    public ObjectTypeEnum defenceGuildHouseType { get { return m_ConsumerTroopType; } }
    // The attacker brought guild house troops.
    public bool attackGuildHouse { get { return m_ProvidedUnitInfos.Count > 0; } }
    /// <summary>
    /// Reads m_ResProvided, so it shares that field's default of 1.
    /// </summary>
    public int attackGuildHouseLevel { get { return m_ResProvided; } }
}
