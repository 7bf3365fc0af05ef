using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A UI canvas kept pixel perfect; each canvas holds the event mask that blocks touches on its
/// camera. The canvases register by camera type so the mask can be found and switched from code.
/// </summary>
public class RUICanvasPixelPerfect : MonoBehaviour
{
	public UICamFindTypeEnum m_CamFindType = UICamFindTypeEnum.UICamFindTypeEnum_Top;
	public GameObject m_EventMask;

	static Dictionary<UICamFindTypeEnum, RUICanvasPixelPerfect> m_Canvases = new Dictionary<UICamFindTypeEnum, RUICanvasPixelPerfect>();

	void Awake()
	{
		m_Canvases[m_CamFindType] = this;
	}

	void OnDestroy()
	{
		RUICanvasPixelPerfect c;
		if (m_Canvases.TryGetValue(m_CamFindType, out c) && c == this)
			m_Canvases.Remove(m_CamFindType);
	}

	public static Transform GetEventMask(UICamFindTypeEnum type)
	{
		RUICanvasPixelPerfect c;
		if (m_Canvases.TryGetValue(type, out c) && c.m_EventMask != null)
			return c.m_EventMask.transform;
		return null;
	}

	public static void SetEventMask(UICamFindTypeEnum type, bool bActive)
	{
		Transform mask = GetEventMask(type);
		if (mask != null)
			NGUITools.SetActive(mask.gameObject, bActive);
	}
}
