// The battle's scene links: the fight's health bars (tkOverlayManager's sliders), the battle HUD's clock label and deck buttons, and the attack cursor a unit's first target shows (IsoMapManager.m_AttackCursor).
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireBattle(string scene, Func<string, GameObject> find)
        {
            if (scene == "mainui" && find("MyUIManager") != null)
            {
                // The health and skill bars over the fighting objects (tkOverlay copies these).
                tkOverlayManager bars = find("MyUIManager").GetComponent<tkOverlayManager>();
                foreach (GameObject bar in new[] { bars.m_MyHPSlider, bars.m_EnemyHPSlider, bars.m_SkillSlider })
                    if (bar != null && bar.GetComponent<tk2dUIProgressBar>() == null) bar.AddComponent<tk2dUIProgressBar>();
                // The battle HUD's clock shows its time on a label.
                AttackMenuManager menu = find("MyUIManager").GetComponent<AttackMenuManager>();
                Wire(menu.m_WarTimer);
                // The HUD's deck button (copied per unit kind): its icon shows the kind and count, a click tells the HUD.
                GameObject button = menu.m_UnitButtonTemplate;
                Wire(button.AddComponent<AttackUnitButton>());
                Wire(button.GetComponent<AttackUnitButton>().m_GachaItemIcon.AddComponent<ItemIcon>());
                UIButtonMessage click = button.AddComponent<UIButtonMessage>();
                click.target = menu.gameObject;
                click.functionName = "OnClickUnitButton";
                button.SetActive(false);
            }
            if (scene != "main") return;
            IsoMapManager map = find("IsoMapManager").GetComponent<IsoMapManager>();
            if (map.m_AttackCursor != null && map.m_AttackCursor.GetComponent<IsoAttackCursor>() == null)
                map.m_AttackCursor.AddComponent<IsoAttackCursor>();
        }
    }
}
