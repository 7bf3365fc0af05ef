/*
 * Build menu panel with two tabs, Building and Env. A click on one of its EventButtons starts a
 * placement cursor for the default object at that button's index in the selected group. This
 * happens only in the NormalMyWorld stage and when the select manager allows one more of that
 * type.
 */
using UnityEngine;

public class BuildPanel : MyPanelBase
{
    public BuildPanel()
    {

    }

    private void InitCheckButton()
    {
        m_Count = 2;
        CheckString = new string[] { "Building", "Env" };
        BaseInitCheckButton();
    }

    public override void InitBuildButton()
    {
        InitCheckButton();
        ChangePanel(0);
    }

    private ObjectGroupEnum GetGroupById(int id)
    {
        // Tab 0 maps to buildings; any other id maps to the environment group.
        return (id == 0) ? ObjectGroupEnum.BUILDING : ObjectGroupEnum.ENV;
    }

    public override void ChangePanel(int id)
    {

    }

    public override void OnPanelButton(GameObject sender)
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            return;
        }

        int itemId = -1;
        // Finds the clicked button's index; a sender that is not one of the buttons leaves -1 and
        // the click is ignored.
        for (int i = 0; i < EventButtons.Length; ++i)
        {
            if (sender == EventButtons[i])
            {
                itemId = i;
                break;
            }
        }
        if (itemId == -1)
        {
            return;
        }

        ObjectGroupEnum group = GetGroupById(CurrentCheckId);
        IsoDefObjectSet set = IsoMapManager.m_ObjectLayer.GetObjectSet();

        IsoObject building = set.GetDefault(group, itemId).GetComponent<IsoObject>();
        if (!MyUIManager.instance.m_SelectManager.CheckCanBuild(building.Def.m_ObjectTypeEnum, 1, true))
        {
            return;
        }

        IsoObjectCursor.CreateObjectCursor(IsoMapManager.m_ObjectLayer, building.gameObject, CursorMode.NEW_BUILD, null, 1);
    }
}
