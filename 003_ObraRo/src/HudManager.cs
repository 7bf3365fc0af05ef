/*
 * Keeps references to a HUD object, a panel and resource labels, and calls Init from Start.
 */
using UnityEngine;


public class HudManager : MonoBehaviour {
	
	public GameObject m_HudObject;
	
	public GameObject m_Panel;
	
	
	private MyPanelBase m_CurrentPanel;
	
	private UILabel m_OwnerLevel;
	
	//-----------------------------------------------------------------
	//  Resource 
	//-----------------------------------------------------------------
	private UILabel m_GoldLabel;
	private UILabel m_FoodLabel;
	private UILabel m_LumberLabel;

	
	
	
	// Use this for initialization
	void Start () 
	{
		Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void SetOwnerName(string name)
	{
		
	}
	
	private void OnFriendOpen(GameObject sender)
	{
	}

	private void OnBuildOpen(GameObject sender)
	{

	}
	
	private void PanelOff(GameObject sender)
	{

	}

	public void SetAllRsc()
	{
		// Casts 0, 1 and 2 to RscTypeEnum, so SetRsc receives the first three enum values by
		// number.
		for (int i = 0; i < 3; ++i)
		{
			SetRsc((RscTypeEnum)i);
		}
	}
	
	public void SetRsc(RscTypeEnum type)
	{

	}

	public void Init()
	{

	}
}
