/*
 * On wake, points the required UIAnchor at the game UI camera held by MyUIManager.
 */
using UnityEngine;


[AddComponentMenu("RelaxUI/UIAnchorAutoSettingCamera")]
[RequireComponent(typeof(UIAnchor))]
public class UIAnchorAutoSettingCamera : MonoBehaviour
{
	void Awake()
	{
		UIAnchor anchor = this.gameObject.GetComponent<UIAnchor>() ;
		if(anchor)
		{
			anchor.uiCamera = MyUIManager.instance.m_GameUICamera.GetComponent<Camera>();
		}
	}
}
