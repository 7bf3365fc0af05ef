/*
 * Context menu for one buff slot of a hero, placed near the mouse pointer. It shows either the
 * normal body or the empty body, depending on whether the slot holds a buff. It remembers the
 * hero, buff and slot, and its buttons open the info, upgrade or change windows or send a withdraw
 * request. Each button then closes only this menu through MoveToPrevWindow.
 */
using UnityEngine;


public class BuffMenuInHero : BasePopupWindow {

	public GameObject		m_NormalBody;
	public GameObject		m_EmptyBody;

	[System.NonSerialized]	private	GachaItem		m_TargetBuff;
	[System.NonSerialized]	private	GachaItem		m_TargetHero;
    [System.NonSerialized]  private int             m_iBuffSlot = -1;
	

	void	Start() { }
	void	Update() { }



	public	void		OpenBuffPopupMenu(BasePopupWindow prev, GachaItem targetHero, GachaItem targetBuff, int islot)
	{
		// When the menu is already active, it is refilled for the new slot without being pushed
		// onto the window stack again.
		if (!NGUITools.GetActive(this))
		{
			ActivateAndWaitInit(prev);
		}


        if (targetBuff == null)
        {
            NGUITools.SetActive(m_NormalBody, false);
            NGUITools.SetActive(m_EmptyBody, true);
        }
        else
        {
            NGUITools.SetActive(m_NormalBody, true);
            NGUITools.SetActive(m_EmptyBody, false);
        }
		

        m_TargetHero = targetHero;
		m_TargetBuff = targetBuff;
        m_iBuffSlot = islot;

        AdjustToInside();
        StartBodyOpen();
	}


    /// <summary>
    /// Centres the popup on the mouse and clamps it so the whole box stays on screen. It returns
    /// without moving when the camera, collider or parent is missing.
    /// </summary>
    private void AdjustToInside()
    {
        Vector3 vPopupPos = transform.localPosition;

        BoxCollider popbox = GetComponent<BoxCollider>();
        Camera cam = NGUITools.FindCameraForLayer(gameObject.layer);

        if (cam == null)
            return;
        
        if (popbox == null)
            return;

        if (transform.parent == null)
            return;


        Vector3 vBoxSize = popbox.size * 0.5f;
        // Scales the half box size from a 1280x720 reference. A 400-wide box on a 1920-wide screen
        // gives 200 * 1.5 = 300 pixels, so a mouse at x 1800 is moved to 1620.
        float fratioh = (float)Screen.height / 720.0f;
        float fratiow = (float)Screen.width / 1280.0f;

        vBoxSize.y *= fratioh;
        vBoxSize.x *= fratiow;

        Vector3 orgmousepos = Input.mousePosition;
        Vector3 mousepos = Input.mousePosition;


        //팝업이 화면 트인 영역 이면 항상 마우스커서 위치로 잡는다, 단 마우스커서와 팝업이 겹치지 않도록한다
        // 우상향, 우하향, 좌상향 ,좌하향 중 벗어나지 않는 곳으로 조정한다  
        if (mousepos.y + vBoxSize.y > Screen.height)
        {
            mousepos.y = Screen.height - vBoxSize.y;
        }
        else if (mousepos.y - vBoxSize.y < 0)
        {
            mousepos.y = vBoxSize.y;
        }

        if (mousepos.x + vBoxSize.x > Screen.width)
        {
            mousepos.x = Screen.width - vBoxSize.x;
        }
        else if (mousepos.x - vBoxSize.x < 0)
        {
            mousepos.x = vBoxSize.x;
        }


        Vector3 vatPos = cam.ScreenToWorldPoint(mousepos);

        // Converts the clamped screen point into the parent's local space and keeps the popup's
        // current z.
        Vector3 vpv = transform.parent.InverseTransformPoint(vatPos);
        vatPos = vpv;
        vatPos.z = vPopupPos.z;
        transform.localPosition = vatPos;

    }

    public void OnClickInfo()
    {
		if (m_TargetBuff == null)
			return ;

        MyUIManager.instance.OpenInfoWindowItem(null, m_TargetBuff, false);
        MoveToPrevWindow();
    }

    public void OnClickUpgrade()
    {
        if (m_TargetBuff == null)
        {
            return;
        }

        if (MyUIManager.instance.IsMaxLevelInGrade(m_TargetBuff.m_ObjectType, m_TargetBuff.m_Level))
        {
            MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY"), false, false, NoticeMsgType.Normal);
            return;
        }

        MyUIManager.instance.ItemMainWin.OpenBuffItemAddExpWindow(null, m_TargetBuff);
        MoveToPrevWindow();
    }


    public void OnClickEquip()
    {
        if (m_TargetHero == null)
        {
            return;
        }

        MyUIManager.instance.OpenBuffItemChangeWindow(m_TargetHero, m_iBuffSlot, m_TargetBuff);
        MoveToPrevWindow();
    }

    public void OnClickWithdraw()
    {
		// Does nothing while a request is pending; the lock is set before sending.
		if (MyUIManager.instance.m_bNetLock)
		{
			return;
		}

		if (m_TargetHero == null)
		{
			return ;
		}

		if (m_TargetBuff == null)
		{
			return ;
		}

		MyUIManager.instance.m_bNetLock = true;
		GamePacketSend.Instance.SendGachaListChange_Old((int)m_TargetHero.m_ObjectType, m_TargetHero.m_UniqueID, 0, 0, (int)m_TargetBuff.m_ObjectType);
        MoveToPrevWindow();
    }

}
