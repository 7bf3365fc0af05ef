/*
 * Static access point for tooltip text: Awake registers the latest instance, and OnDestroy clears
 * it. SetTooltipText shows the text through UITooltip and adjusts its height by m_fHeightOffset.
 * It does nothing while no instance is registered.
 */
using UnityEngine;

[AddComponentMenu("RelaxUI/PeldeRixTooltip")]
public class PeldeRixTooltip : MonoBehaviour
{
    private static PeldeRixTooltip mInstance = null;
    public GameObject m_NGUITooltip;
    public float m_fHeightOffset = 20;

    void Awake()
    {
        mInstance = this;
    }
    void OnDestroy()
    {
        mInstance = null;
    }

 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public static void SetTooltipText(string sz)
    {
        if (mInstance == null)
            return;
        UITooltip.ShowText(sz);
        UITooltip.AdjustPeldeRixHeight(mInstance.m_fHeightOffset);
    }
}
