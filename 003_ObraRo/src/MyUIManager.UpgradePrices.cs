/*
 * Answers upgrade, purchase, build, change, withdraw, enchant and experience questions for an
 * object type at a given level by reading per-level records from the XML tables on
 * MyGameManager.instance. Most lookups route the same way: types for which
 * ItemManager.IsBuildingGacha is true read the item table, buff skills read the buff skill table,
 * and everything else reads the object-level table keyed by type and level. Prices come as a
 * resource type plus an amount, chosen from the first positive field in a fixed gold, lumber, cash
 * order. Some prices, times and experience values are then adjusted by a percentage from the
 * active player's buff skills. CheckCanUpgrade and CheckCanUnitUpgrade chain several of these
 * lookups into one gate, ending with GetUpgradePrice feeding CheckRscToUse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using ProtoBuf;

public partial class MyUIManager : MonoBehaviour
{
    /// <summary>
    /// Runs up to three gates in order (max level, academy level, cost), each switched on by its
    /// flag, and returns false at the first one that fails, showing at most one message when
    /// bShowMsg is set. Unlike CheckCanUpgrade, the required level is compared against the caller's
    /// iAcademyLevel rather than the castle level, and there is no grade-boundary gate. With every
    /// flag false it returns true without reading any table.
    /// </summary>
    public bool CheckCanUnitUpgrade(ObjectTypeEnum objtype, int ilevel, bool bCheckMaxLevel, bool bCheckAcademyLevel, int iAcademyLevel, bool bCheckCost, bool bShowMsg)
    {
        #region 최대 레벨 체크, 올릴 수 없는 레벨이면 false리턴
        // A type with no AI record fails here silently, even when bShowMsg is true, because there
        // is no max level to compare against.
        if (bCheckMaxLevel == true)
        {
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord == null)
            {
                return false;
            }
            // Only exact equality with m_MaxLevel blocks the upgrade here, so a level already
            // above the maximum passes this gate.
            if (datarecord.m_MaxLevel == ilevel)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        #endregion

        #region 병학 레벨 체크.. 병영레벨이 다음등급의 요구 레벨보다 낮다면..
        if (bCheckAcademyLevel == true)
        {
            // Gacha items skip the academy check entirely, because they have no object-level
            // records to carry a required level.
            if (ItemManager.IsBuildingGacha(objtype) == false)
            {
                // The requirement is read from the target level (ilevel + 1), not the current one:
                // for a unit at level 4, the level 5 record's m_CastleLevelRequired is compared
                // with iAcademyLevel.
                ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
                if (leveldata == null)
                {
                    if (bShowMsg == true)
                    {
                        string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                        instance.CreateMsgBox(sMsg);
                    }
                    return false;
                }

                // Example: if the level 5 record needs 6 and iAcademyLevel is 5, the check fails
                // and the message is formatted with "6".
                if (leveldata.m_CastleLevelRequired > iAcademyLevel)
                {
                    if (bShowMsg == true)
                    {
                        // 에러메시지
                        string sMsg = Localization.instance.Get("ERR_UNIT_UPGRADE_NEEDS_ACADEMYLEVEL");
                        instance.CreateMsgBox(string.Format(sMsg, leveldata.m_CastleLevelRequired.ToString()));
                    }
                    return false;
                }
            }
        }
        #endregion

        #region 업그레이드 비용 체크
        if (bCheckCost == true)
        {
            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iUpgradePrice = 0;
            int iBuffDiffPrice = 0;
            // The price comes from the current level's record and already has the player's upgrade
            // discount applied, so the affordability check uses the reduced amount; the buff
            // difference output is not needed here.
            GetUpgradePrice(objtype, ilevel, out rsctype, out iUpgradePrice, out iBuffDiffPrice);

            // When GetUpgradePrice finds no price it leaves RSC_NONE and 0, and CheckRscToUse
            // accepts both, so a missing price record does not block the upgrade.
            if (CheckRscToUse(rsctype, iUpgradePrice, bShowMsg) == false)
            {
                return false;
            }
        }
        #endregion

        return true;
    }

    /// <summary>
    /// Runs up to four gates in order (max level, grade boundary, castle level, cost), each enabled
    /// by its flag, and stops at the first failure. Each failure shows a localized message only
    /// when bShowMsg is true. The AI record loaded by the first gate is kept and reused when the
    /// castle-level message is built, so it is only loaded again if the first gate was skipped.
    /// </summary>
    public bool CheckCanUpgrade(
        ObjectTypeEnum objtype,
        int ilevel,
        bool bCheckMaxLevel,
        bool bCheckGrade,
        bool bCheckCastleLevel,
        bool bCheckCost,
        bool bShowMsg)
    {
        //objtype 와 ilevel로 필요한 제한 검사 해서 업그레이드가 가능한지 체크한다
        #region 최대 레벨 체크, 올릴 수 없는 레벨이면 false리턴
        AIRecordXml datarecord = null;
        // A missing AI record fails silently here, and datarecord stays null for the later gates.
        if (bCheckMaxLevel == true)
        {
            datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord == null)
            {
                return false;
            }
            // Equality with m_MaxLevel blocks the upgrade; the reused "already max level" message
            // is shared with the grade and missing-next-level gates.
            if (datarecord.m_MaxLevel == ilevel)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        #endregion

        #region 등급이 변하는 레벨인지 체크..
        if (bCheckGrade == true)
        {
            // IsMaxLevelInGrade is true when the current level is the last one of its grade or has
            // no next-level record, so this gate stops an ordinary upgrade from crossing a grade
            // boundary.
            if (IsMaxLevelInGrade(objtype, ilevel) == true)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        #endregion

        #region 성 레벨 체크.. 성레벨이 다음등급의 요구 레벨보다 낮다면..
        if (bCheckCastleLevel == true)
        {
            // The castle level is read from the active player before the gacha test, so it is
            // computed even when the gacha branch skips using it.
            int iCastleLevel = GetCastleLevel(MyGameManager.instance.m_ActivePlayer);
            if (ItemManager.IsBuildingGacha(objtype) == false)
            {
                // As in CheckCanUnitUpgrade, the requirement comes from the next level's record; a
                // missing next level is treated as already at maximum.
                ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
                if (leveldata == null)
                {
                    if (bShowMsg == true)
                    {
                        string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                        instance.CreateMsgBox(sMsg);
                    }
                    return false;
                }

                if (leveldata.m_CastleLevelRequired > iCastleLevel)
                {
                    if (bShowMsg == true)
                    {
                        // The AI record is loaded here only if the max-level gate was turned off,
                        // because it is needed only to pick the message text.
                        if (datarecord == null)
                        {
                            datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
                        }
                        // Moving units get the academy-level message, and every other group, or a
                        // type with no AI record, gets the castle-level message; both take the
                        // required level as their format argument.
                        if (datarecord != null && datarecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
                        {
                            // 에러메시지
                            string sMsg = Localization.instance.Get("ERR_UNIT_UPGRADE_NEEDS_ACADEMYLEVEL");
                            instance.CreateMsgBox(string.Format(sMsg, leveldata.m_CastleLevelRequired.ToString()));
                        }
                        else
                        {
                            // 에러메시지
                            string sMsg = Localization.instance.Get("ERR_UPGRADE_NEEDS_CastleLevel1");
                            instance.CreateMsgBox(string.Format(sMsg, leveldata.m_CastleLevelRequired.ToString()));
                        }
                    }
                    return false;
                }
            }
        }
        #endregion

        #region 업그레이드 비용 체크
        if (bCheckCost == true)
        {
            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iUpgradePrice = 0;
            int iBuffDiffPrice = 0;
            // The same cost check as in CheckCanUnitUpgrade: the buff-reduced price of the current
            // level is checked against the matching player balance.
            GetUpgradePrice(objtype, ilevel, out rsctype, out iUpgradePrice, out iBuffDiffPrice);

            if (CheckRscToUse(rsctype, iUpgradePrice, bShowMsg) == false)
            {
                return false;
            }
        }
        #endregion

        return true;
    }

    // 현재 레벨의 등급이 최대 등급인지 리턴
    public bool IsMaxGrade(ObjectTypeEnum objtype, int ilevel)
    {
        // Gacha items are at their top grade once the item table has no record for the next level;
        // an item with a next-level record falls through and returns false.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemxml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel + 1);
            if (itemxml == null)
            {
                return true;
            }
        }
        else
        {
            // For non-gacha types, the grade of the current level is compared with the grade of
            // the level at m_MaxLevel, so any level in the last grade counts, not only the last
            // level itself.
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord == null)
            {
                return false;
            }
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata == null)
            {
                return false;
            }
            // If the AI record, the current level's record or the max level's record is missing,
            // the method answers false rather than true.
            ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, datarecord.m_MaxLevel);
            if (maxleveldata == null)
            {
                return false;
            }

            if (leveldata.m_iObjectGrade == maxleveldata.m_iObjectGrade)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Finds the upper end of the grade that ilevel belongs to, walking level by level through the
    /// table that matches the type. The loops stop at the first missing record, at 999, or at a
    /// change of grade. The gacha and buff skill branches return an absolute level, and the
    /// object-level branch returns an m_iLevelInGrade value.
    /// </summary>
    public int GetMaxLevelInGrade(ObjectTypeEnum objtype, int ilevel)
    {
        int imax = 0;
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            // Gacha branch: this loop does not look at grade. It takes the highest consecutive
            // item level from ilevel upward. Example: records for levels 3 to 7 and ilevel 3 give
            // 7. If ilevel itself has no record, imax stays 0.
            for (int i = ilevel; i < 999; i++)
            {
                ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, i);
                if (itemdata != null)
                {
                    imax = i;
                }
                else
                {
                    break;
                }
            }
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord != null)
            {
                // The result is capped by the AI record's max level. With records up to 7 but
                // m_MaxLevel 5 the answer is 5; a 0 from the loop stays 0.
                imax = Math.Min(datarecord.m_MaxLevel, imax);
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            // The buff skill branch works the same way as the gacha branch, walking the buff skill
            // table and capping by the AI max level.
            for (int i = ilevel; i < 999; i++)
            {
                BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, i);
                if (itemdata != null)
                {
                    imax = i;
                }
                else
                {
                    break;
                }
            }
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord != null)
            {
                imax = Math.Min(datarecord.m_MaxLevel, imax);
            }
        }
        else
        {
            // Object-level branch: without a record for ilevel the result is 0.
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata == null)
            {
                return imax;
            }
            int igrade = leveldata.m_iObjectGrade;
            // imax starts as the current level's position inside its grade, so if ilevel is the
            // only level in its grade, that position is returned unchanged.
            imax = leveldata.m_iLevelInGrade;
            int imaxlevel = 0;
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord != null)
            {
                imaxlevel = datarecord.m_MaxLevel;
            }
            // A type whose AI max level is 1 returns 1 at once. Without an AI record imaxlevel
            // stays 0, so only a missing record or a grade change ends the walk below.
            if (imaxlevel == 1)
            {
                return 1;
            }
            // The walk moves up from the next level and records each level's m_iLevelInGrade until
            // the grade changes. Example: levels 6 to 10 are grade 2 with in-grade positions 1 to
            // 5; from level 7 the walk passes 8, 9 and 10 and returns 5.
            for (int i = ilevel + 1; i < 999; i++)
            {
                ObjectLevelXml dtlevel = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, i);
                if (dtlevel == null)
                {
                    break;
                }
                if (dtlevel.m_iObjectGrade != igrade)
                {
                    break;
                }
                imax = dtlevel.m_iLevelInGrade;
                // The type's absolute max level ends the walk after it is counted, so levels past
                // m_MaxLevel in the table are not included.
                if (dtlevel.m_Level == imaxlevel)
                {
                    break;
                }
            }
        }

        return imax;
    }


    /// <summary>
    /// Returns true when ilevel is the last level before a grade change or has no next-level
    /// record, using the table that matches the type. A current-level record that is missing while
    /// a next-level record exists gives false, because the grade comparison needs both records.
    /// </summary>
    public bool IsMaxLevelInGrade(ObjectTypeEnum objtype, int ilevel)
    {
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            // Both records are read before testing; a missing next record alone is enough for
            // true.
            ItemXml nextitemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel + 1);
            if (nextitemdata == null)
            {
                return true;
            }
            // Example: item level 5 in grade 1 and level 6 in grade 2 give true; both in grade 1
            // give false.
            if (itemdata != null && nextitemdata != null && itemdata.m_iObjectGrade != nextitemdata.m_iObjectGrade)
            {
                return true;
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            BuffSkillXml nextitemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel + 1);
            if (nextitemdata == null)
            {
                return true;
            }
            if (itemdata != null && nextitemdata != null && itemdata.m_iObjectGrade != nextitemdata.m_iObjectGrade)
            {
                return true;
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            ObjectLevelXml nextleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
            // The object-level branch follows the same rule, testing only leveldata for null,
            // since nextleveldata is already known to exist here.
            if (nextleveldata == null)  //해당레벨에서 해당건물을 만들수 있는 마지막 레벨이다
            {
                return true;
            }
            if (leveldata != null && leveldata.m_iObjectGrade != nextleveldata.m_iObjectGrade)
            {
                return true;
            }
        }
        return false;
    }


    // 일부러 건물이나 아이템의 레벨을 보낸거는 업그레이드 하고 있는 레벨을 체크가능하기 때문에 ..
    public bool CheckLevelForUpgrade(ObjectTypeEnum objtype, int ilevel, bool bShowErrMsg)
    {
        // Gacha items and buff skills are capped by whether a next-level record exists. Other
        // types are capped by the AI max level, using <= so that a level above the maximum is also
        // refused. A missing AI record passes this first stage.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel + 1);
            if (itemdata == null)
            {
                if (bShowErrMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel + 1);
            if (itemdata == null)
            {
                if (bShowErrMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        else
        {
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            // The first stage shows the "already max level" message; the grade stage below uses a
            // different, grade-specific message.
            if (datarecord != null && datarecord.m_MaxLevel <= ilevel)
            {
                if (bShowErrMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                    CreateMsgBox(sMsg);
                }
                return false;
            }
        }

        // The grade test runs for every type after the first stage passes, so a level at the end
        // of its grade is refused even if higher levels exist.
        if (IsMaxLevelInGrade(objtype, ilevel) == true)
        {
            if (bShowErrMsg == true)
            {
                string sMsg = Localization.instance.Get("ERR_UPGRADE_MAX_LEVEN_IN_GRADE");
                CreateMsgBox(sMsg);
            }
            return false;
        }

        return true;
    }



    /// <summary>
    /// Returns the upgrade time of ilevel after the active player's time-reduction buff is
    /// subtracted, and puts the subtracted amount in iBuffBonus. Buff skills have no branch of
    /// their own, so they read the object-level table. A type with no AI record gets no reduction.
    /// </summary>
    public int GetUpgradeTime(ObjectTypeEnum objtype, int ilevel, out int iBuffBonus)
    {
        int itime = 0;
        iBuffBonus = 0;

        // The base time comes from the item record for gacha items and from the object-level
        // record otherwise; a missing record leaves 0.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                itime = itemdata.m_TimeForUpgrade;
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                itime = leveldata.m_UpgradeTime;
            }
        }

        int iReducePercent = 0;
        int iReduceTime = 0;
        AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if (datarecord != null)
        {
            // Only moving units and buildings have a time-reduction buff; any other group keeps
            // iReducePercent at 0, so the time is unchanged and iBuffBonus is 0.
            if (datarecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
            {
                iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_UPGRADE_TIME_REDUCE, false);//*100%
            }
            else if (datarecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            {
                iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_UPGRADE_TIME_REDUCE, false);//*100%
            }
            // The buff value is a whole percent. Example: 600 seconds at 15 percent gives 600 × 15
            // = 9000, × 0.01 = 90.
            float fReduceValue = ((float)itime * (float)iReducePercent);
            fReduceValue *= 0.01f;
            // m_fEpsilon is added before the (int) cast, which truncates toward zero, so a float
            // product that lands just under a whole number is not cut down by one.
            iReduceTime = (int)(fReduceValue + m_fEpsilon);
            iBuffBonus = iReduceTime;
        }

        // Example continued: 600 − 90 = 510 is returned, with iBuffBonus 90.
        itime -= iReduceTime;

        return itime;
    }

    /// <summary>
    /// Reads the production time straight from the object-level record, with no buff reduction; 0
    /// when there is no record.
    /// </summary>
    public int GetUnitProduceTime(ObjectTypeEnum objtype, int ilevel)
    {
        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata != null)
        {
            return leveldata.m_ProduceTime;
        }
        return 0;
    }

    /// <summary>
    /// Gacha items have no change time and return 0 without a lookup; other types read
    /// m_TimeForChange or get 0.
    /// </summary>
    public int GetChangeTime(ObjectTypeEnum objtype, int ilevel)
    {
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            return 0;
        }
        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata != null)
        {
            return leveldata.m_TimeForChange;
        }
        return 0;
    }

    /// <summary>
    /// Always returns a list, never null; it is empty when no level record exists.
    /// </summary>
    public List<ObjectTypeEnum> GetSkills(ObjectTypeEnum objtype, int ilevel)
    {
        List<ObjectTypeEnum> skills = new List<ObjectTypeEnum>();

        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata == null)
        {
            return skills;
        }

        // At most the first two skill slots are read, the loop stops early if m_SkillType is
        // shorter, and NONE entries are skipped, so the list holds zero, one or two types.
        for (int i = 0; i < 2; i++)
        {
            if (i >= leveldata.m_SkillType.Length)
            {
                break;
            }
            if (leveldata.m_SkillType[i] != ObjectTypeEnum.NONE)
            {
                skills.Add(leveldata.m_SkillType[i]);
            }
        }
        return skills;
    }

    /// <summary>
    /// Enchant costs are always paid in lumber. The lumber count from the enchant record for this
    /// level is reduced by the player's enchant-cost buff. Returns false with RSC_NONE, 0 and 0
    /// when there is no record.
    /// </summary>
    public bool GetEnchantCost(ObjectTypeEnum enchantType, int enchantLevel, out RscTypeEnum rsctype, out int iPrice, out int iBuffDiff)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iPrice = 0;
        iBuffDiff = 0;

        BuildingEnchantXml data = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(enchantType, enchantLevel);
        if (data != null)
        {
            rsctype = RscTypeEnum.RSC_LUMBER;
            iPrice = data.m_LumberCount;
            // Example: 1000 lumber at 20 percent gives a reduction of 200, so iPrice is 800 and
            // iBuffDiff is 200.
            int iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_ENCHANT_REDUCE, false);//*100%
            float fReduceValue = ((float)iPrice * (float)iReducePercent);
            fReduceValue *= 0.01f;
            int iReduce = (int)(fReduceValue + m_fEpsilon);
            // The reduction is truncated after m_fEpsilon is added, the same way as the other buff
            // calculations.
            iPrice = iPrice - iReduce;
            iBuffDiff = iReduce;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Scroll counts use their own volume-reduction buff. Example: 5 scrolls at 30 percent gives
    /// 1.5, which truncates to 1, so 4 are needed. Returns false with 0 when there is no enchant
    /// record.
    /// </summary>
    public bool GetEnchantScrollNeedCount(ObjectTypeEnum objtype, int ilevel, out int iCount)
    {
        iCount = 0;
        BuildingEnchantXml data = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(objtype, ilevel);
        if (data != null)
        {
            iCount = data.m_NeedCount;
            int iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_ENCHANT_VOLUME_REDUCE, false);//*100%
            float fReduceValue = ((float)iCount * (float)iReducePercent);
            fReduceValue *= 0.01f;
            int iReduce = (int)(fReduceValue + m_fEpsilon);
            iCount = iCount - iReduce;
            return true;
        }

        return false;
    }

    public bool CheckInvenFull(bool bShowMsg)
    {
        // Reports full only when the gacha item count is strictly greater than m_InvenVolume; a
        // count equal to the volume returns false.
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerData.m_GachaItems.Count > MyGameManager.instance.m_ActivePlayer.m_InvenVolume)
        {
            if (bShowMsg == true)
            {
                string sMsg = Localization.instance.Get("ERR_INVEN_FULL");
                CreateMsgBox(sMsg);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shorthand that always shows the shortage message.
    /// </summary>
    public bool CheckRscToUse(RscTypeEnum rsctype, int iPrice)
    {
        return CheckRscToUse(rsctype, iPrice, true);
    }

    /// <summary>
    /// Compares iPrice against the player balance that matches rsctype and returns false on a
    /// shortage, optionally showing a currency-specific message. Cash is checked against
    /// GetBalanceDiaMonD, and gold, lumber and normal medals are checked against fields on the
    /// active player.
    /// </summary>
    public bool CheckRscToUse(RscTypeEnum rsctype, int iPrice, bool bShowMsg)
    {
        if (rsctype == RscTypeEnum.RSC_CASH)
        {
            if (MyGameManager.instance.m_ActivePlayer.GetBalanceDiaMonD() < iPrice)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_DIA_NOTENOUGH");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        else if (rsctype == RscTypeEnum.RSC_GOLD)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_Gold < iPrice)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_GOLD_NOTENOUGH");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        else if (rsctype == RscTypeEnum.RSC_LUMBER)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_Lumber < iPrice)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_WOOD_NOTENOUGH");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }
        else if (rsctype == RscTypeEnum.RSC_NORMAL_MEDAL)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_NormalMedal < iPrice)
            {
                if (bShowMsg == true)
                {
                    string sMsg = Localization.instance.Get("ERR_NotEnough_Token");
                    instance.CreateMsgBox(sMsg);
                }
                return false;
            }
        }

        // Any type without a branch, including RSC_NONE, passes, so a zero or missing price never
        // blocks the caller.
        return true;
    }

    /// <summary>
    /// Gives the experience that an object adds when used as material, raised by the player's hero
    /// experience buff, with the added amount in iBuffBonus. The table is picked by objGroup rather
    /// than by the type tests used elsewhere: buff skill table, item table, otherwise object-level
    /// table.
    /// </summary>
    public int GetAddExpValue(ObjectTypeEnum objtype, int ilevel, ObjectGroupEnum objGroup, out int iBuffBonus)
    {
        iBuffBonus = 0;
        int addExp = 0;
        if (objGroup == ObjectGroupEnum.BUFFSKILL)
        {
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            if (itemdata != null)
            {
                addExp = itemdata.m_ExpAsMaterial;
            }
        }
        else if (objGroup == ObjectGroupEnum.ITEM)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                addExp = itemdata.m_ExpAsMaterial;
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                addExp = leveldata.m_ExpAsMaterial;
            }
        }

        // A record that is missing or gives no experience returns 0 before the buff lookup,
        // leaving iBuffBonus at 0.
        if (addExp == 0)
        {
            return 0;
        }

        //영웅 경험치 증폭!!
        int iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.HERO_EXP_UP, false);//*100%
        // Unlike the cost and time paths, this buff is added. Example: 100 experience at 25
        // percent gives 25 more, so the result is 125 and iBuffBonus is 25.
        float fReduceValue = ((float)addExp * (float)iReducePercent);
        fReduceValue *= 0.01f;
        int iReduce = (int)(fReduceValue + m_fEpsilon);
        addExp += iReduce;
        iBuffBonus = iReduce;

        return addExp;
    }

    /// <summary>
    /// The cost is always in gold and the method always returns true. Each point of experience
    /// costs 1 gold, with no rounding because the math is whole-number.
    /// </summary>
    public bool CalcAddExpCost(ObjectTypeEnum targetObjType, int iAddExp, out RscTypeEnum costType, out int icost)
    {
        costType = RscTypeEnum.RSC_GOLD;
        icost = 0;

        //경험치 1당 필요 골드
        int iGoldForReqExp = 1;
        icost = (int)(iAddExp * iGoldForReqExp);

        // Heroes, equip items and special items cost ten times as much. Example: 125 experience on
        // a hero costs 1250 gold; on another type it costs 125.
        if (IsoObjectHelper.IsHero(targetObjType) == true)
        {
            icost = icost * 10;
        }
        else if (ItemManager.IsEquipItem(targetObjType) == true || ItemManager.IsSpecialItem(targetObjType) == true)
        {
            icost = icost * 10;
        }

        return true;
    }


    /// <summary>
    /// Gacha items cannot be withdrawn and return false. Otherwise the first positive price among
    /// gold, lumber and cash is used.
    /// </summary>
    public bool GetWithdrawPrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            return false;
        }

        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata != null)
        {
            if (leveldata.m_GoldForWithdraw > 0)
            {
                rsctype = RscTypeEnum.RSC_GOLD;
                iprice = leveldata.m_GoldForWithdraw;
            }
            else if (leveldata.m_LumberForWithdraw > 0)
            {
                rsctype = RscTypeEnum.RSC_LUMBER;
                iprice = leveldata.m_LumberForWithdraw;
            }
            else if (leveldata.m_CashForWithdraw > 0)
            {
                rsctype = RscTypeEnum.RSC_CASH;
                iprice = leveldata.m_CashForWithdraw;
            }
            // True only means a level record was found: if all three withdraw fields are 0 the
            // result is still true, with RSC_NONE and price 0.
            return true;
        }
        return false;
    }

    /// <summary>
    /// There is no return value, so a caller can only tell that no price was found from RSC_NONE
    /// and 0 in the outputs.
    /// </summary>
    public void GetBuyPrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        // Items can be bought only with gold or cash, gold first; lumber is not considered for
        // them.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                if (itemdata.m_BuyGold > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = itemdata.m_BuyGold;
                }
                else if (itemdata.m_BuyCash > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = itemdata.m_BuyCash;
                }
            }
        }
        else
        {
            // Object types check gold, then lumber, then cash, and the first positive field wins
            // even if later fields are also set.
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                if (leveldata.m_GoldForBuy > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = leveldata.m_GoldForBuy;
                }
                else if (leveldata.m_LumberForBuy > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = leveldata.m_LumberForBuy;
                }
                else if (leveldata.m_CashForBuy > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = leveldata.m_CashForBuy;
                }
            }
        }
    }

    public void GetChangePrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        // Gacha items have no change feature, so they keep RSC_NONE and 0.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            // 아이템에는 체인지 기능은 없다
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                if (leveldata.m_GoldForChange > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = leveldata.m_GoldForChange;
                }
                else if (leveldata.m_LumberForChange > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = leveldata.m_LumberForChange;
                }
                else if (leveldata.m_CashForChange > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = leveldata.m_CashForChange;
                }
            }
        }
    }

    /// <summary>
    /// Gacha items return RSC_NONE and 0 at once. Other types take the first positive per-unit
    /// production price in gold, lumber, cash order.
    /// </summary>
    public void GetProduceUnitPrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            return;
        }

        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata != null)
        {
            if (leveldata.m_GoldForProduceInUnit > 0)
            {
                rsctype = RscTypeEnum.RSC_GOLD;
                iprice = leveldata.m_GoldForProduceInUnit;
            }
            else if (leveldata.m_LumberForProduceInUnit > 0)
            {
                rsctype = RscTypeEnum.RSC_LUMBER;
                iprice = leveldata.m_LumberForProduceInUnit;
            }
            else if (leveldata.m_CashForProduceInUnit > 0)
            {
                rsctype = RscTypeEnum.RSC_CASH;
                iprice = leveldata.m_CashForProduceInUnit;
            }
        }
    }

    /// <summary>
    /// Unlike GetWithdrawPrice, this returns true only when a positive build price was found, so a
    /// record with all build fields at 0 gives false.
    /// </summary>
    public bool GetBuildPrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            return false;
        }

        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (leveldata != null)
        {
            if (leveldata.m_GoldForBuild > 0)
            {
                rsctype = RscTypeEnum.RSC_GOLD;
                iprice = leveldata.m_GoldForBuild;
                return true;
            }
            else if (leveldata.m_LumberForBuild > 0)
            {
                rsctype = RscTypeEnum.RSC_LUMBER;
                iprice = leveldata.m_LumberForBuild;
                return true;
            }
            else if (leveldata.m_CashForBuild > 0)
            {
                rsctype = RscTypeEnum.RSC_CASH;
                iprice = leveldata.m_CashForBuild;
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Picks the upgrade price of the current level from the table that matches the type, then
    /// subtracts the player's upgrade-cost buff and reports the subtracted amount in iBuffVal.
    /// CheckCanUpgrade and CheckCanUnitUpgrade use this price for their cost gate.
    /// </summary>
    public void GetUpgradePrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice, out int iBuffVal)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        iBuffVal = 0;
        // Gacha items can be paid for in gold, lumber or cash, taking the first positive field.
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                if (itemdata.m_GoldForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = itemdata.m_GoldForUpgrade;
                }
                else if (itemdata.m_LumberForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = itemdata.m_LumberForUpgrade;
                }
                else if (itemdata.m_CashForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = itemdata.m_CashForUpgrade;
                }
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            // Buff skill upgrades read only the gold and lumber fields, so a buff skill upgrade
            // price is never in cash.
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            if (itemdata != null)
            {
                if (itemdata.m_GoldForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = itemdata.m_GoldForUpgrade;
                }
                else if (itemdata.m_LumberForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = itemdata.m_LumberForUpgrade;
                }
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                if (leveldata.m_GoldForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = leveldata.m_GoldForUpgrade;
                }
                else if (leveldata.m_LumberForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = leveldata.m_LumberForUpgrade;
                }
                else if (leveldata.m_CashForUpgrade > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = leveldata.m_CashForUpgrade;
                }
            }

        }

        // No discount applies to cash prices, to a zero price, or to a type without an AI record.
        if (iprice > 0 && rsctype != RscTypeEnum.RSC_CASH)
        {
            AIRecordXml datarecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if (datarecord != null)
            {
                int iReducePercent = 0;
                // Only moving units and buildings have a cost-reduction buff; other groups get 0
                // percent, so the price is unchanged and iBuffVal is 0.
                if (datarecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
                {
                    iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_UPGRADE_REDUCE, false);//*100%
                }
                else if (datarecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
                {
                    iReducePercent = MyGameManager.instance.m_ActivePlayer.m_PlayerData.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_UPGRADE_REDUCE, false);//*100%
                }
                // Example: a 2000 gold building upgrade at 10 percent gives a reduction of 200, so
                // iprice is 1800 and iBuffVal is 200.
                float fReduceValue = ((float)iprice * (float)iReducePercent);
                fReduceValue *= 0.01f;
                int iReduce = (int)(fReduceValue + m_fEpsilon);
                iBuffVal = iReduce;
                iprice = iprice - iReduce;
            }
        }
    }

    /// <summary>
    /// Returns the m_ReduceTime value of the matching table's level record as stored, with no buff
    /// applied; 0 when there is no record.
    /// </summary>
    public int GetReduceTime(ObjectTypeEnum objtype, int ilevel)
    {
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                return itemdata.m_ReduceTime;
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            if (itemdata != null)
            {
                return itemdata.m_ReduceTime;
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                return leveldata.m_ReduceTime;
            }
        }
        return 0;
    }

    /// <summary>
    /// Gives the price of the time reduction for this level with no buff discount. Items and buff
    /// skills can be paid in gold or lumber, object types also in cash, and the first positive
    /// field wins.
    /// </summary>
    public void GetReduceTimePrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iprice = 0;
        if (ItemManager.IsBuildingGacha(objtype) == true)
        {
            ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (itemdata != null)
            {
                if (itemdata.m_GoldForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = itemdata.m_GoldForReduceTime;
                }
                else if (itemdata.m_LumberForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = itemdata.m_LumberForReduceTime;
                }
            }
        }
        else if (IsoObjectHelper.IsBuffSkill(objtype) == true)
        {
            BuffSkillXml itemdata = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            if (itemdata != null)
            {
                if (itemdata.m_GoldForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = itemdata.m_GoldForReduceTime;
                }
                else if (itemdata.m_LumberForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = itemdata.m_LumberForReduceTime;
                }
            }
        }
        else
        {
            ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (leveldata != null)
            {
                if (leveldata.m_GoldForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_GOLD;
                    iprice = leveldata.m_GoldForReduceTime;
                }
                else if (leveldata.m_LumberForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_LUMBER;
                    iprice = leveldata.m_LumberForReduceTime;
                }
                else if (leveldata.m_CashForReduceTime > 0)
                {
                    rsctype = RscTypeEnum.RSC_CASH;
                    iprice = leveldata.m_CashForReduceTime;
                }
            }
        }
    }
}
