/*
 * Each time the object is enabled, it flies toward the inventory button with a position tween and
 * a scale tween. When it is disabled, it rewinds both tweens and bounces the inventory button.
 */
using UnityEngine;

public class GachaFlyEffect : MonoBehaviour {

	public GameObject m_myMainUI;

	private TweenPosition	   m_tweenPosition;
	private TweenScale		   m_tweenScale;
	private GameMenuManager    m_gameMenuMgr;

	public void Awake()
	{
		m_tweenPosition = gameObject.GetComponent<TweenPosition>();
		m_tweenScale	= gameObject.GetComponent<TweenScale>();
		m_gameMenuMgr	= m_myMainUI.GetComponent<GameMenuManager>();
	}

	public void  OnEnable()
	{
		UICamera uiCamera = MyUIManager.instance.m_GameUICamera.GetComponent<UICamera>();
		Vector3   worldPos = m_gameMenuMgr.m_ButtonInven.transform.position;
		// The target is the button's world position turned into this object's local space, while
		// the tween's own z is kept.
		Vector3   localPos = gameObject.transform.InverseTransformPoint(worldPos);
		localPos.z = m_tweenPosition.to.z;
		m_tweenPosition.to = localPos;

		m_tweenPosition.Play(true);
		m_tweenScale.Play(true);
	}

	public void OnDisable()
	{
		m_tweenPosition.ResetToBeginning();
		m_tweenScale.ResetToBeginning();

		m_gameMenuMgr.PlayBounceInvenButton();
	}

	public void Restore()
	{
		// Disabling the object runs OnDisable, which rewinds the tweens and bounces the button.
		gameObject.SetActive(false);
	}
}
