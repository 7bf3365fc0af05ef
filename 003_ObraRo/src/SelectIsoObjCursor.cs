/*
 * Creates pulsing selection markers on map tiles and tracks them in a static list so they can all
 * be removed together. A cursor is spawned from the pool keyed "o" and placed at the tile's iso
 * center, with its height replaced by the object layer's Y margin. It is then given a looping
 * elastic iTween scale. ClearAllSelectCursor stops and despawns each listed cursor, then empties
 * the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectIsoObjCursor : MonoBehaviour
{
	public static List<SelectIsoObjCursor> m_ListSelectCursor = new List<SelectIsoObjCursor>();
	
	public static float m_fScale = 2.0f;
	
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public static SelectIsoObjCursor CreateSelectCursor(IsoObjectLayer layer, Vector2 tileindex)
	{
		Vector3 pos = layer.GetTilePixelIsoCenter(tileindex.x, tileindex.y);
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapObjectYMargin(IsoMapManager.m_ObjectLayer);
		GameObject prefab_cursor = IsoMapManager.instance.m_SelectCursor;
		
		GameObject cur = (GameObject)PoolManager.Pools["o"].Spawn(prefab_cursor, 
							new Vector3(0, 0, 0),
							prefab_cursor.transform.localRotation);
	
		cur.transform.localPosition = pos;
		// Scale is set back to one because a pooled object can be reused. iTween then scales by
		// m_fScale, so 2 doubles the size, on a looping one-second cycle.
		cur.transform.localScale = new Vector3(1, 1, 1);
		
		SelectIsoObjCursor sele = cur.GetComponent<SelectIsoObjCursor>();
		
		Vector3 vscale = new Vector3(m_fScale, m_fScale, m_fScale);

        iTween.ScaleBy(sele.gameObject, iTween.Hash("x", vscale.x, "y", vscale.y, "z", vscale.z,                            
		                                            "easetype", iTween.EaseType.easeOutElastic, 
		                                         "time", 1.0f, "looptype", iTween.LoopType.loop));
		
		m_ListSelectCursor.Add(sele);
		
		return sele;
	}
	
	public static void ClearAllSelectCursor()
	{
		for (int i = 0; i < m_ListSelectCursor.Count; i++)
		{
			m_ListSelectCursor[i].DestroyCursor();
		}
		m_ListSelectCursor.Clear();
	}
	
	public void DestroyCursor()
	{
		iTween.Stop(this.gameObject);		
		PoolManager.Pools["o"].Despawn(gameObject);
	}
	
}
