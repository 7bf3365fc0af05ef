/*
 * Runs one in-game advice as an ordered list of AdviceStep objects that are shown one at a time.
 * Awake collects the steps from m_StepGOs, and SetInfo copies the completion condition and the
 * target object or gacha item from an AdviceXml row. After StartAdvice, ProcessConditionEventMsg
 * receives each condition event, passes packet and button events to the current step, and then
 * tests the advice's own condition against player state. When a condition is met, Complete closes
 * the current step and reports to the advice manager. m_curStep is shared by every method and
 * stays -1 until StartAdvice finds at least one step.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Within this class, the switch in CheckCompleteCondition and the packet checks in
/// ProcessConditionEventMsg test only BUILD through CHECK_SEND_PACKET; no case here tests
/// INDIVIDUAL or any later value.
/// </summary>
public enum AdviceConditionType
{
	BUILD, // 건설
	BUILD_LEVEL, // 건물레벨
	HERO_SKILL_ADVICE, // 영웅 편성
	GACHA_UPGRADE, //가차 업그레이드
	GACHA_COUNT, // 가차 생산갯수
	ADD_BARRACK, // 부대 편성
	ADD_ARMY_CAMP, // 진지 편성
	ADD_RESEARCH, // 연구실 편성 봇
	CHECK_RECV_PACKET, // 해당 패킷 수신했을때
	CHECK_SEND_PACKET, // 해당 패킷을 보냈을때
	INDIVIDUAL, // 개별 처리
	// Advice table rows (AdviceXml.m_CondType, tested by AdviceManager)
	ObjectComplete,
	ObjectUpgrade,
	NotArmyRecuit,
	GachaUpgradeEnable,
	EquipOnSkill,
	NotRepairDefenseHiveList,
	NotRepairDefenseCampList,
	NotUpgradeAttackCampHighAcademyLevel,
	NotAttackHeronField,
	NotAttackFairyField,
	// Condition names read from the record text (AIRecordHelper)
	LACK_BUILDING_CNT,
	LACK_BUILDING_LV,
	EMPTY_HERO,
	HERO_GRADE_UP,
	EMPTY_HERO_BUFF,
	LACK_ATTACK_UNIT_CNT,
	LACK_DEFENCE_UNIT_CNT,
	LACK_UNIT_LV,
	RUN_GACHA,
	PLAY_ATTACK,
}
[Serializable]
public class AdviceCondition
{
	public AdviceConditionType m_CondType; // 조건
	public ObjectTypeEnum	m_ObjType;	// 건물 및 오브젝트 타입
	public string	m_val; // value
}

public class Advice : MonoBehaviour,
	IProcConditionEventHandler
{
	[NonSerialized] public int m_Index;

	[NonSerialized] public ObjectTypeEnum m_targetObjType = ObjectTypeEnum.NONE;
	public AdviceConditionType m_CondType;
	[NonSerialized] public AdviceCondition m_CompleteCondition = new AdviceCondition();

	/// <summary>
	/// Only objects that carry an AdviceStep become steps, so step indices count just those. For
	/// example, with four objects where the second has no AdviceStep, there are three steps and
	/// step 1 is the third object.
	/// </summary>
	public List<GameObject> m_StepGOs;
	List<AdviceStep> m_StepList = new List<AdviceStep>();
	/// <summary>
	/// StartNextStep, StartPrevStep, StartDirectStep, Complete and Stop all index m_StepList with
	/// this value, so they assume StartAdvice has already set it to a valid step.
	/// </summary>
	int m_curStep = -1;

	[NonSerialized] public IsoObject m_targetIso; // 스테이터스 변화가 필요한 아이소 오브젝트
	[NonSerialized] public UsingGachaItem m_targetUsingGacha; // 스테이터스 변화가 필요한 아이소 오브젝트
	/// <summary>
	/// Target index for StartDirectStep; -1 or any index past the end only closes the current step.
	/// </summary>
	public int m_directStepIdx = -1;
	bool m_bRunning = false;
	[NonSerialized] public bool m_bTimeCheck = false;
	[NonSerialized] public bool m_bVisArrow = true;

	/// <summary>
	/// Every object in m_StepGOs is hidden, including ones without an AdviceStep.
	/// </summary>
	void Awake()
	{
		m_StepList.Clear();
		int stepCount = m_StepGOs.Count;
		for(int i=0; i < stepCount; i++)
		{
            NGUITools.SetActive(m_StepGOs[i], false);
			AdviceStep step = m_StepGOs[i].GetComponent<AdviceStep>();
			if(step)
			{
				step.m_parentAdvice = this;
				m_StepList.Add(step);
			}
		}
	}

	public void SetInfo(AdviceXml adviceXml, IsoObject targetIso, ObjectTypeEnum targetObjType, UsingGachaItem targetUseGacha)
	{
		m_Index = adviceXml.m_Index;
		m_CompleteCondition.m_CondType = adviceXml.m_CondType;
		m_CompleteCondition.m_ObjType = adviceXml.m_CondObjType;
		m_CompleteCondition.m_val = adviceXml.m_Condval;
		// A TimeCheckHour of zero or less leaves this false.
		m_bTimeCheck = 0 < adviceXml.m_TimeCheckHour; // 시간 체크 조언
		
		m_targetIso = targetIso;
		m_targetObjType = targetObjType;
		m_targetUsingGacha = targetUseGacha;
	}

	/// <summary>
	/// With no steps, nothing starts and m_curStep stays -1.
	/// </summary>
	public void StartAdvice()
	{
        if (0 < m_StepList.Count)
		{
			m_curStep = 0;
			m_bRunning = true;
			NGUITools.SetActive(m_StepList[m_curStep].gameObject, true);
			m_StepList[m_curStep].StartStep();
		}
	}

	/// <summary>
	/// On the last step, that step is completed and hidden, and m_curStep keeps the last index, so
	/// no step is visible.
	/// </summary>
	public void StartNextStep()
	{
		m_StepList[m_curStep].CompleteStep();
		NGUITools.SetActive(m_StepList[m_curStep].gameObject, false);

		int nextStep = m_curStep + 1;
		if(nextStep < m_StepList.Count)
		{
			m_curStep = nextStep;
			NGUITools.SetActive(m_StepList[nextStep].gameObject, true);
			m_StepList[nextStep].StartStep();
		}
	}

	/// <summary>
	/// On step 0, the step is closed and hidden, and m_curStep stays 0.
	/// </summary>
	public void StartPrevStep()
	{
		m_StepList[m_curStep].CompleteStep();
		NGUITools.SetActive(m_StepList[m_curStep].gameObject, false);

		int prevStep = m_curStep - 1;
		if(0 <= prevStep)
		{
			m_curStep = prevStep;
			NGUITools.SetActive(m_StepList[prevStep].gameObject, true);
			m_StepList[prevStep].StartStep();
		}
	}

	// 설정된 특정 스텝으로 바로 간다
	public void StartDirectStep()
	{
		// The current step is closed before the range check, so an out-of-range index leaves no
		// step visible.
		int directStep = m_directStepIdx;
		m_StepList[m_curStep].CompleteStep();
		NGUITools.SetActive(m_StepList[m_curStep].gameObject, false);

		if(0 <= directStep)
		{
			if (directStep < m_StepList.Count)
			{
				m_curStep = directStep;
				NGUITools.SetActive(m_StepList[directStep].gameObject, true);
				m_StepList[directStep].StartStep();
			}
		}
	}

	public bool IsTimeAdvice()
	{
		return m_bTimeCheck;
	}

	/// <summary>
	/// Called after every condition event, so each case may run many times until its condition
	/// holds and it calls Complete.
	/// </summary>
	void CheckCompleteCondition()
	{
		ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		GameClient theActivePlayer = MyGameManager.instance.m_ActivePlayer;
		switch(m_CompleteCondition.m_CondType)
		{
			case AdviceConditionType.BUILD: // 건설
				{
					int curCount = 0;
					Dictionary<ulong, IsoObject> objectList = theActivePlayer.GetObjectListByType(m_CompleteCondition.m_ObjType);
					if(null != objectList)
					{
						foreach(KeyValuePair<ulong, IsoObject> pair in objectList)
						{
							IsoObject iso = pair.Value;
							// 업그레이드 대상은 카운트 하지 않는다
							if(false == iso.m_BuildProxy)
							{
								++curCount;
							}
						}
					}
					// 완료 건물 개수 && 영웅 소환 했을 시
					int maxCount = int.Parse(m_CompleteCondition.m_val);
					// The test is for exact equality. With m_val "3", three finished buildings
					// complete the advice, but four do not.
					if (maxCount == curCount)
					{
						Complete();
					}
				}
				break;
			case AdviceConditionType.BUILD_LEVEL: // 건물레벨
				{
					// A building above the target level does not match. For example, with m_val
					// "2", an idle level-3 building does not complete the advice.
					int level = int.Parse(m_CompleteCondition.m_val);
					if(null != m_targetIso)
					{
						if ( level == m_targetIso.m_AIO.Level // 조건레벨이랑 같거나
							|| m_targetIso.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade)// 또는 업그레이드 중이면
							) 
						{
							Complete();
						}
					}
				}
				break;
			case AdviceConditionType.HERO_SKILL_ADVICE: // 영웅 편성
				{
					AIHeroAltar heroAltarBuilding = (AIHeroAltar)m_targetIso.m_AIO;
					if (null != heroAltarBuilding)
					{
						int count = itemManager.m_UsingItems.Count;
						for(int i=0; i < count; i++)
						{
							UsingGachaItem item = itemManager.m_UsingItems[i];
							// 스킬장착 아이템에 장착됬는지
							// 편성유닛
							if (ObjectGroupEnum.HERO == item.m_ObjectGroup 
								&& m_targetIso.m_UniqueId == item.m_ParentAIO)
							{
								Complete();
								break;
							}
						}
					}
				}
				break;
			case AdviceConditionType.GACHA_UPGRADE:
				{
					// 가차 업그레이드 여부 (레벨)
					// 타겟 유닛이랑 아이템 유닛이랑 같으냐? 다를경우에는 체크할필요가없다
					int count = itemManager.m_UsingItems.Count;
					for(int i=0; i < count; i++)
					{
						UsingGachaItem item = itemManager.m_UsingItems[i];
						if (m_targetIso.m_UniqueId == item.m_ParentAIO)
						{
							// 레벨 확인
							if(item.GetMaxLevel() != item.m_Level)
							{
								if (!item.LevelUpBuffSkill(item.m_ObjectType, item.m_Level))
								{
									continue;
								}
							}

							Complete();
							break;
						}
					}
				}
				break;
			case AdviceConditionType.GACHA_COUNT:
				{
					int upgradeLevel = 0;
					int grade = 0;
					// upgradeLevel comes from the UI manager for the target item's type and level.
					// The advice completes when the count of in-use items of that group and type
					// equals it.
					MyUIManager.instance.GetGachaGradeLevel(m_targetUsingGacha.m_ObjectType, m_targetUsingGacha.m_Level, out upgradeLevel, out grade);
					List<UsingGachaItem> currentGachaItemCountList = theActivePlayer.m_ItemManager.GetUsingGachaItem(m_targetUsingGacha.m_ObjectGroup, m_targetUsingGacha.m_ObjectType);
					if (currentGachaItemCountList.Count == upgradeLevel)
					{
						Complete();
					}
				}
				break;
			case AdviceConditionType.ADD_BARRACK: // 부대 편성
				{
					int prevUsedCount = theActivePlayer.m_ArmyManager.GetBarracksUsedCount();
					int nowUsedCount = theActivePlayer.m_ArmyManager.GetArmyCampUnitCount(m_targetIso.m_UniqueId);

					// Completes once the target camp holds at least one unit; ADD_ARMY_CAMP below
					// uses the same test.
					if (0 < nowUsedCount)
					{
						Complete();
					}
				}
				break;
			case AdviceConditionType.ADD_ARMY_CAMP: // 진지 편성
				{
					int campCapacity = m_targetIso.m_AIO.m_ObjectLevelRecord.m_ArmyCampCapacity;
					int nowUsedCount = theActivePlayer.m_ArmyManager.GetArmyCampUnitCount(m_targetIso.m_UniqueId);

					if (0 < nowUsedCount)
					{
						Complete();
					}
				}
				break;
			case AdviceConditionType.ADD_RESEARCH: // 연구 편성 
				{
					AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_targetUsingGacha.m_ObjectType);
					int max = int.Parse(m_CompleteCondition.m_val);
					AIBuilding ai = (AIBuilding)m_targetIso.m_AIO;
					// Completes when the item reaches its record's max level, or reaches the level
					// in m_val, or when the building is upgrading an item of that same type.
					if (m_targetUsingGacha.m_Level == aiRecord.m_MaxLevel
						|| m_targetUsingGacha.m_Level == max
						|| (ai.currentState.Equals(AIBuilding.AIBuildingStates.BUpgradeGachaItem)
							&& ai.m_WorkingItem.m_ObjectType == m_targetUsingGacha.m_ObjectType)
						)
					{
                        Complete();
					}
				}
				break;
		}
	}

	/// <summary>
	/// The advice manager's CompleteAdvice receives this instance after the current step has been
	/// completed.
	/// </summary>
	public void Complete()
	{
		m_StepList[m_curStep].CompleteStep();
		m_bRunning = false;
		MyUIManager.instance.m_AdviceMgr.CompleteAdvice(this);
	}

	/// <summary>
	/// Stops the current step without notifying the advice manager.
	/// </summary>
	public void Stop()
	{
		m_StepList[m_curStep].StopStep();
		m_bRunning = false;
	}

	/// <summary>
	/// The flag is stored even before a step exists. Hiding calls CompleteStep on the current step,
	/// while showing calls the step's SetVisibleArrow.
	/// </summary>
	public void SetVisibleArrow(bool bShow)
	{
		m_bVisArrow = bShow;
		if(-1 != m_curStep)
		{
			if (m_curStep < m_StepList.Count)
			{
				if (true == bShow)
					m_StepList[m_curStep].SetVisibleArrow(true);
				else
					m_StepList[m_curStep].CompleteStep();
			}
		}
	}

	/// <summary>
	/// Returns true for an empty step list.
	/// </summary>
	public bool IsCompleteAllStep()
	{
		foreach(AdviceStep step in m_StepList)
		{
			if (false == step.IsComplete())
			{
				return false;
			}
		}
		return true;
	}
	
	#region IConditionEventHandler 구현

	/// <summary>
	/// Events are ignored unless the active zone is a MyZone. Order matters here: a whole-advice
	/// packet match completes the advice and returns before step handling; otherwise the step
	/// checks run, followed by CheckCompleteCondition.
	/// </summary>
	public void ProcessConditionEventMsg(object msg)
	{
		if( !(MyGameManager.instance.m_ActivePlayer.m_Zone is MyZone) )
			return;
		
		// 조건컨테이너에서 발생된 조건을 받는다.
		ProcCondition condition = (ProcCondition)msg;

		// 조언창이 활성화 되었을때
		if(condition.m_conditionType == ProcConditionType.IS_ADVICE)
		{
			if(condition.m_val == ObjectTypeEnum.CASTLE.ToString()) // 조언이 활성화 되었을때
			{
				MyUIManager.instance.m_AdviceMgr.UnVisible(); // 조언창은 비활성화 해준다
			}
		}

		// 본서버와 통신했을때
		if(condition.m_conditionType == ProcConditionType.SHOW_PACKET)
		{
			// m_val carries the packet id as decimal text.
			int recvPacket = int.Parse(condition.m_val);
			GameProtocol.PROTODEF protoDef = (GameProtocol.PROTODEF)recvPacket;
		
			// 조언 종료는 모든 조언에서 메시지가 무시된다
			if (GameProtocol.PROTODEF.SFS_TUTO_FINISH == protoDef
				&& AdviceConditionType.CHECK_RECV_PACKET == m_CompleteCondition.m_CondType)
			{
				Complete();
				return;
			}

			// 영웅 스킬업그레이드 요청
			if (GameProtocol.PROTODEF.CS_UPGRADE_HERO_SKILL == protoDef
				|| GameProtocol.PROTODEF.ML_UPG_HERO_SKILL == protoDef
				)
			{
				if (AdviceConditionType.CHECK_SEND_PACKET == m_CompleteCondition.m_CondType)
				{
					Complete();
					return;
				}
			}
		}

		// Before StartAdvice, step handling is skipped, but CheckCompleteCondition below still
		// runs.
		if(-1 != m_curStep)
		{
			AdviceStep step = m_StepList[m_curStep];
			// 받은 패킷 처리
			if(condition.m_conditionType == ProcConditionType.SHOW_PACKET)
			{
				// For the same packet, the interrupt check runs before the completion check.
				step.CheckInterrunptRecvPacket(condition.m_val); // 패킷을 받았는데 중지 시킴
				step.CheckCompleteRecvPacket(condition.m_val); // 패킷을 받았는데 완료 처리
			}
			else if (condition.m_conditionType == ProcConditionType.SHOW_SENDPACKET)
			{
				step.CheckCompleteSendPacket(condition.m_val); // 패킷을 보냈는데 완료 처리
			}
			else if (condition.m_conditionType == ProcConditionType.BTN_CLICK)//버튼 클릭
			{
				step.CheckInterruptBtnClick(condition.m_val); // 버튼을 클릭햇는데 중지 시킴
				step.CheckCompleteBtnClick(condition.m_val); // 버튼을 클릭해서 완료 처리
			}

			// The step's own completion check runs after any of the event kinds, including event
			// types that matched none of the branches.
			step.checkComplete();
		}

		CheckCompleteCondition();
	}
	
	#endregion
}
