/*
 * Places an arrow GameObject on an advice target and keeps it there each frame. StartArrow picks
 * the target in one of three ways: a UI object found by name and polled every 0.3 seconds, the
 * first object of a named ObjectTypeEnum, or the parent Advice's target. Update then moves the
 * arrow while a target is set and m_bVisArrow is true. CheckArrowCondition decides visibility from
 * m_UnvisibleCondition and reparents the arrow under the target's parent when it is shown.
 * EndArrow clears the target, which stops the movement.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Only BUILDING, UI and ADVICE_TARGET are handled here. Building has the same value as BUILDING.
/// </summary>
public enum ArrowTargetType // 목표
{
	BUILDING,
	UI,
	ADVICE_TARGET,
	// AdviceStep's targets
	Object,
	ShopItem,
	ShopTab,
	EmtpyBuff,
	AttackUnit,
	DefenceUnit,
	AcademyUnit,
	Building = BUILDING
}
public class AdviceArrowPos : MonoBehaviour
{
	public ArrowTargetType m_targetType = ArrowTargetType.UI;
	public string m_targetName;
	GameObject m_targetGO;

	public ArrowCheckCondition m_UnvisibleCondition;

	public GameObject m_ArrowGO;
	/// <summary>
	/// Saved when the arrow is shown and restored as the parent when it is hidden.
	/// </summary>
	[NonSerialized] public Transform m_ArrowParent;
	public int m_offsetX;
	public int m_offsetY;
	public int m_offsetZ;
	Vector3 offset = new Vector3();

	[NonSerialized] public AdviceStep	m_parentStep;

	/// <summary>
	/// Starts false, so Update moves nothing until CheckArrowCondition sets it true.
	/// </summary>
	bool m_bVisArrow;

	public void StartArrow()
	{
		// 새 조언 시작 전 초기화
		m_targetGO = null;

		if (m_targetType == ArrowTargetType.UI)
		{
			StartCoroutine(SetArrowToUI());
		}
		else if (m_targetType == ArrowTargetType.BUILDING)
		{
			StartCoroutine(SetArrowToBuilding());
		}
		else if (m_targetType == ArrowTargetType.ADVICE_TARGET)
		{
			// The target is set right away, but the arrow is not activated here.
			m_targetGO = m_parentStep.m_parentAdvice.m_targetIso.gameObject;
		}
	}

	public void EndArrow()
	{
		m_targetGO = null;
	}

	void Update()
	{
		if(null != m_targetGO)
		{
			if (m_bVisArrow)
			{
				offset.Set(m_offsetX, m_offsetY, m_offsetZ);
				if (m_targetType == ArrowTargetType.BUILDING
					|| m_targetType == ArrowTargetType.ADVICE_TARGET)
				{
					m_ArrowGO.transform.position = MyUtil.SnapToGrid(m_targetGO.transform.position + offset);
				}
				else if (m_targetType == ArrowTargetType.UI)
				{
					// Setting transform.parent keeps the world position. Briefly putting the arrow
					// under the target's parent lets it take the target's local position plus the
					// offset, and the arrow then stays at that world spot under its old parent.
					Transform ParentTr = m_ArrowGO.transform.parent;
					m_ArrowGO.transform.parent = m_targetGO.transform.parent;
					m_ArrowGO.transform.localPosition = m_targetGO.transform.localPosition;
					m_ArrowGO.transform.localPosition = m_ArrowGO.transform.localPosition + offset;
					m_ArrowGO.transform.parent = ParentTr;
				}
			}
		}
	}

	IEnumerator SetArrowToUI()
	{
		yield return StartCoroutine(SetUITarget());
		NGUITools.SetActive(m_ArrowGO, true);
	}

	IEnumerator SetArrowToBuilding()
	{
		yield return StartCoroutine(SetBuildingTarget());
		NGUITools.SetActive(m_ArrowGO, true);
	}

	IEnumerator SetUITarget()
	{
        if (string.IsNullOrEmpty(m_targetName))
            yield break;

		// GameObject.Find returns only active objects. If no active object ever has this name, the
		// loop keeps polling and the arrow is never activated.
		while(null == m_targetGO)
		{
			m_targetGO = GameObject.Find(m_targetName);
			if(null == m_targetGO)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
	}

	IEnumerator SetBuildingTarget()
	{
		if (string.IsNullOrEmpty(m_targetName))
			yield break;

		// The parse ignores case and throws for an unknown name. With an empty object list,
		// m_targetGO stays null, yet SetArrowToBuilding still activates the arrow.
		ObjectTypeEnum targetObjType = (ObjectTypeEnum)Enum.Parse(typeof(ObjectTypeEnum), m_targetName, true);
		Dictionary<ulong, IsoObject> objectList = MyGameManager.instance.m_ActivePlayer.GetObjectListByType(targetObjType);
		if (null == objectList)
			yield break;

		// Only the first object in the dictionary's enumeration order is used.
		foreach(KeyValuePair<ulong, IsoObject> pair in objectList)
		{
			IsoObject iso = pair.Value;
			m_targetGO = iso.gameObject;
			break;
		}
    }

	public void CheckArrowCondition()
	{
		if (m_UnvisibleCondition.m_checkType == ArrowCheckType.TARGET_NAME)
		{
			//타겟이 활성화가 되면 비활성
			GameObject targetGO = GameObject.Find(m_UnvisibleCondition.m_val);
			if (null != targetGO)
			{
				if (targetGO.activeSelf)
					m_bVisArrow = false;
				else
					m_bVisArrow = true;
			}
			else
				m_bVisArrow = true;
		}
		else if ( m_UnvisibleCondition.m_checkType == ArrowCheckType.UI_SELECT )
		{
			// UISelectTarget 열렸을때, 타겟의 type이랑 같은 표시를 가리킴.
			m_bVisArrow = true;
			// The arrow is hidden only while the selected target is a building whose type name
			// equals m_val.
			if (MyUIManager.instance.m_SelectManager.m_CurrentTarget != null)
			{
				AIRecordXml aiRecordXml = MyUIManager.instance.m_SelectManager.m_CurrentTarget.m_AIRecord;
				// 현재 선택된 타겟의 정보가 건물일 경우, 타입과 같은지 확인
				if (aiRecordXml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
				{
					if (m_UnvisibleCondition.m_val == aiRecordXml.m_ObjectTypeEnum.ToString())
					{
						m_bVisArrow = false;
					}
				}
			}
		}
		else if (m_UnvisibleCondition.m_checkType == ArrowCheckType.PUSH_DOWN)
		{
			GameObject targetGO = GameObject.Find(m_UnvisibleCondition.m_val);
			// If the named object is missing, the method returns before SetVisibleArrow, so the
			// arrow keeps its current state.
			if (null == targetGO)
				return;

			UISelectionButton uiSelectButton = targetGO.GetComponent<UISelectionButton>();
			if (uiSelectButton.Selected)
				m_bVisArrow = false;
			else
				m_bVisArrow = true;
		}

		SetVisibleArrow(m_ArrowGO, m_bVisArrow);
	}

	void SetVisibleArrow(GameObject arrowGO, bool bVis)
	{
		if(null == arrowGO)
			return;

		bool bActive = NGUITools.GetActive(arrowGO);
		if (bVis) // true
		{
			//보여야 할 때
			if (false == bActive)
			{
				// Reparenting reads m_targetGO, so showing the arrow expects a target to be set.
				m_ArrowParent = m_ArrowGO.transform.parent;
				m_ArrowGO.transform.parent = m_targetGO.transform.parent;
				NGUITools.SetActive(arrowGO, true);
			}
		}
		else // false
		{
			//안보여도 될 때
			if(bActive)
			{
				m_ArrowGO.transform.parent = m_ArrowParent;
				NGUITools.SetActive(arrowGO, false);
			}
		}
	}
}
