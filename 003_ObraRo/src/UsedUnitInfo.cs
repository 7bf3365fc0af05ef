/// <summary>
/// Record for one unit used in an attack, with its slot, count and optional hero and helper ids.
/// </summary>
public class UsedUnitInfo
{   
    public ulong          m_Uid;
    public ObjectGroupEnum m_GroupType;
    public ObjectTypeEnum  m_ObjType;
    public int m_CurUnitCount;
    public int m_MaxUnitCount = 1;

    public AttackUnitSlotType m_SlotType;
    public int m_SlotNumber = 0;
    public int m_UnitLevel;
    /// <summary>
    /// Starts true, so the slot number is random unless this is set to false.
    /// </summary>
    public bool m_SlotNumberRandom = true;

    public ulong m_HeroUniqId =0 ;
    public int m_InitialHp = 0;

    public bool m_bProtected = false;

    public ulong m_HelperUniqId = 0;
    public bool m_bLocked { get { return m_bProtected; } }
    // Units the server handed out carry their item key.
    public bool m_IsFromServer { get { return m_Uid != 0; } }
}

public class MyHeroList
{
    public ulong m_uid;
    public ObjectTypeEnum m_HeroType;
    public int m_level;
    public ulong m_GuildUid;
}

/// <summary>
/// Tracks PvE map clear conditions: turn count and destroyed camps against the maximum.
/// </summary>
public class ClearPveAttackMap
{
    public bool m_IgnoreCostResource = false;

    public bool m_IsStarGet = false;
    public int m_TurnCheck = 0;
    public int m_DestoyedCampCheck = 0;
    public int m_MaxDestroyedCamp = 0;

    // Best result on this map, as the server keeps it.
    public int m_iMapId;
    public int m_iMaxGetGoldRate;      // achievement rate x100 (stars come from it)
    public int m_iMaxStarsMine;        // gold mines' stars
    public int m_iMaxStarsLumberMill;  // lumber mills' stars
    public bool m_bCleared;            // won at least once, which opens the next map

    public int rate { get { return m_iMaxGetGoldRate; } }
    public int acqGold { get { return m_iMaxStarsMine; } }
    public int acqLumber { get { return m_iMaxStarsLumberMill; } }
    public bool nextOpenYn { get { return m_bCleared; } }
}
