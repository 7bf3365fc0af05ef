/*
 * Static helpers for game UI: shared tuning constants, item sorting and filtering against the XML
 * tables held by MyGameManager, and a short global touch lockout that SetTouchDelay starts and
 * IsTouchAvailable checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIUtil
{
    public const int DefaultMarginCost = 100;
    public const float PlusTimeRate = 20f;
    public const int BuildMarginCost = 2;
    public const float BuildMarginAddTimeScale = 0.015f;
    public const float BuildMarginTimeScale = 0.04f;
    public const int UpgradeMarginCost = 10;
    public const int NumWallAdd_OnCastleUp = 5;
    public const float IndicatorLatency = 1200.0f;
    public const int ReinforceMarginCost = 5;
    public const float Harvest_MinScale = 0.1f;
    public const int Harvest_MinCost = 1;
    public const int RESEARCH_MIN_COST = 10;
    public const float TIME_UNIT_MINUTE = 1.0f;
    public const int DefaultCampTime = 120000;
    public const int DefaultCathedralTime = 24000;
    public const int DefaultLaboratoryTime = 36000;
    public const int DefaultWorkshopTime = 2500;
    public const int DefaultTimeElapseTime = 12;		// hour
    public const int ITEM_LEVEL_MAX = 5;
    public const float LEAP_SELECT_LIMIT_RATE = 0.2f;
    public const int LONGER_FONT_SIZE = 18;
    public const int NORMAL_FONT_SIZE = 24;
    public const int HIGHER_FONT_SIZE = 30;
    public static float s_LastTouchTime = 0;

    // ----------------------------------------------------- 
    // Utility static functions
    // -----------------------------------------------------
    
    static public bool IsMonthlyMissionEventObject(ObjectTypeEnum objType)
    {
        // True when objType has an entry in the building enchant table's dictionary.
        return MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.m_Dic.ContainsKey(objType);
    }

    /// <summary>
    /// Insertion sort by GetTypeOrder: each item goes before the first sorted item whose order is
    /// equal or greater, so equal orders end up in reverse input order. E.g. orders A3, B1, C3 give
    /// B1, C3, A3. A new list is returned; an empty input gives an empty list.
    /// </summary>
    static public List<UsingGachaItem> SortItemByCategoryType(List<UsingGachaItem> itemList)
    {
        ObjectAlignOrderXmlDb orderDb = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb;
        List<UsingGachaItem> sortedList = new List<UsingGachaItem>();
        for(int i = 0; i < itemList.Count; i++)
        {
            if(i == 0)
            {
                sortedList.Add(itemList[i]);
                continue;
            }
            int order = orderDb.GetTypeOrder(itemList[i].m_ObjectType);
            bool bInserted = false;
            for(int j = 0; j < sortedList.Count; j++)
            {
                if(order <= orderDb.GetTypeOrder(sortedList[j].m_ObjectType))
                {
                    sortedList.Insert(j, itemList[i]);
                    bInserted = true;
                    break;
                }
            }
            if(!bInserted)
            {
                sortedList.Add(itemList[i]);
            }
        }
        return sortedList;
    }

    static public bool IsTouchAvailable()
    {
        // Touch is available again once Time.time reaches the stored time, and the initial 0
        // allows touches at once. Time.time follows the time scale, so at scale 0 the lockout
        // lasts until time resumes.
        return s_LastTouchTime <= Time.time;
    }

    static public void SetTouchDelay()
    {
        // E.g. at Time.time 10.0, touches return at 10.2.
        s_LastTouchTime = Time.time + 0.2f;
    }
    // Other names callers use for the touch delay above.
    static public bool IsCanClickMyUserAccount() { return IsTouchAvailable(); }
    static public void UpdateLastTickCount() { SetTouchDelay(); }

    // A copy callers may change without touching the source list.
    static public List<T> CloneList<T>(List<T> src)
    {
        // Only the list is new; its elements are the same references as in src.
        return new List<T>(src);
    }

    // Items below their top level.
    static public List<UsingGachaItem> GetUpgradeableItemList(List<UsingGachaItem> itemList)
    {
        List<UsingGachaItem> list = new List<UsingGachaItem>();
        // The input list is not changed, and the kept items stay in input order.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].GetMaxLevel() > itemList[i].m_Level)
                list.Add(itemList[i]);
        }
        return list;
    }

    // Items whose table row shortens a building's work time (ItemXml.m_ReduceTime).
    static public bool IsReduceConstructionTimeItem(ObjectTypeEnum objType)
    {
        ItemXml itemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objType);
        // A missing table row counts as false.
        return itemXml != null && itemXml.m_ReduceTime > 0;
    }

    static public bool CheckItemReducing(ObjectTypeEnum objType) { return IsReduceConstructionTimeItem(objType); }
}
