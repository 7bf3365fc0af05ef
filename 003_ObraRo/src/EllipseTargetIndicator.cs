/*
 * Draws pooled ellipse markers under map units, grouped by kind. EllipseTargetIndicator builds one
 * EllipseCollection each for HOVER and POSITIVE_EFFECT in Start and forwards Register and
 * UnRegister to them. On every Update it calls update on each collection, which moves every marker
 * to its unit's current map location plus an offset, at y = -1. Markers are spawned from and
 * despawned to pool "p".
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Holds the pooled marker spawned for one registered unit.
/// </summary>
public class EllipseObject{
	public GameObject ellipsegameobject;

	public EllipseObject() {}

	public void setGameObject(GameObject a_gameObject)
	{
		ellipsegameobject = a_gameObject;
	}

}
public class EllipseCollection{
    private Dictionary<IsoObject, EllipseObject> m_ellipseList = new Dictionary<IsoObject,EllipseObject>();

    public Vector3 localPositionOffset = Vector3.zero;
    /// <summary>
    /// Scale multiplier used only when a marker is spawned; changing it later affects only markers
    /// registered afterwards.
    /// </summary>
    private float m_size = 0.3f;

    /// <summary>
    /// The indicator argument is not kept.
    /// </summary>
    public EllipseCollection(EllipseTargetIndicator ela) { }

	public void setPositionOffset(Vector3 lpOffset)
	{
		localPositionOffset = lpOffset;
	}

    public void setSize(float size_ratio)
    {
        m_size = size_ratio;
    }

	public void update()
	{
		if (m_ellipseList.Count == 0)
		{
			return;
		}
		
        foreach (var item in m_ellipseList)
		{
			Vector3 pos = item.Key.m_CurrentMapLoc;
			pos += localPositionOffset;
			// y is forced to -1 after adding the offset, so the offset's y component never takes
			// effect.
			pos.y = -1f;
            item.Value.ellipsegameobject.transform.localPosition = pos;
		}
	}

	public void Register(IsoObject unit)
	{
		// Re-registering a unit despawns its old marker first, so each unit has at most one marker
		// per collection.
		if (m_ellipseList.ContainsKey(unit)){
			UnRegister(unit);
		}

        EllipseObject ellipse = new EllipseObject();
        GameObject EllipseTemplate = IsoMapManager.instance.gameObjectList.GetEffectObject(ObjectTypeEnum.ELLIPSETARGET_EFFECT);

        // With no template the method returns without registering; a marker from an earlier
        // registration has already been removed above.
        if (EllipseTemplate == null) {
            return;
        }

        Vector3 posOffset = unit.m_CurrentMapLoc;
        posOffset += localPositionOffset;
        posOffset.y = -1f;

		GameObject ellipsegameobject = PoolManager.Pools["p"].Spawn(EllipseTemplate,
                                                                    posOffset,
                                                                    EllipseTemplate.transform.localRotation);
		Vector3 gamelocalscale = EllipseTemplate.transform.localScale;
        // With m_size 0.3 and a template scale of (1,1,1), the marker gets scale (0.3,0.3,0.3).
        gamelocalscale *= m_size;
		ellipsegameobject.transform.localScale	= gamelocalscale;
        ellipse.setGameObject (ellipsegameobject);
        m_ellipseList.Add(unit, ellipse);
	}
	
	public void UnRegister(IsoObject unit)
	{
		if (m_ellipseList.ContainsKey(unit))
		{
			// The marker is returned to the pool before its entry is dropped from the dictionary.
			PoolManager.Pools["p"].Despawn(m_ellipseList[unit].ellipsegameobject);
			bool removed = m_ellipseList.Remove(unit);	
		}
	}
}

public class EllipseTargetIndicator : MonoBehaviour {
    public GameObject EllipseTemplate;	
	private Dictionary<EllipseKind, EllipseCollection> m_EllipseList;
	
	void Awake()
	{
	}
	
	public void DestroyMe(GameObject o)
	{
		PoolManager.Pools["p"].Despawn(o);
	}
	
	// Use this for initialization
	void Start () {		
		// Only HOVER and POSITIVE_EFFECT are added. Register or UnRegister with another kind
		// throws KeyNotFoundException, and calling them before Start meets a null dictionary.
		m_EllipseList = new Dictionary<EllipseKind, EllipseCollection>();
        EllipseCollection elpoColl = new EllipseCollection(this);
        m_EllipseList.Add(EllipseKind.HOVER, elpoColl);

        elpoColl = new EllipseCollection(this);
        m_EllipseList.Add(EllipseKind.POSITIVE_EFFECT, elpoColl);
	}
	
	// Update is called once per frame
	void Update () {
        foreach (var item in m_EllipseList.Values)
		{
			item.update();
		}		
	}
	
	public void Register(EllipseKind kind, IsoObject unit)
	{
		m_EllipseList[kind].Register(unit);
	}

	public void UnRegister(EllipseKind kind, IsoObject unit)
	{
		m_EllipseList[kind].UnRegister(unit);
	}
}
