/*
 * Shows one chat message row, either as a full list entry or as a compact HUD line, and keeps its
 * "time ago" label ticking. SetMsg copies a ChatMsgData's ID and room type into the row and fills
 * the labels. Update then refreshes the time label about once a second by looking the message up
 * again through the chat data manager with those two keys. For supply-troops requests,
 * UpdateTroopsInfo shows the troop count and may reveal the supply button, whose click opens the
 * supply window for the same looked-up message.
 */
using UnityEngine;

public class ChatMsgItem : MonoBehaviour
{
	public GameObject	m_LS_PlayerName;
	public GameObject	m_LS_ChatMsg;
	public GameObject	m_LabelCreateTime;

	// UI components for supplying troops request.
	public GameObject m_TroopsInfoGO;
	public GameObject m_LabelCurTroops;
	public GameObject m_SupplyTroopsBtn;
	
	/// <summary>
	/// Receiver and method name used by OnClickBtn, set by SetEventMsg; SetMsg clears both, so
	/// SetEventMsg must be called after SetMsg for clicks to be forwarded.
	/// </summary>
	[System.NonSerialized]	GameObject	m_EventReceiver = null;
	[System.NonSerialized]	string		m_EventMsg = "";

	/// <summary>
	/// Together with m_ChatRoomType this is the key used to look the message up again in the chat
	/// data manager, on each label refresh and on a supply click.
	/// </summary>
	[System.NonSerialized]	public int	m_iMsgID = 0;
	[System.NonSerialized]	public ChatRoomTypeEnum	m_ChatRoomType = ChatRoomTypeEnum.NONE;

	/// <summary>
	/// Realtime at which SetMsg last filled this row; it is written as the final step of SetMsg.
	/// </summary>
	[System.NonSerialized]	public float	m_fCreatedTime = 0.0f;

	/// <summary>
	/// Time.time of the last label refresh; it throttles UpdateCreatedTimeLabel to about once per
	/// second.
	/// </summary>
	[System.NonSerialized]	public float	m_fLastUpdateTime = 0.0f;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		UpdateCreatedTimeLabel();
	}

	public void SetHudMsg(ChatMsgData data)
	{
		
	}

	void UpdateCreatedTimeLabel()
	{
		// Skips the refresh until at least 1 s of scaled game time has passed since the last one;
		// e.g. last at 10.0 and now 10.7 returns early, while 11.0 refreshes.
		if( m_fLastUpdateTime+1.0f > Time.time )
			return;

		m_fLastUpdateTime = Time.time;

		// Reads the message again instead of caching it, so if the message is no longer in the
		// manager the label simply keeps its last text.
		ChatMsgData ChatMsgData = MyUIManager.instance.m_ChatDataManager.GetMsgData(m_iMsgID, m_ChatRoomType);
		if( ChatMsgData == null )
			return;

		if( m_LabelCreateTime != null )
		{
			UILabel LabelCreateTime = m_LabelCreateTime.GetComponent<UILabel>();
			// System messages show no time at all.
			if( ChatMsgData.m_Messagetype == ChatMessagetypeEnum.SYSTEM )
			{
				LabelCreateTime.text = "";
			}
			else
			{
				// Age in seconds is the message's m_fTimeGST offset plus the real seconds since it
				// was stored; e.g. 120 + (80 - 50) = 150. The value is truncated to an int,
				// formatted, and placed into the localized "Time_Ago" pattern as {0}.
				float fBeforeTimeSec = ChatMsgData.m_fTimeGST + (Time.realtimeSinceStartup-ChatMsgData.m_fTimeCreated);
				int iBeforeTimeSec = (int)(fBeforeTimeSec);

				string szTime = MyUIManager.GetTimeString(iBeforeTimeSec);
				
				string szHToHourStr = Localization.instance.Get("Time_Ago");
				LabelCreateTime.text = string.Format(szHToHourStr, szTime);
			}
		}
	}

	public void SetMsg(ChatMsgData data, bool bHud=false)
	{
		m_iMsgID = data.m_iMsgID;
		m_ChatRoomType = data.m_ChatRoomType;
		// Clears any earlier click target so that a reused row does not forward clicks for its
		// previous message.
		m_EventReceiver = null;
		m_EventMsg = "";

		// Disable supply btn.
		if( m_SupplyTroopsBtn != null )
		{
			// The button is hidden first because UpdateTroopsInfo only ever turns it on; this
			// reset is what keeps it hidden for rows that do not qualify.
			NGUITools.SetActive(m_SupplyTroopsBtn, false);
		}

		UILabel LabelCreateTime = null;

		// The full list layout fills talker (blank for system messages), age, text and troop info.
		// The HUD layout below sets only the name and the text.
		if( bHud==false )
		{
			if( m_LS_PlayerName != null )
			{
				LabelSelector LS_PlayerName = m_LS_PlayerName.GetComponent<LabelSelector>();
				if( LS_PlayerName )
				{
					if( data.m_Messagetype == ChatMessagetypeEnum.SYSTEM )
					{
						LS_PlayerName.SetText("");
					}
					else
					{
						LS_PlayerName.SetText(data.m_szTalker);
					}
				}
			}
			if( m_LabelCreateTime != null )
			{
				LabelCreateTime = m_LabelCreateTime.GetComponent<UILabel>();

				if( data.m_Messagetype == ChatMessagetypeEnum.SYSTEM )
				{
					LabelCreateTime.text = "";
				}
				else
				{
					float fBeforeTimeSec = data.m_fTimeGST + (Time.realtimeSinceStartup-data.m_fTimeCreated);
					int iBeforeTimeSec = (int)(fBeforeTimeSec);
	
					string szTime = MyUIManager.GetTimeString(iBeforeTimeSec);
					
					string szHToHourStr = Localization.instance.Get("Time_Ago");
					LabelCreateTime.text = string.Format(szHToHourStr, szTime);
				}
			}
			if( m_LS_ChatMsg != null )
			{
				LabelSelector LS_ChatMsg = m_LS_ChatMsg.GetComponent<LabelSelector>();
				if( LS_ChatMsg )
				{
					LS_ChatMsg.SetText(data.m_szChatMessage);
				}
			}

			UpdateTroopsInfo(data);
		}
		else
		{
			LabelSelector LabelPlayerName = null;
			if( m_LS_PlayerName != null )
			{
				LabelPlayerName = m_LS_PlayerName.GetComponent<LabelSelector>();
				if( LabelPlayerName )
				{
					// In the HUD the name is shown as "[talker]:".
					string Format = "[{0}]:";
					LabelPlayerName.SetText(string.Format(Format, data.m_szTalker));
				}
			}
		
			LabelSelector LabelChatMsg = null;
			if( m_LS_ChatMsg != null )
			{
				LabelChatMsg = m_LS_ChatMsg.GetComponent<LabelSelector>();
				if( LabelChatMsg )
				{
					LabelChatMsg.SetText(data.m_szChatMessage);
				}

				if( LabelPlayerName )
				{
					// Moves the message label right by the rendered name width so the text starts
					// where the name ends; y and z of the position are kept.
					Vector3 Pos = m_LS_ChatMsg.transform.localPosition;
					Pos.x = LabelPlayerName.GetTextWidth();
					m_LS_ChatMsg.transform.localPosition = Pos;
				}
			}
		}
		m_fCreatedTime = Time.realtimeSinceStartup;
	}
	public void SetEventMsg(GameObject eventReceiver, string szEvent)
	{
		m_EventReceiver = eventReceiver;
		m_EventMsg = szEvent;
	}

	void OnClickBtn(GameObject sender)
	{
		// Does nothing unless both a receiver and a non-empty method name were set. SendMessage
		// passes this row along, and a receiver without that method is ignored.
		if( m_EventReceiver != null )
		{
			if( m_EventMsg.Length > 0 )
			{
				m_EventReceiver.SendMessage(m_EventMsg, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// public void Update Troops Info.
	public void UpdateTroopsInfo(ChatMsgData data)
	{
		ChatMsgData chatMsgData = data;


		// Top info.
		if( m_TroopsInfoGO != null )
		{
			// The troop panel appears only for supply requests, with the count written as
			// "current/max", e.g. "3/10".
			if( chatMsgData!=null && chatMsgData.m_Messagetype == ChatMessagetypeEnum.SUPPLY_TROOPS_REQUEST )
			{
				NGUITools.SetActive(m_TroopsInfoGO, true);

				// Current Troops.
				if( m_LabelCurTroops != null )
				{
					UILabel LabelCurTroops = m_LabelCurTroops.GetComponent<UILabel>();
					LabelCurTroops.text =  chatMsgData.m_iCurTroops.ToString() + "/" + chatMsgData.m_iMaxTroops.ToString();
				}
			}
			else
			{
				NGUITools.SetActive(m_TroopsInfoGO, false);
			}
		}

		// Bottom btn.
		if( m_SupplyTroopsBtn != null )
		{
			if (chatMsgData != null && chatMsgData.m_Messagetype == ChatMessagetypeEnum.SUPPLY_TROOPS_REQUEST)
			{
				// Check supply valid state.
				bool bActiveSupplyBtn = true;

				// Check supply expire timer.
				float fBeforeTimeSec = data.m_fTimeGST + (Time.realtimeSinceStartup-data.m_fTimeCreated);
				int iBeforeTimeSec = (int)(fBeforeTimeSec);

				// The button stays hidden when the request is 1800 s old or older, when troops are
				// already full, or when 5 or more are being sent. The checks run in that order and
				// the first match wins.
				if (iBeforeTimeSec >= 1800)
				{
					bActiveSupplyBtn = false;
				}
				else if (chatMsgData.m_iCurTroops >= chatMsgData.m_iMaxTroops)
				{
					bActiveSupplyBtn = false;
				}
				else if (chatMsgData.m_iSendingTroops >= 5)
				{
					bActiveSupplyBtn = false;
				}
				

				if( bActiveSupplyBtn==true )
				{
					NGUITools.SetActive(m_SupplyTroopsBtn, bActiveSupplyBtn);
				}
			}
		}
	}
	void OnSupplyTroops(GameObject sender)
	{
		// Looks the message up again by ID and room so the window receives current data; nothing
		// opens if the message is gone.
		ChatMsgData chatMsgData = MyUIManager.instance.m_ChatDataManager.GetMsgData(m_iMsgID, m_ChatRoomType);
		if( chatMsgData != null )
		{
			MyUIManager.instance.mSupplyUnitWin.OpenSupplyTroopsWindow(null, chatMsgData);
		}
	}
}
