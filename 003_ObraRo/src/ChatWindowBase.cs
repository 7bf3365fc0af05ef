/*
 * Shows a scrolling list of chat messages for one window kind, chosen by m_winType. NORMAL and
 * GUILD windows rebuild from the chat data manager's lists, while a HUD window shows only fresh
 * messages for a short time. Incoming messages arrive as named RUI events, and OnRUIEvent routes
 * them to AddChatItem. AddChatItem clones the own-message or other-player template through
 * AddChatMsgItem or AddHudChatMsgItem and then lays out the scroll view again. m_ChatMsgItems
 * tracks the clones so that ClearChatItems can destroy them. Submitted text and channel numbers go
 * out as packets through GamePacketSend.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class ChatWindowBase : MonoBehaviour
{
	public GameObject m_ChatScrollView;	
	public GameObject m_ChatScrollViewItem;	
	public GameObject m_ChatScrollViewMyItem;
	public GameObject m_ChatScrollViewScrollBar;
	public GameObject m_BtnRequestTroops;
		
	public GameObject m_ChatInputGO;
	public GameObject m_LS_ChatInputGO;
	
	public GameObject m_ChannelInputGO;
	public GameObject m_ChannelLabelGO;

	public ChatWindowType        m_winType;
	
	public GameObject		m_TestLabelSelector;
	
	[NonSerialized]
	UIInput                 m_ChatInputUI       = null;
	[NonSerialized]
	UIInput                 m_ChannelInputUI    = null;
	
	public float            m_fShowTimeInHud    = 5;	// seconds after the latest message before the HUD chat is cleared
	
	[NonSerialized]
	List<ChatMsgItem>       m_ChatMsgItems          = new List<ChatMsgItem>();
	[NonSerialized]
	int                     m_iCurChatMsgGOIndex    = 9999;
	
	/// <summary>
	/// Registers for the four chat events this window handles, hooks the submit and change
	/// callbacks on the inputs, and hides both item templates so that only clones appear.
	/// </summary>
	void Start ()
	{
		RUIEventMgr.instance.AddReceiver("OnRecv_RemoveChat", gameObject);
		RUIEventMgr.instance.AddReceiver("OnRecv_ChatMsgAdd", gameObject);
		RUIEventMgr.instance.AddReceiver("OnRecv_ChangeChatChannel", gameObject);
		RUIEventMgr.instance.AddReceiver("OnChange_ChatMsgData", gameObject);

		if ( m_ChatInputGO != null )
		{		    
		    m_ChatInputUI = m_ChatInputGO.GetComponent<UIInput>();
		    
		    if ( m_ChatInputUI != null )
		    {
                EventDelegate onSubmit1 = new EventDelegate(OnChatInputSubmit);		            
		        m_ChatInputUI.onSubmit.Add(onSubmit1);
		        
                EventDelegate onChange1 = new EventDelegate(OnChangeChatInput);		            
		        m_ChatInputUI.onChange.Add(onChange1);   
		    }
		}
		
		if ( m_ChannelInputGO != null )
		{		    
		    m_ChannelInputUI = m_ChannelInputGO.GetComponent<UIInput>();
		    
		    if ( m_ChannelInputUI != null )
		    {
                EventDelegate.Add(m_ChannelInputUI.onSubmit, OnChannelChangeSubmit);
		    }
		}

		if ( m_ChatScrollViewItem != null )
			NGUITools.SetActive(m_ChatScrollViewItem, false);

		if ( m_ChatScrollViewMyItem != null )
			NGUITools.SetActive(m_ChatScrollViewMyItem, false);
	}
	
	// Update is called once per frame
	void Update()
	{
		// HUD items are not removed one by one: once the newest has been shown longer than
		// m_fShowTimeInHud, all are cleared together. For example, with the default 5 and a newest
		// item created at 100 s, everything goes once the real time passes 105 s.
		if ( m_winType == ChatWindowType.HUD )
		{
		    if ( m_ChatMsgItems.Count > 0 )
		    {
                if (Time.realtimeSinceStartup - m_ChatMsgItems[m_ChatMsgItems.Count - 1].m_fCreatedTime > m_fShowTimeInHud)
                {
		            ClearChatItems();
                }
            }
		}

        if ( m_TestLabelSelector != null )
        {
            // When a test LabelSelector is assigned, it shows the local position of the first chat
            // item every frame.
            LabelSelector labelSelector = m_TestLabelSelector.GetComponent<LabelSelector>();
            
            if ( labelSelector )
            {
                if ( m_ChatMsgItems.Count > 0 )
                {
                    labelSelector.SetText(" x : " + m_ChatMsgItems[0].gameObject.transform.localPosition.x.ToString() + 
                                          " , y : " + m_ChatMsgItems[0].gameObject.transform.localPosition.y.ToString());
                }
            }
        }
	}
	
	void Reset()
	{
		
	}
	
	void ClearChatItems()
	{
		for (int i = 0; i < m_ChatMsgItems.Count; ++i)
		{
		    // Each clone is destroyed through the UI manager before the list is emptied, so the
		    // list never holds destroyed items.
		    MyUIManager.instance.DestroyUIObject(m_ChatMsgItems[i].gameObject);
		}
		
		m_ChatMsgItems.Clear();
	}
	
	void AddHudChatMsgItem(ChatMsgData msg, GameObject template)
	{
		// HUD items get no selection event and are laid out straight away, unlike AddChatMsgItem,
		// whose callers decide when to reposition.
		GameObject newItem = MyUIManager.instance.NewUIObject(template);
		
		NGUITools.SetActive(newItem, true);
		
		newItem.transform.localPosition = template.transform.localPosition;
		newItem.transform.localScale = template.transform.localScale;
		// The counter is used and then decremented: a first item after a reset is named
		// ChatDragItem_9999, and the next one ChatDragItem_9998.
		string indexStr = string.Format("{0:0000}", m_iCurChatMsgGOIndex--);
		newItem.name = "ChatDragItem_" + indexStr;
			
		ChatMsgItem chatItem = newItem.GetComponent<ChatMsgItem>();
		if ( chatItem )
		{			
	    	chatItem.SetMsg(msg, true);
	        	
            m_ChatMsgItems.Add(chatItem);	
		}

        UpdateChatScrollViewPos();
    }            

    GameObject  AddChatMsgItem(ChatMsgData msg, GameObject template)
	{
        GameObject newItem = MyUIManager.instance.NewUIObject(template);
		
		NGUITools.SetActive(newItem, true);
		
		newItem.transform.localPosition = template.transform.localPosition;
		newItem.transform.localScale = template.transform.localScale;
		
		string indexStr;
		
		// Notices all share the index 000, which compares lower than any four-digit index, and
		// they use up no counter value.
		if ( msg.m_Messagetype == ChatMessagetypeEnum.CHATMESSAGETYPE_NOTICE )
		{
		    indexStr = "000";
		}
		else
	        indexStr = string.Format("{0:0000}", m_iCurChatMsgGOIndex--);
		
		newItem.name = "ChatDragItem_" + indexStr;
			
		ChatMsgItem chatItem = newItem.GetComponent<ChatMsgItem>();
		if ( chatItem )
		{			
	    	chatItem.SetMsg(msg, false);
	    	// Selecting an item reports back to this object through the OnSelectChatMsgItem
	    	// message.
	    	chatItem.SetEventMsg(gameObject, "OnSelectChatMsgItem");
	        	
            m_ChatMsgItems.Add(chatItem);	
		}

        return newItem;
    }

	void   InitChatMsgItems(List<ChatMsgData> msgs)
	{
		// Resetting the counter before the clear restarts the naming at 9999 for the rebuilt list.
		m_iCurChatMsgGOIndex = 9999;
		
		ClearChatItems();

		// The item template stays active while it is cloned and its child grid is looked up, and
		// it is hidden again afterwards.
		NGUITools.SetActive(m_ChatScrollViewItem, true);
		
		UIScrollView scrollPanel = m_ChatScrollView.GetComponent<UIScrollView>();
		
		for (int i=0; i<msgs.Count; i++)
		{
            // Own messages, matched by the active player's database key, use the separate own-item
            // template.
            if ( msgs[i].FromUserKey == MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey )
            {		
    		    GameObject newItem = AddChatMsgItem(msgs[i], m_ChatScrollViewMyItem);
    		}
    		else
    		{
		        GameObject newItem = AddChatMsgItem(msgs[i], m_ChatScrollViewItem);
		    }
	    }
		
		//  set position
		UIGrid anchor = NGUITools.FindInChilds<UIGrid>(m_ChatScrollViewItem);
		NGUITools.SetActive(m_ChatScrollViewItem, false);
		// The grid is repositioned through a coroutine from the UI manager rather than
		// immediately.
		StartCoroutine(MyUIManager.GridDragPanelRepos(anchor, scrollPanel));		
	}
	
	void   UpdateChatScrollViewPos()
	{
		UIScrollView scrollPanel = m_ChatScrollView.GetComponent<UIScrollView>();
		
		//  set position
		UIGrid anchor = NGUITools.FindInChilds<UIGrid>(m_ChatScrollViewItem);
		
		if ( anchor != null )
			anchor.Reposition();
		
		if ( scrollPanel )
		    scrollPanel.ResetPosition();
	}
	
    /// <summary>
    /// Prepares the window each time it is shown. The templates are hidden again, the input gets
    /// its localized placeholder, and old notices are removed from the shared data before the list
    /// is rebuilt from it.
    /// </summary>
    public void OnActive()
    {
        if ( m_ChatScrollViewItem != null )
            NGUITools.SetActive(m_ChatScrollViewItem, false);

        if ( m_ChatScrollViewMyItem != null )
            NGUITools.SetActive(m_ChatScrollViewMyItem, false);
		
        if ( m_ChatInputGO != null )
        {
            UILabel chatInputLabel = m_ChatInputGO.GetComponent<UILabel>();
            
            if ( chatInputLabel )
            {
                chatInputLabel.text = Localization.instance.Get("INPUT_CHAT_MSG");
            }
        }
        
        MyUIManager.instance.m_ChatDataManager.RemoveOldNotice();
        
        InitChatMsgList();
        
        UpdateChannelUI();
        
        UpdateReqTroopBtn();
    }
    
    AIGuildHouse    GetGuildHouse()
    {
        // Only the first entry that the dictionary enumerates is used; a null dictionary or an
        // empty one gives null.
        Dictionary<ulong, IsoObject> guildHouses = MyGameManager.instance.m_ActivePlayer.GetObjectsOfType(ObjectTypeEnum.GUILDHOUSE);
        
        if ( guildHouses != null )
        {
            foreach (KeyValuePair<ulong, IsoObject> GH in guildHouses)
            {
                return (GH.Value.m_AIO as AIGuildHouse);
            }
        }

        return null;
    }
    
    void    UpdateReqTroopBtn()
    {
        if ( m_BtnRequestTroops != null )
        {
		    bool bTroopReqOn = false;
		    
		    // The request button stays hidden for every window kind except GUILD, and there it
		    // shows only while the guild house reports its comprehensive idle state.
		    if ( m_winType == ChatWindowType.GUILD )
		    {
		        AIGuildHouse GH = GetGuildHouse();			

                if ( GH != null )
                {
                    if ( GH.IsComprehensiveIdleState() == true )
                    {
                        bTroopReqOn = true;
                    }
                }
            }
		        
		    NGUITools.SetActive(m_BtnRequestTroops, bTroopReqOn);
		}
    }
    
    void    UpdateChannelUI()
    {
        if ( m_ChannelLabelGO != null )
        {
            UILabel chatInputChannel = m_ChannelLabelGO.GetComponent<UILabel>();
            
            if ( chatInputChannel )
            {
                string strFormat = Localization.instance.Get("NOTICE_CHAT_CHANNEL_1");
                // The localized format receives the current normal channel number as its first
                // argument.
                string strMsg = string.Format(strFormat, 
                                    MyUIManager.instance.m_ChatDataManager.GetNormalChannel().ToString());
                    
                chatInputChannel.text = strMsg;
            }
        }
    }
    
    void    InitChatMsgList()
    {
		// HUD windows have no stored list, so this leaves them untouched.
		if ( m_winType == ChatWindowType.NORMAL )
		{
		    InitChatMsgItems(MyUIManager.instance.m_ChatDataManager.m_NormalChatMsgs);			    
        }
		else if ( m_winType == ChatWindowType.GUILD )	
		{
		    InitChatMsgItems(MyUIManager.instance.m_ChatDataManager.m_GuildChatMsgs);
        }		
    }
    
    public void AddChatItem(ChatMsgData msg)
    {
		if ( m_winType == ChatWindowType.HUD )
		{
		    // A message with an elapsedTime of 3.0 or more is dropped; one at 2.9 is shown.
		    if ( msg.elapsedTime >= 3.0f )
		        return;
		        
		    AddHudChatMsgItem(msg, m_ChatScrollViewItem);
        }
		else
		{
		    // add a message to the bottom, instead of rebuilding everything
            if ( msg.FromUserKey == MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey )
            {
                GameObject newItem = AddChatMsgItem(msg, m_ChatScrollViewMyItem);
    		}
    		else
    		{
		        GameObject newItem = AddChatMsgItem(msg, m_ChatScrollViewItem);
		    }
		    
		    //  set position
		    if ( m_iCurChatMsgGOIndex <= 1 )
		    {
		        InitChatMsgList();
		    }
		    
		    UpdateChatScrollViewPos();
		}
    }
	
	public void OnChatInputSubmit()
	{
		if ( m_ChatInputUI == null )
			return;
        
        // The field is cleared right after it is read, so rejected text is gone from it too; the
        // abuse check gets the text by reference before anything is sent.
        String text = NGUITools.StripSymbols(m_ChatInputUI.value);
	    m_ChatInputUI.value = string.Empty;
	    
		if ( !string.IsNullOrEmpty(text) )
		{
            string strAbuseWord = string.Empty;
	        if (MyGameManager.instance.m_XmlDb.m_AbuseWordXmlDb.IsHaveAbuse(ref text, out strAbuseWord) == true)
	        {
	            MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ABUSEWORD"), false, false, NoticeMsgType.NMT_NONE);	            
	        }
	        else
	        {
		        // Normal messages go to the current normal channel, while guild messages use
		        // channel 0 with the guild room type.
		        if ( m_winType == ChatWindowType.NORMAL )
		        {
   			        GamePacketSend.Instance.ChatMessage(MyUIManager.instance.m_ChatDataManager.GetNormalChannel(),
   			                                           ChatRoomTypeEnum.CHATROOMTYPE_NORMAL,
   			                                           ChatMessagetypeEnum.CHATMESSAGETYPE_NORMAL,
   			                                           0,
   			                                           ref text,
   			                                           0,
   			                                           0);		            
                }
		        else if ( m_winType == ChatWindowType.GUILD )
		        {		        
   			        GamePacketSend.Instance.ChatMessage(0,
   			                                           ChatRoomTypeEnum.CHATROOMTYPE_GUILD,
   			                                           ChatMessagetypeEnum.CHATMESSAGETYPE_NORMAL,
   			                                           0,
   			                                           ref text,
   			                                           0,
   			                                           0);      
		        }
		    }  
		}  
	}
	
	void OnChangeChatInput()
	{
		if ( m_ChatInputUI == null )
			return; 

        if ( m_LS_ChatInputGO != null )
        {
            LabelSelector labelSelector = m_LS_ChatInputGO.GetComponent<LabelSelector>();
            
            if ( labelSelector )
            {
                labelSelector.SetText(m_ChatInputUI.value);
            }
        }
    }        

	public void OnChannelChangeSubmit()
	{
		if ( m_ChannelInputUI == null )
			return; 
			
        String text = NGUITools.StripSymbols(m_ChannelInputUI.value);
	    
		if ( !string.IsNullOrEmpty(text) )
		{
		    int inputValue = 0;
		    // Only a whole number other than zero triggers a channel change: 12 sends
		    // ChangeChatChannel(12), while abc or 0 sends nothing.
		    bool parseSuccess = Int32.TryParse(text, out inputValue);
		    
		    if ( parseSuccess && inputValue != 0 )
		    {
   			    GamePacketSend.Instance.ChangeChatChannel(inputValue);  
   			}
		}
	    // The field is cleared whatever the input was.
	    m_ChannelInputUI.value = string.Empty;
	}
	
	
	/////	UI event functions	///////////////////////////////////////
    public void    OnChannelButtonClick(GameObject sender)
    {
        MyUIManager.instance.mChangeChannelWin.OpenWindow(null);
    }

	public void OnMsgSubmitButton(GameObject sender)
	{
	    OnChatInputSubmit();
	}

    void    OnRequestTroops(GameObject sender)
    {
	    AIGuildHouse GH = GetGuildHouse();			
	    
	    if ( GH != null )
	    {
		    bool bSendPacket = GH.TryRequestTroops();
        }	        
	}

/////	UI Event process ///////////////////////////////////	
	public void OnRUIEvent(RUIEvent eventobj)
	{
	    // Events are ignored while the window is inactive; a later OnActive rebuilds the list from
	    // the stored data.
	    if ( !gameObject.activeSelf )
	        return;

		if ( eventobj.m_szEventName == "OnRecv_ChatMsgAdd" )
		{
		    ChatMsgData msg = (ChatMsgData)eventobj.m_objArg;
		    		    
            if ( msg.m_ChatRoomType == ChatRoomTypeEnum.CHATROOMTYPE_NORMAL &&
                 m_winType == ChatWindowType.NORMAL )
            {
                AddChatItem(msg);                                                
            }
            else if ( msg.m_ChatRoomType == ChatRoomTypeEnum.CHATROOMTYPE_GUILD &&
                      m_winType == ChatWindowType.GUILD )
            {
                AddChatItem(msg);                                               
            }
                     
            // A HUD window takes every message, whatever its room type.
            if ( m_winType == ChatWindowType.HUD )
            {
                AddChatItem(msg);                         
            }
		}
		else if ( eventobj.m_szEventName == "OnRecv_ChangeChatChannel" )
		{
		    UpdateChannelUI();
		}
		else if ( eventobj.m_szEventName == "OnChange_ChatMsgData" )
		{
		    ChatMsgData msg = (ChatMsgData)eventobj.m_objArg;
		    
		    UpdateChatMsgItem(msg);
		}
		else if ( eventobj.m_szEventName == "OnRecv_RemoveChat" )
		{		    
		    if ( m_winType == ChatWindowType.GUILD )
		    {
                // Guild windows rebuild fully when chat is removed, because single items are never
                // taken out here.
                InitChatMsgItems(MyUIManager.instance.m_ChatDataManager.m_GuildChatMsgs);
                
                UpdateChatScrollViewPos();
            }
		}
	}
	
	void    UpdateChatMsgItem(ChatMsgData msg)
	{
	    // Only the first item with a matching message ID is updated; if none matches, nothing
	    // changes.
	    for (int i=0; i<m_ChatMsgItems.Count; i++)
	    {
	        if ( m_ChatMsgItems[i].m_iMsgID == msg.m_iMsgID )
	        {
	            m_ChatMsgItems[i].UpdateTroopsInfo(msg);
	            
	            break;
	        }
	    }
	}
}
