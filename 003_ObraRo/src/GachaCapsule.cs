/*
 * Plays the open effect of the UIEffectEmitter on the same object and stops it when the object is
 * disabled; without an emitter, both do nothing.
 */
using UnityEngine;

public class GachaCapsule : MonoBehaviour {

	private UIEffectEmitter m_openEffEmitter;

	public void Awake() 
	{
		m_openEffEmitter = gameObject.GetComponent<UIEffectEmitter>();
	}

	public void OnDisable()
	{
		if(m_openEffEmitter)
		{
			m_openEffEmitter.StopEffect();
		}
	}

	public void PlayOpenAnim()
	{
		if(m_openEffEmitter)
		{
			m_openEffEmitter.PlayEffect();
		}
	}
}
