/*
 * Shows the currently selected inventory item, or an empty state when nothing is selected. SetItem
 * stores the item and picks one of two icon slots: the hero icon for gacha heroes and the ordinary
 * icon for everything else. It then shows the buff-upgrade button only for BUFFSKILL items, shows
 * the enchant button only when MyUIManager accepts the type and level, and shows the sell area.
 * Reset hides all of these and shows the empty-state object. OnClickSell acts on whatever SetItem
 * stored last, so it does nothing until a non-null item has been set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class InvenSelecteditemInfoArea : MonoBehaviour {

    public GameObject m_SelectedHeroItemIcon;
    public GameObject m_SelectedItemIcon;
    public GameObject m_BtnBuffUpgrade;
    public GameObject m_BtnEItemEnchant;
    public GameObject m_SellAreaGO;
    public GameObject m_EmptyStateGO;

    /// <summary>
    /// NonSerialized keeps Unity from saving the selection into the scene, so it starts as null on
    /// every load.
    /// </summary>
    [System.NonSerialized]
    public GachaItem m_item;   




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Every reference is null-checked, so slots left empty in the inspector are skipped rather
    /// than failing.
    /// </summary>
    public void Reset()
    {
        m_item = null;

        if (m_SelectedHeroItemIcon != null)
        {
		NGUITools.SetActive(m_SelectedHeroItemIcon,false) ;
        }
        if (m_SelectedItemIcon != null)
        {
		NGUITools.SetActive(m_SelectedItemIcon,false) ;
        }
        if (m_SellAreaGO != null)
        {
		NGUITools.SetActive(m_SellAreaGO,false) ;
        }
        if (m_BtnBuffUpgrade != null)
        {
		NGUITools.SetActive(m_BtnBuffUpgrade,false) ;
        }
        if (m_BtnEItemEnchant != null)
        {
		NGUITools.SetActive(m_BtnEItemEnchant,false) ;
        }
        if (m_EmptyStateGO != null)
        {
		NGUITools.SetActive(m_EmptyStateGO,true) ;
        }

    }

    public void SetItem(GachaItem item)
    {
        // The item is stored before the null check, so passing null clears the selection as well
        // as resetting the visuals.
        m_item = item;

        if (item == null)
        {
            Reset();
            return;
        }

        if (m_EmptyStateGO != null)
        {
		NGUITools.SetActive(m_EmptyStateGO,false) ;
        }

        // Exactly one of the two icon objects ends up active: the hero icon when this is true, the
        // ordinary icon when it is false.
        bool bisGachaHero = AIHelper.IsGachaHero(item.m_ObjectType);

        if (m_SelectedHeroItemIcon != null)
        {
            NGUITools.SetActive(m_SelectedHeroItemIcon, bisGachaHero);
            if (bisGachaHero)
            {
                ItemIcon cpIcon = m_SelectedHeroItemIcon.GetComponent<ItemIcon>();
                if (cpIcon)
                    cpIcon.SetItemIcon(item);
            }
        }
        if (m_SelectedItemIcon != null)
        {
		    NGUITools.SetActive(m_SelectedItemIcon,(bisGachaHero == false)) ;
            if (bisGachaHero == false)
            {
                ItemIcon cpIcon = m_SelectedItemIcon.GetComponent<ItemIcon>();
                if (cpIcon)
                    cpIcon.SetItemIcon(item);
            }
        }
        // Visibility is set again on every call, so moving from a buff-skill item to another item
        // hides the button again.
        if (m_BtnBuffUpgrade != null)
        {
            // 부스트스킬아템이면 버프강화로 활성화시켜준다 
            if (item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
            {
		        NGUITools.SetActive(m_BtnBuffUpgrade,true) ;
            }
            else
                NGUITools.SetActive(m_BtnBuffUpgrade, false);
        }
        if (m_BtnEItemEnchant != null)
        {
            // 인첸트가능 아이템이면 버튼 활성화 
            if (MyUIManager.IsValidEnchantItem(item.m_ObjectType, item.m_Level))
            {
		        NGUITools.SetActive(m_BtnEItemEnchant,true) ;
            }
            else
                NGUITools.SetActive(m_BtnEItemEnchant, false);
        }


        // This has to run after m_item is assigned at the top, because it decides visibility from
        // m_item.
        UpdateSellArea();

    }

    /// <summary>
    /// The sell area is visible exactly when an item is stored, so after a non-null SetItem it is
    /// always shown.
    /// </summary>
    void UpdateSellArea()
    {
        if (m_SellAreaGO != null)
        {
		    if(m_item == null)
            {
		        NGUITools.SetActive(m_SellAreaGO,false) ;
            }
            else
            {
		        NGUITools.SetActive(m_SellAreaGO,true) ;
            }
        }
    }

    public void OnClickSell()
    {
        if (m_item == null)
            return;            
        if (MyUIManager.instance.mSellWin != null)
        {
            // The window is opened first and given the item afterwards, with null passed for both
            // second arguments.
            MyUIManager.instance.mSellWin.OpenWindow(null);
            MyUIManager.instance.mSellWin.SetSellItem(m_item,null);
        }
    }


    IEnumerator OnBuildBtn(GameObject sender)
    {
        // 사용안함 SkillBtnCard 사용하는걸로 바꾸었음 .

        yield break;
    }

}
