/*
 * Popup that shows information about a game object, chosen either by bare type and level or by a
 * specific AI object or gacha item. Each open method activates the window against the previous
 * popup, records the target, hands it to the InfoWindowObj component on m_InfoUIObj, then starts
 * the body opening. Opening and deactivation notify MsgBoxManager with true and false, and two
 * methods play UI effects on the assigned emitters.
 */
using System;
using UnityEngine;

public class InfoWindow2 : BasePopupWindow
{
	public GameObject m_InfoUIObj;
	public GameObject m_effEmitterGO;
	public GameObject m_gradeUpEmitterGO;

	[NonSerialized]
	protected AIObject m_targetAI;
	[NonSerialized]
	protected GachaItem m_targetItem;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OpenObjTypeInfoWindow(BasePopupWindow prev, ObjectTypeEnum objtype, int ilevel)
	{
		base.ActivateAndWaitInit(prev);
		// Both targets are cleared so an AI or item from an earlier opening does not stay in this
		// window's fields.
		m_targetAI = null;
		m_targetItem = null;
		if (null != m_InfoUIObj)
		{
			InfoWindowObj component = m_InfoUIObj.GetComponent<InfoWindowObj>();
			if (component)
			{
				component.SetObjType(objtype, ilevel);
			}
		}
		StartBodyOpen();
	}

	public void OpenInfoWindow(BasePopupWindow prev, AIObject targetAI, GachaItem targetItem)
	{
		base.ActivateAndWaitInit(prev);
		m_targetAI = targetAI;
		m_targetItem = targetItem;
		if (null != m_InfoUIObj)
		{
			InfoWindowObj component = m_InfoUIObj.GetComponent<InfoWindowObj>();
			if (component)
			{
				// An AI target takes precedence, and the item is passed on only when no AI is
				// given.
				if (this.m_targetAI != null)
				{
					component.SetTargetAI(this.m_targetAI);
				}
				else
				{
					component.SetTargetItem(this.m_targetItem);
				}
			}
		}
		StartBodyOpen();
	}

	protected override void OnOpenWindow()
	{
		MsgBoxManager.instance.OnActiveOtherWin(true);
		base.OnOpenWindow();
	}

	protected override void OnDeactivate()
	{
		MsgBoxManager.instance.OnActiveOtherWin(false);
		base.OnDeactivate();
	}

	public void PlayNormalEffect()
	{
		if (null == m_effEmitterGO)
		{
			return;
		}
		UIEffectEmitter component = m_effEmitterGO.GetComponent<UIEffectEmitter>();
		if (component)
		{
			component.PlayEffect();
		}
	}

	public void PlayGradeUpEffect()
	{
		if (null == m_gradeUpEmitterGO)
		{
			return;
		}
		UIEffectEmitter component = m_gradeUpEmitterGO.GetComponent<UIEffectEmitter>();
		if (component)
		{
			component.PlayEffect();
		}
	}
}
