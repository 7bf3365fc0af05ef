using UnityEngine;
/// <summary>
/// This playes back a sound when its associated action happens in the user interface.
/// </summary>
public class RUISound : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }
    public enum UISoundType
    {
		SOUND_UI_NON = 0,
		/// <summary>
		/// Values double as ObjectTypeEnum sound ids in OnClick, so they must match that enum.
		/// </summary>
		SOUND_UI_BTN_CLICK1 = 8037,                 ///<<< 버튼 click short effect1
		SOUND_UI_BTN_CLICK2,                        ///<<< 버튼 click short effect2
		SOUND_UI_BTN_CLICK3,                        ///<<< 버튼 click short effect3
		SOUND_UI_BTN_CLICK4,                        ///<<< 버튼 click short effect4
		SOUND_UI_BTN_CLICK5,                        ///<<< 버튼 click short effect5
		SOUND_UI_BTN_CLICK6,                        ///<<< 버튼 click short effect6
        SOUND_UI_BTN_CLICK7,                        ///<<< 버튼 click short effect7
        SOUND_UI_BTN_CLICK8,                        ///<<< 버튼 click short effect8
    };

    public Trigger trigger       = Trigger.OnClick;
	public UISoundType m_UISound = UISoundType.SOUND_UI_BTN_CLICK7;

    /// <summary>
    /// Silent until UIFontManager.m_bPatchEnd is true; only the OnClick trigger plays anything.
    /// </summary>
    void OnClick() { if (enabled && trigger == Trigger.OnClick) { ObjectTypeEnum soundobjtype = (ObjectTypeEnum)m_UISound; if( true == UIFontManager.m_bPatchEnd ) MyAudioManager.PlaySoundType(soundobjtype, false); } }

	ObjectTypeEnum GetSoundObjType()
	{
		return ObjectTypeEnum.NONE;
	}
}
