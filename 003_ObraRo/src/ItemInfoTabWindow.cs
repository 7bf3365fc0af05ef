/*
 * Fills the detailed tab of the item window for the target item of its parent window, which is
 * either a hero or an enchant building. OnActiveTabWindow, rerun by OnRecvItemChange, hides the
 * enchant-level hints, refreshes the compare gauges, clears candidates, sets which buttons show,
 * updates the level hint and loads a localized description. The change and add-exp buttons switch
 * tabs, while withdraw sends a network request under MyUIManager's net lock.
 */
using UnityEngine;

public class ItemInfoTabWindow : ItemTabWindowBase
{
	public GameObject m_BtnItemInfoEnable;
	public GameObject m_BtnItemInfoDisable;
	public GameObject m_BtnItemWithdrawEnable;
	public GameObject m_BtnItemWithdrawDisable;
	public GameObject m_BtnItemEquipEnable;
	public GameObject m_BtnItemChangeEnable;
	public GameObject m_BtnItemAddExpEnable;
	public GameObject m_BtnItemAddExpDisable;
	public GameObject m_BtnItemAddExpMaxLevel;
	public GameObject m_LabelDescription;

	public GameObject m_EnchantEnoughGO;
	public GameObject m_EnchantNotEnoughGO;
	public GameObject m_LabelEnchantEnought01;
	public GameObject m_LabelEnchantNotEnought01;

	// Use this for initialization
	void Awake()
	{
		// Tags this component as the DETAILED tab through the inherited m_TabType.
		m_TabType = ItemWinTabType.DETAILED;
	}

	public override void OnActiveTabWindow()
	{
		base.OnActiveTabWindow();

		// Both hints start hidden because UpdateEnchantEnoughInfo turns one on only for an ENCHANT
		// window with a target item.
		NGUITools.SetActiveSelf(m_EnchantEnoughGO, false);
		NGUITools.SetActiveSelf(m_EnchantNotEnoughGO, false);

		UpdateCompareUI();

		ClearCandidateItems();

		UpdateBtnState();
		UpdateEnchantEnoughInfo();

		if (m_LabelDescription)
		{
			UILabel lbl = m_LabelDescription.GetComponent<UILabel>();
			if (lbl)
			{
				GachaItem item = GetTargetItem();
				if (item == null)
				{
					lbl.text = string.Empty;
				}
				else
				{
					// The key is the item's type name plus "_Description", so a type X reads
					// "X_Description".
					string localID = item.m_ObjectType.ToString() + "_Description";
					lbl.text = Localization.instance.Get(localID);
				}
			}
		}
	}

	/// <summary>
	/// Without a target item, the info, withdraw and add-exp buttons hide, their disabled twins
	/// show, and the change button hides; the equip button appears only in this case. With a
	/// target, max level needs an exact match with GetMaxLevel: level 5 of max 5 hides add-exp and
	/// shows the max-level marker, and the disabled add-exp stays hidden.
	/// </summary>
	void UpdateBtnState()
	{
		bool isActiveItem = true;
		GachaItem targetItem = GetTargetItem();
		if (targetItem == null)
		{
			isActiveItem = false;
		}

		// info
		if (m_BtnItemInfoEnable)
			NGUITools.SetActiveSelf(m_BtnItemInfoEnable, isActiveItem);
		if (m_BtnItemInfoDisable)
			NGUITools.SetActiveSelf(m_BtnItemInfoDisable, !isActiveItem);


		// equip  
		if (m_BtnItemEquipEnable)
			NGUITools.SetActiveSelf(m_BtnItemEquipEnable, !isActiveItem);

		// attach change
		if (m_BtnItemChangeEnable)
			NGUITools.SetActiveSelf(m_BtnItemChangeEnable, isActiveItem);

		// attach withdraw
		if (m_BtnItemWithdrawEnable)
			NGUITools.SetActiveSelf(m_BtnItemWithdrawEnable, isActiveItem);
		if (m_BtnItemWithdrawDisable)
			NGUITools.SetActiveSelf(m_BtnItemWithdrawDisable, !isActiveItem);

		// attach addexp
		bool bMaxLevel = false;
		if (targetItem != null)
		{
			if (targetItem.m_Level == targetItem.GetMaxLevel())
				bMaxLevel = true;
		}

		if (m_BtnItemAddExpEnable)
		{
			NGUITools.SetActiveSelf(m_BtnItemAddExpEnable, isActiveItem && false == bMaxLevel);
		}
		if (m_BtnItemAddExpDisable)
		{
			NGUITools.SetActiveSelf(m_BtnItemAddExpDisable, !isActiveItem);
		}
		if (m_BtnItemAddExpMaxLevel)
		{
			NGUITools.SetActiveSelf(m_BtnItemAddExpMaxLevel, bMaxLevel);
		}
	}

	/// <summary>
	/// Only an ENCHANT window with a target item shows the gauges and the stat comparison, both
	/// built from the parent AI's record type and level; every other case hides both.
	/// </summary>
	void UpdateCompareUI()
	{
		ItemWinType winType = GetWinType();
		if (winType == ItemWinType.ENCHANT)
		{
			GachaItem item = GetTargetItem();
			if (item == null)
			{
				if (m_CompareGages)
					NGUITools.SetActiveSelf(m_CompareGages, false);
				if (m_CompareStatInfos)
					NGUITools.SetActiveSelf(m_CompareStatInfos, false);
				return;
			}
			AIObject pAI = GetParentAI();
			if (m_CompareGages)
			{
				NGUITools.SetActiveSelf(m_CompareGages, true);
				InfoGages pgages = m_CompareGages.GetComponent<InfoGages>();
				if (pgages)
				{
					pgages.SetGages(pAI, pAI.m_AIRecord.m_ObjectTypeEnum, pAI.Level, false, false, false);
				}
			}
			if (m_CompareStatInfos)
			{
				AIObject pAI2 = GetParentAI();
				NGUITools.SetActiveSelf(m_CompareStatInfos, true);
				CompareStatInfo pinfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
				if (pinfo)
				{
					pinfo.UpdateCompareEnchantStatInfos(pAI2.m_AIRecord.m_ObjectTypeEnum, pAI2.Level, ObjectTypeEnum.NONE, 1);
				}
			}
		}
		else
		{
			if (m_CompareGages)
				NGUITools.SetActiveSelf(m_CompareGages, false);
			if (m_CompareStatInfos)
				NGUITools.SetActiveSelf(m_CompareStatInfos, false);
		}
	}

	public void OnClickInfoBtn()
	{
		GachaItem target = GetTargetItem();
		if (target != null)
		{
			MyUIManager.instance.OpenInfoWindowItem(null, target, false);
		}
	}

	public void OnClickChangeBtn()
	{
		MyUIManager.instance.ItemMainWin.ChangeTabWindow(ItemWinTabType.ADDITEM);
	}
	public void OnClickAddExpBtn()
	{
		MyUIManager.instance.ItemMainWin.ChangeTabWindow(ItemWinTabType.ENCHANT);
	}

	//enchant module
	public void OnClickWithdrawBtn()
	{
		// A pending request blocks further withdraws until the reply clears the lock.
		if (MyUIManager.instance.m_bNetLock) return;
		GachaItem target = GetTargetItem();
		if (target == null)
			return;
		UsingGachaItem usingitem = target as UsingGachaItem;

		// Stays 0 when the target is not a UsingGachaItem, and the hero request then carries 0.
		int infoguid = 0;

		int targetGuid = 0;
		if (usingitem != null)
			infoguid = (int)usingitem.m_UniqueID;

		// The lock is set only where a packet goes out (not for a missing hero or parent, or
		// another window type); the reply clears it.
		ItemWinType parentType = GetWinType();
		if (parentType == ItemWinType.HERO)
		{
			// hero item
			GachaItem hero = GetParentHero();
			if (hero != null)
			{
				MyUIManager.instance.m_bNetLock = true;
				GamePacketSend.instance.SendItemSlot((int)hero.m_UniqueID, hero.m_ObjectType, 0, 0, infoguid);
			}
		}
		else if (parentType == ItemWinType.ENCHANT)
		{
			// building inventory
			AIBuilding parentAI = GetParentAI() as AIBuilding;
			if (parentAI)
			{
				// The enchant request carries an ID built by GenerateID.MakeUID from the
				// building's unique ID, the PARENT relation and the building type, plus the type
				// again as its own argument.
				int userdata = (int)GenerateID.MakeUID(parentAI.m_IO.m_UniqueId, Relation.PARENT, (int)parentAI.m_AIRecord.m_ObjectTypeEnum);
				MyUIManager.instance.m_bNetLock = true;
				GamePacketSend.instance.SendEnchantRequest(0, (int)target.m_UniqueID, userdata, (int)parentAI.m_AIRecord.m_ObjectTypeEnum);
			}
		}
	}

	public override void OnRecvItemChange()
	{
		OnActiveTabWindow();
	}

	/// <summary>
	/// Acts only for ENCHANT windows. Both labels are emptied first; then the localized
	/// "RequireLevelDescription_1" format gets the item's level, so level 3 fills it with "3". The
	/// text goes to whichever of the enough or not-enough labels matches.
	/// </summary>
	void UpdateEnchantEnoughInfo()
	{
		// Enough Info
		ItemWinType parentType = GetWinType();
		if (parentType == ItemWinType.ENCHANT)
		{
			UILabel lenough1 = m_LabelEnchantEnought01.GetComponent<UILabel>();
			UILabel lnot1 = m_LabelEnchantNotEnought01.GetComponent<UILabel>();
			lenough1.text = string.Empty;
			lnot1.text = string.Empty;

			GachaItem targetItem = GetTargetItem();
			if (targetItem != null)
			{
				string strlocal = Localization.instance.Get("RequireLevelDescription_1");

				string result = string.Format(strlocal, targetItem.m_Level.ToString());

				AIObject pAI = GetParentAI();

				// "Enough" holds when the building's level is at or above the item's level; an
				// equal level counts as enough.
				if (pAI.Level >= targetItem.m_Level)
				{
					NGUITools.SetActiveSelf(m_EnchantEnoughGO, true);
					NGUITools.SetActiveSelf(m_EnchantNotEnoughGO, false);
					lenough1.text = result;
				}
				else
				{
					NGUITools.SetActiveSelf(m_EnchantEnoughGO, false);
					NGUITools.SetActiveSelf(m_EnchantNotEnoughGO, true);
					lnot1.text = result;
				}
			}
		}
	}
}
