/*
 * Defines PvE stages, each with up to three required object types with counts and three award
 * types with counts, and indexes them two ways. BuildDic fills m_SimpleDic by unique id and m_Dic
 * by difficulty and then PvE type, into lists that keep m_List order. Both GetData overloads read
 * m_Dic and return null for missing keys. A repeated unique id throws during the build.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class PveXml
{
    public const int REQUEST_MATERIAL_UNIT_COUNT = 3;
    public const int REWARD_COUNT = 3;
    public ObjectTypeEnum m_UniqueId;   // 유니크 아이디
    public PveTypeEnum m_PveType;
    public string m_Name;
    public int m_Difficulty;
    public ObjectTypeEnum m_PveMapIndex;
    public string m_ShortDescription;
    public string m_LongDescription;
    public ObjectTypeEnum[] m_RequiredObjectType = new ObjectTypeEnum[REQUEST_MATERIAL_UNIT_COUNT];
    public int[] m_RequiredNumber = new int[REQUEST_MATERIAL_UNIT_COUNT];
    public ObjectTypeEnum[] m_AwardType = new ObjectTypeEnum[REWARD_COUNT];
    public int[] m_AwardNumber = new int[REWARD_COUNT];
}
public class PveXmlDb : MonoBehaviour
{
    // 기본 데이타
    public List<PveXml> m_List = new List<PveXml>();
    // 인덱싱 데이타
    public Dictionary<ObjectTypeEnum, PveXml> m_SimpleDic = new Dictionary<ObjectTypeEnum, PveXml>();
    // 복합구조 데이타
    public Dictionary<int, Dictionary<PveTypeEnum, List<PveXml>>> m_Dic = new Dictionary<int, Dictionary<PveTypeEnum, List<PveXml>>>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_SimpleDic.Clear();
        m_Dic.Clear();
        foreach (PveXml o in m_List)
        {
            // AddDic runs before AddSimpleDic. When a unique id repeats, that row is therefore
            // already in m_Dic when the exception stops the build.
            AddDic(o);
            AddSimpleDic(o);
        }
    }
    public List<PveXml> GetData(int grade, PveTypeEnum type)
    {
        if (!m_Dic.ContainsKey(grade))
            return null;

        if (!m_Dic[grade].ContainsKey(type))
            return null;

        // This returns the stored list itself, so changes the caller makes alter the index.
        return m_Dic[grade][type];
    }
    public Dictionary<PveTypeEnum, List<PveXml>> GetData(int grade)
    {
        if (!m_Dic.ContainsKey(grade))
            return null;
        return m_Dic[grade];
    }
    void AddSimpleDic(PveXml o)
    {
        if (m_SimpleDic.ContainsKey(o.m_UniqueId))
            throw new Exception();
        m_SimpleDic.Add(o.m_UniqueId, o);
    }
    void AddDic(PveXml o)
    {
        if (!m_Dic.ContainsKey(o.m_Difficulty))
        {
            Dictionary<PveTypeEnum, List<PveXml>> dic = new Dictionary<PveTypeEnum, List<PveXml>>();
            List<PveXml> list = new List<PveXml>();

            list.Add(o);
            dic.Add(o.m_PveType, list);
            m_Dic.Add(o.m_Difficulty, dic);
        }
        else
        {
            Dictionary<PveTypeEnum, List<PveXml>> dic = m_Dic[o.m_Difficulty];
            if (!dic.ContainsKey(o.m_PveType))
            {
                List<PveXml> list = new List<PveXml>();

                list.Add(o);
                dic.Add(o.m_PveType, list);
            }
            else
            {
                List<PveXml> list = dic[o.m_PveType];
                // PveXml defines no Equals, so Contains compares references here. It catches only
                // the same object added twice, and two rows with identical fields both go in.
                if (list.Contains(o))
                {
                    throw new Exception();
                }

                list.Add(o);
            }
        }
    }
    public PveXml Create()
    {
        return new PveXml();
    }
}
