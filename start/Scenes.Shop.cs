// The shop's scene links (mainui): the shop window the interface holds (MyUIManager.m_ShopWinGO)
// with its category tabs, its list of entries and the entry it copies, as the scene holds them;
// the hero popup (MyUIManager.m_HeroPopupWinGO) with its info tab.
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireShop(string scene, Func<string, GameObject> find)
        {
            if (scene != "mainui" || find("MyUIManager") == null) return; // kept from an earlier load
            MyUIManager ui = find("MyUIManager").GetComponent<MyUIManager>();
            Shop shop = ui.m_ShopWinGO.AddComponent<Shop>();
            Wire(shop);
            // The list's camera: a viewport and a camera dragged over the entries.
            shop.m_ListCarmeraGO.AddComponent<Camera>();
            shop.m_ListCarmeraGO.AddComponent<UICamera>();
            Wire(shop.m_ListCarmeraGO.AddComponent<UIViewport>());
            Wire(shop.m_ListCarmeraGO.AddComponent<UIDraggableCameraEx>());
            ui.m_ShopWinGO.SetActive(false);
            // One tab a category, each a selection button; the entry copied per row is a ShopItemBase.
            foreach (ShopCategory category in new[] { ShopCategory.SHOP_CATEGORY_CASH, ShopCategory.SHOP_CATEGORY_STAMINA,
                ShopCategory.SHOP_CATEGORY_BUILDING, ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE })
            {
                GameObject tab = new GameObject("Tab_" + category);
                tab.transform.parent = ui.m_ShopWinGO.transform;
                Wire(tab.AddComponent<UISelectionButton>());
                shop.m_ListTabBtnGOs.Add(tab);
                shop.m_ListTabCategory.Add(category);
            }
            shop.m_ItemTableGO.AddComponent<UITable>();
            Wire(shop.m_ItemGO.AddComponent<ShopItemBase>());
            // The gacha's flying icons go under the fly panel's "icons".
            new GameObject("icons").transform.parent = ui.m_GachaFlyPanel.transform;
            // The hero popup the interface holds (m_HeroPopupWinGO): its info tab, and the other tabs
            // loaded by name (UI/uiprefabwindow/<name>) under it.
            HeroPopupWindow heroPopup = ui.m_HeroPopupWinGO.AddComponent<HeroPopupWindow>();
            heroPopup.m_HeroInfoWin = new GameObject("InfoWin");
            heroPopup.m_HeroInfoWin.transform.parent = ui.m_HeroPopupWinGO.transform;
            Wire(heroPopup.m_HeroInfoWin.AddComponent<HeroInfoTabWindow>());
            heroPopup.m_HeroChangePrefabName = "HeroChangeWindow";
            heroPopup.m_HeroLevelUpPrefabName = "HeroLevelUpWindow";
            heroPopup.m_HeroGradeUpPrefabName = "HeroGradeUpWindow";
            Wire(heroPopup);
            ui.m_HeroPopupWinGO.SetActive(false);
            // The badge an altar shows over itself is a copy of m_HeroAltarMark, drawn by UIHeroDraw.
            Wire(ui.m_HeroAltarMark.AddComponent<UIHeroDraw>());
            // A sleeping hero's altar shows the time left on a bar, a copy of the overlay's hero state mark.
            find("MyUIManager").GetComponent<OverlayManager>().m_HeroStateMark.AddComponent<UISlider>();
            // The blank InvenForGacha made for m_CInvenForGachaSelect (MyUIManager takes the select
            // inventory from m_InvenForGachaSelect) stays hidden: a live one answers every item event.
            if (ui.m_CInvenForGachaSelect != null) ui.m_CInvenForGachaSelect.gameObject.SetActive(false);
        }
    }
}
