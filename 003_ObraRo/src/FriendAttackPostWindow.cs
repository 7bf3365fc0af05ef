/*
 * Popup where the player types a message for a friend. Sending filters the typed text and sends it
 * to the friend ID held by the attack menu manager. Closing clears that manager's friend-attack
 * flag.
 */
using UnityEngine;

public class FriendAttackPostWindow : BasePopupWindow
{
    public GameObject m_InputPostGO;

    public FriendAttackPostWindow()
    {
    }

    void Start()
    {
    }

    void Update()
    {

    }

    protected override void OnDeactivate()
    {
        base.OnDeactivate();
        // The flag is cleared after the base deactivation, so friend-attack mode ends whenever
        // this popup is deactivated.
        MyUIManager.instance.m_AttackMenuManager.m_bFriendAttack = false;
    }

    public void OpenFriendAttackPostWin(BasePopupWindow prev, string friendPlatformID)
    {
        ActivateAndWaitInit(prev);

        StartBodyOpen();
    }

    public void SendPost()
    {
        if (m_InputPostGO != null)
        {
            UIInput componet = m_InputPostGO.GetComponent<UIInput>();
            if (componet)
            {
                string inputText = NGUITools.ApplyBadWordFilter(componet.value);
                // If nothing is left after filtering, nothing is sent, but the window still
                // returns to the previous one.
                if (!string.IsNullOrEmpty(inputText))
                {
                    System.Collections.Generic.List<string> friendIDs = new System.Collections.Generic.List<string>();
                    // The recipient is read from the attack menu manager, so that ID must already
                    // be set.
                    friendIDs.Add(MyUIManager.instance.m_AttackMenuManager.m_FriendPlatformID);
                    PlatformManager.instance.RequestSendMessage(inputText, "Defense", friendIDs.ToArray(), false, true, false);
                }
            }
        }
        MoveToPrevWindow((GameObject)null);
    }
}
