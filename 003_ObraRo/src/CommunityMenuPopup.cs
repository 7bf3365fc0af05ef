/*
 * Opens and closes a community menu by showing or hiding its close button and asking the body's
 * WindowOnOff to open or close. Each menu button opens the chosen window through the UI manager
 * and then closes this menu.
 */
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

public class CommunityMenuPopup : MonoBehaviour
{
//  Attributes	
	public GameObject   m_WindowBody;
	public GameObject   m_BtnClose;
	public GameObject   m_BtnDisableGuild;
	
	
// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	public void OpenWindow()
	{
		if (m_BtnClose != null)
		{
			NGUITools.SetActive(m_BtnClose, true);
		}
	
		if (m_WindowBody != null)
		{
		    WindowOnOff windowOnOff = m_WindowBody.GetComponent<WindowOnOff>();
		    
		    if ( windowOnOff )
		    {
		        windowOnOff.OpenWindow();
		    }
		    
		    if ( m_BtnDisableGuild != null )
		    {
                // The disable-guild button shows only when the player has no guild-house
                // dictionary at all; an empty but non-null one hides it.
                Dictionary<ulong, IsoObject> guildHouses = MyGameManager.instance.m_ActivePlayer.GetObjectsOfType(ObjectTypeEnum.GUILDHOUSE);
		        
		        if ( guildHouses == null )
		        {
		            NGUITools.SetActive(m_BtnDisableGuild, true);
		        }
		        else
		        {
		            NGUITools.SetActive(m_BtnDisableGuild, false);
		        }
		    }
		}
	}
	
	public void CloseWindow()
	{
		if (m_BtnClose != null)
		{
			NGUITools.SetActive(m_BtnClose, false);
		}

		if (m_WindowBody != null)
		{
		    // Closing mirrors OpenWindow but leaves the disable-guild button as it is.
		    WindowOnOff windowOnOff = m_WindowBody.GetComponent<WindowOnOff>();
		    
		    if ( windowOnOff )
		    {
		        windowOnOff.CloseWindow();
		    }
        }		
	}
	
	public void OnClickBtnRank()
	{
	    MyUIManager.instance.OpenRankMainWindow();
        CloseWindow();
     }
	
	public void OnClickBtnFriends()
	{
	    MyUIManager.instance.OpenFriendsWindow();
        CloseWindow();
     }
	
	public void OnClickBtnGuild()
	{
	    MyUIManager.instance.OpenGuildMainWindow();
        CloseWindow();
     }
	
	public void OnClickBtnPost()
	{
	    MyUIManager.instance.OpenCommunityWindow();
        CloseWindow();
     }
     
}
