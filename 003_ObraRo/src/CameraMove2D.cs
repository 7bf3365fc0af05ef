/*
 * Runs a chain of early-exit checks every frame. It stops when either the map manager or the UI
 * manager singleton is missing, when the cursor holds a proxy that is in object edit mode, or
 * while the UI reports a target object being dragged.
 */
using UnityEngine;

public class CameraMove2D : MonoBehaviour 
{	
	void Start() 
    {
	}
	
	// Update is called once per frame
	void Update() 
    {
        if (IsoMapManager.instance == null)
        {
            return;
        }
        if (MyUIManager.instance == null)
        {
            return;
        }
        // The edit-mode check only applies when a cursor exists and it has a proxy.
        if (IsoMapManager.instance.m_ObjCursor != null)
        {
            if(IsoMapManager.instance.m_ObjCursor.HaveProxy)
            {
                if(IsoMapManager.instance.m_ObjCursor.IsObjectEditMode())
                {
                    return;
                }
            }
        }

        if (MyUIManager.instance != null)
        {
            if (MyUIManager.instance.m_bTargetObjDragging)
            {
                return;
            }
        }

	}
}
