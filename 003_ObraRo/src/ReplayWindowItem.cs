/*
 * Shows one battle-history entry. SetInfo writes the opponent, duration, time since the battle,
 * trophies, loot and result into labels, then builds a row of icons for the units the attacker
 * used. The replay button hands the stored entry to the in-game load manager and switches the game
 * stage. The revenge button checks the search fee in a coroutine before searching for the
 * opponent, and another handler opens the opponent's player menu. m_CandidateItems owns the unit
 * icons, which are destroyed and rebuilt on each SetInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReplayWindowItem : MonoBehaviour
{
    public GameObject m_EnemyHeroSprite;
    public GameObject m_EnemyFriendHeroSprite;
    public GameObject m_LabelEnemyName;
    public GameObject m_LabelWarDurationTime;
    public GameObject m_LabelWarStartTime;
    public GameObject m_LabelHonorPoint;
    public GameObject m_LabelGold;
    public GameObject m_LabelWood;
    public GameObject m_LabelThirdRsc;
    public GameObject m_LabelFourRsc;
    public GameObject m_LoseObj;
    public GameObject m_WinObj;
    public GameObject m_CandidateItemDragPanel;
    public GameObject m_DragPanelItemsSibling;
    public GameObject m_GlobalReplayPanelItem;
    public GameObject m_GuildDrawObj;
    public GameObject m_RevengeBtn;
    /// <summary>
    /// Set by SetInfo and read by every button handler, so the buttons depend on SetInfo having run
    /// first. Only the player-menu handler checks it for null.
    /// </summary>
    private BattleHistoryItemData m_BattleData;
    [NonSerialized]
    private List<ItemIcon> m_CandidateItems = new List<ItemIcon>();
    [NonSerialized]
    private int m_SimpleOkWindowID;
    /// <summary>
    /// Kept so that a new revenge attempt can stop one that is still waiting on the resource check.
    /// </summary>
    [NonSerialized]
    private Coroutine m_RevengeCoroutine;
    
    // Use this for initialization
    private void Start()
    {
    }
    
    // Update is called once per frame
    private void Update()
    {
    }
    
    private void ClearUsedUnitItems()
    {
        int index = 0;
        while (index < this.m_CandidateItems.Count)
        {
            MyUIManager.instance.DestroyUIObject(this.m_CandidateItems[index].gameObject);
            index += 1;
        }
        this.m_CandidateItems.Clear();
    }
    
    /// <summary>
    /// Adds up quantity over every attackUnitList entry with this type and level. For example,
    /// entries of 3 and 4 for the same unit and level give 7.
    /// </summary>
    private int GetNumUsedMoveUnit(ObjectTypeEnum objtype, int ilevel)
    {
        int num = 0;
        int index = 0;
        while (index < this.m_BattleData.attackUnitList.Count)
        {
            if (this.m_BattleData.attackUnitList[index].type == objtype && this.m_BattleData.attackUnitList[index].level == ilevel)
            {
                num += this.m_BattleData.attackUnitList[index].quantity;
            }
            index += 1;
        }
        return num;
    }
    
    /// <summary>
    /// The copy takes the sibling's parent, local position and scale so it lands in the same grid.
    /// It is numbered from the icon count before it is added, giving "ReplayUsedUnitItem_000",
    /// "_001" and so on. m_DataType and m_DataLevel are stored so GetMoveUnitIcon can find it
    /// later. A copy without an ItemIcon is returned but not tracked.
    /// </summary>
    private GameObject CreateCandidateDragItem(GameObject template, GameObject sibling, ObjectTypeEnum objtype, int ilevel, int iStack)
    {
        GameObject obj2 = MyUIManager.instance.NewUIObject(template);
        obj2.transform.parent = sibling.transform.parent;
        obj2.transform.localPosition = sibling.transform.localPosition;
        obj2.transform.localScale = sibling.transform.localScale;
        string newValue = string.Format("{0:000}", this.m_CandidateItems.Count);
        obj2.name = "ReplayUsedUnitItem_" + newValue;
        ItemIcon component = obj2.GetComponent<ItemIcon>();
        if (component != null)
        {
            component.SetState(GachaIconState.Normal);
            component.SetItem(objtype, ilevel);
            component.SetStackLabel(iStack);
            component.SetSelected(false);
            component.m_DataType = objtype;
            component.m_DataLevel = ilevel;
            this.m_CandidateItems.Add(component);
        }
        return obj2;
    }
    
    /// <summary>
    /// Searches the list in order by type and level and returns the first match, or null if none
    /// matches.
    /// </summary>
    private ItemIcon GetMoveUnitIcon(ObjectTypeEnum objtype, int ilevel)
    {
        int index = 0;
        while (index < this.m_CandidateItems.Count)
        {
            if (this.m_CandidateItems[index].m_DataType == objtype && this.m_CandidateItems[index].m_DataLevel == ilevel)
            {
                return this.m_CandidateItems[index];
            }
            index += 1;
        }
        return null;
    }
    
    /// <summary>
    /// Each hero gets its own icon with its own quantity. Other units are merged: the first entry
    /// of a type and level creates an icon carrying the total from GetNumUsedMoveUnit, and later
    /// entries find that icon and add nothing. Example: archers level 2 ×3, a hero, then archers
    /// level 2 ×4 give one archer icon with stack 7 and one hero icon.
    /// </summary>
    private void UpdateCandidateDragPanel()
    {
        this.ClearUsedUnitItems();
        // The template is switched on only while copies are made and is switched off again below,
        // so the copies start active while the template stays hidden.
        NGUITools.SetActive(this.m_GlobalReplayPanelItem, true);
        int index = 0;
        while (index < this.m_BattleData.attackUnitList.Count)
        {
            if (AIHelper.IsHero(this.m_BattleData.attackUnitList[index].type))
            {
                this.CreateCandidateDragItem(this.m_GlobalReplayPanelItem, this.m_DragPanelItemsSibling, this.m_BattleData.attackUnitList[index].type, this.m_BattleData.attackUnitList[index].level, this.m_BattleData.attackUnitList[index].quantity);
            }
            else
            {
                ItemIcon icon = this.GetMoveUnitIcon(this.m_BattleData.attackUnitList[index].type, this.m_BattleData.attackUnitList[index].level);
                if (icon == null)
                {
                    int quantity = this.GetNumUsedMoveUnit(this.m_BattleData.attackUnitList[index].type, this.m_BattleData.attackUnitList[index].level);
                    this.CreateCandidateDragItem(this.m_GlobalReplayPanelItem, this.m_DragPanelItemsSibling, this.m_BattleData.attackUnitList[index].type, this.m_BattleData.attackUnitList[index].level, quantity);
                }
            }
            index += 1;
        }
        if (this.m_BattleData.attackGuildHouse)
        {
            // A guild house used in the attack is added last, with a stack of 1 and its own level.
            this.CreateCandidateDragItem(this.m_GlobalReplayPanelItem, this.m_DragPanelItemsSibling, ObjectTypeEnum.GUILDHOUSE, this.m_BattleData.attackGuildHouseLevel, 1);
        }
        UIGrid grid = NGUITools.FindInChild<UIGrid>(this.m_DragPanelItemsSibling);
        NGUITools.SetActive(this.m_GlobalReplayPanelItem, false);
        // Repositioning runs after all icons exist, so the grid lays them out in one pass.
        MyUIManager.DragPanelRepos(grid, null);
    }
    
    public void SetInfo(BattleHistoryItemData bd, bool bDefence)
    {
        this.ClearUsedUnitItems();
        this.m_BattleData = bd;
        // Records which side the player was on. ReplayHud.SetHud reads this after OnReplayBtn
        // passes this entry on.
        this.m_BattleData.isAttacked = !bDefence;
        ObjectTypeEnum guildType = bd.attackGuildHouseType;
        ObjectTypeEnum defenceGuildHouseType = bd.defenceGuildHouseType;
        if (this.m_LabelEnemyName != null)
        {
            LabelSelector mo = this.m_LabelEnemyName.GetComponent<LabelSelector>();
            if (mo != null)
            {
                mo.SetText(bd.opponentPlayerName);
            }
        }
        if (this.m_GuildDrawObj != null)
        {
            UIGuildDraw draw = this.m_GuildDrawObj.GetComponent<UIGuildDraw>();
            if (draw != null)
            {
                draw.SetGuild(bd.opponentGuildMark, bd.opponentGuildName);
            }
        }
        if (this.m_LabelWarDurationTime != null)
        {
            UILabel label = this.m_LabelWarDurationTime.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = MyUIManager.GetTimeString(bd.replayRemainSec);
            }
        }
        if (this.m_LabelWarStartTime != null)
        {
            UILabel dateLabel = this.m_LabelWarStartTime.GetComponent<UILabel>();
            if (dateLabel != null)
            {
                // At least 1 is passed, so a battleTime of 0 appears as 1 in the "Time_Ago" text.
                string str3 = MyUIManager.GetMinuteTimeString(Math.Max(bd.battleTime, 1));
                string format = Localization.instance.Get("Time_Ago");
                dateLabel.text = string.Format(format, str3);
            }
        }
        if (this.m_LabelHonorPoint != null)
        {
            UILabel point = this.m_LabelHonorPoint.GetComponent<UILabel>();
            if (point != null)
            {
                point.text = MyUIManager.GetHundredNumberString(bd.opponentTrophiesRsc);
            }
        }
        if (this.m_LabelGold != null)
        {
            UILabel gold = this.m_LabelGold.GetComponent<UILabel>();
            if (gold != null)
            {
                gold.text = MyUIManager.GetHundredNumberString(bd.attackGoldRsc);
            }
        }
        if (this.m_LabelWood != null)
        {
            UILabel wood = this.m_LabelWood.GetComponent<UILabel>();
            if (wood != null)
            {
                wood.text = MyUIManager.GetHundredNumberString(bd.attackWoodRsc);
            }
        }
        if (this.m_WinObj != null)
        {
            NGUITools.SetActive(this.m_WinObj, bd.isWon);
        }
        if (this.m_LoseObj != null)
        {
            NGUITools.SetActive(this.m_LoseObj, !bd.isWon);
        }
        if (this.m_RevengeBtn != null)
        {
            // The revenge button is hidden once the revenge flag is set, and shown only for
            // defence entries without it. Attack entries without the flag leave the button as it
            // was.
            if (bd.m_revengeFlag)
            {
                NGUITools.SetActive(this.m_RevengeBtn, false);
            }
            else if (bDefence && !bd.m_revengeFlag)
            {
                NGUITools.SetActive(this.m_RevengeBtn, true);
            }
        }
        this.UpdateCandidateDragPanel();
    }
    
    private void OnReplayBtn(GameObject sender)
    {
        // Taps are ignored while the stage is already changing to a replay, so a second tap cannot
        // restart the load.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToReplay))
        {
            return;
        }
        // The data and the ID are stored before the stage change, so they are already in place
        // when the stage becomes ChangeToReplay.
        MyUIManager.instance.m_InGameLoadManager.m_ReplayData = this.m_BattleData;
        MyUIManager.instance.m_InGameLoadManager.m_iReplayID = this.m_BattleData.replayID;
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToReplay;
        MyUIManager.instance.m_GameMenuManager.Init(false);
        MyUIManager.instance.CloseAllPopupWindows();
    }
    
    private void OnRevengeBtn(GameObject sender)
    {
        this.m_SimpleOkWindowID = 0;
        // This object and the continuation method's name are passed to the check. If it returns
        // false, this handler stops here; if it returns true, the attack continues at once.
        if (!MyUIManager.instance.CheckContinueAttackWithoutUnit(base.gameObject, "OnContinueOpenAttackWin", out this.m_SimpleOkWindowID))
        {
            return;
        }
        this.OnContinueOpenAttackWin();
    }
    
    private void OnContinueOpenAttackWin()
    {
        // Stopping any earlier attempt keeps at most one TryRevenge running from this item.
        if (this.m_RevengeCoroutine != null)
        {
            base.StopCoroutine(this.m_RevengeCoroutine);
        }
        Coroutine coroutine = base.StartCoroutine(this.TryRevenge());
        this.m_RevengeCoroutine = coroutine;
    }
    
    private IEnumerator TryRevenge()
    {
        int curPoint = MyGameManager.instance.m_ActivePlayer.trophyPoint;
        // The search fee comes from the rank that matches the player's current trophy points.
        int curRank = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(curPoint);
        RankXml rankInfo = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(curRank);
        yield return base.StartCoroutine(TemptationManager.CheckRsc(null, 0, rankInfo.m_SearchFee, 0));
        // CheckRsc reports its result through static fields of TemptationManager. On failure no
        // search is made; on success the costs are read right after the wait.
        if (!TemptationManager.m_bRet)
        {
            yield break;
        }
        int cashCost = TemptationManager.m_iCash;
        int resCost = TemptationManager.m_iGold;
        int lumberCost = TemptationManager.m_iLumber;
        // The replay ID is stored on the load manager before the search starts.
        MyUIManager.instance.m_InGameLoadManager.m_iReplayID = this.m_BattleData.replayID;
        MyUIManager.instance.m_GameMenuManager.SearchEnemy(true, this.m_BattleData.opponentPlayerID, this.m_BattleData.opponentUserID, cashCost, resCost);
    }
    
    private void OnOpenPlayerPopupMenu(GameObject sender)
    {
        if (this.m_BattleData != null)
        {
            MyUIManager.instance.OpenPlayerPopupMenu(null, this.m_BattleData.opponentPlayerID, this.m_BattleData.opponentPlayerName, this.m_BattleData.opponentPlayerLevel);
        }
    }
}
