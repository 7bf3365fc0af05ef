/*
 * Points tutorial arrows at UI widgets or buildings. AddNotice lists an item and starts a
 * coroutine that polls every 0.3 seconds until the target object exists, then claims a free arrow
 * from m_arrowList. Update then places each arrow with its offset every frame. An arrow counts as
 * free while it is inactive, so hiding it on removal returns it to the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorNoticeManager : MonoBehaviour
{ 
    
	public GameObject m_arrowsParentGO;
	public List<GameObject> m_arrowList;

    [HideInInspector]
    public List<TutorNoticeItem> m_items = new List<TutorNoticeItem>();
    

	/// <summary>
	/// Starting with every arrow inactive makes all of them claimable by GetUseableArraow.
	/// </summary>
	void Awake()
	{
		// 비활성화
		foreach(GameObject arrow in m_arrowList)
			NGUITools.SetActive(arrow, false);

        m_items.Clear();
	}

    /// <summary>
    /// The item is listed before its coroutine starts so that the coroutine's membership check
    /// passes. A type outside the three cases stays listed but never gets a target or an arrow.
    /// </summary>
    public void AddNotice(TutorNoticeItem noticeItem)
    {
        m_items.Add(noticeItem);

        switch (noticeItem.m_type)
        {
		case TNTargetType.UI:		// Arrorw & parent is UI
            StartCoroutine("SetArrowToUITarget", noticeItem);
			break;			
        case TNTargetType.BUILDING:		// Arrorw & parent is IsometricObject
			StartCoroutine("SetArrowToBuildingTarget", noticeItem);
			break;			
		case TNTargetType.TARGETED_BUILDING:		// Arrorw & parent is IsometricObject with uniqueid
			StartCoroutine("SetArrowToTargetedBuildingTarget", noticeItem);
			break;			
		}
    }

    /// <summary>
    /// Removes only the first item for that tutorial and hides its arrow. The break also keeps the
    /// loop from running past the list that RemoveAt has shortened.
    /// </summary>
    public void DelNotice(TutorialTypeEnum tutorType)
    {
        int iCount = m_items.Count;
        for (int i = 0; i < iCount; i++)
        {
            TutorNoticeItem item = m_items[i];
            if (item.EqualTarget(tutorType))
            {
				NGUITools.SetActive(item.m_instArrow, false);

                m_items.RemoveAt(i);
				break;
            }
        }
    }
    
	/// <summary>
	/// Acts on index 0 only, if there is one: it hides that item's arrow, reports its tutorial as
	/// ended to the tutorial manager and removes it.
	/// </summary>
	public void CheckRemoveAllNotice()
    {
		int iCount = m_items.Count;
        for (int i = 0; i < iCount; i++)
        {
            TutorNoticeItem item = m_items[i];
			NGUITools.SetActive(item.m_instArrow, false);

			MyUIManager.instance.m_NewTutorialMgr.OnEndTutorial(item.m_targetTutor);

			m_items.RemoveAt(i);
			break;
        }
    }

	/// <summary>
	/// Returns the first inactive arrow in list order, or null when all are in use; in that case
	/// the item gets no arrow and Update skips it.
	/// </summary>
	public GameObject GetUseableArraow()
	{
		foreach(GameObject child in m_arrowList)
		{
			if(!NGUITools.GetActive(child))
			{
				return child;
			}
		}
		
		return null;
	}
	
	public IEnumerator SetArrowToUITarget(TutorNoticeItem noticeItem)
	{
		yield return StartCoroutine(SetUITarget(noticeItem));

		// If the item was removed during the wait, stopping here keeps the coroutine from claiming
		// an arrow that nothing would hide again.
		if (!m_items.Contains(noticeItem))
			yield break;

		// 사용가능한 화살표 구하기
		GameObject arrow = GetUseableArraow();
		if (null != arrow)
		{
			NGUITools.SetActive(arrow, true);
			noticeItem.m_instArrow = arrow;
		}

		noticeItem.m_bFollowCamera = false;
	}

	public IEnumerator SetArrowToBuildingTarget(TutorNoticeItem noticeItem)
	{
		yield return StartCoroutine(SetBuildingTarget(noticeItem));

		if (!m_items.Contains(noticeItem))
			yield break;

		// 사용가능한 화살표 구하기
		GameObject arrow = GetUseableArraow();
		if (null != arrow)
		{
			NGUITools.SetActive(arrow, true);
			noticeItem.m_instArrow = arrow;
		}

		// Building arrows follow the isometric camera, so Update maps their position through
		// MyUtil.ToIsoPosition.
		noticeItem.m_bFollowCamera = true;
	}

	public IEnumerator SetArrowToTargetedBuildingTarget(TutorNoticeItem noticeItem)
	{
		yield return StartCoroutine(SetTargetedBuildingTarget(noticeItem));

		if (!m_items.Contains(noticeItem))
			yield break;

		// 사용가능한 화살표 구하기
		GameObject arrow = GetUseableArraow();
		if (null != arrow)
		{
			NGUITools.SetActive(arrow, true);
			noticeItem.m_instArrow = arrow;
		}

		noticeItem.m_bFollowCamera = true;
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so a hidden widget keeps this loop polling.
	/// </summary>
	public IEnumerator SetUITarget(TutorNoticeItem noticeItem)
	{
		while (null == noticeItem.m_target)
		{
			noticeItem.m_target = GameObject.Find(noticeItem.m_targetName);

			if (null != noticeItem.m_target)
			{
				yield break;
			}

			yield return new WaitForSeconds(0.3f);
		}
	}
	
	public IEnumerator SetBuildingTarget(TutorNoticeItem noticeItem)
	{
		// The name is parsed case-insensitively on each pass and throws if no ObjectTypeEnum
		// member matches. The first live object the dictionary yields wins.
		while (null == noticeItem.m_target)
		{
			// enum 변경
			ObjectTypeEnum eOT = (ObjectTypeEnum)Enum.Parse(typeof(ObjectTypeEnum), noticeItem.m_targetName, true);
			
			Dictionary<ulong, IsoObject> mapObj = MyGameManager.instance.m_ActivePlayer.GetObjsByType(eOT);
			if (null != mapObj)
			{
				foreach (KeyValuePair<UInt64, IsoObject> item in mapObj)
				{
					IsoObject obj = item.Value;
					if ((bool)obj)
					{
						noticeItem.m_target = obj.gameObject;

						yield break;
					}
				}
			}

			if (null == noticeItem.m_target)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
	}
	
	public IEnumerator SetTargetedBuildingTarget(TutorNoticeItem noticeItem)
	{
		while (null == noticeItem.m_target)
		{
			// enum 변경
			ObjectTypeEnum eOT = (ObjectTypeEnum)Enum.Parse(typeof(ObjectTypeEnum), noticeItem.m_targetName, true);
			
			Dictionary<ulong, IsoObject> mapObj = MyGameManager.instance.m_ActivePlayer.GetObjsByType(eOT);
			if (null != mapObj)
			{
				foreach (KeyValuePair<UInt64, IsoObject> item in mapObj)
				{
					IsoObject obj = item.Value;
					// Unlike SetBuildingTarget, only the live object whose unique id equals
					// m_tgtUniqueid is accepted.
					if ((bool)obj && obj.m_UniqueId == noticeItem.m_tgtUniqueid)
					{
						noticeItem.m_target = obj.gameObject;

						yield break;
					}
				}
			}
			
			if (null == noticeItem.m_target)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
	}

    void Update()
    {
        Vector3 offsetPos;
        
        offsetPos = new Vector3();

        foreach (TutorNoticeItem item in m_items)
        {
            if (null != item.m_target)
            {
                if (null != item.m_instArrow)
                {
                    offsetPos.Set(item.m_offsetX, item.m_offsetY, item.m_offsetZ);
                    if (item.m_bFollowCamera)
                    {
                        // 방향 화살표가 아이소 카메라에 비례해 위치를 잡도록..
                        item.m_instArrow.transform.position = MyUtil.ToIsoPosition(item.m_target.transform.position + offsetPos);
                    }
                    else
                    {
                        // 유아이에 부착되어 있는 화살표는 유아이 위치를 등록해만 되기 때문에 Local값을 더한다.
                        Transform _transform = item.m_instArrow.transform.parent;
                        // Parenting the arrow under the target's parent lets it copy the target's
                        // local position plus the offset. Unity keeps the world position when the
                        // parent changes, so restoring the old parent leaves the arrow there.
                        // Example: a target at local (100, 50, 0) with offset (0, 40, 0) puts the
                        // arrow at (100, 90, 0) in that space.
                        item.m_instArrow.transform.parent = item.m_target.transform.parent;
                        item.m_instArrow.transform.localPosition = item.m_target.transform.localPosition;
                        item.m_instArrow.transform.localPosition += offsetPos;
                        item.m_instArrow.transform.parent = _transform;
                    }
                }
            }
        }
    }
}
