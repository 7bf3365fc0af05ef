/*
 * Holds shop entries and finds one by object type, optionally within a category. BuildDic groups
 * m_List by m_Category into m_Dic, clearing it first so it can be rebuilt. Both GetShopItemXml
 * overloads read only m_Dic, so they return null until BuildDic has run.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ShopItemXml
{
    public int m_iLevel = 0;
    public ShopCategory m_Category;
    public int m_RealMoneyForBuy = 0;
    public int m_CashForBuy = 0;
    public int m_GoldForBuy = 0;
    public int m_LumberForBuy = 0;
    public int m_iMinCastleLevel = 0;
    public int m_iBuyCoolTime = 0;
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
}

public class ShopItemXmlDb : MonoBehaviour
{
    public List<ShopItemXml> m_List = new List<ShopItemXml>();

    public Dictionary<ShopCategory, List<ShopItemXml>> m_Dic = new Dictionary<ShopCategory, List<ShopItemXml>>();

    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
    }

    public void BuildDic()
    {
        m_Dic.Clear();

        foreach (ShopItemXml o in m_List)
        {
            if (m_Dic.ContainsKey(o.m_Category) == false)
            {
                List<ShopItemXml> newlist = new List<ShopItemXml>();

                newlist.Add(o);

                m_Dic.Add(o.m_Category, newlist);
            }
            else
            {
                m_Dic[o.m_Category].Add(o);
            }
        }
    }

    /// <summary>
    /// Returns the first entry in the category with that object type, or null when either the
    /// category or the type is absent.
    /// </summary>
    public ShopItemXml GetShopItemXml(ShopCategory category, ObjectTypeEnum objtype)
    {
        if (m_Dic.ContainsKey(category) == false)
        {
            return null;
        }
        
        List<ShopItemXml> list = m_Dic[category];

        foreach(ShopItemXml shopItm in list)
        {
            if(objtype == shopItm.m_ObjType)
            {
                return shopItm;
            }
        }
        
        return null;
    }

    /// <summary>
    /// Searches every category in the dictionary's enumeration order and returns the first match,
    /// so a type listed under two categories yields whichever group comes first.
    /// </summary>
    public ShopItemXml GetShopItemXml(ObjectTypeEnum objtype)
    {
        foreach(KeyValuePair<ShopCategory, List<ShopItemXml>> v in m_Dic)
        {
            List<ShopItemXml> list = v.Value;
            
            foreach(ShopItemXml shopItm in list)
            {
                if(objtype == shopItm.m_ObjType)
                {
                    return shopItm;
                }
            }
        }
        
        return null;
    } 
    
    public ShopCategory GetShopCategory(ObjectTypeEnum objtype)
    {
        ShopCategory category = default(ShopCategory);
        
        return category;
    }

    /// <summary>
    /// Returns a record holding only its field initializers: level 0, all costs 0 and type NONE.
    /// </summary>
    public ShopItemXml Create()
    {
        return new ShopItemXml();
    }
}
