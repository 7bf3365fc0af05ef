using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exact match only, with case and whitespace counting; no trimming is done.
/// </summary>
public class ProhibitedIDXmlDb : MonoBehaviour
{
    public List<string> m_List = new List<string>();

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool IsInProhibitedIDList(string sz)
    {
        for (int i = 0; i < m_List.Count; ++i)
        {
            if (sz == m_List[i])
            {
                return true;
            }
        }

        return false;
    }
}
