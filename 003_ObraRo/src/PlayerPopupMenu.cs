/*
 * Context popup for another player. OpenPlayerPopupMenu shows the name, stores the player and
 * guild ids, shows either the enabled or the disabled guild button, and moves the window next to
 * the mouse, clamped to the screen. The stored ids drive the button handlers. The guild handler
 * returns to the previous window and opens that guild's info. The visit handler hands the player
 * id to the load manager, switches the game stage and closes the window.
 */
using UnityEngine;
using System;

public class PlayerPopupMenu : BasePopupWindow
{
    public GameObject m_LabelPlayerName;
    public GameObject m_EnableGuildInfoBtn;
    public GameObject m_DisableGuildInfoBtn;
    
    /// <summary>
    /// Set on each open and read by OnVisitBtn; NonSerialized keeps Unity from saving it with the
    /// object.
    /// </summary>
    [NonSerialized]
    ulong m_PlayerID = 0;
    [NonSerialized]
    int m_iGuildID = 0;

    void Start()
    {

    }

    void Update()
    {
    }

    protected override void OnOpenWindow()
    {
        base.OnOpenWindow();
    }

    protected override void OnDeactivate()
    {
        base.OnDeactivate();
    }

    public void OpenPlayerPopupMenu(BasePopupWindow prev, ulong nPlayerID, string playerName, int nGuildID)
    {
		// Activates only when hidden, so calling again while open refreshes the contents without
		// reactivating.
		if(NGUITools.GetActive(this) == false)
		{
			ActivateAndWaitInit(prev);
		}

        if(m_LabelPlayerName != null)
        {
            UILabel playerLabel = m_LabelPlayerName.GetComponent<UILabel>();
            if(playerLabel)
            {
                playerLabel.text = playerName;
            }
        }

        m_PlayerID = nPlayerID;
        m_iGuildID = nGuildID;

        if(m_EnableGuildInfoBtn != null)
        {
            // A guild id of 0 means no guild: then only the disabled button is shown, otherwise
            // only the enabled one.
            NGUITools.SetActive(m_EnableGuildInfoBtn, ((m_iGuildID != 0) ? true : false));
        }

        if(m_DisableGuildInfoBtn != null)
        {
            NGUITools.SetActive(m_DisableGuildInfoBtn, ((m_iGuildID == 0) ? true : false));
        }

        AdjustToInside();
		StartBodyOpen();
    }

    void OnProfileBtn(GameObject sender)
    {
    }

    void OnGuildInfoBtn(GameObject sender)
    {
        // Does nothing when the stored player has no guild.
        if(m_iGuildID != 0)
        {
            MoveToPrevWindow(null);
            MyUIManager.instance.OpenGuildInfoWindow(m_iGuildID);
        }
    }

    void OnVisitBtn(GameObject sender)
    {
        // The friend id is written before the stage state changes, and the window closes
        // afterwards.
        MyUIManager.instance.m_InGameLoadManager.m_toVisitFriendID = m_PlayerID;
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToFriend;

        CloseWindow(sender);
    }

    void OnCloseBtn(GameObject sender)
    {
        MoveToPrevWindow(sender);
    }

    /// <summary>
    /// Centres the window on the mouse, shifted so that its half box size stays inside the screen.
    /// Nothing moves without a camera for this layer, a BoxCollider or a parent transform.
    /// </summary>
    void AdjustToInside()
    {
        Vector3 v = transform.localPosition;
        BoxCollider box = GetComponent<BoxCollider>();
        Camera myCam = NGUITools.FindCameraForLayer(gameObject.layer);
        Vector3 vBoxSize;

        if (myCam != null)
        {
            if(box != null)
            {
                if(transform.parent != null)
                {
                    // The half size is scaled from a 1280x720 layout to the current screen. For
                    // example, at 1920x1080 a 400x200 box gives 200x100, which becomes 300x150. A
                    // mouse at (1800, 50) is then moved to (1620, 150).
                    vBoxSize = box.size * 0.5f;
                    vBoxSize.y *= Screen.height/720.0f;
                    vBoxSize.x *= Screen.width/1280.0f;

                    Vector3 vMousePos, vTemp;
                    vMousePos = Input.mousePosition;
                    vTemp = Input.mousePosition;

                    if (vTemp.y + vBoxSize.y > Screen.height)        vTemp.y = Screen.height-vBoxSize.y;
                    else if (vTemp.y - vBoxSize.y < 0)               vTemp.y = vBoxSize.y;
                    if (vTemp.x + vBoxSize.x > Screen.width )        vTemp.x = Screen.width-vBoxSize.x;
                    else if (vTemp.x - vBoxSize.x < 0)               vTemp.x = vBoxSize.x;

                    // The clamped screen point is turned into world space, then into the parent's
                    // local space, and the window's original z is kept.
                    Vector3 pos = myCam.ScreenToWorldPoint(vTemp);
                    Vector3 localPos = transform.parent.InverseTransformPoint(pos);

                    pos = localPos;
                    pos.z = v.z;
                    transform.localPosition = pos;
                }
            }
        }
    }
    

}
