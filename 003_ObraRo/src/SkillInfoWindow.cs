/*
 * Shows a skill's icon and its localized description. Opening and deactivation tell MsgBoxManager
 * that another window became active or inactive before calling the base class.
 */
using System.Collections.Generic;   // List<T>

/// <summary>
/// 속성스킬 설명창
/// </summary>
public class SkillInfoWindow : BasePopupWindow
{
	public UnityEngine.GameObject m_ItemIcon;
	public UnityEngine.GameObject m_LabelDescription;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    protected override void OnOpenWindow()
    {
        MsgBoxManager.instance.OnActiveOtherWin(true);
        base.OnOpenWindow();
    }

	protected override void OnDeactivate()
	{
        MsgBoxManager.instance.OnActiveOtherWin(false);
        base.OnDeactivate();
    }

	public void OpenSkillInfoWindow(BasePopupWindow prev, ObjectTypeEnum skilltype, int ilevel)
	{
        ActivateAndWaitInit(prev);

		if (m_ItemIcon != null)
		{
			ItemIcon itemicon = m_ItemIcon.GetComponent<ItemIcon>();
			if (itemicon)
			{
				itemicon.SetState(GachaIconState.GACHAICON_ON);
				itemicon.SetItemIcon(skilltype, ilevel);
			}
		}
	                
		if (m_LabelDescription != null)
		{
			// The localization key is the enum member's name followed by "_Description".
			string desckey = skilltype.ToString() + "_Description";
			UILabel label = m_LabelDescription.GetComponent<UILabel>();
			if (label)
			{
				label.text = Localization.instance.Get(desckey);
			}
		}

		StartBodyOpen();
	}
}
