using UnityEngine;

/// <summary>
/// The daily event popup. Opening and closing are the base window's (MyUIManager.OpenDailyEventWindow
/// calls OpenWindow(null)); its contents are laid out in the window's prefab.
/// </summary>
public class DailyEventWindow : BasePopupWindow
{
}
