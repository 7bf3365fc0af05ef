/*
 * Popup that hosts two child windows loaded on first use under their own parents: a unit selection
 * window (UnitUpSelect) and an upgrade window (UnitUpgradeWindow); opening one hides the other. On
 * opening it goes straight to the upgrade window when an item equipped in any camp is already
 * upgrading, otherwise to the selection window, whose choice comes back through the OpenUnitUpWin
 * message. Server results arrive through the OnRecv methods, each ignored while this popup is
 * inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitUpgradeWin : BasePopupWindow {
    
    public GameObject m_MyCashLabel;
    public GameObject m_MyWoodLabel;
    public GameObject m_MyGoldLabel;
    
    public GameObject m_SelectUnitWinParent;
    public GameObject m_UpgradeWinParent;
    
    public GameObject m_TimeReduceEffecntGO;
    
    [System.NonSerialized] public GameObject m_SelectUnitWindow = null;
    [System.NonSerialized] public GameObject m_UpgradeWindow = null;
    
    /// <summary>
    /// Target AI handed to both child windows; set on each open.
    /// </summary>
    [System.NonSerialized] private AIObject m_CurrentTarget;
    
    /// <summary>
    /// Item shown in the upgrade window, or null while selecting.
    /// </summary>
    [System.NonSerialized] private UsingGachaItem m_targetItem;
    
    // Use this for initialization
    void Start () {
    }
    // Update is called once per frame
    void Update () {
    }
    public UsingGachaItem GetUpgradingItem()
    {
        // Returns the first UPGRADING item found across all camps, in dictionary enumeration
        // order, or null when none is upgrading or no camps exist.
        Dictionary<ulong,IsoObject> campDictonary = MyGameManager.instance.m_ActivePlayer.GetObjectListByClassType(ObjectClassTypeEnum.CAMP);

        if(campDictonary != null)
        {
            foreach(KeyValuePair<ulong,IsoObject> kv in campDictonary)
            {
                List<UsingGachaItem> itemList = MyGameManager.instance.m_ActivePlayer.m_UsingItemInfo.GetEquipedObject(kv.Key);
                
                if(itemList != null)
                {
                    for(int i=0; i<itemList.Count ; i++)
                    {
                        if(itemList[i].m_ItemState == ItemState.UPGRADING )
                        {
                            return itemList[i];
                        }
                    }    
                }
            }
        }
        
        return null;
    }
    
    public void OpenUnitUpgradeWindow(BasePopupWindow prev,AIObject targetAI)
    {
        // The base window is activated before the child window is chosen, and StartBodyOpen runs
        // last, after content and labels are set.
        ActivateAndWaitInit(prev);
        m_CurrentTarget = targetAI;
        
        m_targetItem = null;
        m_targetItem = GetUpgradingItem();
        if(m_targetItem == null)
        {
            OpenSelectUnitWin();
        }
        else
        {
            OpenUnitUpWin(m_targetItem);
        }
        
        UpdateMyRsc();
        base.StartBodyOpen();
    }
    
    public void ChangeToSelectUnitWin()
    {
        // Repeats the opening choice, so an item that is still upgrading takes precedence over the
        // selection window.
        m_targetItem = GetUpgradingItem();
        if(m_targetItem == null)
        {
            OpenSelectUnitWin();
        }
        else
        {
            OpenUnitUpWin(m_targetItem);
        }
        UpdateMyRsc();   
    }
    
    
    void OpenSelectUnitWin()
    {
        if(m_UpgradeWindow != null)
        {
            NGUITools.SetActive(m_UpgradeWindow,false);
        }
        
        // First use loads the window asynchronously, and OnLoadSelectUnitUpWin then stores and
        // fills it; later calls reuse the stored object.
        if(m_SelectUnitWindow == null)
        {
            LoadSelectUnitWin();
        }
        else
        {
            SetSelectUnitWin();            
        }
    }
    
    void LoadSelectUnitWin()
    {
        if(MyUIManager.instance.m_CObjLoader != null)
        {
            // Callback names are sent to this GameObject; no failure callback is given, and
            // nothing happens when the loader is missing.
            MyUIManager.instance.m_CObjLoader.LoadUIObj("UnitUpSelectWin",m_SelectUnitWinParent, gameObject, "OnLoadSelectUnitUpWin","");
        }
    }

    void OnLoadSelectUnitUpWin(GameObject winGO)
    {
        m_SelectUnitWindow = winGO;
        AdjustChildPanelDepth();
        SetSelectUnitWin();
    }
    
    void SetSelectUnitWin()
    {
        NGUITools.SetActive(m_SelectUnitWindow,true);
        UnitUpSelect windowObj = m_SelectUnitWindow.GetComponent<UnitUpSelect>() as UnitUpSelect;
        if(windowObj)
        {
            // The event receiver is set right after opening; the selection window uses it only
            // when a unit is picked.
            windowObj.OpenSelectUnitUpWindow(m_CurrentTarget);
            windowObj.m_EventReceiver = this.gameObject;
        }
    }

    /// <summary>
    /// Also the target of the OpenUnitUpWin message from the selection window. A null item hides
    /// the selection window and stops, leaving the upgrade window as it was.
    /// </summary>
    void OpenUnitUpWin(UsingGachaItem item)
    {
        if(m_SelectUnitWindow != null)
        {
            NGUITools.SetActive(m_SelectUnitWindow,false);
        }
        
        m_targetItem = item;
        if(item == null)
        {
            return;
        }
        
        if(m_UpgradeWindow == null)
        {
            LoadUnitUpWin();
        }
        else
        {
            SetUnitUpWin();            
        }
    }
    
    void OnLoadUnitUpWin(GameObject winGO)
    {
        m_UpgradeWindow = winGO;
        // Child panel depths are adjusted once the loaded window is in place, before it is filled
        // and shown.
        AdjustChildPanelDepth();
        SetUnitUpWin();
    }
    
    void OnFailLoadUnitUpWin()
    {
        
    }
    
    void LoadUnitUpWin()
    {
        if(MyUIManager.instance.m_CObjLoader != null)
        {
            MyUIManager.instance.m_CObjLoader.LoadUIObj("UnitUpWin",m_UpgradeWinParent, gameObject, "OnLoadUnitUpWin","OnFailLoadUnitUpWin");
        }
    }
    
    void SetUnitUpWin()
    {
        NGUITools.SetActive(m_UpgradeWindow,true);
        UnitUpgradeWindow windowObj = m_UpgradeWindow.GetComponent<UnitUpgradeWindow>() as UnitUpgradeWindow;
        if(windowObj)
        {
            // No previous window is passed; the child gets the current target and item.
            windowObj.OpenUnitUpgradeTabWindow(null,m_CurrentTarget,m_targetItem);
        }
    }
    
    // info 재 갱신. (가장 상위의 BTN에서 갱신 시킴.)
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
    
    // public functions...
    public void OnRecvReduceTime(AIObject ai, int iLastRemainedTime)
    {
        // Ignored while the popup is inactive; otherwise the upgrade window, if loaded, gets the
        // new remaining time and the reduce effect plays.
        if(!NGUITools.GetActive(gameObject))
        {
            return;
        }
        if(m_UpgradeWindow != null)
        {
            UnitUpgradeWindow uiwin = m_UpgradeWindow.GetComponent<UnitUpgradeWindow>();
            if(uiwin)
            {
                uiwin.OnRecvReduceTime(ai,iLastRemainedTime);
            }
        }   
        PlayTimeReduceEffect();
    }
    
    void PlayTimeReduceEffect()
    {
        if(m_TimeReduceEffecntGO)
        {
            UIEffectEmitter effectEmitter = m_TimeReduceEffecntGO.GetComponent<UIEffectEmitter>();
            if(effectEmitter)
            {
                effectEmitter.PlayEffect();
            }
        }
    }
    
    public void OnRecvUpgrade(UsingGachaItem usingitem)
    {
        if(!NGUITools.GetActive(gameObject))
        {
            return;
        }
        CloseWindow();
    }
    
    public void OnRecvUpgradeEnd(UsingGachaItem usingitem)
    {
        if(!NGUITools.GetActive(gameObject))
        {
            return;
        }
        
        // The finished item's info window is opened before this popup closes.
        MyUIManager.instance.OpenInfoWindowItem(null,usingitem,true);
        CloseWindow();
    }
}
