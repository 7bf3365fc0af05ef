/*
 * Sums drop percentages from a list of GachaItemXml entries into sixteen nested lookup tables, one
 * set of totals for each index 1 through 20. BuildDic walks m_List and hands each entry to AddDic.
 * AddDic adds the entry's value from each of its four percentage arrays into four tables apiece:
 * per group, per group and type, per type and grade, and per type, grade and level. Each stored
 * value is the running total over every entry sharing the same keys, so the tables reflect m_List
 * as it stood when BuildDic ran. Create returns a blank entry and does not add it to m_List.
 */
using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// Unity does not serialize Dictionary fields, so none of the sixteen tables below is kept with the
/// scene or shown in the inspector. They start empty each run and are filled only when BuildDic is
/// called.
/// </summary>
public class GachaItemXmlDb : MonoBehaviour
{
    private float sum = 0;
    /// <summary>
    /// Source list for BuildDic; every entry in it is added into all sixteen tables. Changing the
    /// list after BuildDic has run does not update the totals already stored.
    /// </summary>
    public List<GachaItemXml> m_List = new List<GachaItemXml>();

    
    /// <summary>
    /// Outer key is the loop index i (1 to 20), inner key is the entry's m_ObjectGroup. The value
    /// is the sum of m_fDropPercentInNormalGacha[i] over all entries in that group.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectGroupEnum, float>> m_ObjectGroupNormalDic = new Dictionary<int, Dictionary<ObjectGroupEnum, float>>();
    /// <summary>
    /// Keyed by index i, then group, then m_ObjectType. Each value sums
    /// m_fDropPercentInNormalGacha[i] over entries with that exact group and type, so summing one
    /// group's inner values gives back that group's total in m_ObjectGroupNormalDic.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>> m_ObjectTypeNormalDic = new Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>>();
    /// <summary>
    /// Keyed by index i, then m_ObjectType, then m_iObjectGrade. Group is not part of the key here,
    /// so entries of the same type and grade from different groups add into one total.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>> m_ObjectGradeNormalDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>>();
    /// <summary>
    /// Keyed by index i, then type, then grade, then m_iLevel. As with the grade table, group is
    /// not a key, so same-type entries from different groups are merged.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>> m_ObjectLevelNormalDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>>();


    /// <summary>
    /// Same shape and filling rule as m_ObjectGroupNormalDic, but summing
    /// m_fDropPercentInNormalHeroGacha[i] instead.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectGroupEnum, float>> m_ObjectGroupNormalHeroDic = new Dictionary<int, Dictionary<ObjectGroupEnum, float>>();
    public Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>> m_ObjectTypeNormalHeroDic = new Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>> m_ObjectGradeNormalHeroDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>> m_ObjectLevelNormalHeroDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>>();




    /// <summary>
    /// Same shape and filling rule as the normal group table, summing
    /// m_fDropPercentInPremiumGacha[i].
    /// </summary>
    public Dictionary<int, Dictionary<ObjectGroupEnum, float>> m_ObjectGroupPremiumDic = new Dictionary<int, Dictionary<ObjectGroupEnum, float>>();
    public Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>> m_ObjectTypePremiumDic = new Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>> m_ObjectGradePremiumDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>> m_ObjectLevelPremiumDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>>();

    /// <summary>
    /// Same shape and filling rule as the normal group table, summing
    /// m_fDropPercentInPremiumHeroGacha[i]; the three fields after it follow the same pattern for
    /// type, grade and level.
    /// </summary>
    public Dictionary<int, Dictionary<ObjectGroupEnum, float>> m_ObjectGroupPremiumHeroDic = new Dictionary<int, Dictionary<ObjectGroupEnum, float>>();
    public Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>> m_ObjectTypePremiumHeroDic = new Dictionary<int, Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>> m_ObjectGradePremiumHeroDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, float>>>();
    public Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>> m_ObjectLevelPremiumHeroDic = new Dictionary<int, Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>>();



    /// <summary>
    /// Neither Awake nor Start calls BuildDic, so the tables stay empty until some caller invokes
    /// BuildDic explicitly.
    /// </summary>
    private void Awake()
    {

    }
    private void Start()
    {

    }

    /// <summary>
    /// Adds every entry of m_List into the tables, in list order. Nothing is cleared first, so
    /// calling this twice doubles every total. To rebuild after editing m_List, each of the sixteen
    /// tables must be cleared before calling it again.
    /// </summary>
    public void BuildDic()
    {
        foreach (GachaItemXml o in m_List)
        {
            // An exception thrown inside AddDic stops the loop, leaving earlier entries added and
            // later ones missing.
            AddDic(o);
        }
    }

    /// <summary>
    /// Adds one entry's percentages to all sixteen tables for each index 1 through 20. Every table
    /// update follows the same pattern. If the outer index key is missing, the full nested path is
    /// built with the value as its only leaf. If an intermediate key is missing, only the missing
    /// levels are built. If the leaf key exists, the value is added to it. Entries are never
    /// removed, and a new key starts at this entry's value rather than at zero.
    /// </summary>
    private void AddDic(GachaItemXml o)
    {

        // Only indices 1 to 20 are read from each of the four percentage arrays, so every array
        // needs at least 21 elements; index 0 is never read. A shorter array throws
        // IndexOutOfRangeException partway through, after the lower indices have already been
        // added.
        for (int i = 1; i <= 20; i++)
        {
            //일반
            //Object 
            if (m_ObjectGroupNormalDic.ContainsKey(i) == false)
            {
                // First entry seen for index i: creates the inner group map holding just this
                // entry's value and registers it under i.
                Dictionary<ObjectGroupEnum, float> dicObjectGroupNormal = new Dictionary<ObjectGroupEnum, float>();
                dicObjectGroupNormal.Add(o.m_ObjectGroup, o.m_fDropPercentInNormalGacha[i]);
                m_ObjectGroupNormalDic.Add(i, dicObjectGroupNormal);
            }
            else if (m_ObjectGroupNormalDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                // Same group already present for index i: accumulates. For example, two entries in
                // group G with m_fDropPercentInNormalGacha[3] of 1.5 and 2.0 leave
                // m_ObjectGroupNormalDic[3][G] at 3.5.
                m_ObjectGroupNormalDic[i][o.m_ObjectGroup] = m_ObjectGroupNormalDic[i][o.m_ObjectGroup] + o.m_fDropPercentInNormalGacha[i];
            }
            else
            {
                // Index i already exists but this group is new there: starts the group's total at
                // this entry's value.
                m_ObjectGroupNormalDic[i].Add(o.m_ObjectGroup, o.m_fDropPercentInNormalGacha[i]);
            }


            // Repeats the three-way group update for the normal hero column, reading
            // m_fDropPercentInNormalHeroGacha[i].
            if (m_ObjectGroupNormalHeroDic.ContainsKey(i) == false)
            {
                Dictionary<ObjectGroupEnum, float> dicObjectGroupNormalHero = new Dictionary<ObjectGroupEnum, float>();
                dicObjectGroupNormalHero.Add(o.m_ObjectGroup, o.m_fDropPercentInNormalHeroGacha[i]);
                m_ObjectGroupNormalHeroDic.Add(i, dicObjectGroupNormalHero);
            }
            else if (m_ObjectGroupNormalHeroDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                m_ObjectGroupNormalHeroDic[i][o.m_ObjectGroup] = m_ObjectGroupNormalHeroDic[i][o.m_ObjectGroup] + o.m_fDropPercentInNormalHeroGacha[i];
            }
            else
            {
                m_ObjectGroupNormalHeroDic[i].Add(o.m_ObjectGroup, o.m_fDropPercentInNormalHeroGacha[i]);
            }




            //프리미엄
            //Object 
            if (m_ObjectGroupPremiumDic.ContainsKey(i) == false)
            {
                // Premium column; same branching as the normal group table, reading
                // m_fDropPercentInPremiumGacha[i].
                Dictionary<ObjectGroupEnum, float> dicObjectGroupPremium = new Dictionary<ObjectGroupEnum, float>();
                dicObjectGroupPremium.Add(o.m_ObjectGroup, o.m_fDropPercentInPremiumGacha[i]);
                m_ObjectGroupPremiumDic.Add(i, dicObjectGroupPremium);
            }
            else if (m_ObjectGroupPremiumDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                m_ObjectGroupPremiumDic[i][o.m_ObjectGroup] = m_ObjectGroupPremiumDic[i][o.m_ObjectGroup] + o.m_fDropPercentInPremiumGacha[i];
            }
            else
            {
                m_ObjectGroupPremiumDic[i].Add(o.m_ObjectGroup, o.m_fDropPercentInPremiumGacha[i]);
            }


            if (m_ObjectGroupPremiumHeroDic.ContainsKey(i) == false)
            {
                // Premium hero column for the group table, reading
                // m_fDropPercentInPremiumHeroGacha[i].
                Dictionary<ObjectGroupEnum, float> dicObjectGroupPremiumHero = new Dictionary<ObjectGroupEnum, float>();
                dicObjectGroupPremiumHero.Add(o.m_ObjectGroup, o.m_fDropPercentInPremiumHeroGacha[i]);
                m_ObjectGroupPremiumHeroDic.Add(i, dicObjectGroupPremiumHero);
            }
            else if (m_ObjectGroupPremiumHeroDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                m_ObjectGroupPremiumHeroDic[i][o.m_ObjectGroup] = m_ObjectGroupPremiumHeroDic[i][o.m_ObjectGroup] + o.m_fDropPercentInPremiumHeroGacha[i];
            }
            else
            {
                m_ObjectGroupPremiumHeroDic[i].Add(o.m_ObjectGroup, o.m_fDropPercentInPremiumHeroGacha[i]);
            }















            //Type
            if (m_ObjectTypeNormalDic.ContainsKey(i) == false)
            {
                // Index i is new to the type table: builds the type-to-value map, wraps it in a
                // group map, and registers it under i, so all three key levels exist after this
                // branch.
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInNormalGacha[i]);
                Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>> dicObjectGroup = new Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>();
                dicObjectGroup.Add(o.m_ObjectGroup, dicObjectType);
                m_ObjectTypeNormalDic.Add(i, dicObjectGroup);
            }
            else if (m_ObjectTypeNormalDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                // Index i and the group both exist; what remains is whether this type has a total
                // under that group yet.
                if (m_ObjectTypeNormalDic[i][o.m_ObjectGroup].ContainsKey(o.m_ObjectType) == true)
                {
                    // Adds this entry's percentage to the existing total for the same index, group
                    // and type. For example, totals of 0.4 and 0.6 from two such entries sum to
                    // 1.0.
                    m_ObjectTypeNormalDic[i][o.m_ObjectGroup][o.m_ObjectType] = m_ObjectTypeNormalDic[i][o.m_ObjectGroup][o.m_ObjectType] + o.m_fDropPercentInNormalGacha[i];
                }
                else
                {
                    // The group exists but this type is new under it, so its total starts at this
                    // entry's value.
                    m_ObjectTypeNormalDic[i][o.m_ObjectGroup].Add(o.m_ObjectType, o.m_fDropPercentInNormalGacha[i]);
                }
            }
            else
            {
                // Index i exists but the group does not, so a fresh type map holding only this
                // entry is added under the group.
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInNormalGacha[i]);
                m_ObjectTypeNormalDic[i].Add(o.m_ObjectGroup, dicObjectType);
            }





            // Normal hero copy of the type-table update, reading
            // m_fDropPercentInNormalHeroGacha[i]. The local names reuse those of the normal block,
            // which compiles because each sits in its own branch scope.
            if (m_ObjectTypeNormalHeroDic.ContainsKey(i) == false)
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInNormalHeroGacha[i]);
                Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>> dicObjectGroup = new Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>();
                dicObjectGroup.Add(o.m_ObjectGroup, dicObjectType);
                m_ObjectTypeNormalHeroDic.Add(i, dicObjectGroup);
            }
            else if (m_ObjectTypeNormalHeroDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                if (m_ObjectTypeNormalHeroDic[i][o.m_ObjectGroup].ContainsKey(o.m_ObjectType) == true)
                {
                    m_ObjectTypeNormalHeroDic[i][o.m_ObjectGroup][o.m_ObjectType] = m_ObjectTypeNormalHeroDic[i][o.m_ObjectGroup][o.m_ObjectType] + o.m_fDropPercentInNormalHeroGacha[i];
                }
                else
                {
                    m_ObjectTypeNormalHeroDic[i][o.m_ObjectGroup].Add(o.m_ObjectType, o.m_fDropPercentInNormalHeroGacha[i]);
                }
            }
            else
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInNormalHeroGacha[i]);
                m_ObjectTypeNormalHeroDic[i].Add(o.m_ObjectGroup, dicObjectType);
            }





            // Premium copy of the type-table update, reading m_fDropPercentInPremiumGacha[i].
            if (m_ObjectTypePremiumDic.ContainsKey(i) == false)
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInPremiumGacha[i]);
                Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>> dicObjectGroup = new Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>();
                dicObjectGroup.Add(o.m_ObjectGroup, dicObjectType);
                m_ObjectTypePremiumDic.Add(i, dicObjectGroup);
            }
            else if (m_ObjectTypePremiumDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                if (m_ObjectTypePremiumDic[i][o.m_ObjectGroup].ContainsKey(o.m_ObjectType) == true)
                {
                    m_ObjectTypePremiumDic[i][o.m_ObjectGroup][o.m_ObjectType] = m_ObjectTypePremiumDic[i][o.m_ObjectGroup][o.m_ObjectType] + o.m_fDropPercentInPremiumGacha[i];
                }
                else
                {
                    m_ObjectTypePremiumDic[i][o.m_ObjectGroup].Add(o.m_ObjectType, o.m_fDropPercentInPremiumGacha[i]);
                }
            }
            else
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInPremiumGacha[i]);
                m_ObjectTypePremiumDic[i].Add(o.m_ObjectGroup, dicObjectType);
            }




            // Premium hero copy of the type-table update, reading
            // m_fDropPercentInPremiumHeroGacha[i].
            if (m_ObjectTypePremiumHeroDic.ContainsKey(i) == false)
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInPremiumHeroGacha[i]);
                Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>> dicObjectGroup = new Dictionary<ObjectGroupEnum, Dictionary<ObjectTypeEnum, float>>();
                dicObjectGroup.Add(o.m_ObjectGroup, dicObjectType);
                m_ObjectTypePremiumHeroDic.Add(i, dicObjectGroup);
            }
            else if (m_ObjectTypePremiumHeroDic[i].ContainsKey(o.m_ObjectGroup) == true)
            {
                if (m_ObjectTypePremiumHeroDic[i][o.m_ObjectGroup].ContainsKey(o.m_ObjectType) == true)
                {
                    m_ObjectTypePremiumHeroDic[i][o.m_ObjectGroup][o.m_ObjectType] = m_ObjectTypePremiumHeroDic[i][o.m_ObjectGroup][o.m_ObjectType] + o.m_fDropPercentInPremiumHeroGacha[i];
                }
                else
                {
                    m_ObjectTypePremiumHeroDic[i][o.m_ObjectGroup].Add(o.m_ObjectType, o.m_fDropPercentInPremiumHeroGacha[i]);
                }
            }
            else
            {
                Dictionary<ObjectTypeEnum, float> dicObjectType = new Dictionary<ObjectTypeEnum, float>();
                dicObjectType.Add(o.m_ObjectType, o.m_fDropPercentInPremiumHeroGacha[i]);
                m_ObjectTypePremiumHeroDic[i].Add(o.m_ObjectGroup, dicObjectType);
            }





            //Grade
            if (m_ObjectGradeNormalDic.ContainsKey(i) == false)
            {
                // Index i is new to the grade table: builds grade-to-value under the entry's type
                // and registers it. Unlike the type table, the second key level here is type, not
                // group.
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInNormalGacha[i]);
                Dictionary<ObjectTypeEnum, Dictionary<int, float>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, float>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectGradeNormalDic.Add(i, dicObjectType);
            }
            else if (m_ObjectGradeNormalDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                // Type already present for index i; checks whether this grade already has a total
                // under that type.
                if (m_ObjectGradeNormalDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    // Accumulates across all entries with this type and grade, whatever their
                    // group. For example, a grade-2 entry in group A with 1.0 and a grade-2 entry
                    // of the same type in group B with 0.5 give 1.5.
                    m_ObjectGradeNormalDic[i][o.m_ObjectType][o.m_iObjectGrade] = m_ObjectGradeNormalDic[i][o.m_ObjectType][o.m_iObjectGrade] + o.m_fDropPercentInNormalGacha[i];
                }
                else
                {
                    // Type exists but this grade is new under it, so it starts at this entry's
                    // value.
                    m_ObjectGradeNormalDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, o.m_fDropPercentInNormalGacha[i]);
                }
            }
            else
            {
                // Index i exists but the type does not, so a one-entry grade map is added under
                // the type.
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInNormalGacha[i]);
                m_ObjectGradeNormalDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }











            // Normal hero copy of the grade-table update, reading
            // m_fDropPercentInNormalHeroGacha[i].
            if (m_ObjectGradeNormalHeroDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInNormalHeroGacha[i]);
                Dictionary<ObjectTypeEnum, Dictionary<int, float>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, float>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectGradeNormalHeroDic.Add(i, dicObjectType);
            }
            else if (m_ObjectGradeNormalHeroDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectGradeNormalHeroDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    m_ObjectGradeNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade] = m_ObjectGradeNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade] + o.m_fDropPercentInNormalHeroGacha[i];
                }
                else
                {
                    m_ObjectGradeNormalHeroDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, o.m_fDropPercentInNormalHeroGacha[i]);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInNormalHeroGacha[i]);
                m_ObjectGradeNormalHeroDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }




            // Premium copy of the grade-table update, reading m_fDropPercentInPremiumGacha[i].
            if (m_ObjectGradePremiumDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumGacha[i]);
                Dictionary<ObjectTypeEnum, Dictionary<int, float>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, float>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectGradePremiumDic.Add(i, dicObjectType);
            }
            else if (m_ObjectGradePremiumDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectGradePremiumDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    m_ObjectGradePremiumDic[i][o.m_ObjectType][o.m_iObjectGrade] = m_ObjectGradePremiumDic[i][o.m_ObjectType][o.m_iObjectGrade] + o.m_fDropPercentInPremiumGacha[i];
                }
                else
                {
                    m_ObjectGradePremiumDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumGacha[i]);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumGacha[i]);
                m_ObjectGradePremiumDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }





            // Premium hero copy of the grade-table update, reading
            // m_fDropPercentInPremiumHeroGacha[i].
            if (m_ObjectGradePremiumHeroDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumHeroGacha[i]);
                Dictionary<ObjectTypeEnum, Dictionary<int, float>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, float>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectGradePremiumHeroDic.Add(i, dicObjectType);
            }
            else if (m_ObjectGradePremiumHeroDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectGradePremiumHeroDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    m_ObjectGradePremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade] = m_ObjectGradePremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade] + o.m_fDropPercentInPremiumHeroGacha[i];
                }
                else
                {
                    m_ObjectGradePremiumHeroDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumHeroGacha[i]);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectGrade = new Dictionary<int, float>();
                dicObjectGrade.Add(o.m_iObjectGrade, o.m_fDropPercentInPremiumHeroGacha[i]);
                m_ObjectGradePremiumHeroDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }






            //level
            if (m_ObjectLevelNormalDic.ContainsKey(i) == false)
            {
                // Index i is new to the level table: builds the innermost level map first, then
                // wraps it in grade and type maps before registering it under i, so all four key
                // levels exist afterward.
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectLevelNormalDic.Add(i, dicObjectType);
            }
            else if (m_ObjectLevelNormalDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                // Type exists for index i; the next check is grade, and then level beneath it.
                if (m_ObjectLevelNormalDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    // Type and grade both exist; only the level key can still be missing.
                    if (m_ObjectLevelNormalDic[i][o.m_ObjectType][o.m_iObjectGrade].ContainsKey(o.m_iLevel) == true)
                    {
                        // Accumulates over entries sharing type, grade and level, regardless of
                        // group. For example, two such entries with 0.25 each leave a total of
                        // 0.5.
                        m_ObjectLevelNormalDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] = m_ObjectLevelNormalDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] + o.m_fDropPercentInNormalGacha[i];
                    }
                    else
                    {
                        // Grade exists but this level is new under it, so its total starts at this
                        // entry's value.
                        m_ObjectLevelNormalDic[i][o.m_ObjectType][o.m_iObjectGrade].Add(o.m_iLevel, o.m_fDropPercentInNormalGacha[i]);
                    }
                }
                else
                {
                    // Type exists but the grade does not, so a one-entry level map is added under
                    // a new grade key.
                    Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                    dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalGacha[i]);
                    m_ObjectLevelNormalDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, dicObjectLevel);
                }
            }
            else
            {
                // Index i exists but the type does not, so both the grade and level maps are built
                // before the type is added.
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                m_ObjectLevelNormalDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }










            // Normal hero copy of the level-table update, reading
            // m_fDropPercentInNormalHeroGacha[i].
            if (m_ObjectLevelNormalHeroDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalHeroGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectLevelNormalHeroDic.Add(i, dicObjectType);
            }
            else if (m_ObjectLevelNormalHeroDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectLevelNormalHeroDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    if (m_ObjectLevelNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade].ContainsKey(o.m_iLevel) == true)
                    {
                        m_ObjectLevelNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] = m_ObjectLevelNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] + o.m_fDropPercentInNormalHeroGacha[i];
                    }
                    else
                    {
                        m_ObjectLevelNormalHeroDic[i][o.m_ObjectType][o.m_iObjectGrade].Add(o.m_iLevel, o.m_fDropPercentInNormalHeroGacha[i]);
                    }
                }
                else
                {
                    Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                    dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalHeroGacha[i]);
                    m_ObjectLevelNormalHeroDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, dicObjectLevel);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInNormalHeroGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                m_ObjectLevelNormalHeroDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }







            // Premium copy of the level-table update, reading m_fDropPercentInPremiumGacha[i].
            if (m_ObjectLevelPremiumDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectLevelPremiumDic.Add(i, dicObjectType);
            }
            else if (m_ObjectLevelPremiumDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectLevelPremiumDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    if (m_ObjectLevelPremiumDic[i][o.m_ObjectType][o.m_iObjectGrade].ContainsKey(o.m_iLevel) == true)
                    {
                        m_ObjectLevelPremiumDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] = m_ObjectLevelPremiumDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] + o.m_fDropPercentInPremiumGacha[i];
                    }
                    else
                    {
                        m_ObjectLevelPremiumDic[i][o.m_ObjectType][o.m_iObjectGrade].Add(o.m_iLevel, o.m_fDropPercentInPremiumGacha[i]);
                    }
                }
                else
                {
                    Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                    dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumGacha[i]);
                    m_ObjectLevelPremiumDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, dicObjectLevel);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                m_ObjectLevelPremiumDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }





            // Premium hero copy of the level-table update, reading
            // m_fDropPercentInPremiumHeroGacha[i]. This is the last of the sixteen updates made
            // for each index i.
            if (m_ObjectLevelPremiumHeroDic.ContainsKey(i) == false)
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumHeroGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>> dicObjectType = new Dictionary<ObjectTypeEnum, Dictionary<int, Dictionary<int, float>>>();
                dicObjectType.Add(o.m_ObjectType, dicObjectGrade);
                m_ObjectLevelPremiumHeroDic.Add(i, dicObjectType);
            }
            else if (m_ObjectLevelPremiumHeroDic[i].ContainsKey(o.m_ObjectType) == true)
            {
                if (m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType].ContainsKey(o.m_iObjectGrade) == true)
                {
                    if (m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade].ContainsKey(o.m_iLevel) == true)
                    {
                        m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] = m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade][o.m_iLevel] + o.m_fDropPercentInPremiumHeroGacha[i];
                    }
                    else
                    {
                        m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType][o.m_iObjectGrade].Add(o.m_iLevel, o.m_fDropPercentInPremiumHeroGacha[i]);
                    }
                }
                else
                {
                    Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                    dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumHeroGacha[i]);
                    m_ObjectLevelPremiumHeroDic[i][o.m_ObjectType].Add(o.m_iObjectGrade, dicObjectLevel);
                }
            }
            else
            {
                Dictionary<int, float> dicObjectLevel = new Dictionary<int, float>();
                dicObjectLevel.Add(o.m_iLevel, o.m_fDropPercentInPremiumHeroGacha[i]);
                Dictionary<int, Dictionary<int, float>> dicObjectGrade = new Dictionary<int, Dictionary<int, float>>();
                dicObjectGrade.Add(o.m_iObjectGrade, dicObjectLevel);
                m_ObjectLevelPremiumHeroDic[i].Add(o.m_ObjectType, dicObjectGrade);
            }
        }

    }



    /// <summary>
    /// Returns a new, unfilled GachaItemXml. It is not added to m_List here, so it affects no table
    /// unless a caller adds it to the list and BuildDic then runs on freshly cleared tables.
    /// </summary>
    public GachaItemXml Create()
    {
        // Built with the parameterless constructor, so its percentage arrays hold whatever
        // GachaItemXml initializes them to. AddDic needs every one of them to have at least 21
        // elements.
        GachaItemXml o = new GachaItemXml();
        return o;
    }

}
