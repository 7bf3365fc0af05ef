/*
 * Holds the chat messages the client has received, one list for the normal channel and one for the
 * guild, and reports each change to the UI through RUIEventMgr events. Each added message is
 * stamped with Time.realtimeSinceStartup on arrival and appended to the list for its room type.
 * Both lists are then trimmed from the front to m_iMaxMsg. System notices live in the normal list,
 * and RemoveOldNotice drops a notice after 300 seconds. Troop updates, lookups and removals find
 * messages by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// One received chat message. Its troop counts are raised by ChatDataManager.OnTroopSendRecv.
/// </summary>
public class ChatMsgData
{
    public int m_iMsgID = 0; // 고유 ID
    public ChatRoomTypeEnum m_ChatRoomType = ChatRoomTypeEnum.eRoomType_Normal;
    public int m_iChatRoomID = 0;
    public ChatMessagetypeEnum m_Messagetype = 0;
    public string m_szTalker = null;
    public ulong FromUserKey = 0;
    public string m_szChatMessage = null;
    public int m_iReplayMsgID = 0;

    public int m_iMaxTroops = 0;
    public int m_iCurTroops = 0;

    public int m_iSendingTroops = 0;
    public int m_iWaitingTroops = 0;

    /// <summary>
    /// Taken from the remaining-time argument of AddChatMsg. m_fTimeCreated holds the creation time
    /// that was passed in, and m_fTimeGST the local arrival time.
    /// </summary>
    public float m_iRemainedTime = 0.0f;
    public float m_fTimeCreated = 0.0f;
    public float m_fTimeGST = 0.0f;
    public bool m_bWaitingReply = false;
    // Seconds since the message arrived here.
    public float elapsedTime { get { return Time.realtimeSinceStartup - m_fTimeGST; } }
}

public class ChatDataManager : MonoBehaviour
{
    /// <summary>
    /// Current normal channel. ChangeNormalChannel sets it, and the remove event carries it.
    /// </summary>
    [NonSerialized] public int m_iNormalChatRoomID = 0; // 일반 체팅룸의 ID
    
    /// <summary>
    /// Cap applied to each list separately by OnAddChatMsg.
    /// </summary>
    public int m_iMaxMsg = 50;
    [NonSerialized] public List<ChatMsgData> m_NormalChatMsgs = new List<ChatMsgData>();
    [NonSerialized] public List<ChatMsgData> m_GuildChatMsgs = new List<ChatMsgData>();
    
    // Usual method
    void Start()
    {
	    // The interface comes up with the village: the player joins a chat channel, which the
	    // server names back (SNGetChatRoomIdServerSend).
	    GamePacketSend.instance.dwq();
    }
    
    void Update()
    {
    }

    public void AddNoticeChatMsg(string szmsg)
    {
        // 기존 공지를 없앤다.
        for(int i = 0; i < m_NormalChatMsgs.Count;++i)
        {
            if(m_NormalChatMsgs[i].m_Messagetype == ChatMessagetypeEnum.SystemNotice)
            {
                m_NormalChatMsgs.RemoveAt(i);
                break;
            }
        }

        string szsender = string.Empty;
        // Notices use message id and room id -1, an empty sender and zero for every other field.
        AddChatMsg(-1, ChatRoomTypeEnum.eRoomType_Normal, 
            -1, ChatMessagetypeEnum.SystemNotice, 0,
            szsender, szmsg,
            0, 0, 0,
            0, 0, 0);
    }

    public void RemoveChatMsg(int imsgid)
    {
        // Only the guild list is searched. The first entry with the id is removed, and the event
        // carries the normal channel id.
        for(int i = 0; i < m_GuildChatMsgs.Count; ++i)
        {
            if(m_GuildChatMsgs[i].m_iMsgID == imsgid )
            {   
                m_GuildChatMsgs.RemoveAt(i);
                if (RUIEventMgr.instance != null)
                    RUIEventMgr.instance.SendEvent("OnRecv_RemoveChat", m_iNormalChatRoomID);
                break;
            }
        }
    }

    public void AddChatMsg(int msgid, ChatRoomTypeEnum roomtype, 
        int iRoomID, ChatMessagetypeEnum type, 
        ulong italker, string talker, string szmsg, 
        int iReplayID, int iCurTroops, int iMaxTroops, 
        int iRemainedTime, float fCreatedTime, int iNumSendByMe)
    {
       

        ChatMsgData data = new ChatMsgData();
        data.m_iMsgID = msgid;
        data.m_ChatRoomType = roomtype;
        data.m_iChatRoomID = iRoomID;
        data.m_Messagetype = type;
        data.FromUserKey = italker;
        data.m_szTalker = talker;
        data.m_szChatMessage = szmsg;
        data.m_iReplayMsgID = iReplayID;

        data.m_iMaxTroops = iMaxTroops;
        data.m_iCurTroops = iCurTroops;

        
        data.m_iRemainedTime = iRemainedTime;
        data.m_fTimeCreated = fCreatedTime;
		data.m_fTimeGST = Time.realtimeSinceStartup;
        
        data.m_iSendingTroops = iNumSendByMe;

        // A troop request shows localized text in place of the text that was sent.
        if(type == ChatMessagetypeEnum.GuildChatTroopRequest)
        {
            data.m_szChatMessage = Localization.instance.Get("GuildRequestTroops");
        }
        
        // A room type other than guild or normal is not stored, yet OnAddChatMsg still runs and
        // the UI is still told.
        if(roomtype == ChatRoomTypeEnum.eRoomType_Guild)
        {
            m_GuildChatMsgs.Add(data);
        }
        else if(roomtype == ChatRoomTypeEnum.eRoomType_Normal)
        {
            m_NormalChatMsgs.Add(data);
        }
        
        OnAddChatMsg(data);
    }

    public void RemoveOldNotice()
    {
        // Looks only at the first notice. It is removed when more than 300 seconds have passed
        // since arrival, and kept otherwise.
        for(int i = 0; i < m_NormalChatMsgs.Count;++i)
        {
            if(m_NormalChatMsgs[i].m_Messagetype == ChatMessagetypeEnum.SystemNotice)
            {
                float fpassed = Time.realtimeSinceStartup - m_NormalChatMsgs[i].m_fTimeGST;  

                if(fpassed > 300) {
                    m_NormalChatMsgs.RemoveAt(i);
                }
                break;
            }
        }
    }
    
    /// <summary>
    /// Trims one entry per add. The cap holds as long as each add inserts one message, so a list
    /// can reach m_iMaxMsg+1 only before the trim.
    /// </summary>
    // A message of the server's guild board: id, room, kind, text, time and the sender's name,
    // decoration (category, title, grade) and object. It carries no talker key, replay or troops.
    public void AddChatMsg(int msgid, ChatRoomTypeEnum roomtype, int iRoomID, ChatMessagetypeEnum type,
        string text, int time, string talker, int category, int title, int grade, int objectId, int objectType)
    {
        // The time argument becomes the created time. Category, title, grade, object id and object
        // type are not passed on.
        AddChatMsg(msgid, roomtype, iRoomID, type, 0, talker, text, 0, 0, 0, 0, time, 0);
    }

    private void OnAddChatMsg(ChatMsgData msg)
    {
        // Both lists are checked on every add, and the oldest entry, at index 0, is dropped.
        // Example: with m_iMaxMsg 50, a 51st guild message removes the first one, and the event is
        // sent after trimming.
        if(m_GuildChatMsgs.Count > m_iMaxMsg)
        {
            m_GuildChatMsgs.RemoveAt(0);
        }
        
        if(m_NormalChatMsgs.Count > m_iMaxMsg)
        {
            m_NormalChatMsgs.RemoveAt(0);
        }
        
        if (RUIEventMgr.instance != null)
            RUIEventMgr.instance.SendEvent("OnRecv_ChatMsgAdd", msg);
    }
    
    public int GetNormalChannel()
    {
        return m_iNormalChatRoomID;
    }

    public void ChangeNormalChannel(int ichannel, bool bCreate = false)
    {
        // Switching channel keeps m_NormalChatMsgs as they are; the UI is told the new id.
        m_iNormalChatRoomID = ichannel;
        if (RUIEventMgr.instance != null)
            RUIEventMgr.instance.SendEvent("OnRecv_ChangeChatChannel", m_iNormalChatRoomID);
    }
    
    public void OnLeaveChannel(string szPlayerName)
    {
    }

    public void OnJoinChannel(string szPlayerName)
    {
    }
    
    public void OnTroopSendRecv(int imsgid, ChatRoomTypeEnum roomtype, ulong nSender)
    {
        ChatMsgData chatmsg = GetMsgData(imsgid, roomtype);
        if(chatmsg != null)
        {
            chatmsg.m_iCurTroops++;

            if(nSender == MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey )
            {
                chatmsg.m_iSendingTroops++;
                chatmsg.m_iWaitingTroops++;
            }

            if (RUIEventMgr.instance != null)
                RUIEventMgr.instance.SendEvent("OnChange_ChatMsgData", chatmsg);
        }
    }
    
    public ChatMsgData GetMsgData(int imsgid, ChatRoomTypeEnum roomtype)
    {
        // Any room type other than guild searches the normal list. The first match is returned, or
        // null if there is none.
        List<ChatMsgData> msgList = m_NormalChatMsgs;
        if(roomtype == ChatRoomTypeEnum.eRoomType_Guild)
        {
            msgList = m_GuildChatMsgs;
        }
        
        for(int i = 0; i < msgList.Count; ++i)
        {
            if(imsgid == msgList[i].m_iMsgID)
                return msgList[i];
        }

         return null;
    }
    
    public void OnLeaveGuild()
    {
        // Guild messages are dropped, and the normal list is kept.
        m_GuildChatMsgs.Clear(); 
    }
}
