/*
 * Keeps a shared, reference-counted cache of cameras, keyed by object type and level, that each
 * film one object model into a render texture for UI display. CreateIsoRT hands out an existing
 * entry for the same key with its count raised. Otherwise it clones a camera template, gives it a
 * new RenderTexture and a model placed under it, and adds it to m_ListIsoRT. ReleaseIsoRT lowers
 * the count and, at zero, destroys the texture, the model and the camera object, so each
 * CreateIsoRT must be matched by one ReleaseIsoRT.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CIsoRTForUI : MonoBehaviour 
{
    [System.NonSerialized]
    public static List<CIsoRTForUI> m_ListIsoRT=new List<CIsoRTForUI>();
    [System.NonSerialized]
    public ObjectTypeEnum m_objtype = ObjectTypeEnum.NONE;
    [System.NonSerialized]
    public int m_iObjLevel = 0;
    [System.NonSerialized]
    public GameObject m_IsoObjForRT = null;
    [System.NonSerialized]
    public RenderTexture m_RT = null;
    /// <summary>
    /// Starts at 1 for the caller that created the entry; each cache hit in CreateIsoRT adds 1.
    /// </summary>
    [System.NonSerialized]
    public int m_RefCount = 1;

    /// <summary>
    /// Sets the size of every texture created afterwards; changing it leaves existing textures as
    /// they are.
    /// </summary>
    public static int m_RTWidth = 256;
    public static int m_RTHeight = 256;

    // The object the camera films: a model of the type at that level under the camera, scaled.
    GameObject CreateIsoGameObj(ObjectTypeEnum objtype, int ilevel, float fScale, GameObject parent, int iIndexOfRT)
    {
        // These two fields are the cache key that CreateIsoRT compares against.
        m_objtype = objtype;
        m_iObjLevel = ilevel;
        GameObject go = ResourceManager.instance.Create(objtype, ilevel, parent, null);
        if (go != null)
            go.transform.localScale = new Vector3(fScale, fScale, fScale);
        return go;
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static CIsoRTForUI CreateIsoRT(GameObject rtCamTemplate, ObjectTypeEnum objtype, int ilevel, float fScale)
    {
        //먼저 찾아본다.
        for (int idx = 0; idx < m_ListIsoRT.Count; idx++)
        {
            if (objtype == m_ListIsoRT[idx].m_objtype &&
                ilevel == m_ListIsoRT[idx].m_iObjLevel)
            {
                m_ListIsoRT[idx].m_RefCount++;
                return m_ListIsoRT[idx];
            }
        }

        // The new entry's list position sets the camera's x offset in CreateRTCamera.
        int iIndex = m_ListIsoRT.Count;
        CIsoRTForUI rt = CreateRTCamera(rtCamTemplate, iIndex);
        if (rt != null)
        {
            rt.m_IsoObjForRT = rt.CreateIsoGameObj(objtype, ilevel, fScale, rt.gameObject, iIndex);
            m_ListIsoRT.Add(rt);
            return rt;
        }

        return null;
    }

    public static void ReleaseIsoRT(CIsoRTForUI rt)
    {
        for(int idx=0 ; idx<m_ListIsoRT.Count ; idx++)
        {
            if (m_ListIsoRT[idx] == rt)
            {
                rt.m_RefCount--;
                // Only the release that brings the count to 0 tears the entry down; releasing an
                // object that is not in the list does nothing.
                if (rt.m_RefCount <= 0)
                {
                    rt.Reset();
                    m_ListIsoRT.RemoveAt(idx);
                    if (MyUIManager.instance != null)
                        MyUIManager.instance.DestroyUIObject(rt.gameObject);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Returns the entry to its unused state: count 1, type NONE, and no texture or model.
    /// </summary>
    void Reset()
    {
        m_RefCount = 1;
        m_objtype = ObjectTypeEnum.NONE;
        m_iObjLevel = 0;

        ReleaeRT();
        ReleaseIsoObj();
    }

    void ReleaseIsoObj()
    {
        if (m_IsoObjForRT != null)
        {
            // A model with an AI object is handed back through ResourceManager.Destroy before its
            // GameObject is destroyed.
            IsoObject iso = m_IsoObjForRT.GetComponent<IsoObject>();
            if (iso != null)
            {
                if (iso.m_AIO != null)
                {
                    ResourceManager.instance.Destroy(iso.Def.m_ObjectTypeEnum, iso.m_AIO.Level, iso.gameObject , iso.m_AIO);
                }
            }

            // In the editor the object is destroyed at once; in player builds Destroy removes it
            // at the end of the frame.
            if (Application.isEditor)
            {
                DestroyImmediate(m_IsoObjForRT);
            }
            else
            {
                Destroy(m_IsoObjForRT);
            }

            m_IsoObjForRT = null;
        }
    }

    void ReleaeRT()
    {
        if (m_RT != null)
        {
            if (Application.isEditor)
            {
                DestroyImmediate(m_RT);
            }
            else
            {
                Destroy(m_RT);
            }

            m_RT = null;
        }
    }

    static CIsoRTForUI CreateRTCamera(GameObject camTemplate, int iIndexOfRT)
    {
        Vector3 pos = new Vector3(0, 0, 0);

        GameObject newCamObj = MyUIManager.instance.NewUIObject(camTemplate);
        if (newCamObj == null)
        {
            return null;
        }

        newCamObj.SetActive(true);

        // The template must carry a CIsoRTForUI; otherwise the clone is destroyed and null is
        // returned.
        CIsoRTForUI droptoobjRT = newCamObj.GetComponent<CIsoRTForUI>();
        if (droptoobjRT == null)
        {
            if (newCamObj != null)
            {
                MyUIManager.instance.DestroyUIObject(newCamObj);
                return null;
            }
        }

        droptoobjRT.Reset();

        // Each camera sits 5 units along x per index, e.g. index 2 at x = 10.
        float XDelta = 5 * iIndexOfRT;
        Vector3 campos = newCamObj.transform.localPosition;
        campos.x = XDelta;
        campos.y = 0;
        newCamObj.transform.localPosition = campos;

        // Uses a 24-bit depth buffer and ARGB32 colour, with clamped wrapping so that edge pixels
        // do not wrap around.
        droptoobjRT.m_RT = new RenderTexture(m_RTWidth, m_RTHeight, 24, RenderTextureFormat.ARGB32);
        bool bCret = droptoobjRT.m_RT.Create();
        droptoobjRT.m_RT.wrapMode = TextureWrapMode.Clamp;

        Camera newCamComp = newCamObj.GetComponent<Camera>();
        Camera camTCam = camTemplate.GetComponent<Camera>();
        if (newCamComp != null && null != camTCam)
        {
            newCamComp.targetTexture = droptoobjRT.m_RT;
            // The clone renders into its own texture with the template camera's aspect ratio.
            newCamComp.aspect = camTCam.aspect;
        }

        return droptoobjRT;
    }
}
