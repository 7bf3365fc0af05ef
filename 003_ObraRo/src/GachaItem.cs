using System;
using Helper;
using UnityEngine;

public class GachaItem : Item
{
    public ObjectGroupEnum m_ObjectGroup = ObjectGroupEnum.NONE;
    public int m_Count;

    public UInt64 m_GachaGroupUID;
    public ItemState m_State; //버프스킬의 장착전/후 구분 혹은 아이템을
        
    public int m_Exp;
    public int m_MaxExp;    //최대경험치
    
    public bool m_IsLevelUpWithBuffSkill;
    public bool m_IsLevelUpWithItem;

    public int m_liveAIUid;

    public GachaItem() { }


    /// <summary>
    /// Overflow experience carries into the next grade by recursion, e.g. 130 exp against a cap of
    /// 100 levels up and then adds 30 at the new grade.
    /// </summary>
    public void AddEXPForBuffskill(int a_addExp)
    {
        BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(ItemType, Grade) as BuffSkillXml;
        if (buffSkillXml == null) return;

        m_MaxExp = buffSkillXml.m_Exp;
        m_Exp += a_addExp;

        if (m_Exp >= m_MaxExp)
        {
            // A cap of 0 or less means no further growth, so experience is dropped.
            if (m_MaxExp <= 0)
            {
                m_Exp = 0;
            }
            else
            {
                int remainExp = m_Exp - m_MaxExp;
                bool bLevelUp = GradeUpBuffSkill(Grade + 1);

                if (bLevelUp)
                {
                    m_Exp = 0;
                    AddEXPForBuffskill(remainExp);
                }
                else
                {
                    // At the last table grade any surplus is discarded and experience stays at 0.
                    m_Exp = 0;
                }
            }
        }
    }

    /// <summary>
    /// Fails without changing Grade when the table has no row for the requested grade.
    /// </summary>
    public bool GradeUpBuffSkill(int a_nextLevel)
    {        
        BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(ItemType, a_nextLevel) as BuffSkillXml;
        if (buffSkillXml == null)
        {            
            return false;
        }

        // xml에서 읽어옴.
        Grade = a_nextLevel;
        m_MaxExp = buffSkillXml.m_Exp;

        // 레벨업 했으니까 정보 갱신
        OnLevelUp();

        return true;
    }

    /// <summary>
    /// Same carry-over rule as the buff skill path, but it reads the item table.
    /// </summary>
    public void AddEXPForItem(int a_addExp)
    {
        ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(ItemType, Grade) as ItemXml;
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
                bool bLevelUp = GradeUpItem(Grade + 1);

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
        ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(ItemType, a_nextLevel) as ItemXml;
        if (itemXml == null) return false;

        // xml에서 읽어옴.
        Grade = a_nextLevel;
        m_MaxExp = itemXml.m_Exp;

        // 레벨이 바뀌었으니까 정보 갱신
        OnLevelUp();

        return true;
    }

    /// <summary>
    /// While the current grade sits at a grade boundary, experience is held at 0 and nothing is
    /// gained until a forced grade-up.
    /// </summary>
    public void AddEXP(int a_addExp)
    {
        if (LevelUpBuffSkill(ItemType, Grade))
        {
            m_Exp = 0;

            return;
        }
        // Refreshes the cap from the table before adding, so the comparison below uses the current
        // grade.
        MakeItemInfo();            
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
                bool bLevelUp = GradeUpGachaItem(Grade + 1, false);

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
    /// Equipped slot items report the change to the item manager so the slot can refresh.
    /// </summary>
    public virtual void OnLevelUp()
    {
        if (ItemManager.IsGrid(ItemType))
        {
            UpdateInfoFromXml();
        }

        if (ItemManager.IsUsingPosItem(ItemType) && bEquipped)
        {
            UsingGachaItem findItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingPosItem(UID);
            if (findItem != null)
            {
                MyGameManager.instance.m_ActivePlayer.m_ItemManager.SendUsingItemChange(findItem);
            }
        }
        
    }

    /// <summary>
    /// bForce lets a grade-up pass a grade boundary that would otherwise block normal experience
    /// gains.
    /// </summary>
    public bool GradeUpGachaItem(int a_nextLevel, bool bForce)
    {
        int iMaxLevel = GetMaxLevel();
        if (iMaxLevel == Grade)
        {
            return false;
        }
        if(LevelUpBuffSkill(ItemType, Grade) == true && bForce == false)
        {
            return false;
        }

        Grade = a_nextLevel;

        // The max level gets a cap of 0, so later AddEXP calls reset experience instead of
        // levelling.
        if (a_nextLevel == iMaxLevel)
        {
            m_MaxExp = 0;
            
        }
        else if (LevelUpBuffSkill(ItemType, Grade))
        {
            // Reaching a boundary also zeroes the cap. A tutorial message is sent when any owned
            // item shares the new display grade, and this object's own entry can match.
            m_MaxExp = 0;
            ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            int iGrade = 0;
            int iLevel = 0;

            if (MyUIManager.instance.GetGachaGradeLevel(ItemType, Grade, out iGrade, out iLevel) == false)
            {
                // Returns false here even though Grade was already changed, and OnLevelUp is
                // skipped.
                return false;
            }
            
            
            foreach (GachaItem allItem in itemManager.listHasItem)
            {                
                int iItemGrade = 0;
                int iItemLevel = 0;
                if(MyUIManager.instance.GetGachaGradeLevel(allItem.ItemType, allItem.Grade, out iItemGrade, out iItemLevel) == false)
                {
                    continue;
                }

                if(iGrade == iItemGrade)
                {
                    MyUIManager.instance.SendTutorialMessage(new Helper.ProcCondition(Helper.ProcConditionType.MaxLevelUpCharacter, m_ObjectGroup.ToString(), iSaved_GachaUID));
                    break;
                }
            }
        }
        else
        {
            MakeItemInfo();
        }

        // 레벨이 바뀌었으니까 정보 갱신
        OnLevelUp();

        return true;
    }


    /// <summary>
    /// Moves up one grade with no experience check and does not call OnLevelUp.
    /// </summary>
    public void LevelUpUsingItem()
    {
        if(GetMaxLevel() != Grade)
        {
            ++Grade;
            MakeItemInfo();
        }
    }

    public int GetCurrentMaxExp()
    {
        return m_MaxExp;
    }

    public void MakeItemInfo()
    {
        if (m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
        {
            BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(ItemType, Grade);
            if(buffSkillXml != null)
                m_MaxExp = buffSkillXml.m_Exp;
        }
        else if(m_ObjectGroup == ObjectGroupEnum.ITEM)
        {
            ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(ItemType, Grade);
            if (itemXml != null)
                m_MaxExp = itemXml.m_Exp;
        }
        else
        {
            // Types outside buff skills and items read their cap from the object level table.
            ObjectLevelXml levelXML = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(ItemType, Grade);
            if (levelXML != null)
                m_MaxExp = levelXML.m_ExpForLevelUp;
        }
    }

    public int GetMaxLevel()
    {
        int iMaxLevel = 0;
        if (m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
        {
            iMaxLevel = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetMaxLevel(ItemType);
        }
        else if (m_ObjectGroup == ObjectGroupEnum.ITEM)
        {
            iMaxLevel = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetMaxLevel(ItemType);
        }
        else
        {
            // Stays 0 when there is no record, so a Grade of 0 counts as already at max.
            AIRecordXml recordXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(ItemType);
            if (recordXml != null)
            { 
                iMaxLevel = recordXml.m_MaxLevel;
            }
        }
        return iMaxLevel;
    }

    public bool IsLevelUpBuffSkill()
    {
        return LevelUpBuffSkill(ItemType, Grade);
    }

    /// <summary>
    /// True when the next grade has a different object grade, meaning a grade boundary. For
    /// non-grid types it is also true at the record's max level or when no next level row exists.
    /// </summary>
    public bool LevelUpBuffSkill(ObjectTypeEnum type, int grade)
    {
        if (ItemManager.IsGrid(type))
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
}
