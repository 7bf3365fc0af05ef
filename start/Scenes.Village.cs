// The village's scene links: the object layer's mode (main); the interface camera, the select menu and the huds the
// village's scripts reach, as the scene holds them.
using System;
using System.Reflection;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireVillage(string scene, Func<string, GameObject> find)
        {
            if (scene == "login")
            {
                // The confirmation with a price (MyUIManager.CreateUseRscWindow: finish now, cancel an upgrade).
                MsgBoxManager boxes = find("UITopMsgBoxRoot").GetComponent<MsgBoxManager>();
                if (boxes.m_MsgSimpleWin.GetComponent<OKSimpleWindow>() == null) Wire(boxes.m_MsgSimpleWin.AddComponent<OKSimpleWindow>());
                return;
            }
            if (scene == "main")
            {
                // The game's object layer places and moves objects by touch (not a map editor mode).
                find("IsoMapManager").GetComponentInChildren<IsoObjectLayer>(true).m_ObjectEditMode = ObjectEditModeEnum.NORMAL;
                return;
            }
            if (scene != "mainui") return;
            MyUIManager ui = find("MyUIManager").GetComponent<MyUIManager>();
            // The interface camera: named UICamera (OverlayManager finds it by name), a camera that
            // draws the interface layer 8 (GestureManager finds it by layer).
            GameObject uiCamera = ui.m_GameUICamera;
            uiCamera.name = "UICamera";
            uiCamera.layer = 8;
            uiCamera.AddComponent<Camera>().cullingMask = 1 << 8;
            // The select menu's buttons and labels are objects of the scene (its object fields are
            // set by the game: what is selected or being built).
            foreach (FieldInfo f in typeof(SelectManager).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType == typeof(GameObject) && f.GetValue(ui.m_SelectManager) == null)
                    f.SetValue(ui.m_SelectManager, Placeholder(f.FieldType, "SelectManager." + f.Name, ui.m_SelectManager.transform));
            // The edit mode's tray (the select menu's m_ArrangeHudObj): its buttons are copies of a
            // template carrying an ArrangeItemBtn (its picture a sprite), laid out by a grid in a scroll view.
            if (ui.m_SelectManager.m_ArrangeHudObj.GetComponent<ArrangeHud>() == null)
            {
                ArrangeHud tray = ui.m_SelectManager.m_ArrangeHudObj.AddComponent<ArrangeHud>();
                Wire(tray);
                ArrangeItemBtn button = tray.m_ArrangItemButtonTemplate.AddComponent<ArrangeItemBtn>();
                Wire(button);
                button.m_SpriteItem.AddComponent<UISprite>();
                tray.m_ArrangItemButtonTemplate.AddComponent<UIGrid>();
                Wire(tray.m_ArrangeItemDragPanel.AddComponent<UIScrollView>());
                ui.m_SelectManager.m_ArrangeHudObj.SetActive(false);
            }
            // The building window (upgrade, enchant) is the scene's object m_BuildingWinGO.
            if (ui.m_BuildingWinGO.GetComponent<BuildingEnchantWindow>() == null)
            {
                BuildingEnchantWindow win = ui.m_BuildingWinGO.AddComponent<BuildingEnchantWindow>();
                Wire(win);
                // Its parts carry their widgets.
                foreach (var (go, t) in new (GameObject, Type)[] {
                    (win.m_BeforeItemIcon, typeof(GachaItemIcon)), (win.m_AfterItemIcon, typeof(GachaItemIcon)),
                    (win.m_CandidateItemDragPanel, typeof(UIScrollView)), (win.m_UnlockItemsScrollView, typeof(UIScrollView)),
                    (win.m_CompareGages, typeof(InfoGages)), (win.m_CompareStatInfos, typeof(CompareStatInfo)),
                    (win.m_ParentOfUpgradeTime, typeof(ArrangeNguiWidget)), (win.m_ReduceTimeCostUIGO, typeof(ResourceCostUI)),
                    (win.m_UpgradeCostUIGO, typeof(ResourceCostUI)), (win.m_ReduceTimeSlider, typeof(GradualSlider)),
                    (win.m_WindowBody, typeof(TweenScale)) })
                    if (go != null && go.GetComponent(t) == null) Wire(go.AddComponent(t));
            }
            // The camp window (train units) is the scene's object m_CampWinGO; its unit buttons are
            // copies of a scroll item carrying a CampUnitButton, in a grid of a scroll view.
            if (ui.m_CampWinGO.GetComponent<CampPopupWindow>() == null)
            {
                CampPopupWindow camp = ui.m_CampWinGO.AddComponent<CampPopupWindow>();
                Wire(camp);
                // The camp it shows is set by the game when it opens (a field the scene does not hold).
                UnityEngine.Object.DestroyImmediate(camp.m_CurArmyCamp.gameObject);
                camp.m_CurArmyCamp = null;
                foreach (GameObject item in new[] { camp.m_UnitScrollViewItem, camp.m_SubUnitScrollViewItem })
                {
                    Wire(item.AddComponent<CampUnitButton>());
                    item.AddComponent<UIGrid>();
                    Wire(item.AddComponent<PressingButton>());
                }
                foreach (GameObject view in new[] { camp.m_UnitScrollView, camp.m_SubUnitScrollView })
                    Wire(view.AddComponent<UIScrollView>());
            }
            // The figure that rises over a collected mine is a tk2d text.
            DamageDisplayManager figures = ui.GetComponent<DamageDisplayManager>();
            if (figures.td_DamageTemplate.GetComponent<tk2dTextMesh>() == null) Wire(figures.td_DamageTemplate.AddComponent<tk2dTextMesh>());
            // The pick lock over the huds is a plain popup window.
            Wire(ui.m_LockHUDPickingWinGO.AddComponent<BasePopupWindow>());
        }
    }
}
