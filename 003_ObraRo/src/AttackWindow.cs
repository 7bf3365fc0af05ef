/*
 * Popup shown before attacking that displays the gold cost of searching for an enemy, the stamina
 * state and any active search-fee buff. Opening it fills these from the active player. The attack
 * click runs a resource check coroutine and, only if that succeeds, starts the enemy search and
 * closes the popup. The other click clears the current target and switches to the PVE map list.
 */
using UnityEngine;
using System.Collections;

public class AttackWindow : BasePopupWindow {
    public GameObject m_LabelSearchFeeGO;
    public GameObject m_StaminaGO;
    public GameObject m_BuffSearchFeeGO;

    protected override void OnOpenWindow() {
        UILabel l = this.m_LabelSearchFeeGO.GetComponent<UILabel>();
        int needFood = 0;
        // Only the gold cost is displayed; the food amount returned through the out parameter is
        // ignored.
        int needGold = MyGameManager.instance.m_ActivePlayer.GetSearchCostGold(out needFood);

        l.text = MyUIManager.GetHundredNumberString(needGold);
        if (this.m_StaminaGO != null) {
            StaminaUI sui = this.m_StaminaGO.GetComponent<StaminaUI>();
            if (sui) {
                sui.InitStamina();
            }
        }

        this.UpdateSearchBuff();

        base.OnOpenWindow();
    }

    /// <summary>
    /// Shows the buff panel only while the player has a SEARCH_REDUCE buff, and fills it from that
    /// buff's data.
    /// </summary>
    void UpdateSearchBuff() {
        if (this.m_BuffSearchFeeGO == null) {
            return;
        }
        GameClient client = MyGameManager.instance.m_ActivePlayer.GetGameClient(Relation.ME);
        ItemManager myItemManager = client.myPlayer;
        BuffSkillXml xml = myItemManager.GetBuffSkill(BuffSkillTypeEnum.SEARCH_REDUCE);
        if (xml != null) {
            NGUITools.SetActive(this.m_BuffSearchFeeGO, true);
            UIBuffItemDraw d = this.m_BuffSearchFeeGO.GetComponent<UIBuffItemDraw>();
            d.SetBuffInfo(xml);
        }
        else {
            NGUITools.SetActive(this.m_BuffSearchFeeGO, false);
        }
    }

    /// <summary>
    /// The search starts only after the check coroutine finishes with success. It then uses the
    /// cash and gold amounts that TemptationManager leaves behind, which may differ from the gold
    /// cost passed in.
    /// </summary>
    IEnumerator OnClickAttack(GameObject sender) {
        int temp;
        int need = MyGameManager.instance.m_ActivePlayer.GetSearchCostGold(out temp);

        yield return StartCoroutine(TemptationManager.CheckRsc(null, 0, need, 0));
        if (TemptationManager.m_bRet) {
            int needCash = TemptationManager.m_iCash;
            int needGold = TemptationManager.m_iGold;
            int needLumber = TemptationManager.m_iLumber;

            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(sender, needCash, needGold);

            this.CloseWindow(null);
        }
    }

    void OnClickOpenPveMap(GameObject sender) {
        MyUIManager.instance.m_FriendDataManager.Reset();
        // The target is cleared to NONE before the map list opens, so an earlier target does not
        // carry over into the PVE flow.
        MyGameManager.instance.m_ActivePlayer.m_TargetInfo.SetTarget(ObjectTypeEnum.NONE, 0, 0);
        MyUIManager.instance.PveMapListWin.OpenWindow(null);
        this.CloseWindow(null);
    }
}
