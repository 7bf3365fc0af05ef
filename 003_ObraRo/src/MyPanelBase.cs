/*
 * Base for menu panels that clone button templates. It lays out a row of check toggles from a
 * template and label strings. When the world stage is active, a change of the checked toggle calls
 * the subclass's ChangePanel. Reset destroys every cloned button; it runs on destroy as well.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

//
// 메뉴 창들..
//
public abstract class MyPanelBase : MonoBehaviour {

	public GameObject ItemTemplate; // 아이템 버튼의 기초 가 되는 템플릿이다
	public GameObject CheckTemplate;// 스킬 대상자 체크 버튼
	protected GameObject [] ItemButtons;

	protected GameObject []EventButtons;
	protected GameObject []CheckButtons;
	protected string [] CheckString;
	
	protected int CurrentCheckId = -1;
	protected int ButtonSpacing = 110;

	// 버튼템플릿 위치에 버튼을 만들어준다
	public abstract void InitBuildButton();
	protected int m_Count = -1;
	/// <summary>
	/// Needs m_Count and CheckString set first, with at least m_Count strings. When m_Count is 0 or
	/// less, the template is only hidden. Otherwise the template is cloned m_Count times, and each
	/// clone is labelled, named "c" plus its index, and placed further left.
	/// </summary>
	protected void BaseInitCheckButton()
	{
		if(m_Count <= 0)
		{
			CheckTemplate.SetActiveRecursively(false);
			return;
		}
			
		CheckButtons = new GameObject[m_Count];

		for(int i = 0; i < m_Count; i++) {
			GameObject go = (GameObject)GameObject.Instantiate(CheckTemplate);
			go.transform.parent = CheckTemplate.transform.parent;
			go.transform.position = CheckTemplate.transform.position;
			// The clone starts at the template position and moves left by index times spacing;
			// index 2 moves it 220 units.
			go.transform.localPosition += new Vector3(-i * ButtonSpacing, 0, 0);
			go.transform.localScale = CheckTemplate.transform.localScale;

			UILabel tx = go.transform.Find("Label").GetComponent<UILabel>();
			tx.text = CheckString[i];

			CheckButtons[i] = go;
			go.name = "c" + i.ToString();
		}
		CheckTemplate.SetActiveRecursively(false);
	}

	// 해당 버튼을 활성화 시킨다
	public void Activate(bool set)
	{
		if(ItemButtons == null)
			return;
		
		ItemTemplate.SetActiveRecursively(false);
		for(int i = 0; i < ItemButtons.Length; i++) {
			ItemButtons[i].SetActiveRecursively(set);
		}
	}

	private void OnPanelChange(bool active)
	{
		// Acts only in the NormalMyWorld stage. It finds the first checked toggle and calls
		// ChangePanel only when that index differs from CurrentCheckId.
		if ( !MyGameManager.instance.GameStage.currentState.Equals( GameStageFsm.GameStageState.NormalMyWorld))
			return;

		if (CheckButtons == null)
			return;

		// 체크 버튼을 확인해서 새로운 체크 버튼이 클릭되면 ChangePanel을 부른다.
		int newCheck = -1;
		for(int i = 0; i < CheckButtons.Length; i++) {
			if (CheckButtons[i].GetComponent<UIToggle>().isChecked) {
				newCheck = i;
				break;
			}
		}

		if (newCheck == -1) return;

		if (newCheck != CurrentCheckId)
		{
			ChangePanel( newCheck);
			return;
		}
	}


	void OnDestroy()
	{
		Reset();		
	}

	public void Reset()
	{
		if (ItemButtons != null)
		for(int i = 0;  i < ItemButtons.Length; i++)
		{
			// Each button is detached before DestroyImmediate, so it leaves its parent's hierarchy
			// at once.
			ItemButtons[i].transform.parent = null;
			GameObject.DestroyImmediate(ItemButtons[i]);
		}
		if (CheckButtons != null)
		for(int i = 0;  i < CheckButtons.Length; i++)
		{
			CheckButtons[i].transform.parent = null;
			GameObject.DestroyImmediate(CheckButtons[i]);
		}
		ItemButtons = null;
		EventButtons = null;
		CheckButtons = null;

	}

	// 버튼 이벤트 처리는 템플릿을 복사해서 만든 버튼에서 발생시킨다.
	public abstract void OnPanelButton(GameObject sender) ;
	public abstract void ChangePanel(int id);
}
