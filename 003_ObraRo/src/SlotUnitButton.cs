using UnityEngine;

/// <summary>
/// Slot button for a prize-draw item; m_iSlot is its position index.
/// </summary>
public class SlotUnitButton : MonoBehaviour 
{

    public GameObject m_GachaItemIcon;

    public int m_iSlot;
	// Use this for initialization
	void Start () 
    {	
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}

    public void SetGachaItem(GachaItem item)
    {
     
    }

    /// <summary>
    /// Only looks up the icon component; nothing is applied to it yet.
    /// </summary>
    public void SetIcon(ObjectTypeEnum objtype, int ilevel)
    {
        if (m_GachaItemIcon != null)
        {
            GachaItemIcon gicon = m_GachaItemIcon.GetComponent<GachaItemIcon>();
        }
    }
}
