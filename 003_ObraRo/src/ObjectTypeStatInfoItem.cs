/*
 * Stat row built on StatInfoItemBase: SetStatInfo writes a type text and a value text as given,
 * and skips either label whose GameObject is unassigned.
 */
using UnityEngine;


[AddComponentMenu("RelaxUI/ObjectTypeStatInfoItem")]
public class ObjectTypeStatInfoItem : StatInfoItemBase {

    public GameObject m_LabelType;
    public GameObject m_LabelValue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Both strings are shown unchanged, with no formatting or localization.
    /// </summary>
    public void SetStatInfo(string sztype,string szvalue)
    {
        if (m_LabelType != null)
        {
            UILabel cpLabel = m_LabelType.GetComponent<UILabel>();
            cpLabel.text = sztype;
        }

        if (m_LabelValue != null)
        {
            UILabel cpLabel = m_LabelValue.GetComponent<UILabel>();
            cpLabel.text = szvalue;
        }

    }
}
