/*
 * Shows one event reward. SetInfo hides all five reward widgets, then activates only the ones that
 * match the reward type and fills them with the amount or the item. Reward types not handled below
 * leave everything hidden.
 */
using UnityEngine;

public class UIEventReward : MonoBehaviour {
	public GameObject m_OneRscCostUI;
	public GameObject m_TwoRscConstUI01;
	public GameObject m_TwoRscConstUI02;
	public GameObject m_GachaItemGO;
	public GameObject m_StaminaGO;

	//1. Initialize
	public void SetInfo( EventRewardTypeEnum evtRewardType, int val, ObjectTypeEnum objType, int objLv )
	{
		// Hiding everything first stops widgets from an earlier call from staying visible.
		RscTypeEnum rscType = RscTypeEnum.RSC_NONE;
		NGUITools.SetActive(m_OneRscCostUI, false);
		NGUITools.SetActive(m_TwoRscConstUI01, false);
		NGUITools.SetActive(m_TwoRscConstUI02, false);
		NGUITools.SetActive(m_GachaItemGO, false);
		NGUITools.SetActive(m_StaminaGO, false);
		
		if (evtRewardType == EventRewardTypeEnum.Rsc_Cash ||
			evtRewardType == EventRewardTypeEnum.Rsc_Gold ||
			evtRewardType == EventRewardTypeEnum.Rsc_Lumber ||
		    evtRewardType == EventRewardTypeEnum.Medal )
		{
			NGUITools.SetActive(m_OneRscCostUI, true);
			if(evtRewardType == EventRewardTypeEnum.Rsc_Cash)
				rscType = RscTypeEnum.RSC_CASH;
			else if(evtRewardType == EventRewardTypeEnum.Rsc_Gold)
				rscType = RscTypeEnum.RSC_GOLD;
			else if(evtRewardType == EventRewardTypeEnum.Rsc_Lumber)
				rscType = RscTypeEnum.RSC_LUMBER;
			else if(evtRewardType == EventRewardTypeEnum.Medal)						rscType = RscTypeEnum.RSC_NORMAL_MEDAL;
			// This is always true here, since each of the four types above sets a resource type.
			if(rscType != RscTypeEnum.RSC_NONE)
			{
				ResourceCostUI rscUI = m_OneRscCostUI.GetComponent<ResourceCostUI>();
				if(null != rscUI)
				{
					rscUI.SetCost(rscType, val, false);
				}
			}
		}
		else if (evtRewardType == EventRewardTypeEnum.Rsc_GoldLumber)
		{
			NGUITools.SetActive(m_TwoRscConstUI01, true);
			NGUITools.SetActive(m_TwoRscConstUI02, true);
			
			ResourceCostUI rscUI = m_TwoRscConstUI01.GetComponent<ResourceCostUI>();
			if(null != rscUI)
			{
				// Gold and lumber both show the same val.
				rscUI.SetCost(RscTypeEnum.RSC_GOLD, val, false);
			}
			
			rscUI = m_TwoRscConstUI02.GetComponent<ResourceCostUI>();
			if(null != rscUI)
			{
				rscUI.SetCost(RscTypeEnum.RSC_LUMBER, val, false);
			}
		}
		else if (evtRewardType == EventRewardTypeEnum.GachaItem)
		{
			NGUITools.SetActive(m_GachaItemGO, true);
			ItemIcon itemIcon = m_GachaItemGO.GetComponent<ItemIcon>();
			if(null != itemIcon)
			{
				// objType and objLv are read only for this reward type.
				itemIcon.SetItem(objType, objLv);
			}
		}
		else if(evtRewardType == EventRewardTypeEnum.Stamina)
		{
			NGUITools.SetActive(m_StaminaGO, true);
			// Only direct children are searched, and only the first one with a UILabel gets the
			// text.
			foreach(Transform t in m_StaminaGO.transform)
			{
				UILabel lRewardValue = t.gameObject.GetComponent<UILabel>();	
				if(null != lRewardValue)
				{
					lRewardValue.text = MyUIManager.GetHundredNumberString(val);
					break;
				}
			}
		}
	}
}
