/*
 * Shows the PVE map list popup. It has one row per map in the XML map table, and each row is drawn
 * as locked, open or cleared from the player's clear records. A detail panel shows the selected
 * map, with an attack button. UpdateAll first derives m_lastOpenMapID from the clear records, then
 * builds or reuses the rows, marks the selection and fills the panel; the row states and
 * IsLockedMap both read that ID, so it has to be refreshed first. On the first open the data comes
 * from a server request whose reply calls OnRecvClearPveList, and later opens redraw from the
 * cached records. A coroutine then opens the next playable row, sends that row's button message
 * and scrolls the list to it once the layout is done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the map list. It shows either the locked or the unlocked subtree and remembers the
/// map ID and state last written by SetLockInfo, SetClearInfo or SetOpen.
/// </summary>
public class PveMapListItem : MonoBehaviour
{
    //lock state
    public GameObject m_LockStateGO;
    public GameObject m_LockNormalLockSpriteGO;
    public GameObject m_LockBossLockSpriteGO;
    public GameObject m_LockOpenCondLabelGO;

    //unlock state
    public GameObject m_UnLockStateGO;
    public GameObject m_UnLockNormalGO;
    public GameObject m_UnLockBossGO;
    public GameObject m_UnLockBossIconGO;
    public GameObject m_UnLockClearGO;
    public GameObject m_UnLockAttackLabelGO;
    public GameObject m_UnLockAchieveStarsGO;
    public GameObject[] m_UnLockAchieveStarGOs;

    //공통
    public GameObject m_TitleLabelGO;

    // references
    private GachaItemIcon m_gachaUnLockBoss;
    private UILabel m_lblTitle;
    private UILabel m_lblLockOpenCond;

    // data
    private int m_mapId = 0;
    private PveMapListItemState m_state;
    /// <summary>
    /// Guards Init so the components are looked up only once, whether Awake or a Set call runs
    /// first.
    /// </summary>
    private bool m_bInit = false;

    void Awake()
    {
        Init();
    }

    //레퍼런스들 초기화
    void Init()
    {   //레퍼런스
        if (m_bInit == false)
        {
            m_lblTitle = m_TitleLabelGO.GetComponent<UILabel>();
            m_lblLockOpenCond = m_LockOpenCondLabelGO.GetComponent<UILabel>();
            m_gachaUnLockBoss = m_UnLockBossIconGO.GetComponent<GachaItemIcon>();
            m_bInit = true;
        }
    }

    //외부에서 MapID를 얻기 위함
    public int MapID
    { get { return m_mapId; } }
    public PveMapListItemState State
    { get { return m_state; } }

    //외부에서 각 상태 접근
    public bool IsSameState(PveMapListItemState state)
    {
        return m_state == state;
    }

    private void SetCommonInfo(PveMapXml mapData, PveMapListItemState state)
    {
        // Init is also called here, so a Set call made before this row's Awake still finds the
        // cached labels and icon.
        Init();
        // A null map leaves the ID, state and title unchanged; the public Set methods also return
        // early on null, so no subtree is toggled either.
        if (mapData == null) return;

        m_mapId = mapData.m_Index;
        m_state = state;
        m_lblTitle.text = PveMapHelper.GetStageName(mapData.m_Index);

    }

    public void SetLockInfo(PveMapXml mapData)
    {
        if (mapData == null) return;
        SetCommonInfo(mapData, PveMapListItemState.Lock);
        // The unlock hint names the preceding map index: for map index 5 it is the "town" text,
        // then "4", then the lock message.
        m_lblLockOpenCond.text = Localization.instance.Get("town") + (mapData.m_Index - 1).ToString() + " " + Localization.instance.Get("PveLockMsg");
        NGUITools.SetActive(m_LockStateGO, true);
        NGUITools.SetActive(m_UnLockStateGO, false);

        // Boss maps use their own lock sprite, and the two sprites are always set opposite to each
        // other, so only one of them shows.
        if (mapData.m_PveMapType == PveMapType.BossMap)
        {
            NGUITools.SetActive(m_LockBossLockSpriteGO, true);
            NGUITools.SetActive(m_LockNormalLockSpriteGO, false);
        }
        else
        {
            NGUITools.SetActive(m_LockNormalLockSpriteGO, true);
            NGUITools.SetActive(m_LockBossLockSpriteGO, false);
        }
    }

    public void SetClearInfo(ClearPveAttackMap clearMapData, PveMapXml mapData)
    {
        if (mapData == null) return;
        SetCommonInfo(mapData, PveMapListItemState.Clear);
        NGUITools.SetActive(m_UnLockStateGO, true);
        NGUITools.SetActive(m_LockStateGO, false);

        bool bBossMap = (PveMapType.BossMap == mapData.m_PveMapType);
        if (bBossMap)
        {   // 보스맵
            NGUITools.SetActive(m_UnLockBossGO, true);
            NGUITools.SetActive(m_UnLockNormalGO, false);
            // The boss icon is filled from the map's boss type and level, both for cleared and for
            // open boss rows.
            m_gachaUnLockBoss.SetItem(mapData.m_BossObjType, mapData.m_BossLv);
        }
        else
        {   // 일반맵
            NGUITools.SetActive(m_UnLockNormalGO, true);
            NGUITools.SetActive(m_UnLockBossGO, false);
        }

        // Stars, the clear marker and the attack label are decided from the clear record, so
        // clearMapData must be a real record; UpdateList passes this map's dictionary entry.
        SetUnlockAchiveStarsAndClearState(clearMapData, bBossMap);
    }

    /// <summary>
    /// Draws an unlocked row as not yet cleared: the attack label is on and the clear marker and
    /// stars are hidden, whatever this row showed before. The window uses it for the next map to
    /// play.
    /// </summary>
    public void SetOpen(PveMapXml mapData)
    {   // 오픈은 공략하지 않은 맵으로 Reset 시키는 건가보다.
        if (mapData == null) return;
        SetCommonInfo(mapData, PveMapListItemState.Open);
        NGUITools.SetActive(m_UnLockStateGO, true);
        NGUITools.SetActive(m_LockStateGO, false);
        NGUITools.SetActive(m_UnLockAttackLabelGO, true);
        NGUITools.SetActive(m_UnLockClearGO, false);
        NGUITools.SetActive(m_UnLockAchieveStarsGO, false);

        bool bBossMap = (PveMapType.BossMap == mapData.m_PveMapType);
        if (bBossMap)
        {   // 보스맵
            NGUITools.SetActive(m_UnLockBossGO, true);
            NGUITools.SetActive(m_UnLockNormalGO, false);
            m_gachaUnLockBoss.SetItem(mapData.m_BossObjType, mapData.m_BossLv);
        }
        else
        {   // 일반맵
            NGUITools.SetActive(m_UnLockNormalGO, true);
            NGUITools.SetActive(m_UnLockBossGO, false);
        }
    }

    private void SetUnlockAchiveStarsAndClearState(ClearPveAttackMap clearMapData, bool bBossMap)
    {
        // The stored rate is divided by 100 before the first CalcStarRate call, so a rate of 85 is
        // passed as 0.85f. The int result then goes through CalcStarRate again to give the star
        // count.
        int iStarRate = CombatResult.CalcStarRate(clearMapData.rate / 100f);
        int iStarCnt = CombatResult.CalcStarRate(iStarRate);
        // Any star count above zero marks the row cleared and hides the attack label. Zero stars
        // leaves the row looking attackable even though a clear record exists.
        if(0 < iStarCnt)
        {
            NGUITools.SetActive(m_UnLockAchieveStarsGO, true);
            // The loop is fixed at three, so m_UnLockAchieveStarGOs needs at least three entries;
            // with 2 stars, entries 0 and 1 turn on and entry 2 turns off.
            for (int idx = 0; idx < 3; ++idx)
            {
                if (idx < iStarCnt) NGUITools.SetActive(m_UnLockAchieveStarGOs[idx], true);
                else NGUITools.SetActive(m_UnLockAchieveStarGOs[idx], false);
            }
            bool clear = true;
            NGUITools.SetActive(m_UnLockClearGO, clear);
            NGUITools.SetActive(m_UnLockAttackLabelGO, !clear);

        }
        else
        {
            NGUITools.SetActive(m_UnLockAchieveStarsGO, false);
            NGUITools.SetActive(m_UnLockClearGO, false);
            NGUITools.SetActive(m_UnLockAttackLabelGO, true);
        }
    }
}


/// <summary>
/// Pairs a row component with its selection button; the window declares a list of these as
/// m_pveMapItemList.
/// </summary>
public class PveMapItem
{
    public PveMapListItem ItemData;
    public UISelectionButton Interface;

    public PveMapItem(PveMapListItem data, UISelectionButton inter)
    {
        this.ItemData = data;
        this.Interface = inter;
    }
}

public class PveMapListWindow : BasePopupWindow
{
    static int ITEMCNT_PERPAGE = 10;

    public GameObject m_txtClearCountGO;
    public GameObject[] m_tabs;
    public GameObject[] m_items;

    public GameObject m_infoMainGO;
    public GameObject m_infoTxtTitleGO;
    public GameObject[] m_infoAchieveStars;
    public GameObject m_infoTxtAchiveRateGO;
    public GameObject m_infoTxtRewardGoldGO;
    public GameObject m_infoTxtRewardWoodGO;
    public GameObject m_infoTxtRewardTokenGO;
    public GameObject m_infoGachaMainGO;
    public GameObject m_infoGachaIconGO;
    public GameObject m_infoBtnAttackEnableGO;
    public GameObject m_infoBtnAttackDisableGO;
    public GameObject m_infoBtnWarCampGO;

    // 맵 리스트
    public GameObject m_MapListGO;
    public GameObject m_MapListGridGO;
    public GameObject m_MapListItemGO;  // prefab

    /// <summary>
    /// Records whether OpenWindow turned the wait mark on, so UpdateAll hides it only once per
    /// open.
    /// </summary>
    [System.NonSerialized]
    private bool m_bShowWaitMark = false;

    // references
    private UILabel m_lblClearCnt;
    private UILabel m_lblInfoTitle;
    private UILabel m_lblInfoAchiveRate;
    private UILabel m_lblInfoRewardGold;
    private UILabel m_lblInfoRewardWood;
    private UILabel m_lblInfoRewardToken;
    private RTItemIcon m_rtItemIcon;
    private UIGradeDraw m_gachaGradeDraw;
    List<PveMapItem> m_pveMapItemList = new List<PveMapItem>();
    UITable m_table;
    UIDraggableCameraEx m_draggableCam;
    UIScrollView m_mapSV;
    UIGrid m_mapGrid;
    /// <summary>
    /// Rows cloned from m_ItemGO, kept in the same order as the XML map list: index i here matches
    /// index i there, and both UpdateList and SetSelectMapItem rely on that.
    /// </summary>
    List<GameObject> m_MapItems = new List<GameObject>();

    public GameObject m_ListCarmeraGO;
    public GameObject m_ItemTableGO;
    public GameObject m_ItemGO;
    public GameObject m_StaminaGO;
    private int m_iSelTab = 0;
    /// <summary>
    /// Holds the selected map ID, not a row index; it stays 0 until a row is clicked.
    /// </summary>
    private int m_iSelItem = 0;
    /// <summary>
    /// Holds the highest cleared map ID whose record has nextOpenYn set; maps up to this value plus
    /// one are playable.
    /// </summary>
    private int m_lastOpenMapID = 0;

    [System.NonSerialized]
    public bool m_bFirstOpen = true;

    void Awake()
    {	// 레퍼런스 구하기
        // The clear count label, the gacha icon and the grade draw are optional and checked for
        // null, while the info labels below are used directly.
        if (null != m_txtClearCountGO)
        {
            m_lblClearCnt = m_txtClearCountGO.GetComponent<UILabel>();
        }
        m_lblInfoTitle = m_infoTxtTitleGO.GetComponent<UILabel>();
        m_lblInfoAchiveRate = m_infoTxtAchiveRateGO.GetComponent<UILabel>();
        m_lblInfoRewardGold = m_infoTxtRewardGoldGO.GetComponent<UILabel>();
        m_lblInfoRewardWood = m_infoTxtRewardWoodGO.GetComponent<UILabel>();
        m_lblInfoRewardToken = m_infoTxtRewardTokenGO.GetComponent<UILabel>();

        if (null != m_infoGachaIconGO)
        {
            m_rtItemIcon = m_infoGachaIconGO.GetComponent<RTItemIcon>();
        }

        if (null != m_infoGachaMainGO)
        {
            m_gachaGradeDraw = m_infoGachaMainGO.GetComponent<UIGradeDraw>();
        }

        // 씬에 올라가 있는것은 무시
        NGUITools.SetActive(m_MapListItemGO, false);

        // setdefault
        if (m_lblClearCnt)
        {
            m_lblClearCnt.text = "0/0";
        }
        m_lblInfoTitle.text = "-";
        m_lblInfoAchiveRate.text = "-";
        m_lblInfoRewardGold.text = "-";
        m_lblInfoRewardWood.text = "-";
        m_lblInfoRewardToken.text = "-";
        // These placeholders stay until UpdateMapInfo fills the panel for a map found in the
        // table.
        NGUITools.SetActive(m_infoAchieveStars[0], false);
        NGUITools.SetActive(m_infoAchieveStars[1], false);
        NGUITools.SetActive(m_infoAchieveStars[2], false);

        // 메인 카메라는 UI Root가 가로 스케일에 맞추므로 레터 박스 안쪽의 화면을 얻어내는 방법이 없다.
        // 따라서 스크롤뷰의 카메라를 강제로 지정해준다. 
        if (m_ListCarmeraGO)
        {
            UIViewport viewport = m_ListCarmeraGO.GetComponent<UIViewport>();
            viewport.sourceCamera = NGUITools.GetCurrentUICamera(base.gameObject.layer);
        }

        m_table = m_ItemTableGO.GetComponent<UITable>();
        m_draggableCam = m_ListCarmeraGO.GetComponent<UIDraggableCameraEx>();
        // m_ItemGO is the row template; it stays hidden and is only switched on while UpdateList
        // clones it.
        NGUITools.SetActive(m_ItemGO, false);
    }

    //클릭이 들어 왔을때 아이템 클릭시
    void OnClickItem(GameObject sender)
    {   // 맵 선택
        // The clicked row's own MapID becomes the selection, and the highlight and detail panel
        // are then redrawn from it.
        PveMapListItem mapItem = sender.GetComponent<PveMapListItem>();
        // select
        // 클릭 처리를 로컬 변수를 사용하지 않고, 하이라이트된 놈에 직접 정보를 요청하도록 했다.
        m_iSelItem = mapItem.MapID;
        UpdateSelItem();
        UpdateMapInfo();
    }

    void OnClickWarCamp(GameObject sender)
    {   // 본진 보기
        // Only the first headquarter object is used: the loop breaks after opening its camp
        // window, and a null or empty result opens nothing.
        Dictionary<ulong, IsoObject> regionDefenseCenterOgjs = MyGameManager.instance.m_ActivePlayer.GetAllObjsAsRefClassType(ObjectClassTypeEnum.HEADQUARTER);
        if (null == regionDefenseCenterOgjs) return;

        foreach (var item in regionDefenseCenterOgjs)
        {
            MyUIManager.instance.OpenCampWindow(null, item.Value.m_AIO, true);
            break;
        }
    }

    //클릭시 공격 들어감.
    void OnClickAttack(GameObject sender)
    {
        int pveMapID = GetSelPveMapID();

        // 잠겨있는 PVE맵 체크
        if (true == IsLockedMap(pveMapID))
        {
            // This is the same hint text a locked row shows, so for map 6 it names map 5.
            string strTitle = Localization.instance.Get("town") + (pveMapID - 1).ToString() + " " + Localization.instance.Get("PveLockMsg");
            MyUIManager.instance.CreateMsgBox(strTitle, false, false, NoticeMsgType.Common);
        }
        else
        {
            // On success the stage state switches to PVE attack, and the load manager receives the
            // map ID before the window closes. Otherwise the stamina window is given this object
            // and the name of OnClickMoveToShop.
            if (TemptationManager.CheckCanBattle())
            {
                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
                MyUIManager.instance.m_InGameLoadManager.m_iPveMapID = pveMapID;
                CloseWindow();
                MyAudioManager.StopBgm();
            }
            else
            {
                MyUIManager.instance.OpenNotEnoughStaminaWindow(gameObject, "OnClickMoveToShop", string.Empty);
            }
        }
    }

    void OnClickMoveToShop()
    {
        // CloseWindow starts town music and StopBgm then stops it, so the stamina shop opens with
        // no music playing.
        CloseWindow();
        MyAudioManager.StopBgm();
        MyUIManager.instance.OpenStaminaShop(null);
    }

    public override void OpenWindow(BasePopupWindow prev)
    {   // 팝업창 열기
        base.OpenWindow(prev);

        m_bShowWaitMark = true;
        MyUIManager.instance.ShowWaitMark(true);

        // 최초 패킷 요청
        if (m_bFirstOpen == true)
        {
            // The first open asks the server for the clear list; its reply calls
            // OnRecvClearPveList, which runs UpdateAll and removes the wait mark. Later opens
            // redraw at once from the cached clear records.
            GamePacketSend.instance.ReqPveClearList();
            m_bFirstOpen = false;
        }
        else UpdateAll();

        if (m_StaminaGO != null)
        {
            StaminaUI stamina = m_StaminaGO.GetComponent<StaminaUI>();
            if (stamina)
            {
                stamina.InitStamina();
            }
        }

        // Battle music plays while the window is open, and CloseWindow switches back to town
        // music.
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_BATTLE_SOUND);
    }

    public override void CloseWindow(GameObject sender = null)
    {
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_TOWN_SOUND);
        base.CloseWindow(sender);
    }

    // 패킷에서 호출되는 메소드
    public void OnRecvClearPveList()
    {
        UpdateAll();
    }

    private void UpdateAll()
    {   // 업데이트 처리
        // UpdateLastOpenMapID has to run before UpdateList, since the row states, the next open
        // row and IsLockedMap all read m_lastOpenMapID.
        UpdateClearCount();
        UpdateLastOpenMapID();
        UpdateList();
        UpdateSelItem();
        UpdateMapInfo();
        if (m_bShowWaitMark)
        {
            MyUIManager.instance.ShowWaitMark(false);
            m_bShowWaitMark = false;
        }
    }

    private void UpdateClearCount()
    {   // 클리어 카운트
        int iPveMapCnt = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.m_List.Count;
        int iClearPveMapCnt = MyGameManager.instance.m_ActivePlayer.m_ClearPveMap.m_ClearPveMapDic.Count;
        if (m_lblClearCnt)
        {
            // For example, 3 clear records and 20 maps in the table show "3/20"; the first number
            // counts clear records, not maps in the table.
            m_lblClearCnt.text = iClearPveMapCnt.ToString() + "/" + iPveMapCnt.ToString();
        }
    }

    private void ClearList()
    {   // 맵 목록 지우기
        foreach (GameObject mapItem in m_MapItems)
        {
            MyUIManager.instance.DestroyUIObject(mapItem);
        }
        m_MapItems.Clear();
    }

    // 서버로 부터 PveMap 정보, 클리어 목록 정보(squad 대체)를 수신하여 업데이트 한다.
    private void UpdateList()
    {   // 맵 목록 보여주기
        // 1. 먼저 정보 얻어오기
        Dictionary<int, ClearPveAttackMap> clearMapDic = MyGameManager.instance.m_ActivePlayer.m_ClearPveMap.m_ClearPveMapDic;
        List<PveMapXml> pveMapXmlList = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.m_List;
        int xmlListCount = pveMapXmlList.Count;

        // 2. 맵 목록이 없다면 생성
        if (m_MapItems.Count != xmlListCount)
        {   // 일단 다 지우고 목록을 새로 만든다.
            // Rows are rebuilt only when their count differs from the map table, so later
            // refreshes reuse the existing rows and just rewrite their state.
            ClearList();
            // The template is switched on while cloning so each copy starts active, and it is
            // switched off again afterwards.
            NGUITools.SetActive(m_ItemGO, true);
            // ClearList has just emptied the list, so this equals xmlListCount.
            int iSlotCount = xmlListCount - m_MapItems.Count;
            for (int i = 0; i < iSlotCount; ++i)
            {
                GameObject mapListItemGO = MyUIManager.instance.NewUIObject(m_ItemGO);
                mapListItemGO.transform.localPosition = m_ItemGO.transform.localPosition;
                mapListItemGO.transform.localScale = m_ItemGO.transform.localScale;
                mapListItemGO.transform.parent = m_ItemTableGO.transform;
                m_MapItems.Add(mapListItemGO);
            }
            NGUITools.SetActive(m_ItemGO, false);
            // The table is repositioned in a coroutine, so row positions are not final yet;
            // SetSelectMapItem waits for end of frame for this reason.
            StartCoroutine(MyUIManager.TablePanelRepos(m_table, m_draggableCam));
        }

        if (xmlListCount != m_MapItems.Count)
            return;

        // 최종 맵은 다음 오픈 맵을 찾지 못한다.
        PveMapXml lastMapXml = pveMapXmlList[pveMapXmlList.Count - 1];
        // 서버에 저장된 최종 클리어 맵 + 1, 그리고 모든 맵 목록의 최대, 이렇게 두개중 작은 것을 택한다.     
        int nextOpenMapID = Math.Min(lastMapXml.m_Index, m_lastOpenMapID + 1);
        // With the last map index 30 and m_lastOpenMapID 7 the next open map is 8, and with
        // m_lastOpenMapID 30 it stays 30. nextOpenMapIdx is that map's row position, or 0 if no
        // map has that index.
        int nextOpenMapIdx = 0;

        for (int i = 0; i < xmlListCount; ++i)
        {   // 상태별 아이템 표시하기
            PveMapXml mapXml = pveMapXmlList[i];
            GameObject mapGo = m_MapItems[i];
            PveMapListItem mapItem = mapGo.GetComponent<PveMapListItem>();

            if (mapXml.m_Index == nextOpenMapID)
            {
                nextOpenMapIdx = i;
            }

            // Cleared maps are always redrawn. The next open map is left alone here and drawn by
            // SetSelectMapItem. Every other map becomes locked, except that rows already in Lock
            // state are skipped.
            if (clearMapDic.ContainsKey(mapXml.m_Index))
            {   // clear
                mapItem.SetClearInfo(clearMapDic[mapXml.m_Index], mapXml);
                continue;
            }
            else if (mapXml.m_Index == nextOpenMapID)
            {   // 다음맵 오픈
            }
            else
            {   // 잠김
                if (true == mapItem.IsSameState(PveMapListItemState.Lock)) continue;
                mapItem.SetLockInfo(mapXml);
            }
        }

        // The row position is passed on, not the map ID, so the coroutine reads the row and the
        // XML entry at the same index.
        StartCoroutine(SetSelectMapItem(nextOpenMapIdx));
    }

    //선택한 아이템 사진을 보이게 함.
    IEnumerator SetSelectMapItem(int mapItemIdx)
    {
        // Table의 Reposition 함수로 채우고 나면 위치 정보가 완성되어 있지 않으므로 EndOfFrame에서 처리해 주어야 한다.
        yield return new WaitForEndOfFrame();

        if (mapItemIdx < m_MapItems.Count)
        {
            GameObject mapGo = m_MapItems[mapItemIdx];
            if (null == mapGo)
                yield break;

            PveMapListItem mapItem = mapGo.GetComponent<PveMapListItem>();
            if (mapItem)
            {
                PveMapXml mapXml = null;
                // The XML entry is taken at the same position as the row, which relies on the rows
                // and the map table sharing their order.
                if (mapItemIdx < MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.m_List.Count)
                    mapXml = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.m_List[mapItemIdx];
                if (mapXml != null)
                {
                    // SetOpen also overwrites the row's stored state with Open.
                    mapItem.SetOpen(mapXml);
                }
            }
            // 이 메시지에서의 처리는 현재 NGUI 제약상 비동기 작업이 들어가므로 직접 수행하지 않고 외부 력으로 시뮬레이트 해주자.
            // 다음맵 선택기능이 아이템내부에서 구현되었으므로 해당 메세지를 이용한다.
            UIButtonMessage msgInter = mapGo.GetComponent<UIButtonMessage>();
            if (msgInter)
            {
                // The row's button message is sent from code, as a click on that row would send
                // it, so selecting the next map goes through the same handling as a user click.
                msgInter.SendByExternal(); // 동일한 코드지만 체계화
            }

            // One more frame passes before the scroll is computed.
            yield return null;

            // 최종 선택된 된 맵으로 가는 연산추가.. 
            // 세로뷰에서 스크롤 목표지점을 설정하는 방법은 다음과 같다.
            // 절대량 만큼 이동 시키고 싶을 때는 지원되는 UICenterOnChild와 달리 MoveRelative로 오프셋 값을 전해주어야 한다.
            // 메쉬 헤더의 높이 데이터를 이용하여 이동량을 구할 수 있지만 UIGrid의 cellWidth/cellHeight는 신뢰성이 떨어지므로
            // 연산용 시뮬레이션 컴포넌트를 보조로 사용하여 실제 컴포넌트의 연산 결과값을 예측하여 처리 하도록 하자.
            // 메쉬 헤더로 얻어지는 데이터든 연산용 컴포넌트 연산이든 UIGrid의 Cell Size가 강력하지 않으므로
            // 최종적으로는 검증 되지 않은 값들을 사용한다라는 결론에 도달했다.
            // 상하 간격을 0으로 설정하면 실제 연산량보다 작게 튀게 되므로 보정해준다.
            int iPageIdx = Math.Max((mapItemIdx / m_table.columns) - 1, 0);

            // 스크린상의 다음 맵이 보이도록 스크롤 시키기
            Camera cam = m_ListCarmeraGO.GetComponent<Camera>();
            // iPageIdx is the target's row number minus one, floored at 0. With 2 columns,
            // position 7 is row 3 and scrolls 2 rows, and positions 0 to 3 scroll none. The row
            // step is the item's bounds height plus twice the table's vertical padding, turned
            // into a world vector by the item's own matrix.
            Bounds localBounds = NGUIMath.CalculateRelativeWidgetBounds(mapItem.transform, true);
            Matrix4x4 localToWorldMatrix = mapItem.transform.localToWorldMatrix;

            Vector3 offset = localToWorldMatrix.MultiplyPoint3x4(new Vector3(0, localBounds.size.y + m_table.padding.y* 2))
                - mapItem.transform.position;

            // The per-row step times the row count is added to the camera's current offset, and
            // the negated sum becomes the new camera position.
            offset.y *= iPageIdx;
            offset.y += m_draggableCam.GetOffsetPos().y;
            m_draggableCam.SetPosition(-offset);	// 블럭이 들어갈 아이템이 하단으로 내려갔으므로 증가 방향으로 이동
        }
    }

    private void UpdateMapInfo()
    {
        int iPveMapID = GetSelPveMapID();

        PveMapXmlDb db = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb;

        // 선택 했지만 잠겨있는 맵에 대한 것이면 목록에 없을 수 있다.
        if (false == db.m_IndexDic.ContainsKey(iPveMapID))
        {
            // An ID missing from the table's index, such as the initial 0 before anything is
            // selected, hides the whole panel.
            NGUITools.SetActive(m_infoMainGO, false);
            return;
        }
        NGUITools.SetActive(m_infoMainGO, true);
        Dictionary<int, ClearPveAttackMap> clearMapInfo = MyGameManager.instance.m_ActivePlayer.m_ClearPveMap.m_ClearPveMapDic;
        PveMapXml mapXml = db.GetFromIndex(iPveMapID);
        ClearPveAttackMap clearMapData = clearMapInfo.ContainsKey(iPveMapID) ? clearMapInfo[iPveMapID] : null;

        m_lblInfoTitle.text = PveMapHelper.GetStageName(mapXml.m_Index);

        // All three stars are cleared first so a previous map's stars do not remain. The count
        // below is computed as for the list rows and indexes this array directly.
        NGUITools.SetActive(m_infoAchieveStars[0], false);
        NGUITools.SetActive(m_infoAchieveStars[1], false);
        NGUITools.SetActive(m_infoAchieveStars[2], false);

        if (clearMapData != null)
        {
            int starCnt = CombatResult.CalcStarRate(clearMapData.rate / 100.0f);
            int starCnt2 = CombatResult.CalcStarRate(starCnt);
            for (int i = 0; i < starCnt2; ++i)
            {
                NGUITools.SetActive(m_infoAchieveStars[i], true);
            }
            if (m_lblInfoAchiveRate)
            {
                m_lblInfoAchiveRate.text = clearMapData.rate.ToString() + "%";
            }
        }
        else
        {   // 클리어 내역이 없는 맵인 경우, 예외상황
            // A map without a clear record shows 0% and keeps all stars hidden.
            m_lblInfoAchiveRate.text = "0%";
        }
        int clearLumber = (clearMapData != null) ? clearMapData.acqLumber : 0;
        int clearGold = (clearMapData != null) ? clearMapData.acqGold : 0;

        // The rewards shown are what is still obtainable: 1000 acquirable gold with 400 already
        // acquired shows 600, and without a clear record the full amount shows.
        m_lblInfoRewardGold.text = MyUIManager.GetHundredNumberString(mapXml.m_AcquirableGold - clearGold);
        m_lblInfoRewardWood.text = MyUIManager.GetHundredNumberString(mapXml.m_AcquirableLumber - clearLumber);
        // The token reward shows the two etc reward values joined by a tilde.
        m_lblInfoRewardToken.text = mapXml.m_EtcRewardVal0.ToString() + "~" + mapXml.m_EtcRewardVal1.ToString();

        // The attack button swaps between its enabled and disabled objects using the same lock
        // rule OnClickAttack checks.
        if (false == IsLockedMap(mapXml.m_Index))
        {
            NGUITools.SetActive(m_infoBtnAttackEnableGO, true);
            NGUITools.SetActive(m_infoBtnAttackDisableGO, false);
        }
        else
        {
            NGUITools.SetActive(m_infoBtnAttackEnableGO, false);
            NGUITools.SetActive(m_infoBtnAttackDisableGO, true);
        }

        if (mapXml.m_NormalRewardType == EventRewardTypeEnum.GachaItem)
        {
            NGUITools.SetActive(m_infoGachaMainGO, true);
            // For gacha rewards, NormalRewardVal0 is read as the object type and NormalRewardVal1
            // as its level. The grade level looked up from them drives both the icon and the grade
            // draw.
            ObjectTypeEnum type = (ObjectTypeEnum)mapXml.m_NormalRewardVal0;
            int level = mapXml.m_NormalRewardVal1;

            AIRecordXml aiRecordXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);

            int gradeLevel = 0, grade = 0;
            bool ret = MyUIManager.instance.GetGachaGradeLevel(type, level, out gradeLevel, out grade);
            m_rtItemIcon.SetIconImg(type, aiRecordXml.m_ObjectGroupEnum, level, gradeLevel);
            m_gachaGradeDraw.SetGrade(gradeLevel);
        }
        else
        {
            NGUITools.SetActive(m_infoGachaMainGO, false);
        }
    }

    private void UpdateLastOpenMapID()
    {
        Dictionary<int, ClearPveAttackMap> clearMapInfo = MyGameManager.instance.m_ActivePlayer.m_ClearPveMap.m_ClearPveMapDic;
        // m_lastOpenMapID only grows: it takes the maximum of its current value and every cleared
        // map ID whose record has nextOpenYn set. With records 1 and 2 both set it becomes 2, so
        // map 3 is next.
        foreach (var clearMap in clearMapInfo)
        {   // 다음맵 오픈 여부 확인
            ClearPveAttackMap clearData = clearMap.Value;
            if (clearData.nextOpenYn == true)
            {
                m_lastOpenMapID = Mathf.Max(m_lastOpenMapID, clearMap.Key);
            }
        }
    }

    private void UpdateSelItem()
    {
        int mapItemCnt = m_MapItems.Count;
        for (int i = 0; i < mapItemCnt; ++i)
        {   // 상태별 아이템 표시하기
            PveMapListItem mapItem = m_MapItems[i].GetComponent<PveMapListItem>();
            UISelectionButton button = m_MapItems[i].GetComponent<UISelectionButton>();
            // Rows are matched by MapID, so each row showing the selected ID is highlighted and
            // all others are cleared; every row needs both a PveMapListItem and a
            // UISelectionButton.
            if (GetSelPveMapID() == mapItem.MapID)
            {   // 선택 되었음
                button.Selected = true;
            }
            else
            {   // 선정 x
                button.Selected = false;
            }
        }
    }

    private int GetSelPveMapID()
    {
        return m_iSelItem;
    }

    private bool IsLockedMap(int pveMapID)
    {
        var clearMapInfo = MyGameManager.instance.m_ActivePlayer.m_ClearPveMap.m_ClearPveMapDic;
        // A map is playable if it has a clear record or is exactly one past m_lastOpenMapID. With
        // m_lastOpenMapID 4, map 5 is open and map 6 is locked unless cleared. Unlike UpdateList,
        // this rule is not capped at the last map index.
        bool isLocked = (false == clearMapInfo.ContainsKey(pveMapID)) && pveMapID != (m_lastOpenMapID + 1);
        return isLocked;
    }

    //공격 클로즈 메시지를 호출
    public void OnClickBack()
    {
        CloseWindow();
        MyUIManager.instance.OpenAttackWindow();
    }
}
