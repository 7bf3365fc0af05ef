/*
 * Draws a nearly transparent 2x2 quad and, on its trigger, spawns a pooled particle effect at a
 * source object's position plus an offset. The playEffect coroutine waits each frame for a panel,
 * spawns the instance inactive, copies the source layer and hands the instance's particle
 * materials to this widget's draw call. It then optionally waits m_startSec, scales particle sizes
 * to the screen and activates the instance. Update keeps the instance on the source and stops it
 * once it goes inactive after playing. StopEffect returns it to the pool and runs before every new
 * play and on disable or destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("RelaxUI/UIEffectEmitter")]
public class UIEffectEmitter : UIWidget
{
	public enum Trigger
	{
		None,
		OnEnable,
		OnClick,
		OnPress,
	}
	public GameObject m_TransformSrc = null;
	public ObjectTypeEnum m_effectEnum = ObjectTypeEnum.COINCOLLECT_EFFECT;
	public float m_startSec = 0.0f;
	public float m_offsetX = 0.0f;
	public float m_offsetY = 0.0f;
	public bool m_bFollowSrcPos = true;
	public Trigger m_trigger = Trigger.OnEnable;

	public bool m_bCached = true;

	private GameObject m_toPlayEffectPrefab = null;
	private GameObject m_playEffectGO	= null;
	
	private int m_savedRenderQ		= 0;
	private List< int > m_savedChildRenderQ	= new List<int>();
	
	UIRootAdjustment m_rootAdjust = null;
	
	private Material m_coordMat = null;

	private List<Material> m_effMats	= new List<Material>();
	private bool m_bRegMaterial		= true;

	private bool m_bPlaying = false;
	
	protected override void Awake ()
	{
		base.Awake();

		if (null == m_coordMat)
		{
			m_coordMat = new Material(Shader.Find("Custom/OnlySeperateAlpha"));
			m_coordMat.name = "UIEffectEmitter";
			m_coordMat.mainTexture = new Texture();

			// The tiny size and 0.01 alpha keep OnFill's quad nearly invisible while it still
			// produces geometry for the draw call.
			width = 2;
			height = 2;

			this.color = new Color(0.0f, 0.0f, 0.0f, 0.01f);
		}
		if ( m_effectEnum != ObjectTypeEnum.NONE)
		{
			if (null != IsoMapManager.instance)
			{
				// Without an IsoMapManager, the lookup is left to the coroutine.
				m_toPlayEffectPrefab = IsoMapManager.instance.db.GetEffectObject(m_effectEnum);
			}
		}
	}
	
	protected override void OnStart ()
	{
		base.OnStart();
		
		m_rootAdjust = panel.root.GetComponent<UIRootAdjustment>();
	}
	
	public void SetEffectType ( ObjectTypeEnum effectType )
	{
		if (m_effectEnum != effectType)
		{
			// Clearing the cached prefab makes the next play resolve the new type. A running
			// effect is not stopped.
			m_toPlayEffectPrefab = null;
			m_effectEnum = effectType;
		}
	}
	
	public void PlayEffect ()
	{
		// Stopping first means only one spawned instance is tracked at a time.
		StopEffect();
		Coroutine c = StartCoroutine(playEffect());
			
	}
	
	IEnumerator playEffect()
	{
		if(ObjectTypeEnum.NONE == m_effectEnum)
			yield break;
		
		if (null == m_TransformSrc)
			yield break;
		
		for(;;)
		{
			
			// Retries at the end of every frame until the widget has a panel.
			if ( null != panel )
			{       
				if (null == m_toPlayEffectPrefab)
					m_toPlayEffectPrefab = IsoMapManager.instance.db.GetEffectObject(m_effectEnum);
				
				if (null == m_toPlayEffectPrefab)
					yield break;
				
				Transform srcTM = m_TransformSrc.transform;
				Vector3 pos = new Vector3(srcTM.position.x + m_offsetX,  
				                          srcTM.position.y + m_offsetY,
				                          srcTM.position.z );
				
				m_playEffectGO = PoolManager.m_poolObjects["p"].Spawn(m_toPlayEffectPrefab, pos, m_toPlayEffectPrefab.transform.rotation);
				if (null == m_playEffectGO)
					yield break;
				
				// Kept inactive during setup and the optional delay, so it appears only once it
				// has been scaled.
				m_playEffectGO.SetActive(false);				
				
				m_playEffectGO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				
				RecursiveChangeLayer(m_playEffectGO);
				
				// Forces RegisterEffectMaterial to collect the materials again for this new
				// instance.
				m_bRegMaterial = false;
				
				OnSetEffectMatsToDrawCall();
				
				if(0.0f < m_startSec)
				{
					yield return new WaitForSeconds(m_startSec);
				}
				
				float windowHeight = panel.GetWindowHeight();
				float changeScale = 1.0f;
				if( m_rootAdjust)
				{
					// The scale is target height over window height. For example, 640 / 1280 gives
					// 0.5, which halves particle start sizes.
					changeScale = m_rootAdjust.m_TargetHeight / windowHeight;
				}
				
				ChangeScaleRecursively(m_playEffectGO, m_toPlayEffectPrefab, changeScale);
				
				m_playEffectGO.SetActive(true);
				
				m_bPlaying = true;
				
				break;
			}
			
			yield return new WaitForEndOfFrame();
		}
	}
	
	void RecursiveChangeLayer ( GameObject go )
	{
		go.layer = m_TransformSrc.layer;
		
		int size = go.transform.childCount;
		for (int i=0; i<size; i++)
		{
			Transform child = go.transform.GetChild(i);
			RecursiveChangeLayer( child.gameObject );
		}
	}
	
	void OnSetEffectMatsToDrawCall ()
	{
		if (false == m_bRegMaterial)
		{
			RegisterEffectMaterial();
		}
		
		if (0 < m_effMats.Count)
		{
			// Left unassigned when nothing was collected, for example when drawCall was null at
			// registration.
			drawCall.mExternalMats = m_effMats.ToArray();
		}
	}
	
	void RegisterEffectMaterial ()
	{
		if (null == m_playEffectGO)
		{
			return ;
		}
		
		
		if (null == m_playEffectGO || null == drawCall)
		{
			return ;
		}
		m_effMats.Clear();
		RecursiveGetEffectMaterial(m_playEffectGO);
		
		m_bRegMaterial = true;
	}
	
	void RecursiveGetEffectMaterial ( GameObject go )
	{
		ParticleSystem ps = go.GetComponent<ParticleSystem>();
		if ((bool)ps)
		{
			// Each particle material takes the draw call's render queue, so it sorts with this
			// widget.
			ps.renderer.material.renderQueue = drawCall.finalRenderQueue;
			
			m_effMats.Add( ps.renderer.material );
		}
		
		int size = go.transform.childCount;
		for (int i=0; i<size; i++)
		{
			RecursiveGetEffectMaterial( go.transform.GetChild(i).gameObject );
		}
	}
	
	void Update ()
	{
		base.Update();
		
		if (m_bFollowSrcPos)
		{
			if ( null != m_playEffectGO)
			{
				// Before m_bPlaying is set, the inactive instance is only repositioned. After
				// playing, an inactive instance ends the effect.
				if (m_bPlaying)
				{
					if (false == m_playEffectGO.activeSelf)
					{
						StopEffect ();
						return;
					}
				}
				
				Transform srcTM = m_TransformSrc.transform;
				m_playEffectGO.transform.position = 
					new Vector3(srcTM.position.x + m_offsetX,  
					            srcTM.position.y + m_offsetY,
					            srcTM.position.z );
			}
		}
	}
	
	
	/// <summary>
	/// Walks the clone and the prefab in parallel by child index, so both must share one hierarchy.
	/// Sizes come from the prefab, so repeated plays do not compound the scale.
	/// </summary>
	void ChangeScaleRecursively ( GameObject go, GameObject original, float rate )
	{
		if (null == go || null == original)
			return;
		
		ParticleSystem ps = go.GetComponent<ParticleSystem>();
		ParticleSystem ps_original = original.GetComponent<ParticleSystem>();
		if ((bool)ps)
		{
			if ((bool)ps_original)
			{
				ps.startSize = ps_original.startSize * rate;
			}
		}
		
		int size = go.transform.childCount;
		for (int i=0; i<size; i++)
		{
			ChangeScaleRecursively( go.transform.GetChild(i).gameObject, original.transform.GetChild(i).gameObject, rate );
		}
	}
	
	
	public void StopEffect ()
	{
		if (null != m_playEffectGO)
		{
			// Despawns only when the pool exists and the instance is active; the reference is
			// dropped either way.
			if (PoolManager.m_poolObjects.ContainsKey("p"))
			{
				if (m_playEffectGO.activeSelf)
				{
					PoolManager.m_poolObjects["p"].Despawn(m_playEffectGO);
				}
			}
			m_playEffectGO = null;
		}
		m_bPlaying = false;
		m_effMats.Clear();
	}
	
	protected override void OnEnable ()
	{
		base.OnEnable();
		
		if(m_trigger == Trigger.OnEnable)
			PlayEffect();
	}
	
	void OnClick ()
	{
		if(m_trigger == Trigger.OnClick)
			PlayEffect();
	}
	
	void OnPress (bool isPressed)
	{
		if(m_trigger == Trigger.OnPress)
		{
			if (isPressed)PlayEffect();
			
		}
	}
	
	protected override void OnDisable ()
	{
		base.OnDisable();

		StopEffect();
	}
	
	void OnDestroy ()
	{
		StopEffect();
	}
	
	public override Material material
	{
		get { return m_coordMat; }
	}
	
	public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
		// The corners go (x,y), (x,w), (z,w), (z,y) with UVs spanning 0 to 1. All four are colored
		// with this.color at finalAlpha.
		Vector4 v = drawingDimensions;
		Vector4 u = new Vector4(0f, 0f, 1f, 1f);
		
		verts.Add(new Vector3(v.x, v.y));
		verts.Add(new Vector3(v.x,v.w));
		verts.Add(new Vector3(v.z, v.w));
		verts.Add(new Vector3(v.z, v.y));
		
		uvs.Add(new Vector2(u.x, u.y));
		uvs.Add(new Vector2(u.x, u.w));
		uvs.Add(new Vector2(u.z, u.w));
		uvs.Add(new Vector2(u.z, u.y));
		
		Color c = this.color;
		c.a = finalAlpha;
		Color32 cc = (Color32)c;
		
		cols.Add(cc);
		cols.Add(cc);
		cols.Add(cc);
		cols.Add(cc);
	}
}
