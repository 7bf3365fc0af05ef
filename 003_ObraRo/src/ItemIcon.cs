/*
 * Icon used for gacha results and inventory items, built on GachaItemIcon. SetItemIcon(GachaItem)
 * first clears everything through the type/level overload, then remembers the item in m_DataItem.
 * For a hero it lays out buff-skill slots and hides the stack count; for any other item it shows
 * the stack count. InitBuffs marks slots as unlocked or locked by grade and then fills them with
 * the hero's buff skills. Each slot's clicks come back to OnClickHeroBuffButton, which opens the
 * buff popup for that slot. OnRecvHeroBuffChange rebuilds the slots from the stored item, and the
 * remaining methods toggle optional marks, an exp slider and an exp label.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


// TAlk 뽑기, 및 Inventory의 아이템 아이콘 . 
// 내아이템인지, 경험치먹일수있는지등 보여주는

// 내가 먹일수있는 경험치, 슬라이더, 슬라이더바레벨, 


public class ItemIcon : GachaItemIcon
{
    public GameObject m_EffectGO;

    public GameObject m_heroExpSliderGO;
    public GameObject m_heroAcquireExpGO;

    public GameObject m_heroEquippedMarkGO;
    public GameObject m_heroNoMaxLevelMarkGO;
    public GameObject m_heroNoSameGradeMarkGO;


    /// <summary>
    /// Buff-slot objects in slot order; each one must carry a BuffSkillItemIcon, and its list index
    /// is the slot index sent to the popup.
    /// </summary>
    public List<GameObject> m_HeroBuffObjs = new List<GameObject>();

    [System.NonSerialized]
    private bool m_bShowStack = true;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetItemIcon(GachaItem item)
    {
        // The overload hides every buff slot, the exp slider, the acquire-exp label and the stack,
        // and the branches below then turn back on only what this item needs.
        SetItemIcon(item.m_ObjectType,item.m_Level);
        ShowHeroExpSlider(false, null);
        ShowHeroAcquireExp(false, 0);
        // The stored item is what OnClickHeroBuffButton and OnRecvHeroBuffChange read later.
        m_DataItem = item;

        if (AIHelper.IsGachaHero(item.m_ObjectType))
        {
            InitBuffs(item.m_ObjectType, item.m_Level, item.m_UniqueID, item.m_bEquipped);
            ShowStack(false);
        }
        else
        {
            ShowStack(true);
            SetStackLabel(item.m_Stack);
        }

    }


    /// <summary>
    /// Because of 'new', this method hides the base version only; a call made through a
    /// GachaItemIcon-typed reference runs the base method instead.
    /// </summary>
    public new void SetItemIcon(ObjectTypeEnum objtype,int ilevel)
    {
        SetItem(objtype, ilevel, false);
        ShowHeroExpSlider(false, null);
        ShowHeroAcquireExp(false, 0);
        for (int i = 0; i < m_HeroBuffObjs.Count; i++)
        {
            if (m_HeroBuffObjs[i] == null)
                continue;
            NGUITools.SetActive(m_HeroBuffObjs[i], false);
        }
        ShowStack(false);
    }

    /// <summary>
    /// Works in two passes: first every slot is reset to an empty ADD or LOCK state, then the
    /// hero's buff skills are laid over the slots in list order.
    /// </summary>
    void InitBuffs(ObjectTypeEnum heroObjType,int iHeroLevel,ulong nHeroItemID,bool bIsUsingHero)
    {
        // 유니크스킬의 기본개수를 구함 
        int idefaultbuffcnt = 0;
        int ibuffmaxcnt = 0;
        // idefaultbuffcnt is the number of slots that start unlocked for this hero's type and
        // level.
        bool isValidLevel = MyUIManager.instance.GetGachaGradeLevel(heroObjType,iHeroLevel,out idefaultbuffcnt,out ibuffmaxcnt);

        for (int i = 0; i < m_HeroBuffObjs.Count; i++)
        {
            if (m_HeroBuffObjs[i] == null)
                continue;

            NGUITools.SetActive(m_HeroBuffObjs[i], true);

            BuffSkillItemIcon cpicon = m_HeroBuffObjs[i].GetComponent<BuffSkillItemIcon>();
            // Each slot is cleared to NONE and drops its data item, so a skill left from a
            // previously shown hero does not carry over.
            cpicon.SetBuffItem(ObjectTypeEnum.NONE, 0, true);
            cpicon.m_DataItem = null;
                // Clicks on the slot are delivered to this icon's own GameObject as the
                // "OnClickHeroBuffButton" message.
                cpicon.SetEventMsg(base.gameObject,"OnClickHeroBuffButton");


            // 기본적으로 잠겨있게 함 . 
            if (i < idefaultbuffcnt && idefaultbuffcnt > 0)
            {                
                cpicon.SetState(GachaIconState.ADD);
            }
            else
                cpicon.SetState(GachaIconState.LOCK);
        }
        // Skills are looked up by the hero's unique ID. When the list is null or shorter than the
        // slot list, the leftover slots keep their first-pass state; for example, 3 skills in 4
        // slots gives slots 0 to 2 NORMAL and leaves slot 3 as ADD or LOCK.
        List<UsingGachaItem> buffinfo = MyGameManager.instance.m_ActivePlayer.m_GachaData.FindUsingGachaSkillItems(nHeroItemID, false);
        for (int i = 0; i < m_HeroBuffObjs.Count; i++)
        {
            if (m_HeroBuffObjs[i] == null)
                continue;
            if (buffinfo == null)
                continue;

            if (i >= buffinfo.Count)
                continue;

            // 스킬정보가 있으면 
            NGUITools.SetActive(m_HeroBuffObjs[i], true);

            BuffSkillItemIcon cpicon = m_HeroBuffObjs[i].GetComponent<BuffSkillItemIcon>();
            // A slot that holds a skill is set to NORMAL whatever state it got in the first pass,
            // LOCK included.
            cpicon.SetState(GachaIconState.NORMAL);
            cpicon.SetBuffItem(buffinfo[i].m_ObjectType, buffinfo[i].m_Level, true);
            cpicon.m_DataItem = buffinfo[i];

            cpicon.SetEventMsg(base.gameObject,"OnClickHeroBuffButton");
        }
    }


    /// <summary>
    /// The slot is found by comparing GameObject references; if the clicked icon is not in the
    /// list, the index stays 0.
    /// </summary>
    void OnClickHeroBuffButton(GachaItemIcon icon)
    {
        int islotidx = 0;
        for (int i = 0; i < m_HeroBuffObjs.Count; i++)
        {
            if (m_HeroBuffObjs[i] == null)
                continue;
            if (m_HeroBuffObjs[i] == icon.gameObject)
            {
                islotidx = i;
                break;
            }
        }

        // The popup gets the hero item, the slot's own item (null for an empty slot) and the slot
        // index, but only when the slot accepts clicks and a hero item is stored.
        if (icon.m_bEnableClick == true && m_DataItem != null)
        {
            MyUIManager.instance.OpenBuffPopupMenu(null, m_DataItem, icon.m_DataItem, islotidx);
        }

    }

    public void OnRecvHeroBuffChange()
    {
        if (m_DataItem == null)
        {
            // With no stored item, the slots are rebuilt for ObjectTypeEnum.NONE with level 0 and
            // unique ID 0.
            InitBuffs(ObjectTypeEnum.NONE, 0, 0, false);
        }
        else
        {
            InitBuffs(m_DataItem.m_ObjectType, m_DataItem.m_Level, m_DataItem.m_UniqueID, m_DataItem.m_bEquipped);
        }
    }

    /// <summary>
    /// Both stack label objects are always switched together.
    /// </summary>
    public void ShowStack(bool bShow)
    {
        if (m_LabelStackGO != null)
        {
		    NGUITools.SetActive(m_LabelStackGO,bShow) ;
        }
        if(m_ArrageStackLabelGO != null)
        {
		    NGUITools.SetActive(m_ArrageStackLabelGO,bShow) ;
        }
    }

   


    public void PlayUIEffectGO()
    {
        if (m_EffectGO != null)
        {
            UIEffectEmitter uieffect = m_EffectGO.GetComponent<UIEffectEmitter>();
            if (uieffect)
                uieffect.PlayEffect();
        }
    }

    public void ShowHeroAcquireExp(bool bshow, int iAcquireExp)
    {
        if (m_heroAcquireExpGO != null)
        {
		    NGUITools.SetActive(m_heroAcquireExpGO,bshow) ;
            if (bshow)
            {
                UILabel label = m_heroAcquireExpGO.GetComponent<UILabel>();
                if (label)
                    label.text = MyUIManager.GetHundredNumberString(iAcquireExp);
            }
        }
    }


    public void ShowHeroExpSlider(bool bshow, GachaItem heroItem)
    {
        if (m_heroExpSliderGO != null)
        {
            // A null hero forces the slider to hide, so the exp fields below are read only when
            // there is a hero.
            if (heroItem == null)
                bshow = false;
		    NGUITools.SetActive(m_heroExpSliderGO,bshow) ;

            if (bshow)
            {
                float fcurexp = (float)heroItem.m_Exp;
                float fmaxexp = (float)heroItem.GetCurrentMaxExp();
                // The fill is current exp over the exp cap, for example 30 of 120 gives 0.25.
                float fvalue = fcurexp / fmaxexp;

                UISlider slider = m_heroExpSliderGO.GetComponent<UISlider>();
                if (slider)
                    slider.value = fvalue;
            }
        }
    }

    public void ShowHeroEquippedMark(bool bShow)
    {
        if (m_heroEquippedMarkGO)
        {
		    NGUITools.SetActive(m_heroEquippedMarkGO,bShow) ;
        }
    }
    public void ShowHeroNoMaxLevelMark(bool bShow)
    {
        if (m_heroNoMaxLevelMarkGO)
        {
		    NGUITools.SetActive(m_heroNoMaxLevelMarkGO,bShow) ;
        }
    }
    public void ShowHeroNoSameGradeMark(bool bShow)
    {
        if (m_heroNoSameGradeMarkGO)
        {
		    NGUITools.SetActive(m_heroNoSameGradeMarkGO,bShow) ;
        }
    }

}
