/*
 * Hosts one NGUI popup object with many alternative sub-windows (money, cash, shield, tutorial,
 * reward, nickname, shop, app-close), plus helpers for tutorial conditions, local push reminders
 * and PvE stage names. Each Open method of PopupSpecialWindow fills one sub-window, stores a
 * receiver GameObject and callback method names, then opens directly or registers with
 * MyZoneProcessQ; the button handlers later deliver those names to the receiver with SendMessage.
 * Closing runs Init, which hides every sub-window and clears the callbacks so the next Open starts
 * clean. PushSerializeData keeps reminder records keyed by object id and by system type, and
 * rebases their remaining seconds on Time.realtimeSinceStartup before handing them to
 * PlatformManager as local pushes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One prefab holds all sub-windows; exactly one is meant to be active per opening, and
/// GetValidWindow can clone the prefab for a copy that destroys itself on close.
/// </summary>
public class PopupSpecialWindow : BasePopupWindow
{
    //이벤트 콜백을 호출하기 위한 객체
    private GameObject m_EventReceiver = null;

    //코인이 없을때 띄워줄 윈도우
    public GameObject m_NEnoughMoneyWindow = null;
    //현재 소유한 코인과 소비할 코인을 표시하기 위한 레이블
    public GameObject m_ContinueCashLabel = null; 
    
    //NEnoughMoneyWindow가 뜨고 확인(부족한 재료 구매)을 했을 경우 호출될 함수
    private string m_OkFunction = string.Empty;
    //NEnoughMoneyWindow가 뜨고 취소(전) 버튼을 눌렀을 경우 호출될 함수
    private string m_CancelFunction = string.Empty;

    //건설에 필요한 재료이 부족할때 띄워줄 윈도우
    public GameObject m_LessMatitemWindow = null;

    //다이아가 없을때 띄워줄 윈도우
    public GameObject m_NEnoughCashWindow = null;

    /// <summary>
    /// Main, sub and tip labels filled by OpenUseDiaWindow from the caller's text.
    /// </summary>
    public GameObject m_NEnoughCashMainLbl = null;
    public GameObject m_NEnoughCashSubLbl = null;
    public GameObject m_NEnoughCashTipLbl = null;

    //가드가 없는 상태에서 공격을 할 경우. 실드를 부수고 그 다음부터 하얗게 되는 상태로 시작해야 하기때문에 실드를 부술지를 물어보는 창이다.
    public GameObject m_ShieldAttackWindow = null;

    //가이드 도중 완료시 강제로 가이드를 해제해야 할때
    public GameObject m_ForcedFinishForTutorialWindow = null;

    //가이드 도중 완료시 강제로 가이드를 해제해야 할때(진행 조건이 만족될 경우)
    public GameObject m_ForcedFinishForTutorialReqWindow = null;

    //강제 종료 메세지 창.
    public GameObject m_ForceFinishWindowForBug = null;
    /// <summary>
    /// Its UILabel receives the localized message in OpenAppCloseWindowWithLocalMsg.
    /// </summary>
    public GameObject m_LabelForceFinishWindowMsg = null;

    //이벤트 레벨업 팝업윈도우
    public GameObject m_EvtLevelUpWindow = null;
    //이벤트 레벨업 팝업윈도우의 메세지
    public GameObject m_EvtLevelUpMsgLbl = null;
    //이벤트 레벨업 팝업윈도우의 보상이미지
    public GameObject m_EvtLevelUpRewardGO = null;
    //이벤트 레벨업 팝업윈도우의 웨이브 이펙트위에 출력되는 표지숫자
    public GameObject m_EvtLevelUpEffectGO = null;
    /// <summary>
    /// Its UILabel shows the player level passed to OpenEventLevelUpWindow.
    /// </summary>
    public GameObject m_EvtLevelUpEffectLvLbl = null;

    /// <summary>
    /// Tutorial reward sub-window, its message label and the object holding a UIEventReward, all
    /// filled by OpenTutorialRewardWindow.
    /// </summary>
    public GameObject m_TutorialRewardWindow = null;
    public GameObject m_TutorialRewardMsgLbl;
    public GameObject m_TutorialRewardRewardGO = null;

    //실로가 없을때 띄워줄 팝업
    public GameObject m_NEnoughSiloWindow = null;

    /// <summary>
    /// Its child named LS_NickName carries the LabelSelector that shows the proposed nickname.
    /// </summary>
    public GameObject m_ConfirmNickWindow = null;

    //재료가 부족한 상태에서 사겠냐는 창, 상점으로 이동하면 알아서 포커싱한다.
    public GameObject m_NEnoughGotoShopWindow = null;
    /// <summary>
    /// These hold UILocalize components; OpenNEnoughGotoShopWindow sets their keys rather than
    /// their text.
    /// </summary>
    public GameObject m_NEnoughGotoShopMiainLbl = null;
    public GameObject m_NEnoughGotoShopSubLbl = null;

    //전투종료 창에서 던전클리어에 대한 보상 안내창
    public GameObject m_WinRewardWindow = null;

    //출석체크 이벤트 보상 수령 팝업창
    public GameObject m_EvtRewardWindow = null;
    //출석체크 이벤트 보상 수령 팝업창의 메세지
    public GameObject m_EvtRewardMsgLbl = null;
    //출석체크 이벤트 보상 수령 팝업창의 보상이미지
    public GameObject m_EvtRewardRewardGO = null;


    /// <summary>
    /// Set only on clones made by GetValidWindow; when true, DeActivateWindow destroys the whole
    /// GameObject.
    /// </summary>
    [System.NonSerialized]
    public bool m_bDestroyWhenClose = false;

    private ulong m_EvtMailId = 0; //이벤트 레벨업시 보상을 받을 메일ID

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Returns the popup to a neutral state: no receiver, no callbacks, not queued, and every
    /// sub-window hidden, so a later Open shows only the one it activates.
    /// </summary>
    private void Init()
    {
        m_EventReceiver = null;
        m_OkFunction = string.Empty;
        m_CancelFunction = string.Empty;

        // m_bRegPopUpQ is inherited; the queued Open paths set it to true, and clearing it here
        // keeps a reused popup from looking queued.
        m_bRegPopUpQ = false;
        
        NGUITools.SetActive(m_NEnoughMoneyWindow, false);
        
        NGUITools.SetActive(m_LessMatitemWindow, false);
        
        NGUITools.SetActive(m_NEnoughCashWindow, false);
        
        NGUITools.SetActive(m_ShieldAttackWindow, false);
        
        NGUITools.SetActive(m_ForcedFinishForTutorialWindow, false);
        NGUITools.SetActive(m_ForcedFinishForTutorialReqWindow, false);
        
        NGUITools.SetActive(m_ForceFinishWindowForBug, false);

        NGUITools.SetActive(m_EvtLevelUpWindow, false);

        NGUITools.SetActive(m_TutorialRewardWindow, false);
        
        NGUITools.SetActive(m_NEnoughSiloWindow, false);
        
        NGUITools.SetActive(m_ConfirmNickWindow, false);
        
        NGUITools.SetActive(m_NEnoughGotoShopWindow, false);
        
        NGUITools.SetActive(m_WinRewardWindow, false);

        NGUITools.SetActive(m_EvtRewardWindow, false);
    }


    /// <summary>
    /// Clears the active-window flag that OpenWindow set on MsgBoxManager, then resets state so
    /// stale callback names cannot fire on the next opening.
    /// </summary>
    protected override void OnDeactivate()
    {
        MsgBoxManager.instance.OnActiveOtherWin(false);

        Init();

        base.OnDeactivate();
    }

    protected override void DeActivateWindow()
    {
        // The base deactivation runs first, and only then is a clone destroyed; the original
        // prefab instance is never destroyed because its flag stays false.
        base.DeActivateWindow();

        if (m_bDestroyWhenClose == true)
        {
            MyUIManager.instance.DestroyUIObject(gameObject);
        }

    }


    /// <summary>
    /// OK handler: sends m_OkFunction to the receiver if both are set; DontRequireReceiver means a
    /// receiver without that method is skipped silently. The popup then returns to the previous
    /// window either way.
    /// </summary>
    void OnOKBtn(GameObject sender)
    {
        if (m_EventReceiver != null)
        {
            if (!string.IsNullOrEmpty(m_OkFunction))
            {
                m_EventReceiver.SendMessage(m_OkFunction, SendMessageOptions.DontRequireReceiver);
            }
        }

        MoveToPrevWindow(sender);
    }

    /// <summary>
    /// Same as OnOKBtn but with the cancel callback name.
    /// </summary>
    void OnCancelBtn(GameObject sender)
    {
        if (m_EventReceiver != null)
        {
            if (!string.IsNullOrEmpty(m_CancelFunction))
            {
                m_EventReceiver.SendMessage(m_CancelFunction, SendMessageOptions.DontRequireReceiver);
            }
        }

        MoveToPrevWindow(sender);
    }


    /// <summary>
    /// Closing the money or silo sub-window counts as confirming it: the stored OK callback fires
    /// before the base close. For the other sub-windows closing sends nothing.
    /// </summary>
    public override void CloseWindow(GameObject sender)
    {
        if (NGUITools.GetActive(m_NEnoughMoneyWindow) || NGUITools.GetActive(m_NEnoughSiloWindow))
        {
            if (m_EventReceiver != null)
            {
                // An empty name, as left by Init or by an Open method that sets no OK callback,
                // skips the message.
                if (m_OkFunction.Length > 0)
                {
                    m_EventReceiver.SendMessage(m_OkFunction, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        base.CloseWindow(sender);
    }


    /// <summary>
    /// Unlike CloseWindow, only the money sub-window fires the OK callback here; the silo window
    /// just moves back.
    /// </summary>
    void OnCloseBtn(GameObject sender)
    {
        if (NGUITools.GetActive(m_NEnoughMoneyWindow))
        {
            if (m_EventReceiver != null)
            {
                if (m_OkFunction.Length > 0)
                {
                    m_EventReceiver.SendMessage(m_OkFunction, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        MoveToPrevWindow(sender);
    }


    /// <summary>
    /// Sends the OK callback with the stored mail id as its argument, but only while the level-up
    /// sub-window is active; in every case the popup then returns to the previous window.
    /// </summary>
    void OnConfirmRewardMail(GameObject sender)
    {
        if (NGUITools.GetActive(m_EvtLevelUpWindow))
        {
            if (m_EventReceiver != null)
            {
                if (m_OkFunction.Length > 0)
                {
                    m_EventReceiver.SendMessage(m_OkFunction, m_EvtMailId, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        MoveToPrevWindow(sender);
    }



    //*********************************************************************************

    //코인이 없을때 팝업하기 위한 함수
    public void OpenNEnoughMoneyWindow(BasePopupWindow prev, GameObject eventreceiver, int icash, string szCancelMsg)
    {
        // Only the cancel callback is stored here, so OK on this sub-window sends nothing unless
        // another Open path left a name, which Init prevents after a close.
        OpenWindow(prev);
        NGUITools.SetActive(m_NEnoughMoneyWindow, true);

        m_EventReceiver = eventreceiver;
        m_CancelFunction = szCancelMsg;

        // m_ContinueCashLabel must be assigned; the amount is written as its plain decimal text,
        // e.g. 120 becomes "120".
        UILabel label = m_ContinueCashLabel.GetComponent<UILabel>();
        if (label)
        {
            label.text = icash.ToString();
        }
    }

    //건설시 재료가 부족할 때 팝업하기 위한 함수
    public void OpenLessMatItemWindow(BasePopupWindow prev)
    {
        // No receiver or callbacks are set, so its buttons only return to the previous window.
        OpenWindow(prev);
        NGUITools.SetActive(m_LessMatitemWindow, true);
    }

    //다이아가 없을때 팝업하기 위한 함수
    public void OpenNEnoughCashWindow(BasePopupWindow prev, GameObject eventreceiver, string szCancelMsg)
    {
        // Stores only a cancel callback; OK on this sub-window just closes.
        OpenWindow(prev);
        NGUITools.SetActive(m_NEnoughCashWindow, true);

        m_EventReceiver = eventreceiver;
        m_CancelFunction = szCancelMsg;
    }

    //가디안 견제 경고창
    public void OpenShieldAttackWindow(BasePopupWindow prev, GameObject eventreceiver, string szOkMsg)
    {
        // The OK callback is the only one set, so cancelling sends nothing to the receiver.
        OpenWindow(prev);
        NGUITools.SetActive(m_ShieldAttackWindow, true);

        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;
    }

    //가이드 도중에 강제로 종료시킬때 팝업하는 창
    public void OpenForcedFinishForTutWindow(BasePopupWindow prev, GameObject eventreceiver, string szOkMsg)
    {
        // Stores only an OK callback for the receiver, same pattern as the shield window.
        OpenWindow(prev);
        NGUITools.SetActive(m_ForcedFinishForTutorialWindow, true);

        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;
    }

    //가이드 도중에 강제로 종료시킬때 팝업하는 창(그 전제조건이 충족되어졌을 경우)
    public void OpenForcedFinishForTutReqWindow(BasePopupWindow prev, GameObject eventreceiver, string szOkMsg)
    {
        OpenWindow(prev);
        NGUITools.SetActive(m_ForcedFinishForTutorialReqWindow, true);

        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;
    }

    //강제 종료 팝업창. 버그 등으로 해결할 수 없을 경우 유저에게 경고 메세지 하고 앱 종료.
    public void OpenAppCloseWindowWithLocalMsg(BasePopupWindow prev, string szMsg)
    {
        // szMsg is a localization key, resolved through Localization before display.
        OpenWindow(prev);
        NGUITools.SetActive(m_ForceFinishWindowForBug, true);
        if (m_LabelForceFinishWindowMsg != null)
        {
            UILabel lbl = m_LabelForceFinishWindowMsg.GetComponent<UILabel>();
            if(lbl)
            {
                lbl.text = Localization.instance.Get(szMsg);
            }
        }

        // The popup points its callback at itself: OK sends OnAppCloseBtn to this GameObject,
        // which quits the application.
        m_EventReceiver = gameObject;
        m_OkFunction = "OnAppCloseBtn";
    }

    #region 다이아 부족 관련
    //다이아부족 화면을 압축해서 보여주는 함수
    public void OpenUseDiaWindow(BasePopupWindow prev, GameObject eventreceiver, int icash, string szOkMsg, string szCancelMsg, string szMainMsg, string szSubMsg, string szTipMsg)
    {
        // Fills the three NEnoughCash labels, then shows the money sub-window with both OK and
        // cancel callbacks, so CloseWindow and OnCloseBtn also fire the OK callback for it.
        OpenWindow(prev);

        // Each label object is optional; a null object or one without a UILabel leaves that text
        // as it was.
        if (m_NEnoughCashMainLbl)
        {
            UILabel label = m_NEnoughCashMainLbl.GetComponent<UILabel>();
            if (label)
            {
                label.text = szMainMsg;
            }
        }

        if (m_NEnoughCashSubLbl)
        {
            UILabel label = m_NEnoughCashSubLbl.GetComponent<UILabel>();
            if (label)
            {
                label.text = szSubMsg;
            }
        }

        if (m_NEnoughCashTipLbl)
        {
            UILabel label = m_NEnoughCashTipLbl.GetComponent<UILabel>();
            if (label)
            {
                label.text = szTipMsg;
            }
        }

        NGUITools.SetActive(m_NEnoughMoneyWindow, true);

        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;
        m_CancelFunction = szCancelMsg;

        UILabel label2 = m_ContinueCashLabel.GetComponent<UILabel>();
        if (label2)
        {
            label2.text = icash.ToString();
        }
    }
    #endregion

    //이벤트전용 윈도우 - 레벨업보상
    public void OpenEventLevelUpWindow(  BasePopupWindow prev, GameObject eventreceiver, string szOkMsg
                                       , string szMsg, int playerLv, ulong mailId, EventRewardTypeEnum evtRewardType
                                       , int cnt, bool bIsSpecial)
    {
        // Content is filled before the window opens, so it is already correct when a queued
        // opening happens later.
        UILabel label = m_EvtLevelUpMsgLbl.GetComponent<UILabel>();
        if (label)
        {
            label.text = szMsg;
        }

        UIEventReward csReward = m_EvtLevelUpRewardGO.GetComponent<UIEventReward>();
        if (csReward)
        {
            csReward.SetInfo(evtRewardType, cnt, ObjectTypeEnum.NONE, 0);
        }

        // The mail id is kept for OnConfirmRewardMail, which passes it to the receiver's OK
        // callback.
        m_EvtMailId = mailId;
        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;

        NGUITools.SetActive(m_EvtLevelUpWindow, true);

        // m_EvtLevelUpEffectLvLbl must hold a UILabel; unlike the labels above there is no null
        // check.
        UILabel labelEffect = m_EvtLevelUpEffectLvLbl.GetComponent<UILabel>();

        labelEffect.text = playerLv.ToString();
        NGUITools.SetActive(m_EvtLevelUpEffectGO, true);

        // Special events are not opened now: the popup is handed to MyZoneProcessQ with priority
        // 900 and a 0.2 second value, and prev is not used on that path.
        if (bIsSpecial == true)
        {
            m_bRegPopUpQ = true;
            m_popUpQPriority = 900;
            MyZoneProcessQ.Instance.RegistBasePopupProcess(this, m_popUpQPriority, 0.2f);
        }
        else
        {
            OpenWindow(prev);
        }
    }

    public void OpenTutorialRewardWindow( GameObject eventreceiver, string szOKFunc
                                        , string szMsg, EventRewardTypeEnum evtRewardType, ObjectTypeEnum objType, int objLv, int cnt
                                        , bool bDontAddToQ)
    {
        UILabel label = m_TutorialRewardMsgLbl.GetComponent<UILabel>();
        if (label)
        {
            label.text = szMsg;
        }

        UIEventReward csReward = m_TutorialRewardRewardGO.GetComponent<UIEventReward>();
        if (csReward)
        {
            csReward.SetInfo(evtRewardType, cnt, objType, objLv);
        }

        m_EventReceiver = eventreceiver;
        m_OkFunction = szOKFunc;

        NGUITools.SetActive(m_TutorialRewardWindow, true);

        // Priority starts at 1 and is raised to 1000 only when queued; the direct path opens
        // immediately with no previous window.
        m_popUpQPriority = 1;
        if (!bDontAddToQ)
        {
            m_bRegPopUpQ = true;
            m_popUpQPriority = 1000;
            MyZoneProcessQ.Instance.RegistBasePopupProcess(this, m_popUpQPriority, 0f);
        }
        else
        {
            OpenWindow(null);
        }
    }

    public void OpenNotEnoughSiloWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc, string szMsg)
    {
        UILabel lbl = null;
        // The message label is found by child name; if no child named txt_msg exists or it lacks a
        // UILabel, the text is left unchanged.
        Transform trans = m_NEnoughSiloWindow.transform.FindChild("txt_msg");
        if (trans != null)
        {
            lbl = trans.GetComponent<UILabel>();
        }
        if(lbl)
        {
            lbl.text = szMsg;
        }

        // Both callbacks are stored; note that closing this sub-window through CloseWindow sends
        // the OK callback, not the cancel one.
        m_EventReceiver = eventReceiver;
        m_OkFunction = szOkFunc;
        m_CancelFunction = szCancelFunc;

        NGUITools.SetActive(m_NEnoughSiloWindow, true);
        OpenWindow(null);
    }

    //닉네임 결정 창 열기
    public void OpenConfirmNickWindow(GameObject eventReceiver, string szOkFunc, string szNick)
    {
        LabelSelector lbl = null;
        // The nickname is shown through a LabelSelector found by name; a missing child leaves the
        // previous text.
        Transform trans = m_ConfirmNickWindow.transform.FindChild("LS_NickName");
        if (trans != null)
        {
            lbl = trans.GetComponent<LabelSelector>();
        }
        if(lbl)
        {
            lbl.SetText(szNick);
        }

        m_EventReceiver = eventReceiver;
        m_OkFunction = szOkFunc;
        // Cancel is cleared explicitly so a name left from an earlier opening of this same object
        // cannot fire.
        m_CancelFunction = string.Empty;

        NGUITools.SetActive(m_ConfirmNickWindow, true);
        OpenWindow(null);
    }

    //재료 부족 상황에서 상점으로 이동을 결정하는 창
    public void OpenNEnoughGotoShopWindow(GameObject eventReceiver, string msinMsgKey, string subMsgKey, string szOkFunc, string szCaneclFunc)
    {
        m_EventReceiver = eventReceiver;
        m_OkFunction = szOkFunc;
        m_CancelFunction = szCaneclFunc;

        // Setting the UILocalize key lets that component look up and show the localized text
        // itself.
        UILocalize lbl = m_NEnoughGotoShopMiainLbl.GetComponent<UILocalize>();
        if (lbl)
        {
            lbl.key = msinMsgKey;
        }

        lbl = m_NEnoughGotoShopSubLbl.GetComponent<UILocalize>();
        if (lbl)
        {
            lbl.key = subMsgKey;
        }

        NGUITools.SetActive(m_NEnoughGotoShopWindow, true);
        OpenWindow(null);
    }

    //전투 종료 창에서 보상을 출력하는 창 열기
    public void OpenWinRewardWindow(GameObject eventReceiver, string szOkFunc, RscTypeEnum rewardType, int cnt)
    {
        m_EventReceiver = eventReceiver;
        m_OkFunction = szOkFunc;

        // WinRewardWindow on the sub-window lays out the reward type and count; without that
        // component the window opens empty.
        WinRewardWindow csWin = m_WinRewardWindow.GetComponent<WinRewardWindow>();
        if (null != csWin)
        {
            csWin.SetRewardResouce(rewardType, cnt);
        }

        // While this sub-window is active, IsCanCloseByBack returns false, so the back key cannot
        // dismiss it.
        NGUITools.SetActive(m_WinRewardWindow, true);
        OpenWindow(null);
    }

    //이벤트전용 윈도우 - 출석보상
    public void OpenEventRewardWindow(  BasePopupWindow prev, GameObject eventreceiver, string szOkMsg
                                      , string szMsg, int playerLv, ulong mailId, EventRewardTypeEnum evtRewardType
                                      , int cnt, bool bIsSpecial)
    {
        // Same flow as OpenEventLevelUpWindow without the level effect: content first, then queue
        // at priority 900 or open at once.
        UILabel label = m_EvtRewardMsgLbl.GetComponent<UILabel>();
        if (label)
        {
            label.text = szMsg;
        }

        UIEventReward csReward = m_EvtRewardRewardGO.GetComponent<UIEventReward>();
        if (csReward)
        {
            csReward.SetInfo(evtRewardType, cnt, ObjectTypeEnum.NONE, 0);
        }

        // The mail id is stored, but OnConfirmRewardMail only forwards it while the level-up
        // sub-window is active.
        m_EvtMailId = mailId;
        m_EventReceiver = eventreceiver;
        m_OkFunction = szOkMsg;

        NGUITools.SetActive(m_EvtRewardWindow, true);

        if (bIsSpecial == true)
        {
            m_bRegPopUpQ = true;
            m_popUpQPriority = 900;
            MyZoneProcessQ.Instance.RegistBasePopupProcess(this, m_popUpQPriority, 0.2f);
        }
        else
        {
            OpenWindow(prev);
        }
    }

    /// <summary>
    /// Reached through SendMessage after OpenAppCloseWindowWithLocalMsg set this name as the OK
    /// callback.
    /// </summary>
    void OnAppCloseBtn()
    {
        bool bQuitGame = true;

        if (bQuitGame == true)
        {
            Application.Quit();
        }
    }

    //원본 특수 팝업창을 복제해서 닫힐때 삭제되는 창을 얻는 함수
    public static PopupSpecialWindow GetValidWindow()
    {
        // Returns null when MsgBoxManager's special window has no PopupSpecialWindow; otherwise
        // builds an independent copy.
        PopupSpecialWindow csOrigin = MsgBoxManager.instance.m_MsgSpecialWin.GetComponent<PopupSpecialWindow>();
        if (null == csOrigin)
        {
            return null;
        }

        // The clone is placed under the same parent with the same local position and scale so it
        // appears where the original would.
        GameObject goNew = MyUIManager.instance.NewUIObject(MsgBoxManager.instance.m_MsgSpecialWin);
        goNew.transform.parent = csOrigin.transform.parent;
        goNew.transform.localPosition = csOrigin.transform.localPosition;
        goNew.transform.localScale = csOrigin.transform.localScale;

        UIPanel panel = goNew.GetComponent<UIPanel>();
        if (panel)
        {
            // Panel depth is reset to 0 on the clone when it carries a UIPanel.
            panel.depth = 0;
        }

        PopupSpecialWindow csWin = goNew.GetComponent<PopupSpecialWindow>();
        // Init hides all sub-windows on the copy and the destroy flag makes it remove itself once
        // closed.
        csWin.Init();
        csWin.m_bDestroyWhenClose = true;

        // The clone is returned inactive; the caller shows it by calling one of the Open methods.
        NGUITools.SetActive(goNew, false);
        return csWin;
    }


    /// <summary>
    /// After the base opening, MsgBoxManager is told another window is active; OnDeactivate sends
    /// the matching false.
    /// </summary>
    public override void OpenWindow( BasePopupWindow prev)
    {
        base.OpenWindow(prev);

        MsgBoxManager.instance.OnActiveOtherWin(true);
    }

    /// <summary>
    /// Blocks back-key closing only for the win reward sub-window and defers to the base rule
    /// otherwise.
    /// </summary>
    public override bool IsCanCloseByBack()
    {
        if(NGUITools.GetActive(m_WinRewardWindow))
            return false;

        return base.IsCanCloseByBack();
    }
}

/// <summary>
/// A tutorial step condition: a type plus an optional string value, compared by
/// ProcConditionHelper.IsSameCondition.
/// </summary>
[System.Serializable]
public class ProcCondition
{
    public ProcConditionType m_conditionType = ProcConditionType.NONE;
    public string m_val = string.Empty;

    /// <summary>
    /// Marked NonSerialized, so Unity serialization does not store it; only the constructor sets
    /// it.
    /// </summary>
    [System.NonSerialized]
    public UInt64 faq = 0;

    public ProcCondition(ProcConditionType type, string val = "", UInt64 uiFAQ = 0)
    {
        m_conditionType = type;
        m_val = val;
        faq = uiFAQ;
    }
}

/// <summary>
/// A sub-condition checked by CheckSubConditions; m_val holds a number or an ObjectTypeEnum name
/// depending on the type.
/// </summary>
[System.Serializable]
public class ProcSubCondition
{
    public SubProcConditionType m_conditionType = SubProcConditionType.NONE;
    public string m_val = string.Empty;

    public ProcSubCondition(SubProcConditionType type, string val)
    {
        m_conditionType = type;
        m_val = val;
    }
}

public class ProcConditionHelper
{
    /// <summary>
    /// Two conditions match when type and value string are equal; faq is not compared. Both
    /// arguments must be non-null.
    /// </summary>
    public static bool IsSameCondition(ProcCondition a, ProcCondition b)
    {
        if (a.m_conditionType == b.m_conditionType)
        {
            if (a.m_val == b.m_val)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Every sub-condition must pass for true; an empty list passes, and types not handled below
    /// pass as well.
    /// </summary>
    public static bool CheckSubConditions(List<ProcSubCondition> conds)
    {
        if (conds.Count == 0)
        {
            return true;
        }

        foreach (ProcSubCondition cond in conds)
        {
            // Reads the active player on each pass, so one must exist whenever the list is
            // non-empty.
            GameClient player = MyGameManager.instance.m_ActivePlayer;
            if (cond.m_conditionType == SubProcConditionType.MATERIAL_GOLD_NEED_AMOUNT)
            {
                // m_val must be an integer string; int.Parse throws FormatException otherwise.
                // Example: "500" passes when the player has 500 gold or more.
                int iNeedAmount = int.Parse(cond.m_val);
                if (player.gold < iNeedAmount)
                {
                    return false;
                }
            }
            else if (cond.m_conditionType == SubProcConditionType.MATERIAL_OIL_NEED_AMOUNT)
            {
                int iNeedAmount = int.Parse(cond.m_val);
                if (player.oil < iNeedAmount)
                {
                    return false;
                }
            }
            else if (cond.m_conditionType == SubProcConditionType.MATERIAL_POP_REMAIN)
            {
                int iNeedAmount = int.Parse(cond.m_val);
                // Compares the player's maximum population, from Get_MaxPop, with the required
                // number.
                if (player.Get_MaxPop() < iNeedAmount)
                {
                    return false;
                }
            }
            else if (cond.m_conditionType == SubProcConditionType.NEED_EXIST_OBJECT)
            {
                // Enum.Parse is case-insensitive here and throws ArgumentException for a name that
                // is not in ObjectTypeEnum.
                ObjectTypeEnum objType = (ObjectTypeEnum)Enum.Parse(typeof(ObjectTypeEnum), cond.m_val, true);
                Dictionary<UInt64, IsoObject> DicObj = player.GetIsoObjects(objType);
                // Only a null dictionary fails; an empty one returned for that type passes this
                // check.
                if (DicObj == null)
                {
                    return false;
                }
            }
            else if (cond.m_conditionType == SubProcConditionType.ALL_BUILDING_NEED_BUILD_COMPLETED)
            {
                ObjectTypeEnum objType = (ObjectTypeEnum)Enum.Parse(typeof(ObjectTypeEnum), cond.m_val, true);
                Dictionary<UInt64, IsoObject> DicObj = player.GetIsoObjects(objType);
                if (DicObj == null)
                {
                    return false;
                }

                // Each object of the type must have its AI building in the BIdle state; one object
                // in any other state fails the whole list.
                foreach (KeyValuePair<ulong, IsoObject> cKeyVal in DicObj)
                {
                    if(cKeyVal.Value.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BIdle) == false)
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Maps a scene number to the condition raised when that scene opens; numbers outside 1 to 6
    /// give NONE.
    /// </summary>
    public static ProcConditionType GetConditionTypeByScene(int _iSceneType)
    {
        ProcConditionType eType = ProcConditionType.NONE;
        switch (_iSceneType)
        {
            case 1:// 월드
                eType = ProcConditionType.OPEN_WORLDMAP;
                break;
            case 2:// PvE
                eType = ProcConditionType.OPEN_IN_STAGEMAP;
                break;
            case 3:// PvP
                eType = ProcConditionType.DONE_PVP_SCENE_LOAD;
                break;
            case 4:// C&C
                eType = ProcConditionType.OPEN_COMMAND;
                break;
            case 5:// RAID
                eType = ProcConditionType.OPEN_RAIDMAP;
                break;
            case 6:// WORLDBOSS
                eType = ProcConditionType.OPEN_WORLDBOSSLIST;
                break;

            default:
                eType = ProcConditionType.NONE;
                break;
        }

        return eType;
    }

    // An object reaching level N raises the condition c_ObjectLevelBase + N (the tutorial's steps
    // name the level they wait for this way); below level 1 there is none.
    public const int c_ObjectLevelBase = 1000;

    /// <summary>
    /// Example: level 3 gives (ProcConditionType)1003; level 0 or any negative level gives NONE.
    /// </summary>
    public static ProcConditionType GetProcConditionTypeFromLevel(int level)
    {
        if (level < 1)
        {
            return ProcConditionType.NONE;
        }
        return (ProcConditionType)(c_ObjectLevelBase + level);
    }

    /// <summary>
    /// Alias of GetProcConditionTypeFromLevel.
    /// </summary>
    public static ProcConditionType GetConditionTypeByObjectLevel(int level) { return GetProcConditionTypeFromLevel(level); }

    // Same, with NIX for "no condition" (its caller's marker).
    public static ProcConditionType GetPCTypeByObjType(int level)
    {
        // Level 2 gives 1002; level 0 gives NIX instead of NONE.
        ProcConditionType eType = GetProcConditionTypeFromLevel(level);
        return eType == ProcConditionType.NONE ? ProcConditionType.NIX : eType;
    }
}

/// <summary>
/// One reminder record; m_RemainedTime is a number of seconds counted from m_fRegisterTime, which
/// holds Time.realtimeSinceStartup.
/// </summary>
[System.Serializable]
public class PushMsgInfo
{
    public int m_iPushID = 0; 
    public PushMsgInfoType m_Type = PushMsgInfoType.NONE;
    public float m_fRegisterTime = 0f;
    public int m_RemainedTime = 0;
    public int m_targetDstValue = 0;
    public ObjectTypeEnum m_targetObjType = ObjectTypeEnum.NONE;
    public string m_msg = string.Empty;
}


/// <summary>
/// Holds build reminders keyed by the AI object's unique id and system reminders in a list with at
/// most one entry per type.
/// </summary>
[System.Serializable]
public class PushSerializeData
{
    /// <summary>
    /// Entries are only scheduled with the platform when CheckRemainedTime or
    /// AddPushMsg_SystemPushMsg runs.
    /// </summary>
    public Dictionary<UInt64, PushMsgInfo> m_DicAIPushMsgIDs = new Dictionary<UInt64, PushMsgInfo>();
    public List<PushMsgInfo> m_ListPushs = new List<PushMsgInfo>();

    [System.NonSerialized]
    public int m_iPushMsgIDIncrement_or_PushServerIdentifier = 1;
    [System.NonSerialized]
    private int m_iRegisterOverThreshold = 300; // 5min
    [System.NonSerialized]
    private bool m_bFirstRegister = true;

#region struct method
    /// <summary>
    /// Cancels the platform pushes for every stored id and every system reminder, then restarts
    /// numbering at 1. Dictionary entries stay in place; only their scheduled pushes are removed.
    /// </summary>
    public void RemoveAll()
    {
        m_bFirstRegister = false;
        foreach(KeyValuePair<UInt64, PushMsgInfo> cKeyVal in m_DicAIPushMsgIDs)
        {
            bool bRemoved = PlatformManager.RemovePushMsg( cKeyVal.Value.m_iPushID );
        }

        RemoveSystemPush();

        m_iPushMsgIDIncrement_or_PushServerIdentifier = 1;
    }

    /// <summary>
    /// Records or overwrites the reminder for one AI object without scheduling it; nothing is
    /// stored unless the player allows SNS messages.
    /// </summary>
    public void AddAIPushMsg(AIObject egObj, PushMsgInfoType type, ObjectTypeEnum targetObjType, int iTargetDstVal)
    {
        if (m_bFirstRegister == true) RemoveAll();

        // Needs an active player; the SNS setting is read before the null check on egObj.
        if (MyGameManager.instance.m_ActivePlayer.snsStatus != UserReceiveSNSEnum.RECEIVE_ALLOW) return;
        if (egObj == null) return;
        UInt64 uiObjectUniqueId = egObj.m_IO.m_UniqueId;

        PushMsgInfo cPushedInfo = null;
        if (m_DicAIPushMsgIDs.ContainsKey(uiObjectUniqueId))
        {
            cPushedInfo = m_DicAIPushMsgIDs[uiObjectUniqueId];
        }
        else
        {
            cPushedInfo = new PushMsgInfo();
            m_DicAIPushMsgIDs.Add(uiObjectUniqueId, cPushedInfo);
        }

        // The snapshot pairs the current real time with the object's remaining seconds so later
        // calls can subtract elapsed time.
        cPushedInfo.m_fRegisterTime = Time.realtimeSinceStartup;
        cPushedInfo.m_RemainedTime = egObj.GetRemainedTime();
        cPushedInfo.m_Type = type;
        cPushedInfo.m_targetObjType = targetObjType;
        cPushedInfo.m_targetDstValue = iTargetDstVal;
        cPushedInfo.m_msg = string.Empty;
    }

    /// <summary>
    /// Updates the snapshot for an object already stored; ids that were never added are ignored.
    /// </summary>
    public void UpdateAIPushMsgTime(AIObject egObj, int iRemainedTime)
    {
        UInt64 uiObjectUniqueId = egObj.m_IO.m_UniqueId;

        PushMsgInfo cPushedInfo = null;
        if (m_DicAIPushMsgIDs.ContainsKey(uiObjectUniqueId))
        {
            cPushedInfo = m_DicAIPushMsgIDs[uiObjectUniqueId];
            cPushedInfo.m_fRegisterTime = Time.realtimeSinceStartup;
            cPushedInfo.m_RemainedTime = iRemainedTime;
        }
    }

    /// <summary>
    /// Removes the stored record only; any push already scheduled under its id stays with the
    /// platform.
    /// </summary>
    public void RemoveAIPushMsg(AIObject egObj)
    {
        UInt64 uiObjectUniqueId = egObj.m_IO.m_UniqueId;

        PushMsgInfo cPushedInfo = null;
        if (m_DicAIPushMsgIDs.ContainsKey(uiObjectUniqueId))
        {
            bool bRemoved = m_DicAIPushMsgIDs.Remove(uiObjectUniqueId);
        }
    }

    /// <summary>
    /// Schedules every stored build reminder from position iOverIndex on, after subtracting the
    /// real time elapsed since its snapshot.
    /// </summary>
    public void CheckRemainedTime(int iOverIndex)
    {
        float fRealtime = Time.realtimeSinceStartup;

        Dictionary<UInt64, PushMsgInfo>.Enumerator iter = m_DicAIPushMsgIDs.GetEnumerator();

        int iIndex = 0;
        while (iter.MoveNext())
        {
            KeyValuePair<UInt64, PushMsgInfo> cKeyVal = iter.Current;

            // Entries before iOverIndex were handled by an earlier call in the chain and are
            // skipped.
            if (iIndex < iOverIndex)
            {
                iIndex++;
                continue;
            }

            PushMsgInfo cPushedInfo = cKeyVal.Value;

            float fElapsed = fRealtime - cPushedInfo.m_fRegisterTime;
            // Example: 1000 seconds stored 100 seconds ago leaves 900, which is at least 300, so
            // it is scheduled for 900 seconds; stored 800 seconds ago it leaves 200 and is
            // removed.
            int iRemainedTime = cPushedInfo.m_RemainedTime - ((int)fElapsed);

            if (iRemainedTime < m_iRegisterOverThreshold)
            {
                // Removing an entry invalidates the dictionary enumerator, so the rest of the scan
                // restarts in a new call at the same index and this loop stops at once.
                bool bRemoved = m_DicAIPushMsgIDs.Remove(cKeyVal.Key);
                CheckRemainedTime(iIndex);
                break;
            }

            iIndex++;
            // A fresh id is taken for every scheduling, and the snapshot is rebased so the next
            // check counts from now.
            cPushedInfo.m_iPushID = m_iPushMsgIDIncrement_or_PushServerIdentifier++;
            cPushedInfo.m_RemainedTime = iRemainedTime;
            cPushedInfo.m_fRegisterTime = fRealtime;
            SendPushMsg_Platform(cPushedInfo);
        }
    }

    /// <summary>
    /// Reuses the list entry for this type or appends one, then schedules it at once with a new id;
    /// it returns true in every case.
    /// </summary>
    private bool AddPushMsg_SystemPushMsg(PushMsgInfoType type, string msg, int iRemainedTime)
    {
        // The first add, system or build, clears earlier platform pushes through RemoveAll.
        if (m_bFirstRegister == true) RemoveAll();

        UInt64 uiSystemPushIndex = (UInt64)type;

        PushMsgInfo cPushedInfo = null;
        int i = 0;
        while (i < m_ListPushs.Count)
        {
            if (m_ListPushs[i].m_Type == type)
            {
                cPushedInfo = m_ListPushs[i];
                break;
            }
            i++;
        }

        if (cPushedInfo == null)
        {
            cPushedInfo = new PushMsgInfo();
            m_ListPushs.Add(cPushedInfo);
        }

        cPushedInfo.m_fRegisterTime = Time.realtimeSinceStartup;
        cPushedInfo.m_RemainedTime = iRemainedTime;
        cPushedInfo.m_Type = type;
        cPushedInfo.m_targetObjType = ObjectTypeEnum.NONE;
        cPushedInfo.m_targetDstValue = 0;
        cPushedInfo.m_msg = msg;

        cPushedInfo.m_iPushID = m_iPushMsgIDIncrement_or_PushServerIdentifier++;

        SendPushMsg_Platform(cPushedInfo);

        return true;
    }

    // Before the app is paused or quits: re-arm the build reminders from the first one, then
    // schedule the system reminders.
    public void ChangeAllTimer(int iOverIndex) { CheckRemainedTime(iOverIndex); }
    public void Prepare() { AddSystemPush(); }

    /// <summary>
    /// Schedules the stamina and shield reminders from the active player's values; each is skipped
    /// when its threshold is not met.
    /// </summary>
    public void AddSystemPush()
    {
        int StaminaFull = 0;
        if (MyGameManager.instance != null)
        {
            if (MyGameManager.instance.m_ActivePlayer != null)
                StaminaFull = (int)MyGameManager.instance.m_ActivePlayer.m_fullSP;
        }

        // m_fullSP is truncated to whole seconds and used as the delay. Example: 3600.7 with 4
        // activity points schedules a reminder in 3600 seconds; 60 or less, or 5 points and more,
        // schedules nothing.
        if (StaminaFull > 60)
        {
            if (MyGameManager.instance.m_ActivePlayer.activityPoint < 5)
            {
                bool bSuccessRegister = AddPushMsg_SystemPushMsg(PushMsgInfoType.SYSTEM_ACTIVITYPOINT_RECOVER, string.Empty, StaminaFull);
            }
        }

        int TimeSecond = 0;
        if (MyGameManager.instance != null)
        {
            if (MyGameManager.instance.m_ActivePlayer != null)
                TimeSecond = (int)MyGameManager.instance.m_ActivePlayer.m_iRemainSecondToGetShield;
        }

        if (TimeSecond > 1800)
        {
            // The value from GetNetTime is subtracted first; the reminder is then set 1800 seconds
            // ahead of the rest. Example: 5000 minus 1000 leaves 4000, so the push fires in 2200
            // seconds; 2500 after the subtraction is not above 1800 and schedules nothing.
            TimeSecond -= (int)(MyUIManager.instance.GetNetTime());
            if (TimeSecond > 1800)
            {
                TimeSecond -= 1800;
                bool bSuccessRegister = AddPushMsg_SystemPushMsg(PushMsgInfoType.SYSTEM_SHIELD_RECOVER, string.Empty, TimeSecond);
            }
        }
    }

    /// <summary>
    /// Cancels each system reminder with the platform by its id, then empties the list.
    /// </summary>
    public void RemoveSystemPush()
    {
        for (int i = 0; i < m_ListPushs.Count; ++i)
        {
            bool b = PlatformManager.RemovePushMsg(m_ListPushs[i].m_iPushID);
        }
        m_ListPushs.Clear();
    }
#endregion

#region platform method
    /// <summary>
    /// Builds the title and message and sets a local push; nothing is sent while
    /// UIStaticData.m_bPushOn is false.
    /// </summary>
    private void SendPushMsg_Platform(PushMsgInfo cPushedInfo)
    {
         if (UIStaticData.m_bPushOn == false)
         {
             return;
         }

        string szTitle = Localization.instance.Get("TitleName");
        string szMsg = string.Empty;

        string szSoundKey = szTitle;
        if (Localization.instance != null)
        {
            szSoundKey = szTitle;
            // A stored message is used as it is; otherwise the text is chosen by type, and any
            // type not listed below ends with an empty message.
            if (string.IsNullOrEmpty(cPushedInfo.m_msg))
            {
                if ((cPushedInfo.m_Type == PushMsgInfoType.AIOBJ_COMPLETED) || (cPushedInfo.m_Type == PushMsgInfoType.AIOBJ_LEVELUP))
                {
                    string szFormat = Localization.instance.Get("PushUpMsg");
                    string szTargetObjType = Localization.instance.Get(cPushedInfo.m_targetObjType.ToString());
                    string szDstVal = cPushedInfo.m_targetDstValue.ToString();

                    // The localized format receives the localized object type name as argument 0
                    // and the target value as argument 1.
                    szMsg = string.Format(szFormat, szTargetObjType, szDstVal);
                }
                else if (cPushedInfo.m_Type == PushMsgInfoType.SOLDIER_TRAIN_COMPLETED)
                {
                    string szFormat = Localization.instance.Get("PushUpMsg_Build");
                    string szTargetObjType = Localization.instance.Get(cPushedInfo.m_targetObjType.ToString());

                    // Only the object type name is passed, as argument 0.
                    szMsg = string.Format(szFormat, szTargetObjType);
                }
                else if (cPushedInfo.m_Type == PushMsgInfoType.SYSTEM_ACTIVITYPOINT_RECOVER)
                {
                    szMsg = Localization.instance.Get("PushUpMsg3_Stamina");
                }
                else if (cPushedInfo.m_Type == PushMsgInfoType.SYSTEM_SHIELD_RECOVER)
                {
                    szMsg = Localization.instance.Get("PushUpMsg4_Shield");
                }
                else if (cPushedInfo.m_Type == PushMsgInfoType.SYSTEM_NOT_CONNECTED_FOR_3DAY)
                {
                    szMsg = Localization.instance.Get("PushUpMsg5_Missing");
                }
            }
            else
            {
                szMsg = cPushedInfo.m_msg;
            }            
        }


		// Hands the platform the push id, title, sound key (equal to the title), message and delay
		// in seconds.
		int iRet = PlatformManager.SetLocalPush(  cPushedInfo.m_iPushID
												, szTitle
												, szSoundKey
												, szMsg
												, cPushedInfo.m_RemainedTime);

        Debug.Log(" === set push id : " + cPushedInfo.m_iPushID.ToString() + ", szMsg : " + szMsg);
    }
#endregion
}



/// <summary>
/// PvE맵 관련 유틸 함수들의 모음
/// </summary>
public class PveMapHelper
{
    /// <summary>
    /// Appends the number to the localized "town" text; level 3 gives that text followed by "3".
    /// </summary>
    public static string GetStageName(int iStageLv)
    {
        string szStageName = Localization.instance.Get("town") + iStageLv;
        return szStageName;
    }
}
