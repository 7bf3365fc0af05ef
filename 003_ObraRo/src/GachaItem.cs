/*
 * Tracks a gacha item's experience and level against the table chosen by its group: the buff skill
 * table, the item table, or the object level and AI record tables. Each of the three
 * add-experience paths adds to m_Exp. When m_Exp reaches m_MaxExp, it moves up one level and feeds
 * the overflow into a recursive call. When no further level exists, experience resets to 0 and the
 * overflow is dropped. Each successful grade-up ends in OnLevelUp. OnLevelUp refreshes the cached
 * row for building gachas and re-requests equip for equipped position items. LevelUpBuffSkill
 * marks grade boundaries, where the general path stops until a forced grade-up.
 */
using System;
using UnityEngine;

public class GachaItem : Item
{
    public ObjectGroupEnum m_ObjectGroup = ObjectGroupEnum.NONE;
    public int m_Stack;

    public UInt64 m_GachaGroupUID;
    public ItemState m_ItemState; //버프스킬의 장착전/후 구분 혹은 아이템을
        
    public int m_Exp;
    /// <summary>
    /// Zero or less is treated as capped by every add-experience path, which then clears m_Exp
    /// instead of levelling.
    /// </summary>
    public int m_MaxExp;    //최대경험치
    
    public bool m_IsLevelUpDown;
    public bool m_IsLevelUpWithItem;

    public int m_liveAIUid;
    public bool m_Ignorable;          // newly received
    public bool m_IsSkillBuffBuilding;
    public int m_iDurability;         // uses left; the server's cap
    public int m_iMaxUsingTime;       // cap the durability started from
    public int ItemEnderType;         // kept as the server sent it when the item is re-issued
    public int targetObjID;           // object type the item is bound to
    public int mEnchantLevel;         // enchant count
    public int m_RemainTime;          // seconds left of the item's running job
    public int m_iHP;                 // a hero's hit points kept between battles
    public GachaItemInvenState m_InvenState;
    public long mCooldownTime;        // milliseconds of cooldown left, as sent
    public long m_expireTime;         // when a temporary (bought) item runs out

    public GachaItem() { }


    /// <summary>
    /// Worked example: with m_MaxExp 100 and m_Exp 90, adding 30 gives 120 and an overflow of 20.
    /// If the next level's row exists, experience resets and the 20 is added at the new level,
    /// using the max that GradeUpBuffSkill stored. Without that row, the 20 is lost. Nothing
    /// changes when the current level has no row.
    /// </summary>
    public void AddEXPForBuffskill(int a_addExp)
    {
        BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(m_ObjectType, m_Level) as BuffSkillXml;
        if (buffSkillXml == null) return;

        m_MaxExp = buffSkillXml.m_Exp;
        m_Exp += a_addExp;

        if (m_Exp >= m_MaxExp)
        {
            if (m_MaxExp <= 0)
            {
                m_Exp = 0;
            }
            else
            {
                int remainExp = m_Exp - m_MaxExp;
                bool bLevelUp = GradeUpBuffSkill(m_Level + 1);

                if (bLevelUp)
                {
                    m_Exp = 0;
                    AddEXPForBuffskill(remainExp);
                }
                else
                {
                    m_Exp = 0;
                }
            }
        }
    }

    /// <summary>
    /// Fails without changing m_Level when the table has no row for the requested grade.
    /// </summary>
    public bool GradeUpBuffSkill(int a_nextLevel)
    {        
        // Validation happens before any state changes, so a missing row leaves level and max
        // experience as they were.
        BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(m_ObjectType, a_nextLevel) as BuffSkillXml;
        if (buffSkillXml == null)
        {            
            return false;
        }

        // xml에서 읽어옴.
        m_Level = a_nextLevel;
        m_MaxExp = buffSkillXml.m_Exp;

        // 레벨업 했으니까 정보 갱신
        OnLevelUp();

        return true;
    }

    /// <summary>
    /// Same flow as the buff skill path, but driven by the item table and GradeUpItem.
    /// </summary>
    public void AddEXPForItem(int a_addExp)
    {
        ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(m_ObjectType, m_Level) as ItemXml;
        if (itemXml == null)
        {
            return;
        }

        m_MaxExp = itemXml.m_Exp;
        m_Exp += a_addExp;

        if (m_Exp >= m_MaxExp)
        {
            if (m_MaxExp <= 0)
            {
                m_Exp = 0;
            }
            else
            {
                int remainExp = m_Exp - m_MaxExp;
                bool bLevelUp = GradeUpItem(m_Level + 1);

                if (bLevelUp)
                {
                    m_Exp = 0;
                    AddEXPForItem(remainExp);
                }
                else
                {
                    m_Exp = 0;
                }
            }
        }
    }

    public bool GradeUpItem(int a_nextLevel)
    {
        // Like GradeUpBuffSkill, it changes nothing when the target level has no row.
        ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(m_ObjectType, a_nextLevel) as ItemXml;
        if (itemXml == null) return false;

        // xml에서 읽어옴.
        m_Level = a_nextLevel;
        m_MaxExp = itemXml.m_Exp;

        // 레벨이 바뀌었으니까 정보 갱신
        OnLevelUp();

        return true;
    }

    /// <summary>
    /// At a grade boundary, experience is zeroed and the new amount discarded, so the item waits
    /// for a forced GradeUpGachaItem. Otherwise m_MaxExp is refreshed for the current level before
    /// adding. The non-forced grade-up then refuses to cross the next boundary.
    /// </summary>
    public void AddEXP(int a_addExp)
    {
        if (LevelUpBuffSkill(m_ObjectType, m_Level))
        {
            m_Exp = 0;

            return;
        }
        InitItemData();            
        m_Exp += a_addExp;

        if (m_Exp >= m_MaxExp)
        {
            if (m_MaxExp <= 0)
            {
                m_Exp = 0;
            }
            else
            {
                int remainExp = m_Exp - m_MaxExp;
                bool bLevelUp = GradeUpGachaItem(m_Level + 1, false);

                if (bLevelUp)
                {
                    m_Exp = 0;
                    AddEXP(remainExp);                    
                }
                else
                {
                    m_Exp = 0;
                }
            }
        }
    }

    /// <summary>
    /// Virtual; EnchantResultItem overrides it to rebuild its effect totals first. For an equipped
    /// position item, it looks up the entry with the same m_UniqueID in the active player's item
    /// manager and requests equip again so the new level takes effect.
    /// </summary>
    public virtual void OnLevelUp()
    {
        if (ItemManager.IsBuildingGacha(m_ObjectType))
        {
            SetEquipData();
        }

        if (ItemManager.IsUsingPosItem(m_ObjectType) && m_bEquipped)
        {
            UsingGachaItem findItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem(m_UniqueID);
            if (findItem != null)
            {
                MyGameManager.instance.m_ActivePlayer.m_ItemManager.RequestEquipUsingItem(findItem);
            }
        }
        
    }

    /// <summary>
    /// Sets m_Level to a_nextLevel as given, not necessarily m_Level + 1.
    /// </summary>
    public bool GradeUpGachaItem(int a_nextLevel, bool bForce)
    {
        int iMaxLevel = GetMaxLevel();
        if (iMaxLevel == m_Level)
        {
            return false;
        }
        // This check uses the old level: without bForce, an item standing on a boundary cannot be
        // pushed past it.
        if(LevelUpBuffSkill(m_ObjectType, m_Level) == true && bForce == false)
        {
            return false;
        }

        m_Level = a_nextLevel;

        // Reaching the max level or a new boundary sets m_MaxExp to 0, which makes AddEXP stop
        // accumulating.
        if (a_nextLevel == iMaxLevel)
        {
            m_MaxExp = 0;
            
        }
        else if (LevelUpBuffSkill(m_ObjectType, m_Level))
        {
            m_MaxExp = 0;
            ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            int iGrade = 0;
            int iLevel = 0;

            if (MyUIManager.instance.GetGachaGradeLevel(m_ObjectType, m_Level, out iGrade, out iLevel) == false)
            {
                // Returns false here even though m_Level was already changed, and OnLevelUp is
                // skipped.
                return false;
            }
            
            
            // Sends the MaxLevelUpCharacter tutorial message at most once, when any listed item,
            // possibly this one, shares this item's grade. Items whose grade cannot be resolved
            // are skipped.
            foreach (GachaItem allItem in itemManager.m_GachaItems)
            {                
                int iItemGrade = 0;
                int iItemLevel = 0;
                if(MyUIManager.instance.GetGachaGradeLevel(allItem.m_ObjectType, allItem.m_Level, out iItemGrade, out iItemLevel) == false)
                {
                    continue;
                }

                if(iGrade == iItemGrade)
                {
                    MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.MaxLevelUpCharacter, m_ObjectGroup.ToString(), iSaved_GachaUID));
                    break;
                }
            }
        }
        else
        {
            // Only the ordinary case reloads the level's required experience; the capped cases
            // keep the 0 set above.
            InitItemData();
        }

        // 레벨이 바뀌었으니까 정보 갱신
        OnLevelUp();

        return true;
    }


    /// <summary>
    /// Raises the level by exactly one with no experience, boundary check or OnLevelUp call, then
    /// refreshes m_MaxExp; it does nothing at the max level.
    /// </summary>
    public void LevelUpUsingItem()
    {
        if(GetMaxLevel() != m_Level)
        {
            ++m_Level;
            InitItemData();
        }
    }

    public int GetCurrentMaxExp()
    {
        return m_MaxExp;
    }

    /// <summary>
    /// When the row for the current level is missing, m_MaxExp keeps its previous value.
    /// </summary>
    public void InitItemData()
    {
        if (m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
        {
            BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(m_ObjectType, m_Level);
            if(buffSkillXml != null)
                m_MaxExp = buffSkillXml.m_Exp;
        }
        else if(m_ObjectGroup == ObjectGroupEnum.ITEM)
        {
            ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(m_ObjectType, m_Level);
            if (itemXml != null)
                m_MaxExp = itemXml.m_Exp;
        }
        else
        {
            ObjectLevelXml levelXML = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_ObjectType, m_Level);
            if (levelXML != null)
                m_MaxExp = levelXML.m_ExpForLevelUp;
        }
    }

    /// <summary>
    /// Buff skills and items ask their own tables for the top level; every other group reads the AI
    /// record.
    /// </summary>
    public int GetMaxLevel()
    {
        int iMaxLevel = 0;
        if (m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
        {
            iMaxLevel = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetMaxLevel(m_ObjectType);
        }
        else if (m_ObjectGroup == ObjectGroupEnum.ITEM)
        {
            iMaxLevel = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetMaxLevel(m_ObjectType);
        }
        else
        {
            // Stays 0 when there is no record, so a m_Level of 0 counts as already at max.
            AIRecordXml recordXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_ObjectType);
            if (recordXml != null)
            { 
                iMaxLevel = recordXml.m_MaxLevel;
            }
        }
        return iMaxLevel;
    }

    public bool IsLevelUpBuffSkill()
    {
        return LevelUpBuffSkill(m_ObjectType, m_Level);
    }

    /// <summary>
    /// True when grade is a boundary: the rows at grade and grade + 1 carry different
    /// m_iObjectGrade. For example, a row at level 5 with grade 1 and a row at level 6 with grade 2
    /// make level 5 a boundary. For building gachas, a missing row on either side gives false.
    /// </summary>
    public bool LevelUpBuffSkill(ObjectTypeEnum type, int grade)
    {
        if (ItemManager.IsBuildingGacha(type))
        {
            ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(type, grade);
            ItemXml itemXmlNext = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(type, grade + 1);

            if (itemXml != null && itemXmlNext != null)
            {
                if (itemXml.m_iObjectGrade != itemXmlNext.m_iObjectGrade)
                {
                    return true;
                }
            }
        }
        else
        {
            ObjectLevelXml cur = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(type, grade);
            ObjectLevelXml next = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(type, grade + 1);

            AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
            if (aiRecord != null)
            {
                // Non-building types also count the AI record's max level as a boundary.
                if (aiRecord.m_MaxLevel == grade)
                {
                    return true;
                }
            }

            if (cur != null && next != null)
            {
                if (cur.m_iObjectGrade != next.m_iObjectGrade)
                {
                    return true;
                }
            }
            else if(cur != null && next == null)
            {
                return true;
            }
        }

        return false;
    }
    // Other names callers use for the fields above.
    public ObjectGroupEnum m_GachaItemGroup { get { return m_ObjectGroup; } }
    public ObjectTypeEnum m_Type { get { return m_ObjectType; } }
    public ObjectGroupEnum m_group { get { return m_ObjectGroup; } }
    public ObjectTypeEnum m_objectTypeEnum { get { return m_ObjectType; } }
    public int m_objectTypeVariable { get { return m_Level; } }
    public ItemState m_itemStateEnum { get { return m_ItemState; } set { m_ItemState = value; } }
    public ulong m_iItemId { get { return m_UniqueID; } }
    public ulong m_usingItemId { get { return m_ParentAIO; } }
    public ObjectTypeEnum xmlid { get { return m_ObjectType; } }
    public ObjectTypeEnum m_AIUnitIndex { get { return m_ObjectType; } }
    public int m_ObjectCommonType { get { return (int)m_ObjectType; } }
    public int m_iLevel { get { return m_Level; } }
    public ulong m_ID { get { return m_UniqueID; } }
    /// <summary>
    /// m_iItemId, m_ID and m_OrderId all return the same m_UniqueID.
    /// </summary>
    public ulong m_OrderId { get { return m_UniqueID; } }
    /// <summary>
    /// m_UnitCount can write m_Stack, while m_UsingSlot is a read-only view of the same field.
    /// </summary>
    public int m_UnitCount { get { return m_Stack; } set { m_Stack = value; } }
    public int m_UsingSlot { get { return m_Stack; } }
    public ulong m_IsoId { get { return m_ParentAIO; } }
    public ulong m_inAltarUid { get { return m_ParentAIO; } }
    // A hero sits in an altar while it is fitted to one.
    public bool m_bIsInAltar { get { return m_ObjectGroup == ObjectGroupEnum.HERO && m_ParentAIO != 0; } }
    public int Durability { get { return m_iDurability; } set { m_iDurability = value; } }
    public void SetDurability(int durability) { m_iDurability = durability; }
    public long m_LeftCooltime { get { return mCooldownTime; } }
    public int UpgeadableMaxLevel() { return GetMaxLevel(); }
}
