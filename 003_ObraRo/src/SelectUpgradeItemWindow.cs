using UnityEngine;

/// <summary>
/// 강화시 카드 선택 창
/// </summary>
public class SelectUpgradeItemWindow : SelectMaterialItemWindow
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// 카드를 선택합니다.
	/// </summary>
	/// <param name="prev">Previous.</param>
	/// <param name="eventreceiver">Eventreceiver.</param>
	/// <param name="szeventmsg">Szeventmsg.</param>
	public void OpenSelectUpgradeitemWindow(BasePopupWindow prev, GameObject eventreceiver, string szeventmsg)
	{
		// Same flow as the reduce-time window, but the time and cost labels are left untouched.
		OpenWindow(prev);
		
		m_EventReceiver = eventreceiver;
		m_EventMsg = szeventmsg;
		
		// 드래그 패널링
		InitSelectDragPanel();
	}
	
	/// <summary>
	/// 선택 버튼이 눌렸음를 상위 객체에 알림
	/// </summary>
	void OnSelectItemBtnClick(GameObject sender)
	{
		// Selection comes from the base class OnSelectItem; without a selected item the click does
		// nothing and the window stays open.
		if(m_EventReceiver != null)
		{
			if(m_EventMsg.Length > 0 && m_MaterialItem != null)
			{
				/*
				SendMessage(msg) 
				대신
				SendMessage(msg,SendMessageOptions.DontRequireReceiver)
				SendMessage 타겟 에러 없이 동작...
				*/
				m_EventReceiver.SendMessage(m_EventMsg, m_MaterialItem, SendMessageOptions.DontRequireReceiver);
				// Goes back only after the receiver has been sent the chosen item.
				MoveToPrevWindow(null);
			}
		}
	}
}
