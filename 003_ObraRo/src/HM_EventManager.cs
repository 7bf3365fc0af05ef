/*
 * Tracks running game events and the discount data tied to them. Every added event goes into a
 * flat list, while a per-type table keeps only the event with the highest count. That table drives
 * the event UI and the shop price discount. Login combo rewards, discounted shop object types and
 * extra diamonds per product are stored alongside it. All of this is cleared together when the
 * component is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One running event: its id and its count. For the shop price event, GetItemDcPrice reads the
/// count as a percent off.
/// </summary>
public class EventInfo
{
	public int m_EventId = 0;
	public int m_Count = 0;
	
	public EventInfo (int eventId, int count)
	{
		this.m_EventId = eventId;
		this.m_Count = count;
	}
}

/// <summary>
/// One login combo reward as passed to AddLoginComboReward; it only holds values.
/// </summary>
public class LoginComboRewardInfo
{
	public EventRewardTypeEnum m_EvtRewardType	= EventRewardTypeEnum.EVT_RWD_NONE;
	public int 					m_Count = 0;
	public ObjectTypeEnum		m_ObjectType = ObjectTypeEnum.NONE;
	public int					m_ObjectLv = 0;

	public LoginComboRewardInfo (EventRewardTypeEnum evtRewardType, int count, ObjectTypeEnum objType, int objLv)
	{
		m_EvtRewardType = evtRewardType;
		m_Count 		= count;
		m_ObjectType	= objType;
		m_ObjectLv		= objLv;
	}
}

public class MyEventManager : MonoBehaviour 
{

	/// <summary>
	/// Every added event, including several of one type and repeats of one id.
	/// </summary>
	private List<EventInfo> 						m_RunningAllEvents = new List<EventInfo>();
	/// <summary>
	/// For each event type, the entry with the largest count seen; this is what GetEventByEventType
	/// returns.
	/// </summary>
	private Dictionary<EventTypeEnum, EventInfo>	m_RunningMaxEventDict = new Dictionary<EventTypeEnum, EventInfo>();

	private List<LoginComboRewardInfo>				m_LoginComboRewards = new List<LoginComboRewardInfo>();
	private List<ObjectTypeEnum>					m_ShopDcObjType = new List<ObjectTypeEnum>();

	/// <summary>
	/// Extra diamonds per product id; the first value stored for an id is kept.
	/// </summary>
	private Dictionary<string, int>					m_DiaDCInfos = new Dictionary<string, int>();
	
	public static MyEventManager Instance
	{
		get
		{
			// Looked up lazily by GameObject name the first time it is needed; if that object is
			// absent the result is null, and the lookup runs again on the next access.
			if( null == _instance )
			{
				GameObject MyCommutityManager = GameObject.Find("MyCommutityManager");
				if(null != MyCommutityManager)
				{
					_instance = MyCommutityManager.GetComponent<MyEventManager>();
				}
			}
			
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}
	private static MyEventManager _instance = null;

	void OnDestroy() {
		ClearAllEvent ();
	}

	public void ClearAllEvent() {
		m_RunningAllEvents.Clear ();
		m_RunningMaxEventDict.Clear ();
		m_LoginComboRewards.Clear ();
		m_ShopDcObjType.Clear ();
		m_DiaDCInfos.Clear ();
	}

	public void AddEventInfo(int eventId, int count) {

		EventRewardXml eventRewardXml = MyGameManager.instance.m_XmlDb.m_EventRewardXmlDb.GetData (eventId);

		// Ids with no reward record are ignored and never tracked.
		if (eventRewardXml == null) {

			return;
		}

		EventTypeEnum evtType = eventRewardXml.m_EventType;

		EventInfo evtInfo = new EventInfo (eventId, count);

		m_RunningAllEvents.Add (evtInfo);

		if (m_RunningMaxEventDict.ContainsKey (evtType)) {

			EventInfo currEvtInfo = m_RunningMaxEventDict[evtType];

			// Only a strictly larger count takes over, so an equal count keeps the older event;
			// the UI is refreshed only when the entry changes.
			if (currEvtInfo.m_Count < count) {
				m_RunningMaxEventDict.Remove(evtType);
				m_RunningMaxEventDict.Add(evtType, evtInfo);

				MyUIManager.instance.m_EventUIManager.SetEventUI(evtType, count);
			}
		}
		else {
			m_RunningMaxEventDict.Add(evtType, evtInfo);
			
			MyUIManager.instance.m_EventUIManager.SetEventUI(evtType, count);
		}
	}

	public void DelEventInfo(int eventId) {
		
		EventRewardXml eventRewardXml = MyGameManager.instance.m_XmlDb.m_EventRewardXmlDb.GetData (eventId);
		
		if (eventRewardXml == null) {
			return;
		}

		// Only the first entry with this id is removed; the break also ends the loop before
		// RemoveAt shifts the later indexes.
		for (int ii = m_RunningAllEvents.Count, i = 0; i < ii; ++i) {
		
			EventInfo evtInfo = m_RunningAllEvents[i];
			
			if (eventId == evtInfo.m_EventId) {
				m_RunningAllEvents.RemoveAt(i);
				break;
			}
		}
		
		EventTypeEnum evtType = eventRewardXml.m_EventType;

		if (m_RunningMaxEventDict.ContainsKey (evtType)) {
		
			EventInfo savedEvtInfo = m_RunningMaxEventDict[evtType];
			
			// The type entry is dropped only when it is this event. No other running event of that
			// type takes its place until another AddEventInfo call.
			if (savedEvtInfo.m_EventId == eventId) {
				bool value = m_RunningMaxEventDict.Remove(evtType);
			}
		}
		
	}

	public EventInfo GetEventByEventType(EventTypeEnum evtType) {

		if (m_RunningMaxEventDict.ContainsKey (evtType)) {
			return m_RunningMaxEventDict[evtType];
		}

		return null;
	}

	public void AddLoginComboReward(EventRewardTypeEnum evtRewardType, int count, ObjectTypeEnum objType, int objLv) {
		m_LoginComboRewards.Add (new LoginComboRewardInfo(evtRewardType, count, objType, objLv));
	}

	/// <summary>
	/// Returns the internal list itself, so the caller sees later additions and the ClearAllEvent
	/// reset.
	/// </summary>
	public List<LoginComboRewardInfo> GetLobinComboRewardList() {
		return m_LoginComboRewards;
	}

	public void AddShopDcObject(ObjectTypeEnum objType) {
		m_ShopDcObjType.Add (objType);
	}

	/// <summary>
	/// Also the internal list, not a copy.
	/// </summary>
	public List<ObjectTypeEnum> GetShopDcEventObjectList() {
		return m_ShopDcObjType;
	}

	/// <summary>
	/// Outputs the base prices and returns false unless a shop price event is running and this
	/// object type is discounted. In that case rscType is the first of cash, gold or lumber with a
	/// positive base price. Each price is scaled by (100 - count) / 100, truncated and floored at
	/// 0: a count of 50 turns 75 gold into 37, and a count of 100 or more gives 0.
	/// </summary>
	public bool GetItemDcPrice(ShopItemXml shopxml, out RscTypeEnum rscType, out int icash, out int igold, out int ilumber) {

		icash 	= 0;
		igold 	= 0;
		ilumber = 0;

		rscType = RscTypeEnum.RSC_NONE;

		if (shopxml == null) {
			return false;
		}
	
		icash 	= shopxml.m_CashForBuy;
		igold 	= shopxml.m_GoldForBuy;
		ilumber = shopxml.m_LumberForBuy;

		EventInfo evtInfo = GetEventByEventType (EventTypeEnum.EVT_SHOP_PRICE_DC);

		if (evtInfo != null) {

			if (m_ShopDcObjType.Contains(shopxml.m_ObjType)) {
				
				if (0 < shopxml.m_CashForBuy) {
					rscType = RscTypeEnum.RSC_CASH;
				} 
				else if (0 < shopxml.m_GoldForBuy) {
					rscType = RscTypeEnum.RSC_GOLD;
				} 
				else if (0 < shopxml.m_LumberForBuy) {
					rscType = RscTypeEnum.RSC_LUMBER;
				}

				icash 	= Mathf.Max(0, (int)(shopxml.m_CashForBuy * ((100f - evtInfo.m_Count) / 100f)) );
				igold 	= Mathf.Max(0, (int)(shopxml.m_GoldForBuy * ((100f - evtInfo.m_Count) / 100f)) );
				ilumber	= Mathf.Max(0, (int)(shopxml.m_LumberForBuy * ((100f - evtInfo.m_Count) / 100f)) );

				return true;
			}
		}
		return false;
	}

	public void AddDiaDcInfo(string productId, int addedDia) {

		// Empty ids are not stored, and a repeated id keeps its first value.
		if (string.IsNullOrEmpty (productId)) {

			return;	
		}

		if (m_DiaDCInfos.ContainsKey (productId)) {

			return;
		}

		m_DiaDCInfos.Add (productId, addedDia);
	}

	/// <summary>
	/// An unknown or empty id gives 0 extra diamonds.
	/// </summary>
	public int GetDiaDcEvtPlusDia(string strProductId) {

		if (string.IsNullOrEmpty(strProductId)) {

			return 0;
		}
		if (m_DiaDCInfos.ContainsKey (strProductId)) {

			return m_DiaDCInfos[strProductId];
		}

		return 0;
	}
}
