// The social jobs' scene links (login, mainui): the message boxes, the ok/cancel popup, the terms
// panel and the friend-hero window as the scenes hold them, with their widgets.
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireSocial(string scene, Func<string, GameObject> find)
        {
            if (scene == "login")
            {
                // The special message box (confirmations) is the template MsgBoxManager copies.
                MsgBoxManager boxes = find("UITopMsgBoxRoot").GetComponent<MsgBoxManager>();
                if (boxes.m_MsgSpecialWin.GetComponent<PopupSpecialWindow>() == null) Wire(boxes.m_MsgSpecialWin.AddComponent<PopupSpecialWindow>());
                // The terms panel of the title with its two web views.
                Wire(find("Title").GetComponent<Title>().eulaPanel);
            }
            if (scene != "mainui") return;
            MyUIManager ui = find("MyUIManager").GetComponent<MyUIManager>();
            // A notice message is a copy of the template with its message box script.
            NoticeMsgMgr notices = ui.GetComponent<NoticeMsgMgr>();
            if (notices.m_MsgTemplate.GetComponent<UIMsgBox>() == null) Wire(notices.m_MsgTemplate.AddComponent<UIMsgBox>());
            // The ok/cancel popup (ShowPopupMsgBox) is a closed window with its message label.
            PopupMsgBox popup = ui.m_PopupMsgBox.GetComponent<PopupMsgBox>() ?? ui.m_PopupMsgBox.AddComponent<PopupMsgBox>();
            Wire(popup);
            if (popup.m_Msg.GetComponent<UILabel>() == null) popup.m_Msg.AddComponent<UILabel>();
            ui.m_PopupMsgBox.SetActive(false);
            // The friend-hero window is a closed popup with its list.
            Wire(ui.m_SeleteFriendHeroWindow);
            ui.m_SeleteFriendHeroWindow.gameObject.SetActive(false);
        }
    }
}
