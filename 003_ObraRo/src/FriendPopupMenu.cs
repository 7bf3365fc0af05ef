/*
 * A small popup for one friend, placed at the pointer and kept inside the screen. It shows the
 * friend's code string through a LabelSelector. The message button returns to the previous window
 * and opens the platform message input for the stored friend.
 */
using UnityEngine;

public class FriendPopupMenu : BasePopupWindow
{
	public GameObject m_NoPlayFriendGO;
	
	public GameObject m_LabelSectorFriendName;
	
	public GameObject m_BtnMsg;
	public GameObject m_BtnInvite;
	
	[System.NonSerialized]
	private FriendData m_friend = null;
	
	public void OpenFriendPopupMenu(FriendData frienddata)
	{
		m_friend = frienddata;
		
		// The popup is activated only when it is hidden, so opening it again while shown just
		// replaces the friend and moves it.
		if (!NGUITools.GetActive(this))
		{
			ActivateAndWaitInit(null);
		}
		
		if (null != m_LabelSectorFriendName)
		{
			LabelSelector guiselector = m_LabelSectorFriendName.GetComponent<LabelSelector>();
			if (guiselector)
			{
				guiselector.SetText(m_friend.m_HiveCodeString);
			}
		}
		
		AdjustToInside();
		StartBodyOpen();
	}
	
	public void OnClickSendmessage()
	{
		MoveToPrevWindow(null);
		MyUIManager.instance.OpenInputPlatformMsgWindow( m_friend );
	}
	
	public void OnClickInvite()
	{
		if (m_friend.m_bNoPlayUser)
		{
			return;
		}
	}
	
	void AdjustToInside()
	{
		Vector3 position = transform.localPosition;
		BoxCollider boxcol = GetComponent<BoxCollider>();
		
		Camera cam = NGUITools.FindCameraForLayer(gameObject.layer);
		if ( null != cam )
		{
			if (null != boxcol)
			{
				if (null != transform.parent) // is child of a parent
				{
					// Half the collider size is scaled from a 1280 by 720 reference to screen
					// pixels. A 200 by 100 box on a 1920 by 1080 screen gives a half size of 150
					// by 75.
					Vector3 half = boxcol.size * 0.5f;
					half.y *= (float)Screen.height / 720.0f;
					half.x *= (float)Screen.width / 1280.0f;
					
					Vector3 mousehitpos = Input.mousePosition;
					Vector3 refinehitpos = Input.mousePosition;
					
					// Pushes the popup centre inward so the whole box stays on screen. Only one
					// side per axis is corrected.
					if ((refinehitpos.y + half.y) > Screen.height)
					{
						refinehitpos.y = Screen.height - half.y;
					}
					else if ((refinehitpos.y - half.y) < 0.0f)
					{
						refinehitpos.y = half.y;
					}
					
					if ((refinehitpos.x + half.x) > Screen.width)
					{
						refinehitpos.x = Screen.width - half.x;
					}
					else if ((refinehitpos.x - half.x) < 0.0f)
					{
						refinehitpos.x = half.x;
					}
					
					// Turns the clamped screen point into the parent's local space and keeps the
					// popup's original z.
					Vector3 worldpos = cam.ScreenToWorldPoint(refinehitpos);
					Vector3 localpos = transform.parent.InverseTransformPoint(worldpos);
					worldpos = localpos;
					worldpos.z = position.z;
					
					transform.localPosition = worldpos;
				}
			}
		}
	}
}
