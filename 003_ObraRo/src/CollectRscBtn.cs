/*
 * Switches a resource-collect button between a "silo full" look and a "not full" look for food or
 * lumber. Start registers for the "OnChangeSiloRsc" event and sets the state once; each later
 * event re-evaluates it while the object is active.
 */
using UnityEngine;

public class CollectRscBtn : MonoBehaviour {

	public	RscTypeEnum		m_RscType;

	public	GameObject		m_SiloMaxStateGO;
	public	GameObject		m_SiloNonMaxStateGO;

	// Use this for initialization
	void Start () {
		bool bResult = RUIEventMgr.instance.AddReceiver("OnChangeSiloRsc", gameObject);

		UpdateBtnState();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void UpdateBtnState()
	{
		// Returns without touching the visuals when there is no structure, or when the main
		// structure's state is not NONE, so the last shown state remains.
		if( MyGameManager.instance.m_ActivePlayer.m_MyStructure == null )
			return;

		GameClient user = MyGameManager.instance.m_ActivePlayer.m_MyStructure.main();
		if( user == null || user.m_MyStructure == null )
			return;

		if( user.m_MyStructure.m_State != StructureStateEnum.NONE )
			return;

		bool bMaxState = false;
		// The silo counts as full once the current amount reaches the storage cap, e.g. 5000 of
		// 5000 food; any other resource type always counts as not full.
		if (m_RscType == RscTypeEnum.RSC_FOOD)
		{
			if (user.m_NativeCurrentFood >= user.m_NativeMaxSiloStorage)
			{
				bMaxState = true;
			}
		}
		else if (m_RscType == RscTypeEnum.RSC_LUMBER)
		{
			if (user.m_NativeCurrentLumber >= user.m_NativeMaxLumberSiloStorage)
			{
				bMaxState = true;
			}
		}

		if( m_SiloMaxStateGO != null )
		{
			NGUITools.SetActive(m_SiloMaxStateGO, bMaxState);
		}
		if( m_SiloNonMaxStateGO != null )
		{
			NGUITools.SetActive(m_SiloNonMaxStateGO, !bMaxState);
		}
	}

	public void OnRUIEvent(RUIEvent eventobj)
	{
		// Inactive buttons ignore the event.
		if( NGUITools.GetActive(gameObject) == false )
			return;

		if( eventobj.m_szEventName == "OnChangeSiloRsc" )
		{
			UpdateBtnState();
		}
	}
}
