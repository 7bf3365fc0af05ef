using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One entry in the battle history list, holding the other player's details, the unit lists and the
/// resource totals.
/// </summary>
public class BattleHistoryItemData
{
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

    public List<BattleUnitInfoData> m_ProvidedUnitInfos = new List<BattleUnitInfoData>();
    public List<BattleUnitInfoData> m_ServicedUnitInfos = new List<BattleUnitInfoData>();

    /// <summary>
    /// Starts at 1, not 0, unlike the other counters.
    /// </summary>
    public int m_ResProvided = 1;
    public int m_ResServiced;

    public bool m_WinningDollarAttendPlayer;
    public bool realworlddollar;

}
