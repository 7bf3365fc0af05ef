// The replay's scene links: the interface's replay HUD (MyUIManager.m_CReplayHud is the HUD object's script)
// and the war's result window a replay list is reached from after a war (MyUIManager.m_WarRetWinGO).
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireReplay(string scene, Func<string, GameObject> find)
        {
            if (scene != "mainui") return;
            // The scene links the HUD's own script, not a blank one of its own (whose empty labels throw while a replay plays).
            MyUIManager ui = find("MyUIManager").GetComponent<MyUIManager>();
            ReplayHud hud = ui.m_ReplayHudObj.GetComponent<ReplayHud>();
            if (ui.m_CReplayHud != hud)
            {
                if (ui.m_CReplayHud) UnityEngine.Object.DestroyImmediate(ui.m_CReplayHud.gameObject);
                ui.m_CReplayHud = hud;
            }
            // The war's result window the interface holds (m_WarRetWinGO) is the window prefab NewWarResultWindow.
            if (ui.m_WarRetWinGO.GetComponent<NewWarResultWindow>() == null)
            {
                GameObject placeholder = ui.m_WarRetWinGO;
                ui.m_WarRetWinGO = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/uiprefabwindow/NewWarResultWindow"));
                ui.m_WarRetWinGO.transform.parent = placeholder.transform.parent;
                ui.m_WarRetWinGO.SetActive(false);
                UnityEngine.Object.DestroyImmediate(placeholder);
            }
        }
    }
}
