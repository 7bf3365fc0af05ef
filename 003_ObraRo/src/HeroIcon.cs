using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 영웅 아이템의 아이콘의 정보를 표시한다.
/// </summary>
public class HeroIcon : GachaItemIcon {
	#region inspector
	public GameObject m_NoHeroAltarMark = null;													// 현재 선택한 아지트 안에 영웅석이 하나도 없을 때를 표시
	public GameObject m_EmptyMark = null;														// 슬릇이 비어있을 때 표시함
	#endregion
		
	#region member variable
	public List<GameObject>	m_HeroBuffObjs = new List<GameObject>();							// 영웅 버프아이콘 오브젝트들

	[System.NonSerialized]
	public AIObject m_parentAI;																	// 소속된 영웅 슬롯
	#endregion
	
#region MonoBehaviour
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
#endregion	
	
	public void SetHero(GachaItem item, bool bLock = false, AIObject heroAltar = null) {
		m_parentAI = heroAltar;

		if(bLock) {
			// A locked slot keeps its previous icon content, and only its state is changed to
			// DISABLED.
			SetState(GachaIconState.DISABLED);
		}
		else if( item == null) {
			// An empty slot is first reset to NONE through SetItem, and only then marked EMPTY;
			// SetItem does not change the state, so this order matters.
			SetHero(ObjectTypeEnum.NONE, 0);
			SetState(GachaIconState.EMPTY);
		}
		else {
			SetState(GachaIconState.ENABLED);
			// The state is set before SetItem, because SetItem resets the click flag to true.
			SetHero(item.m_ObjectType, item.m_Level);
		}

		// This is assigned after SetHero, because SetItem clears m_DataItem.
		m_DataItem = item;

		if(item != null) {
			InitBuffs(item.m_ObjectType, item.m_Level, item.m_UniqueID, item.m_bEquipped);
		}

		// 아지트 설정이 되어있고, 아지트에 장착된 HeroIcon객체가 없는 경우 slot empty만 표시
		
		// 원래는 아지트가 선택되었을때 774, 252, 300, 311이런 값들을 가지고 있어야 하지만
		// 여기서는 확인할 수가 없기 때문에 아지트 객체가 셋되어오는 것으로 판별한다.
		bool bShowNoAltarMark = true;
		// An altar object being passed in stands for an altar having been selected.
		if(heroAltar == null) {
			bShowNoAltarMark = false;
		}

		if(m_EmptyMark != null) {
			if(bShowNoAltarMark && item == null) {
				NGUITools.SetActive(m_EmptyMark, true);
			} else {
				NGUITools.SetActive(m_EmptyMark, false);
			}
		}

		if(m_NoHeroAltarMark != null) {
			// When no altar is given, the no-altar mark is shown instead of the empty mark.
			NGUITools.SetActive (m_NoHeroAltarMark , !bShowNoAltarMark );
		}
	}
	
	// 소속된 아지트가 없는 경우 
	public void SetHero(ObjectTypeEnum objtype, int ilevel) {
		SetItem(objtype, ilevel, true);
		InitBuffs(objtype, ilevel, 0, false);
	}
	
	// HeroIcon의 장착버프 초기화
	private void InitBuffs(ObjectTypeEnum heroObjType, int iHeroLevel, ulong nHeroItemID, bool bIsUsingHero) {
		int iIconGrade = 0, iIconLevel = 0;
		bool bRetIconLevel = MyUIManager.instance.GetGachaGradeLevel(heroObjType, iHeroLevel, out iIconGrade, out iIconLevel);	

		// 리셋은 실패할 가능성은 없지만 차후 슬롯이 늘어나도 보이지 않도록 처리함
		for(int i=0;i<m_HeroBuffObjs.Count;i++) {
			BuffSkillItemIcon iconScript = m_HeroBuffObjs[i].GetComponent<BuffSkillItemIcon>();
			iconScript.SetBuffItem(ObjectTypeEnum.NONE, 0, true);
			iconScript.m_DataItem = null;
			iconScript.SetEventMsg(this.gameObject, "OnClickHeroBuffButton");

			if(i < iIconGrade) {
				if(iIconGrade > 0) {
					iconScript.SetState(GachaIconState.EMPTY);		// 등급만큼의 슬롯에 슬롯 비어있음 표시
				} else {
					iconScript.SetState(GachaIconState.DISABLED);
				}
			} else {
				iconScript.SetState(GachaIconState.DISABLED);
			}
		}
		
		// 아이템 ID가 0이 아니면 해당 영웅카드에 붙어있는 스킬을 읽어서 각 스킬을 버프 슬롯에 넣는다.
		if(nHeroItemID != 0) {
			// 영웅의 개체 정보에 임베딩된 버프 스킬 얻어옴
			List<UsingGachaItem> buffList = MyGameManager.instance.m_ActivePlayer.m_InvenData.FindUsingGachaSkillItems(nHeroItemID, bIsUsingHero);
			// Embedded buffs fill the slots from the first one, in list order. Entries beyond the
			// slot count are ignored, even when a slot is disabled by grade.
			for(int i=0;i<m_HeroBuffObjs.Count;i++) {
				if(buffList != null) {		// 임베딩 정보가 있으면
					if(i < buffList.Count) {	// 장착된 영웅 우측 버프 슬릇의 개수 만큼
						BuffSkillItemIcon iconScript = m_HeroBuffObjs[i].GetComponent<BuffSkillItemIcon>();
						iconScript.SetState(GachaIconState.ENABLED);
						iconScript.SetBuffItem(buffList[i].m_ObjectType, buffList[i].m_Level, true);
						iconScript.m_DataItem = buffList[i];
						iconScript.SetEventMsg(this.gameObject, "OnClickHeroBuffButton");
					}
				}
			}		
		}
	}

	// 영웅슬롯.. 클릭했을 때 소속된 각 버프슬롯의 정보를 받아옴
	private	void OnClickHeroBuffButton(GachaItemIcon icon) {		
		// If the clicked icon is not one of the buff slots, the index defaults to 0.
		int iIndex = 0;
		for(int i=0;i<m_HeroBuffObjs.Count;++i) {
			if(m_HeroBuffObjs[i] == null)
				continue;

			if(m_HeroBuffObjs[i] == icon.gameObject) {
				iIndex = i;
				break;
			}
		}

		// 클릭 불가 상태면 버프 팝업을 열지 않음
		if(icon.m_bEnableClick)	
			MyUIManager.instance.OpenBuffPopupMenu(null, m_DataItem, icon.m_DataItem, iIndex);	
	}

	public void OnRecvHeroBuffChange()
	{
		if (m_DataItem == null)
			InitBuffs(ObjectTypeEnum.NONE, 0, 0, false);
		else
			InitBuffs(m_DataItem.m_ObjectType, m_DataItem.m_Level, m_DataItem.m_UniqueID, m_DataItem.m_bEquipped);
	}
}
