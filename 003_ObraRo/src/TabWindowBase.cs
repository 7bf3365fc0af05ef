/*
 * Base for tab panels in a popup; activating a tab sends a TabSelected tutorial condition carrying
 * its game object's name.
 */
using UnityEngine;

public class TabWindowBase : MonoBehaviour 
{
	public BasePopupWindow m_ParentPopupWindow = null;

	void Start () {
	
	}

	void Update () {
	
	}

	virtual public void OnDeactiveTabWin()
	{

	}

	virtual public void OnActiveTabWin()
	{
		MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.TabSelected, this.gameObject.name, 0));
	}
}
