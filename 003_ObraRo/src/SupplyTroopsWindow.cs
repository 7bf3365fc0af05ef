/*
 * Popup for answering another player's troop-support request that arrives as a chat message.
 * OpenSupplyTroopsWindow stores the message ID, room type and the player's own send count, fills
 * the receiver and count labels, then fills the unit slots. MyUIManager.instance.m_bUseTimeProduce
 * picks one of two paths: units already produced at the camp, or units bought with resources. The
 * same flag decides what a slot click does: send a time-help packet at once, or run a resource
 * check in a coroutine before sending a help packet. Each frame the countdown label is refreshed,
 * and the "OnChange_ChatMsgData" event refreshes the labels, slots and resources for the open
 * message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//	군대 지원 창 클래스
public class SupplyTroopsWindow : BasePopupWindow
{
	//	보유한 현금 표시 라벨
	public GameObject m_MyCashLabel;
	//	보유한 목재 표시 라벨
	public GameObject m_MyWoodLabel;
	//	보유한 골드 표시 라벨
	public GameObject m_MyGoldLabel;

	//	지원 유닛 받는 사람 이름
	public GameObject m_LabelReceiverName;
	//	내가 지원해준 횟수
	public GameObject m_LabelMySupply;
	//	총 지원 횟수
	public GameObject m_LabelTotalSupply;
	//	만료까지 남은 시간
	public GameObject m_LabelRemainedTime;

	//	내가 지원해준 횟수 숫자(NonSerialized)
	[System.NonSerialized]
	private int m_iNumSend;

	/// <summary>
	/// ID of the chat message being answered. While it is 0, both send paths return without sending
	/// anything.
	/// </summary>
	[System.NonSerialized]
	private int m_iChatMsgDataID;
	/// <summary>
	/// Used together with the message ID to look up the live message in the chat data manager.
	/// </summary>
	[System.NonSerialized]
	private ChatRoomTypeEnum m_roomType;

	//	유닛 슬롯 리스트
	//	여기에 입력한 갯수만큼 UI가 뜬다.
	//	해당 슬롯에 들어갈 UI 프리팹을 입력해주면, 리스트 갯수만큼 그 UI를 생성해서 넣어준다.
	public List<GameObject> m_ListCampUnitSlot = new List<GameObject>();

	void Start()
	{
		// Routes "OnChange_ChatMsgData" events to OnRUIEvent on this object; the returned flag is
		// not checked.
		bool bRet = RUIEventMgr.instance.AddReceiver("OnChange_ChatMsgData", this.gameObject);
	}

    // Update is called once per frame
    void Update()
	{
        UpdateRemainedTime();
    }

	protected override void OnDeactivate()
	{
		Reset();
	}

	protected override void OnOpenWindow()
	{
		UpdateMyRsc();
	}

	protected void Reset()
	{

	}

	public void OpenSupplyTroopsWindow(BasePopupWindow prev, ChatMsgData data)
	{
		ActivateAndWaitInit(prev);

		// These fields must be set before anything else runs, because UpdateRemainedTime and both
		// send paths look the message up through them.
		m_iChatMsgDataID = data.m_iMsgID;
		m_roomType = data.m_ChatRoomType;
		// Seeding the local counter from the message means SelectUnit's cap of 5 also counts sends
		// made before the window opened.
		m_iNumSend = data.m_iSendingTroops;		//	My Help count

		UpdateChatMsgData(data);

		if (MyUIManager.instance.m_bUseTimeProduce == true)
		{
			SetProducedUnitList();
		}
		else
		{
			SetSupplyUnitList();
		}

		StartBodyOpen();
	}

	//	보유한 자원을 UI에 갱신한다.
	private void UpdateMyRsc()
	{
		//	게임 메뉴 상단 UI의 현재 자원 UI 갱신
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

		GameClient client = MyGameManager.instance.m_ActivePlayer;

		//	골드
		if (m_MyGoldLabel != null)
		{
			UILabel GoldUILabel = m_MyGoldLabel.GetComponent<UILabel>();
			if (GoldUILabel != null)
			{
				GoldUILabel.text = MyUIManager.GetHundredNumberString(client.m_Gold);
			}
		}

		//	목재
		if (m_MyWoodLabel != null)
		{
			UILabel WoodUILabel = m_MyWoodLabel.GetComponent<UILabel>();
			if (WoodUILabel != null)
			{
				WoodUILabel.text = MyUIManager.GetHundredNumberString(client.m_Lumber);
			}
		}

		//	캐시
		if (m_MyCashLabel != null)
		{
			UILabel CashUILabel = m_MyCashLabel.GetComponent<UILabel>();
			if (CashUILabel != null)
			{
				CashUILabel.text = MyUIManager.GetHundredNumberString(client.GetCash());
			}
		}
	}

	//	iCampLevel(주둔지 레벨)에서 사용할 수 없는 제조창 슬롯인지 체크, 즉, 슬롯이 잠금 상태인지를 체크
	bool IsEnableUnit(ObjectTypeEnum objtype, int islot, int iCampLevel)
	{
		// A slot is open only when its index is below the camp level. For example, level 3 opens
		// slots 0 to 2, and slot 3 returns false.
		if (islot >= iCampLevel)
		{
			return false;
		}

		return true;
	}

	//	시간 생산형 유닛
	void SetProducedUnitList()
	{
		//	슬롯을 초기화한다.
		for (int i = 0; i < m_ListCampUnitSlot.Count; i++)
		{
			CampUnitButton item = m_ListCampUnitSlot[i].GetComponent<CampUnitButton>();

			// Every slot is cleared and unlocked first, so slots that no item maps to stay empty.
			// Every list entry must carry a CampUnitButton.
			item.Reset();
			item.SetEventReceiver(this.gameObject);
			item.SetLock(false);
		}

		AIObject aiobject = MyGameManager.instance.m_ActivePlayer.getCampMainBase();
		if (aiobject == null)
			return;

		AIArmyCamp armycamp = aiobject as AIArmyCamp;
		if (armycamp == null)
			return;

		ItemManager itemmgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		
		// Only MOVEUNIT vehicle items equipped on the camp's main base are shown. Each item's
		// listIndex chooses its slot, and indexes outside the list are skipped.
		List<UsingGachaItem> listItems = itemmgr.GetEquipedObject(aiobject.m_IO.m_UniqueId);
		foreach (UsingGachaItem item in listItems)
		{
			if (item.m_ObjectGroup != ObjectGroupEnum.MOVEUNIT)
				continue;

			if (item.m_ObjectCommonType != (int)ObjectTypeEnum.VEHICLE)
				continue;

			if (item.listIndex < 0)
				continue;

			if (item.listIndex >= m_ListCampUnitSlot.Count)
				continue;

			if (m_ListCampUnitSlot[item.listIndex] == null)
				continue;

			CampUnitButton CampButton = m_ListCampUnitSlot[item.listIndex].GetComponent<CampUnitButton>();
			if (CampButton == null)
				continue;

			int iAmount = MyUIManager.instance.GetMyTotalCampUnit(item.m_ObjectType);
			CampButton.SetQIcon(item.m_ObjectType, item.m_Level, iAmount);
			CampButton.SetEventReceiver(this.gameObject);

			// A unit type with none on hand is shown locked, with 0 as the required level.
			if (iAmount < 1)
			{
				CampButton.SetUnitLock(true, 0);
			}
			else
			{
				CampButton.SetLock(false);
			}
		}
	}

	//	군대 지원으로 보내는 유닛
	void SetSupplyUnitList()
	{
		//	보호막 레벨
		int iMaxFences = 1;

		//	내 주둔지 레벨을 기준으로 구분한다.
		AIObject aiobject = MyGameManager.instance.m_ActivePlayer.getCampMainBase();
		// With no main base, the level stays 0 and UniqueId stays 0, so only items whose parent ID
		// is 0 pass the filter below.
		int CampMainBaseLevel = 0;
		ulong UniqueId = 0;

		if (aiobject != null)
		{
			//	내 주둔지 레벨을 기준으로 구분한다.
			CampMainBaseLevel = aiobject.Level;
			UniqueId = aiobject.m_IO.m_UniqueId;
		}

		//	보호막 최대 레벨
		AIRecordXml FenceData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(ObjectTypeEnum.HABITAT_DEFENSE);
		if (FenceData != null)
		{
			// The defense type's max level, 1 if there is no record, is passed to
			// GetEnableCampLevel to find which level unlocks a locked unit.
			iMaxFences = FenceData.m_MaxLevel;
		}

		for (int i = 0; i < m_ListCampUnitSlot.Count; i++)
		{
			CampUnitButton item = m_ListCampUnitSlot[i].GetComponent<CampUnitButton>();

			item.Reset();
			item.SetEventReceiver(this.gameObject);
			item.SetLock(false);
		}

		ItemManager itemmgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

		for (int i = 0; i < itemmgr.m_UsingItems.Count; i++)
		{
			if (itemmgr.m_UsingItems[i].m_ParentAIO != UniqueId)
				continue;

			UsingGachaItem item = itemmgr.m_UsingItems[i];
			if (item.m_ObjectGroup != ObjectGroupEnum.MOVEUNIT)
				continue;

			if (item.listIndex < 0)
				continue;

			if (item.listIndex >= m_ListCampUnitSlot.Count)
				continue;

			CampUnitButton CampButton = m_ListCampUnitSlot[item.listIndex].GetComponent<CampUnitButton>();
			CampButton.SetGachaItem(item);
			CampButton.SetEventReceiver(this.gameObject);

			// A unit the current camp level allows is unlocked. Otherwise the slot is locked and
			// shows the camp level needed.
			if (MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.IsEnableUnit(item.m_ObjectType, ObjectTypeEnum.HABITAT_DEFENSE, CampMainBaseLevel))
			{
				CampButton.SetLock(false);
			}
			else
			{
				int iCampLevel = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetEnableCampLevel(item.m_ObjectType, ObjectTypeEnum.HABITAT_DEFENSE, iMaxFences);

				CampButton.SetUnitLock(true, iCampLevel);
			}
		}
	}

	//	유닛 선택 버튼 클릭
	void OnSelectUnitBtn(GameObject sender)
	{
		// This is the same flag that chose how the slots were filled, so the click handler always
		// matches the slot contents.
		if (MyUIManager.instance.m_bUseTimeProduce == true)
		{
			TrySendUnit(sender);
		}
		else
		{
			StartCoroutine(SelectUnit(sender));
		}
	}

	void TrySendUnit(GameObject sender)
	{
		if (this.m_iChatMsgDataID == 0)
			return;

		CampUnitButton unitWindow = sender.GetComponent<CampUnitButton>();
		if (unitWindow == null)
			return;

		ChatMsgData item = MyUIManager.instance.m_ChatDataManager.GetMsgData(this.m_iChatMsgDataID, this.m_roomType);
		// Sends only while the live message's count is below both 5 and its own maximum;
		// m_iNumSend plays no part here.
		if (item != null && item.m_iSendingTroops < 5 && item.m_iSendingTroops < item.m_iMaxTroops)
		{
			GamePacketSend.Chat_Guide.Time_Helping(this.m_iChatMsgDataID, (int)unitWindow.GetItemType(), item.m_iChatRoomID);
		}
	}

	IEnumerator SelectUnit(GameObject sender)
	{
		if (this.m_iChatMsgDataID == 0)
			yield break;

		CampUnitButton unitbtn = sender.GetComponent<CampUnitButton>();

		if (unitbtn.m_Item == null)
			yield break;

		//	메뉴에 표시된 가격을 게임 쓰레드에서 체크
		RscTypeEnum RscType = RscTypeEnum.RSC_NONE;
		int RscAmount = 0;

		MyUIManager.instance.GetProduceUnitPrice(unitbtn.m_Item.m_ObjectType, unitbtn.m_Item.m_Level, out RscType, out RscAmount);

		// The price comes in a single resource, and the other two stay 0. For example, RSC_GOLD
		// with 300 gives cash 0, gold 300 and wood 0.
		int iConsumeCash = (RscType == RscTypeEnum.RSC_CASH) ? RscAmount : 0;
		int iConsumeGold = (RscType == RscTypeEnum.RSC_GOLD) ? RscAmount : 0;
		int iConsumeWood = (RscType == RscTypeEnum.RSC_LUMBER) ? RscAmount : 0;

		// Waits for the resource check to finish; its result is then read from TemptationManager's
		// static fields.
		yield return StartCoroutine(TemptationManager.CheckRsc(null, iConsumeCash, iConsumeGold, iConsumeWood));

		if (TemptationManager.m_bRet == false)
			yield break;

		// The cash amount is replaced by the figure the check left behind, which can differ from
		// the listed price.
		iConsumeCash = TemptationManager.m_iCash;

		// Counts every click that passed the resource check, so a sixth click still goes through
		// the check but sends no packet.
		m_iNumSend += 1;

		if (m_iNumSend <= 5)	//	최대치를 초과해서 보냈다면, 서버에 패킷을 보내지 않는다. (스팸 방지)
		{
			GamePacketSend.Chat_Guide.Help(this.m_iChatMsgDataID, unitbtn.m_Item.m_ObjectType, unitbtn.m_Item.m_Level, iConsumeCash, iConsumeGold, iConsumeWood, MyUIManager.instance.GetAllSilos());
		}
	}

	//	지원 보낼 사람 관련 UI 갱신
	void UpdateChatMsgData(ChatMsgData item)
	{
		UILabel Label = null;
		
		if (m_LabelReceiverName != null)
		{
			LabelSelector TargetLabel = m_LabelReceiverName.GetComponent<LabelSelector>();

			TargetLabel.SetText(item.m_szTalker);
		}

		if (m_LabelMySupply != null)
		{
			//	My Help count
			Label = m_LabelMySupply.GetComponent<UILabel>();
			// The fixed 5 is the same per-player cap enforced in TrySendUnit and SelectUnit.
			Label.text = item.m_iSendingTroops.ToString() + "/" + 5.ToString();
		}

		if (m_LabelTotalSupply != null)
		{
			Label = m_LabelTotalSupply.GetComponent<UILabel>();
			Label.text = item.m_iCurTroops.ToString() + "/" + item.m_iMaxTroops.ToString();
		}
	}

	void UpdateRemainedTime()
	{
		ChatMsgData item = MyUIManager.instance.m_ChatDataManager.GetMsgData(this.m_iChatMsgDataID, this.m_roomType);
		if (item != null)
		{
			if (m_LabelRemainedTime != null)
			{
				//	update time
				float RemainTime = item.m_iRemainedTime - (Time.realtimeSinceStartup - item.m_fTimeCreated);
				if (RemainTime < 0)
				{
					RemainTime = 0;
				}

				UILabel TimeLabel = m_LabelRemainedTime.GetComponent<UILabel>();
				// The cast truncates fractional seconds before formatting.
				TimeLabel.text = MyUIManager.GetTimeString((int)RemainTime);
			}
		}
	}

	// when occur any event which is registered for this window, 
	// event is passed to this Window object automatically
	public void OnRUIEvent(RUIEvent eventobj)
	{
		//	창이 닫혀있다면, 이벤트를 처리할 필요없다.
		if (this.gameObject.activeSelf == false)
		{
			return;
		}

		if (eventobj.m_szEventName == "OnChange_ChatMsgData")
		{
			ChatMsgData cm = (ChatMsgData)eventobj.m_objArg;

			// Only changes to the message this window has open are applied.
			if (cm.m_iMsgID == this.m_iChatMsgDataID)
			{
				UpdateChatMsgData(cm);

				// Only the produced-unit list is rebuilt here, since the amounts on hand can
				// change; the supply list is left as it was filled on opening.
				if (MyUIManager.instance.m_bUseTimeProduce == true)
				{
					SetProducedUnitList();
				}

				UpdateMyRsc();
			}
		}
	}
}
