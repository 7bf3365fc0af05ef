// The items' scene links (mainui): the building window's (m_BuildingWinGO, BuildingEnchantWindow)
// candidate entry, copied once for each item the enchant can use, is a GachaItemIcon, and its
// enchant cost a ResourceCostUI.
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireItems(string scene, Func<string, GameObject> find)
        {
            if (scene != "mainui" || find("MyUIManager") == null) return; // kept from an earlier load
            BuildingEnchantWindow win = find("MyUIManager").GetComponent<MyUIManager>().m_BuildingWinGO.GetComponent<BuildingEnchantWindow>();
            if (win == null) return;
            if (win.m_CandidateItemDragPanelItem.GetComponent<GachaItemIcon>() == null) Wire(win.m_CandidateItemDragPanelItem.AddComponent<GachaItemIcon>());
            if (win.m_CostEnchantGO.GetComponent<ResourceCostUI>() == null) Wire(win.m_CostEnchantGO.AddComponent<ResourceCostUI>());
        }
    }
}
