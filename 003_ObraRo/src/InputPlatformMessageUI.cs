/*
 * Popup for sending a text message to a friend through PlatformManager. Start hooks the input's
 * submit and change events, and OpenIFriendPopupMenu stores the friend before opening, after which
 * OnOpenWindow puts a localized prompt on the input. On submit the text is stripped of symbols and
 * the field cleared; a nonempty message is sent, a confirmation box appears on success, and the
 * window closes whether or not sending succeeded. Each change copies the input text into a
 * LabelSelector.
 */
using GameProtocol;
using System;
using UnityEngine;

public class InputPlatformMessageUI : BasePopupWindow
{
	public GameObject m_ChatInputGO;
	public GameObject m_LS_OfChatInputGO;

	[NonSerialized]
	private UIInput m_ChatInputUI;
	[NonSerialized]
	private FriendData m_friend;

	private void Start()
	{
		if (this.m_ChatInputGO != null)
		{
			this.m_ChatInputUI = this.m_ChatInputGO.GetComponent<UIInput>();
			if (this.m_ChatInputUI != null)
			{
				EventDelegate item = new EventDelegate(new EventDelegate.Callback(this.OnChatInputSubmit));
				this.m_ChatInputUI.onSubmit.Add(item);
				EventDelegate item2 = new EventDelegate(new EventDelegate.Callback(this.OnChangeChatInput));
				this.m_ChatInputUI.onChange.Add(item2);
			}
		}
	}

	public void OpenIFriendPopupMenu(FriendData frienddata)
	{
		this.m_friend = frienddata;
		base.OpenWindow(null);
	}

	protected override void OnOpenWindow()
	{
		base.OnOpenWindow();
		if (this.m_ChatInputGO != null)
		{
			UILabel component = this.m_ChatInputGO.GetComponent<UILabel>();
			if (component)
			{
				component.text = Localization.instance.Get("INPUT_CHAT_MSG");
			}
		}
	}

	public void OnChatInputSubmit()
	{
		// Submission is ignored until a friend has been stored by OpenIFriendPopupMenu.
		if (this.m_ChatInputUI != null && this.m_friend != null)
		{
			string text = NGUITools.StripSymbols(this.m_ChatInputUI.value);
			// The field is cleared before the emptiness check, so a symbol-only entry is erased
			// while the window stays open.
			this.m_ChatInputUI.value = string.Empty;
			if (!string.IsNullOrEmpty(text))
			{
				bool isFB = false;
				// Only FB friends set isFB to true, and the second argument to SendMsg is always
				// false here.
				if (this.m_friend.m_Platfrom == PlatformManager.PlatformTypeEnum.FB)
				{
					isFB = true;
				}
				if (PlatformManager.instance.SendMsg(isFB, false, this.m_friend.m_Id, text))
				{
					string message = Localization.instance.Get("SentMsg");
					if (null != MyUIManager.instance)
					{
						MyUIManager.instance.CreateMsgBox(message, false, false, NoticeMsgType.DEFAULT);
					}
				}
				this.CloseWindow();
			}
		}
	}

	private void OnChangeChatInput()
	{
		if (this.m_ChatInputUI != null && this.m_LS_OfChatInputGO != null)
		{
			LabelSelector component = this.m_LS_OfChatInputGO.GetComponent<LabelSelector>();
			if (component)
			{
				component.SetText(this.m_ChatInputUI.value);
			}
		}
	}
}
