/*
 * Builds the unit-upgrade selection list: the items equipped on the active player's castle are
 * sorted, cloned from a template into a scroll view, and each button is locked or unlocked from
 * the level table and the parent AI's level. Clicking an unlocked button, or the upgrade button of
 * the info area, sends OpenUnitUpWin with the item to m_EventReceiver and hides this window.
 * OpenSelectUnitUpWindow is the entry point; it must receive the parent AI before the list is
 * built, since no buttons are made without it.
 */
using UnityEngine;
using System.Collections.Generic;


public class UnitUpSelect : MonoBehaviour {
    
    /// <summary>
    /// Set only by OpenSelectUnitUpWindow; its Level is compared with each next level's castle
    /// requirement.
    /// </summary>
    [System.NonSerialized] AIObject m_ParentAI = null;
    
      //--> info 정보 획득하여 관리.
    [System.NonSerialized] public List<CampUnitButton> m_UnitItemIconSlot = new List<CampUnitButton>();
    /// <summary>
    /// Target of OpenUnitUpWin messages; with none set, a selection does nothing and the window
    /// stays open.
    /// </summary>
    [System.NonSerialized] public GameObject m_EventReceiver = null;
    
    public GameObject m_MyCashLabel;
    public GameObject m_MyWoodLabel;
    public GameObject m_MyGoldLabel;
    
    public GameObject m_UnitScrollView;
    public GameObject m_UnitScrollViewItem;
    public GameObject m_SelectedItemInfo;

    public GameObject m_BtnEnableUpgrade;
    public GameObject m_BtnDisableUpgrade;
    
    
    // Use this for initialization
    void Start ()
    {
    }
    
    // Update is called once per frame
    void Update () {
        
    }
    
    /// <summary>
    /// Destroys the buttons made by the last InitUnitList so that a reopen does not stack
    /// duplicates.
    /// </summary>
    void ClearUnitList()
    {
        for(int i = 0; i < m_UnitItemIconSlot.Count ; i++ )
        {
            MyUIManager.instance.DestroyUIObject(m_UnitItemIconSlot[i].gameObject);
        }
        
        m_UnitItemIconSlot.Clear();
    }
    
    void InitUnitList()
    {
        int my_AICurLevel = 0;
        int my_AIMaxLevel = 1;
        
        AIRecordXml targetAIRecord = null;
        int castleLevel = 1;
        if(m_ParentAI!=null) {
            my_AICurLevel = m_ParentAI.Level;
            targetAIRecord = m_ParentAI.m_AIRecord;
            if (targetAIRecord != null)
            {
                my_AIMaxLevel = targetAIRecord.m_MaxLevel;
            }
        }
        // The list comes from the castle's equipped items, keyed by its unique id, not from
        // m_ParentAI; with no castle, id 0 is used.
        AIObject castleAI = MyGameManager.instance.m_ActivePlayer.GetCastleAI();
        ulong parentAIUid = 0;
        if(castleAI!=null) parentAIUid = castleAI.m_IO.m_UniqueId;
        
        List<UsingGachaItem> testList = MyGameManager.instance.m_ActivePlayer.m_UsingItemInfo.GetEquipedObject(parentAIUid);
        List<UsingGachaItem> list = null;
        if(testList != null){
            list = UIUtil.SortItemByCategoryType(testList);
        }
        ClearUnitList();
        
        // The template is switched on only while clones are made and switched off again
        // afterwards, so only the clones show in the grid.
        NGUITools.SetActive(m_UnitScrollViewItem,true);
        
        UIScrollView SelectedScroll = this.m_UnitScrollView.GetComponent<UIScrollView>();

        if(list!=null)
        {
            if(m_ParentAI != null)
            {
                for(int i= 0 ; i< list.Count; i++)
                {
                    GameObject childGO = CreateScrollViewItem(m_UnitScrollViewItem, list[i] );

                    CampUnitButton unitBtn = childGO.GetComponent<CampUnitButton>();
                    if(unitBtn)
                    {
                        m_UnitItemIconSlot.Add(unitBtn);
                        unitBtn.SetGachaItem(list[i]);
                        unitBtn.SetEventReceiver(this.gameObject);
                        unitBtn.SetEventMsg("OnSelectUnitBtn");
                        // Lock rule per item: at max level, or with no row for the next level, the
                        // upgrade is locked as maxed; otherwise it is locked with the required
                        // castle level while m_ParentAI.Level is below it. E.g. an item at level 3
                        // whose level-4 row needs 5, with parent level 4, shows locked with 5.
                        if(list[i].GetMaxLevel() == list[i].m_Level)
                        {
                            unitBtn.SetUnitUpLockForMaxLevel();
                        }
                        else
                        {
                            ObjectLevelXml levelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(list[i].m_ObjectType,list[i].m_Level+1);
                            if(levelData != null)
                            {
                                if(m_ParentAI.Level < levelData.m_CastleLevelRequired)
                                {
                                    unitBtn.SetUnitLock(true,levelData.m_CastleLevelRequired);                                                                
                                }
                                else
                                {
                                    unitBtn.SetLock(false);
                                }
                            }
                            else
                            {
                                unitBtn.SetUnitUpLockForMaxLevel();
                            }    
                            
                        }
                    }
                }
            }
        }
        
        UIGrid childGrid = NGUITools.FindInParents<UIGrid>(m_UnitScrollViewItem);
        
        NGUITools.SetActive(m_UnitScrollViewItem,false);
        
        // Repositioning of the grid and scroll view is handed to MyUIManager.GridDragPanelRepos as
        // a coroutine on this component, once the template is hidden.
        Coroutine cor = StartCoroutine(MyUIManager.GridDragPanelRepos(childGrid,SelectedScroll));
    }
                          
    GameObject CreateScrollViewItem(GameObject template, GachaItem item)
    {
        GameObject childGO = MyUIManager.instance.NewUIObject(template);
        childGO.transform.localPosition = template.transform.localPosition;
        childGO.transform.localScale = template.transform.localScale;
        // Called before the new button is added to m_UnitItemIconSlot, so the count is the item's
        // index: the first clone is named UnitUpDragItem_000.
        string goName = string.Format("{0:000}",m_UnitItemIconSlot.Count);
        childGO.name = "UnitUpDragItem_" + goName;

        return childGO;
    }
    
    public void OpenSelectUnitUpWindow(AIObject parentAI)
    {
        m_ParentAI = parentAI;
        InitUnitList();
        UpdateMyRsc();
    }
    
    
    /// <summary>
    /// Receives the buttons' OnSelectUnitBtn message; a sender without a CampUnitButton, without an
    /// item, or locked is ignored.
    /// </summary>
    void OnSelectUnitBtn(GameObject sender)
    {
        CampUnitButton CurCampUnitButton = sender.GetComponent<CampUnitButton>();
        if(CurCampUnitButton == null)
        {
            return;
        }
        if(CurCampUnitButton.m_Item == null)
        {
            return ;
        }

        if(!CurCampUnitButton.m_bLocked)
        {
            TryOpenUnitUpWin(CurCampUnitButton.m_Item);
        }
    }
    public void OnClickUpgrade()
    {
        InvenSelecteditemInfoArea invenInfo = m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>();
        if(invenInfo != null)
        {
            if(invenInfo.m_item != null)
            {
                TryOpenUnitUpWin(invenInfo.m_item);
            }
        }
    }
    
    /// <summary>
    /// Items for which IsLevelUpBuffSkill is true get only the max-level message box; others are
    /// forwarded and this window is deactivated.
    /// </summary>
    void TryOpenUnitUpWin(GachaItem item)
    {
        if(item.IsLevelUpBuffSkill() == true)
        {
            MyUIManager.instance.CreateMsgBox(Localization.instance.Get("UnitUpgrade_MaxLevel"), false, false,NoticeMsgType.GAME_NOTICE);
        }
        else if(m_EventReceiver != null && item!=null)
        {
            m_EventReceiver.SendMessage("OpenUnitUpWin",item,SendMessageOptions.DontRequireReceiver);
            NGUITools.SetActive(gameObject,false);
        }
    }
    
    /// <summary>
    /// Enables the upgrade button unless the item is a level-up buff skill or the parent AI's level
    /// is below the next level's castle requirement; a missing level row leaves it enabled. The
    /// disable button shows the opposite state.
    /// </summary>
    void UpdateUpgradeBtn(UsingGachaItem item)
    {
        bool bIsEnable = true;
        if(item != null)
        {
            if(item.IsLevelUpBuffSkill())
            {
                bIsEnable = false;
            }    
        }
        if(bIsEnable)
        {
            if(m_ParentAI != null)
            {
                ObjectLevelXml levelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(item.m_ObjectType, item.m_Level + 1);
                if(levelData != null)
                {
                    if(m_ParentAI.Level < levelData.m_CastleLevelRequired)
                    {
                        bIsEnable = false;
                    }
                }
                
            }
        }

        if(m_BtnEnableUpgrade != null)
        {
            NGUITools.SetActive(m_BtnEnableUpgrade,bIsEnable);
        }
        if(m_BtnDisableUpgrade != null)
        {
            NGUITools.SetActive(m_BtnDisableUpgrade,!bIsEnable);
        }
    }
    
    
    /// <summary>
    /// Refreshes the game menu's player info first, then the assigned gold, wood and cash labels,
    /// formatted by GetHundredNumberString.
    /// </summary>
    public void UpdateMyRsc()
    {
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        
        GameClient gc = MyGameManager.instance.m_ActivePlayer ;
        if ( m_MyGoldLabel != null ) {
            UILabel myGoldLabel = m_MyGoldLabel.GetComponent<UILabel>();
            if(myGoldLabel) myGoldLabel.text = MyUIManager.GetHundredNumberString(gc.m_iGold);
        }
        if( m_MyWoodLabel != null ) {
            UILabel myWoodLabel = m_MyWoodLabel.GetComponent<UILabel>();
            if(myWoodLabel) myWoodLabel.text = MyUIManager.GetHundredNumberString(gc.m_iWood);
        }
        if( m_MyCashLabel != null ) {
            UILabel myCashLabel = m_MyCashLabel.GetComponent<UILabel>();
            if(myCashLabel) myCashLabel.text = MyUIManager.GetHundredNumberString(gc.GetCashCount());
        }
        
    }

    public void OnClickClose()
    {
        MyUIManager.instance.mUnitUpPopupWin.CloseWindow();
    }
}
