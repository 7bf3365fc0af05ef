/*
 * Builds a character tree from a list of banned words and searches text for them. BuildDic must
 * run first: it makes a fresh root and inserts each entry of m_List with AddAbuseWord, one node
 * per character. IsHaveAbuse then tries each start position of the text in turn, and GetAbuseWord
 * follows matching characters down from the root until it reaches a node that ends a word.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AbuseWordXml
{
    public string m_szWord;
}

/// <summary>
/// Tree node: m_Parant lists the nodes for the next character, m_Char is the character that leads
/// here (0 on the root), and m_bEnd marks that a listed word ends at this node.
/// </summary>
public class AbuseElem
{
    public bool m_bEnd = false;
    public char m_Char;

    public List<AbuseElem> m_Parant;

    public AbuseElem FindChild(char sz)
    {
        if (m_Parant == null)
        {
            return null;
        }

        for (int i = 0; i < m_Parant.Count; ++i)
        {
            if (m_Parant[i].m_Char == sz)
            {
                return m_Parant[i];
            }
        }

        return null;
    }
}

public class AbuseWordXmlDb : MonoBehaviour
{
    private AbuseElem m_TopParent = null;

    public List<string> m_List = new List<string>();

    public void BuildDic()
    {
        m_TopParent = new AbuseElem();

        for (int i = 0; i < m_List.Count; ++i)
        {
            string sz = m_List[i];

            AddAbuseWord(0, ref sz, ref m_TopParent);
        }
    }

    /// <summary>
    /// Shared prefixes reuse existing nodes and only missing characters get new ones, so a
    /// duplicate word adds nothing to the tree.
    /// </summary>
    private void AddAbuseWord(int iStartIndex, ref string word, ref AbuseElem parent)
    {
        if (word.Length <= iStartIndex)
        {
            return;
        }

        AbuseElem child = parent.FindChild(word[iStartIndex]);

        if (child == null)
        {
            AbuseElem addChild = new AbuseElem();

            if (word.Length == iStartIndex + 1)
            {
                addChild.m_bEnd = true;
            }
            else
            {
                addChild.m_bEnd = false;
            }

            addChild.m_Char = word[iStartIndex];

            if (parent.m_Parant == null)
            {
                parent.m_Parant = new List<AbuseElem>();
            }

            parent.m_Parant.Add(addChild);

            iStartIndex += 1;

            AddAbuseWord(iStartIndex, ref word, ref addChild);
        }
        else
        {
            if (child.m_bEnd == false)
            {
                if (word.Length == iStartIndex + 1)
                {
                    child.m_bEnd = true;

                    return;
                }
            }

            iStartIndex += 1;

            AddAbuseWord(iStartIndex, ref word, ref child);
        }
    }

    /// <summary>
    /// Example with the list {"ab"} and the text "xab": start 0 fails on 'x'; start 1 matches 'a',
    /// then 'b' ends a word, so szAbuseWord becomes "ab" and the result is true.
    /// </summary>
    public bool IsHaveAbuse(ref string sz, out string szAbuseWord)
    {
        szAbuseWord = string.Empty;

        for (int i = 0; i < sz.Length; ++i)
        {
            szAbuseWord = string.Empty;

            if (GetAbuseWord(ref sz, i, m_TopParent, ref szAbuseWord))
            {
                return true;
            }
        }

        return false;
    }

    private bool GetAbuseWord(ref string szSrc, int iStartIndex, AbuseElem parent, ref string szOut)
    {
        if (szSrc.Length <= iStartIndex)
        {
            return false;
        }

        // The root carries no character, so only nodes below it are appended; the end node's
        // character is appended separately when the match completes.
        if (parent.m_Char != 0)
        {
            szOut += parent.m_Char;
        }

        AbuseElem found = parent.FindChild(szSrc[iStartIndex]);

        if (found != null)
        {
            // The walk stops at the first end node, so with both "ab" and "abc" listed, the text
            // "abc" reports "ab".
            if (found.m_bEnd == true)
            {
                szOut += found.m_Char;

                return true;
            }
            else
            {
                iStartIndex += 1;

                return GetAbuseWord(ref szSrc, iStartIndex, found, ref szOut);
            }
        }

        return false;
    }

    private bool IsHaveAlready(ref string sz)
    {
        for (int i = 0; i < m_List.Count; ++i)
        {
            if (m_List[i] == sz)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The index stays put after a removal, so runs of the character are all caught: "a--b" with
    /// '-' gives "ab".
    /// </summary>
    private string stripchar(string sz, char ch)
    {
        int length = sz.Length;

        for (int index = 0; index < length;)
        {
            if (sz[index] == ch)
            {
                sz = sz.Remove(index, 1);

                length = sz.Length;
            }
            else
            {
                index++;
            }
        }

        return sz;
    }
}
