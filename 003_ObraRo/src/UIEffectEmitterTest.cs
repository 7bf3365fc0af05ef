/*
 * Replays the particle effects of this object's children. Each child is cloned, stripped of its
 * IsoObject and MyParticleControl, and placed beside this object under its parent. The clone's
 * particle systems are then restarted on this object's layer. Clones are kept in m_playList,
 * created on enable and destroyed on disable or destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIEffectEmitterTest : MonoBehaviour 
{
	private List< GameObject > m_playList = new List<GameObject>();

	public void PlayEffect ()
	{
		Coroutine c = StartCoroutine(playEffect());
	}

	void Update ()
	{
	}

	IEnumerator playEffect ()
	{
		int size =transform.childCount;
		m_playList.Clear();
		for (int i=0; i<size; i++)
		{
			GameObject parent = transform.GetChild(i).gameObject;
			GameObject child = (GameObject)Instantiate(parent);


			IsoObject isoObj = child.GetComponent<IsoObject>();
			if ((bool)isoObj) 	{			DestroyImmediate(isoObj);	}
			MyParticleControl	pCon = child.GetComponent<MyParticleControl>();
			if ((bool)pCon)		{			DestroyImmediate(pCon);		}


			// The child's grandparent is this object's parent, so clones do not add to the child
			// count being looped over.
			child.transform.parent = parent.transform.parent.parent;

			m_playList.Add(child);

			ParticleSystem p = child.GetComponent<ParticleSystem>();
			if ((bool)p)
			{
				child.gameObject.layer = gameObject.layer;
				p.renderer.enabled = true;
				p.time = 0.0f;
				p.enableEmission = true;
				p.Clear(true);
				p.Play(true);
			}
			else
			{
				// Without a particle system on the clone's root, every descendant system is
				// restarted instead.
				ParticleSystem[] particles = child.GetComponentsInChildren<ParticleSystem>();
				foreach ( ParticleSystem pp in particles )
				{
					pp.gameObject.layer = gameObject.layer;
					pp.renderer.enabled = true;
					pp.time = 0.0f;
					pp.enableEmission = true;
					pp.Clear(true);
					pp.Play(true);
				}
			}
		}
		yield break;
	}
	
	public void StopEffect ()
	{
		for ( int i=0; i<m_playList.Count; i++ )
		{
			DestroyObject(m_playList[i]);
		}
		m_playList.Clear();
	}
	
	public void OnEnable ()
	{
		PlayEffect();
	}
	
	public void OnDisable ()
	{
		StopEffect();
	}
	
	public void OnDestroy ()
	{
		StopEffect();
	}
}
