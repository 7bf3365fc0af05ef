// The replay's scene links: the interface's replay HUD (MyUIManager.m_CReplayHud is the HUD object's script).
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
        }
    }
}
