/*
 * Shows event captions in the UI. A shop-discount event creates each matching configured caption
 * prefab under its target at the configured offset, a resource-production event passes its value
 * to the reward manager, and all other events are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class EventUITarget
{
	public EventTypeEnum m_EventType;
	public GameObject m_Caption;
	public GameObject m_Target;
	public int m_OffsetPosX = 0;
	public int m_OffsetPosY = 0;
	/// <summary>
	/// Set only at runtime to the caption created for this entry, so it is not serialized.
	/// </summary>
	[System.NonSerialized] public GameObject m_Instance = null;
}

public class EventUIManager : MonoBehaviour 
{
	public List<EventUITarget>		m_EventUITargets;

	public void SetEventUI(EventTypeEnum eventType, int value)
	{
		if (eventType != EventTypeEnum.EVT_SHOP_PRICE_DC && eventType != EventTypeEnum.EVT_RSC_PRODUCE_UP)
		{
			return;
		}

		if (eventType == EventTypeEnum.EVT_RSC_PRODUCE_UP)
		{
			MyUIManager.instance.m_RewardManager.SetEventDisplay(value);
		}
		else
		{
            // The event value is not used for discount captions; the previous instance is
            // destroyed before a new one is made, so repeated calls keep one caption per entry.
            foreach (EventUITarget caption in m_EventUITargets)
			{
				if (eventType == caption.m_EventType)
				{
					if (null != caption.m_Instance)
					{
						MyUIManager.instance.DestroyUIObject(caption.m_Instance);
					}
				
					caption.m_Instance = MyUIManager.instance.NewUIObject(caption.m_Caption);
					caption.m_Instance.transform.parent = caption.m_Target.transform;
					// Keeps the prefab's own z so the caption keeps its depth under the new
					// parent.
					caption.m_Instance.transform.localPosition = new Vector3(caption.m_OffsetPosX, caption.m_OffsetPosY, caption.m_Caption.transform.localPosition.z);
					caption.m_Instance.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					NGUITools.SetActive(caption.m_Instance, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Destroys the caption instances of matching entries; the resource-production display is not
	/// changed here.
	/// </summary>
	public void UnsetEventUI(EventTypeEnum eventType)
	{
        foreach (EventUITarget caption in m_EventUITargets)
		{
			if (eventType == caption.m_EventType)
			{
				if (null != caption.m_Instance)
				{
					MyUIManager.instance.DestroyUIObject(caption.m_Instance);
				}
		
			}
		}
	}

}
