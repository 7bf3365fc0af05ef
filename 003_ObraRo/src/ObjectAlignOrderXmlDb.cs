/*
 * Derives display ordering for object types from serialized type and group rows. BuildDic records
 * each type under its group in list order and collects hero and move-unit types into m_UnitOrders
 * and scroll types into m_ScrollOrders. It also gives each type a 1-based position that
 * GetTypeOrder reads. The derived collections are not serialized and are filled only by BuildDic,
 * which does not clear them first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class ObjectAlignOrderXml
{
    public ObjectTypeEnum m_ObjType;
    public ObjectGroupEnum m_ObjGroup;
}
public class ObjectAlignOrderXmlDb : MonoBehaviour
{
    public List<ObjectAlignOrderXml> m_List = new List<ObjectAlignOrderXml>();
    [NonSerialized]
    public Dictionary<ObjectGroupEnum, List<ObjectTypeEnum>> m_GroupTypeOrder = new Dictionary<ObjectGroupEnum, List<ObjectTypeEnum>>();
    [NonSerialized]
    public List<ObjectTypeEnum> m_UnitOrders = new List<ObjectTypeEnum>();
    [NonSerialized]
    public List<ObjectTypeEnum> m_ScrollOrders = new List<ObjectTypeEnum>();
    [NonSerialized]
    public Dictionary<ObjectTypeEnum, int> m_DicTypeOrder = new Dictionary<ObjectTypeEnum,int>();
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        // iOrder advances on every row, including repeated types, so a type's order is its row
        // position in m_List: the third row always gets 3.
        int iOrder = 1;
        // 리스트를 분류화 시킨다..
        foreach (var data in m_List)
        {
            if (m_GroupTypeOrder.ContainsKey(data.m_ObjGroup))
            {
                m_GroupTypeOrder[data.m_ObjGroup].Add(data.m_ObjType);
            }
            else
            {
                var list = new List<ObjectTypeEnum>();
                list.Add(data.m_ObjType);
                m_GroupTypeOrder.Add(data.m_ObjGroup, list);
            }
            if (data.m_ObjGroup == ObjectGroupEnum.HERO || data.m_ObjGroup == ObjectGroupEnum.MOVEUNIT)
            {
                m_UnitOrders.Add(data.m_ObjType);
            }
            else if (data.m_ObjGroup == ObjectGroupEnum.SCROLL)
            {
                m_ScrollOrders.Add(data.m_ObjType);
            }
            // A type listed twice keeps the position of its first row, although it still appears
            // twice in its group list.
            if (!m_DicTypeOrder.ContainsKey(data.m_ObjType))
            {
                m_DicTypeOrder.Add(data.m_ObjType, iOrder);
            }
            ++iOrder;
        }
    }
    public int GetTypeOrder(ObjectTypeEnum objtype)
    {
        if (m_DicTypeOrder.ContainsKey(objtype))
        {
            return m_DicTypeOrder[objtype];
        }
        return -1;
    }
    public ObjectAlignOrderXml Create()
    {
        return new ObjectAlignOrderXml();
    }
    public void ClearAll()
    {
        // Only the source list is emptied, and the derived collections keep what BuildDic put into
        // them.
        m_List.Clear();
    }
}
