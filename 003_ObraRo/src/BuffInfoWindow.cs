/*
 * Popup for one buff. It opens the window through ActivateAndWaitInit, switches the effect emitter
 * on or off, fills the BuffSkillItemIcon with the buff type and level, then starts the open
 * animation.
 */
using UnityEngine;

public class BuffInfoWindow : BasePopupWindow {

    public GameObject m_BuffItemIcon;
    public GameObject m_EffectEmitter;

	void	Start() { }
	void	Update() { }

	public	void		OpenBuffInfoWindow(BasePopupWindow prev, ObjectTypeEnum bufftype, int ilevel, bool bPlayEffect = false)
	{
		ActivateAndWaitInit(prev);
        NGUITools.SetActive(m_EffectEmitter, bPlayEffect);

        if (m_BuffItemIcon != null)
        {
            BuffSkillItemIcon itemIcon = m_BuffItemIcon.GetComponent<BuffSkillItemIcon>();
            if (itemIcon)
            {
                itemIcon.SetState(GachaIconState.NORMAL);
                itemIcon.SetBuffItem(bufftype, ilevel, true);
            }
        }

        StartBodyOpen();
	}



}
