/*
 * Draws a league emblem tree: one tree object per league group, each with a list of section
 * objects and an honor label. Init hides the wood through gold trees. It fills each honor label
 * with the formatted minimum from the rank table row for that group at section 3, and the platinum
 * label reads group -1, section -1. SetInfo reruns Init on every call, which clears any tree shown
 * earlier. It then shows the tree for groups 6 (wood) down to 1 (gold) and marks one section
 * selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILeagueMarkTreeDraw : MonoBehaviour 
{
	public GameObject m_WoodTreeGO;
	public List<GameObject> m_WoodSecGOs;
	public GameObject m_WoodLabelHonorGO;

	public GameObject m_RockTreeGO;
	public List<GameObject> m_RockSecGOs;
	public GameObject m_RockLabelHonorGO;

	public GameObject m_IronTreeGO;
	public List<GameObject> m_IronSecGOs;
	public GameObject m_TreeLabelHonorGO;

	public GameObject m_BronzeTreeGO;
	public List<GameObject> m_BronzeSecGOs;
	public GameObject m_BronzeLabelHonorGO;

	public GameObject m_SilverTreeGO;
	public List<GameObject> m_SilverSecGOs;
	public GameObject m_SilverLabelHonorGO;

	public GameObject m_GoldTreeGO;
	public List<GameObject> m_GoldSecGOs;
	public GameObject m_GoldLabelHonorGO;

	public GameObject m_PlatinumTreeGO;
	public List<GameObject> m_PlatinumSecGOs;
	public GameObject m_PlatinumLabelHonorGO;

	private bool m_bInit = false;

	// Use this for initialization
	void Awake () 
	{
		Init();
	}
	
	private void Init()
	{
        // Hiding the trees first means only the tree that SetInfo enables stays visible.
        if (m_WoodTreeGO)
            NGUITools.SetActive(m_WoodTreeGO, false);
        if (m_RockTreeGO)
            NGUITools.SetActive(m_RockTreeGO, false);
        if (m_IronTreeGO)
            NGUITools.SetActive(m_IronTreeGO, false);
        if (m_BronzeTreeGO)
            NGUITools.SetActive(m_BronzeTreeGO, false);
        if (m_SilverTreeGO)
            NGUITools.SetActive(m_SilverTreeGO, false);
        if (m_GoldTreeGO)
            NGUITools.SetActive(m_GoldTreeGO, false);

		// The label text is m_Min of the RankXml row passed through
		// MyUIManager.GetHundredNumberString. A missing row or UILabel leaves that label's text
		// unchanged.
		UILabel lbtext = m_WoodLabelHonorGO.GetComponent<UILabel>();
		RankXml rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(6, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		lbtext = m_RockLabelHonorGO.GetComponent<UILabel>();
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(5, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		// The iron group's honor label is the field m_TreeLabelHonorGO.
		lbtext = m_TreeLabelHonorGO.GetComponent<UILabel>();
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(4, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		lbtext = m_BronzeLabelHonorGO.GetComponent<UILabel>();
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(3, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		lbtext = m_SilverLabelHonorGO.GetComponent<UILabel>();
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(2, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		lbtext = m_GoldLabelHonorGO.GetComponent<UILabel>();
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(1, 3);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}

		lbtext = m_PlatinumLabelHonorGO.GetComponent<UILabel>();
		// The platinum label reads the row for group -1 and section -1, not section 3.
		rankxml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromGroupSection(-1, -1);
		if(lbtext != null)
        {
            if (rankxml != null)
            {
				lbtext.text = MyUIManager.GetHundredNumberString(rankxml.m_Min);
            }
		}
	}
	
	/// <summary>
	/// leagueGroup picks the tree, from 6 (wood) to 1 (gold), and leagueSection is a one-based
	/// index into that tree's section list.
	/// </summary>
	public void SetInfo(int leagueGroup, int leagueSection)
	{
		Init ();

        // Other values, platinum included, match no case, so the wood through gold trees stay
        // hidden.
        switch (leagueGroup)
        {
            case 6:
                if(m_WoodTreeGO)
                    NGUITools.SetActive(m_WoodTreeGO, true);
				SelSection(m_WoodSecGOs, leagueSection);
                break;
            case 5:
                if(m_RockTreeGO)
                    NGUITools.SetActive(m_RockTreeGO, true);
				SelSection(m_RockSecGOs, leagueSection);
                break;
            case 4:
                if(m_IronTreeGO)
                    NGUITools.SetActive(m_IronTreeGO, true);
				SelSection(m_IronSecGOs, leagueSection);
                break;
            case 3:
                if(m_BronzeTreeGO)
                    NGUITools.SetActive(m_BronzeTreeGO, true);
				SelSection(m_BronzeSecGOs, leagueSection);
                break;
            case 2:
                if(m_SilverTreeGO)
                    NGUITools.SetActive(m_SilverTreeGO, true);
				SelSection(m_SilverSecGOs, leagueSection);
                break;
            case 1:
                if(m_GoldTreeGO)
                    NGUITools.SetActive(m_GoldTreeGO, true);
				SelSection(m_GoldSecGOs, leagueSection);
                break;
        }
	}

	/// <summary>
	/// Selects the section at the one-based index leagueSection and deselects the rest. Section 1
	/// selects list[0], while 0 or a value past the list count selects none. Entries without a
	/// UISelectionButton are skipped.
	/// </summary>
	private void SelSection(List<GameObject> list, int leagueSection)
	{
		int max = list.Count;
		for(int i=0; i<max; ++i)
		{
			UISelectionButton selBtn = list[i].GetComponent<UISelectionButton>();
			if(selBtn)
			{
				if(i == (leagueSection - 1))
				{
					selBtn.Selected = true;
				}
				else
				{
					selBtn.Selected = false;
				}
			}
		}
	}
}
