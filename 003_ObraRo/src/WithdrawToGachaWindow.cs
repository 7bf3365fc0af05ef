/*
 * Popup that shows an AI object's withdraw cost and details, and runs a chain of checks before
 * asking the object to withdraw. OpenWindow(prev, targetai) stores the target, opens the base
 * window, and fills the icon, name, grade, level, time and cost from the object's records and UI
 * manager lookups. OnWithdrawBtn starts the Withdraw coroutine, which stops at the first failed
 * check with a message box. On success it calls TryWithdraw with this object and
 * "SuccessWithdraw"; that callback refreshes the player info, releases the selection and closes
 * the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WithdrawToGachaWindow : BasePopupWindow
{
    public GameObject m_SpriteTarget = null;
    public GameObject m_LabelName = null;
    public GameObject m_TargetGrade = null;
    public GameObject m_LabelLevel = null;
    public GameObject m_LabelTime = null;
    public GameObject m_SpriteWithdrawCostType = null;
    public GameObject m_LabelWithdrawCost = null;

    AIObject m_curAI = null;

    void Start()
    {

    }

    void Update()
    {

    }

    protected override void OnDeactivate()
    {

    }

    protected override void OnOpenWindow()
    {

    }

    public void OpenWindow(BasePopupWindow prev, AIObject targetai)
    {
        // The target is stored even when null, but the window then stays closed.
        m_curAI = targetai;
        if (targetai == null)
            return;

        OpenWindow(prev);

        RscTypeEnum costRscType = RscTypeEnum.RSC_NONE;
        int costValue = 0;
        // The cost type and amount come back through out parameters; they are used only for
        // display here.
        bool bRet = MyUIManager.instance.GetWithdrawPrice(targetai.m_AIRecord.m_ObjectTypeEnum, targetai.Level, out costRscType, out costValue);

        MyUIManager.SetRscTypeIcon(m_SpriteWithdrawCostType, costRscType);
        UILabel costLbl = m_LabelWithdrawCost.GetComponent<UILabel>();
        if (costLbl)
        {
            costLbl.text = MyUIManager.GetHundredNumberString(costValue);
        }

        UIAtlas iconAtlas = null;
        string strIconName = string.Empty;
        bool bRet2 = MyUIManager.instance.GetObjectTypeIconAndAtlas(m_curAI.m_AIRecord.m_ObjectTypeEnum, m_curAI.Level, out iconAtlas, out strIconName);

        UISprite iconSprite = m_SpriteTarget.GetComponent<UISprite>();
        iconSprite.atlas = iconAtlas;
        iconSprite.spriteName = strIconName;

        // costLbl is reused for each later label.
        costLbl = m_LabelName.GetComponent<UILabel>();
        costLbl.text = Localization.instance.Get(m_curAI.m_AIRecord.m_ObjectTypeEnum.ToString());

        UIGradeDraw gradeDraw = m_TargetGrade.GetComponent<UIGradeDraw>();
        gradeDraw.SetGrade(m_curAI.m_ObjectLevelRecord.m_iObjectGrade);

        costLbl = m_LabelLevel.GetComponent<UILabel>();
        costLbl.text = "Lv. " + m_curAI.m_ObjectLevelRecord.m_iLevelInGrade.ToString();

        costLbl = m_LabelTime.GetComponent<UILabel>();
        costLbl.text = MyUIManager.GetTimeString(m_curAI.m_ObjectLevelRecord.m_TimeForWithdraw);
    }

    void OnWithdrawBtn(GameObject sender)
    {
        Coroutine cor = StartCoroutine(Withdraw(sender));
    }

    IEnumerator Withdraw(GameObject sender)
    {
        // At 100 or more gacha items, the withdraw is refused.
        if (MyGameManager.instance.m_ActivePlayer.m_Inventory.m_GachaItems.Count >= 100)
        {
            MyUIManager.instance.CreateMsgBox("Inven full.");
            yield break;
        }

        AIRecordXml targetAiData = m_curAI.m_AIRecord;
        RscTypeEnum costType = RscTypeEnum.RSC_NONE;
        int costValue = 0;
        bool bGetPrice = MyUIManager.instance.GetWithdrawPrice(m_curAI.m_AIRecord.m_ObjectTypeEnum, m_curAI.Level, out costType, out costValue);
        if (bGetPrice == false)
        {
            MyUIManager.instance.CreateMsgBox("Error. Withdraw price.");
            yield break;
        }

        // Only the amount matching the cost type is nonzero. Example: a gold cost of 500 gives
        // cash 0, gold 500, lumber 0.
        int iNeedCash = (costType == RscTypeEnum.RSC_CASH) ? costValue : 0;
        int iNeedGold = (costType == RscTypeEnum.RSC_GOLD) ? costValue : 0;
        int iNeedLumber = (costType == RscTypeEnum.RSC_LUMBER) ? costValue : 0;
        // Waits for the CheckRsc coroutine to finish, then reads its results from
        // TemptationManager's static fields.
        yield return StartCoroutine(TemptationManager.CheckRsc(null, iNeedCash, iNeedGold, iNeedLumber));
        if(!TemptationManager.m_bRet)
        {
            yield break;
        }
        iNeedCash = TemptationManager.m_iCash;
        iNeedGold = TemptationManager.m_iGold;
        iNeedLumber = TemptationManager.m_iLumber;

        if (targetAiData.m_bCanWithdraw == false)
        {
            MyUIManager.instance.CreateMsgBox("Can't be withdraw.");
            yield break;
        }

        // Objects that need a worker house can be withdrawn only if a free AIHut exists.
        if (targetAiData.m_NeedWorkerHouse)
        {
            AIHut hut = AIHut.GetFreeAIHut();
            if (hut == null)
            {
                MyUIManager.instance.CreateMsgBox("No worker.");
                yield break;
            }
        }

        ObjectClassTypeEnum classType = m_curAI.m_AIRecord.m_ObjectClassType;
        if (classType == ObjectClassTypeEnum.BANK
            || classType == ObjectClassTypeEnum.LUMBERHOUSE)
        {
            Dictionary<ulong, IsoObject> buildings = MyGameManager.instance.m_ActivePlayer.m_ObjectManager.GetObjectsOfTypeMulitMap(classType);
            // A count of 1 means this is the player's only bank or lumber house, so the withdraw
            // is refused; a null map is refused too.
            if(buildings == null || buildings.Count == 1)
            {
                MyUIManager.instance.CreateMsgBox("You should have one at least.");
                yield break;
            }
        }

        // The as cast yields null for AI objects that are not AIBuilding.
        AIBuilding building = m_curAI as AIBuilding;
        if (building == null)
        {
            MyUIManager.instance.CreateMsgBox("It's not building");
            yield break;
        }

        if (false == building.IsComprehensiveIdleState())
        {
            MyUIManager.instance.CreateMsgBox("It's busy.");
            yield break;
        }

        if (m_curAI != null)
        {
            // The string names the method this object is expected to call back on success.
            m_curAI.TryWithdraw(this.gameObject, "SuccessWithdraw");
        }
    }

    void SuccessWithdraw()
    {
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        MyUIManager.instance.m_SelectManager.ReleaseSelected(m_curAI);

        CloseWindow();
    }
}
