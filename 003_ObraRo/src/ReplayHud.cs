/*
 * Drives the replay screen's overlay. Activate shows or hides it, and when it is shown SetHud
 * fills in the names, the result marks and the starting clock from the BattleHistoryItemData held
 * by the in-game load manager. While the game stage is NowReplay, Update counts the clock down
 * from that data's replayRemainSec, using game time elapsed since ReplayManager's replay start.
 * Each button handler passes the change to ReplayManager, and pause also to PeldeRixTime, then
 * swaps which buttons are visible. The speed buttons form a cycle in which the visible button is
 * always the next speed.
 */
using System;
using UnityEngine;

public class ReplayHud : MonoBehaviour
{
    public GameObject m_LabelRemainedTime;
    public GameObject m_LabelAttackName;
    public GameObject m_LabelAttackGuildName;
    public GameObject m_LabelAttackLevel;
    public GameObject m_LabelDefenceName;
    public GameObject m_LabelDefenceGuildName;
    public GameObject m_LabelDefenceLevel;
    public GameObject m_BtnReplayStop;
    public GameObject m_BtnPause;
    public GameObject m_BtnReplay;
    public GameObject m_BtnPlay;
    public GameObject m_Btn4Speed;
    public GameObject m_Btn2Speed;
    public GameObject m_Btn1Speed;
    public GameObject m_DefenceWinMark;
    public GameObject m_DefenceLoseMark;
    public GameObject m_AttackWinMark;
    public GameObject m_AttackLoseMark;
    
    // Use this for initialization
    private void Start()
    {
    }
    
    // Update is called once per frame
    private void Update()
    {
        // The clock runs only in the NowReplay stage, so in the transition states before and after
        // it the label keeps its last value.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowReplay))
        {
            UILabel component = this.m_LabelRemainedTime.GetComponent<UILabel>();
            if (component != null)
            {
                // Elapsed seconds are truncated to int before the subtraction. Example:
                // replayRemainSec 125 with 10.7 s elapsed gives 125 - 10 = 115, shown as "1 : 55".
                // Seconds are not zero-padded, so 65 shows as "1 : 5".
                int num = (int) (PeldeRixTime.instance.m_Time - ReplayManager.Instance.GetReplayStartTime());
                int num2 = MyUIManager.instance.m_InGameLoadManager.m_ReplayData.replayRemainSec - num;
                int num3 = num2 / 60;
                int num4 = num2 % 60;
                component.text = num3.ToString() + " : " + num4.ToString();
            }
        }
    }
    
    /// <summary>
    /// SetHud runs only on activation, so the labels show m_ReplayData as it was when the HUD
    /// appeared. Hiding the HUD resets nothing.
    /// </summary>
    public void Activate(bool bActive)
    {
        if (bActive)
        {
            NGUITools.SetActive(base.gameObject, true);
            this.SetHud();
        }
        else
        {
            NGUITools.SetActive(base.gameObject, false);
        }
    }
    
    /// <summary>
    /// isAttacked tells which side the active player was on. True puts the player in the attack
    /// labels and the opponent in the defence labels, and false does the reverse. isWon is from the
    /// player's side, so on a win the player's side gets the win mark and the other side the lose
    /// mark. ReplayWindowItem.SetInfo sets isAttacked to the opposite of its bDefence argument.
    /// </summary>
    private void SetHud()
    {
        BattleHistoryItemData replayData = MyUIManager.instance.m_InGameLoadManager.m_ReplayData;
        UILabel component = this.m_LabelRemainedTime.GetComponent<UILabel>();
        if (component != null)
        {
            // Uses the same minute : second format as Update, taken from the full replay length
            // because no time has passed yet.
            int num = replayData.replayRemainSec / 60;
            int num2 = replayData.replayRemainSec % 60;
            component.text = num.ToString() + " : " + num2.ToString();
        }
        if (replayData.isAttacked)
        {
            component = this.m_LabelAttackName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = MyGameManager.instance.m_ActivePlayer.playerName;
            }
            component = this.m_LabelAttackGuildName.GetComponent<UILabel>();
            if (component != null)
            {
                // The active player's guild label is cleared in both branches; only the opponent's
                // guild name is shown.
                component.text = string.Empty;
            }
            component = this.m_LabelDefenceName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = replayData.opponentPlayerName;
            }
            component = this.m_LabelDefenceGuildName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = replayData.opponentGuildName;
            }
            if (replayData.isWon)
            {
                NGUITools.SetActive(this.m_AttackWinMark, true);
                NGUITools.SetActive(this.m_AttackLoseMark, false);
                NGUITools.SetActive(this.m_DefenceWinMark, false);
                NGUITools.SetActive(this.m_DefenceLoseMark, true);
            }
            else
            {
                NGUITools.SetActive(this.m_AttackWinMark, false);
                NGUITools.SetActive(this.m_AttackLoseMark, true);
                NGUITools.SetActive(this.m_DefenceWinMark, true);
                NGUITools.SetActive(this.m_DefenceLoseMark, false);
            }
        }
        else
        {
            component = this.m_LabelDefenceName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = MyGameManager.instance.m_ActivePlayer.playerName;
            }
            component = this.m_LabelDefenceGuildName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = string.Empty;
            }
            component = this.m_LabelAttackName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = replayData.opponentPlayerName;
            }
            component = this.m_LabelAttackGuildName.GetComponent<UILabel>();
            if (component != null)
            {
                component.text = replayData.opponentGuildName;
            }
            if (replayData.isWon)
            {
                NGUITools.SetActive(this.m_AttackWinMark, false);
                NGUITools.SetActive(this.m_AttackLoseMark, true);
                NGUITools.SetActive(this.m_DefenceWinMark, true);
                NGUITools.SetActive(this.m_DefenceLoseMark, false);
            }
            else
            {
                NGUITools.SetActive(this.m_AttackWinMark, true);
                NGUITools.SetActive(this.m_AttackLoseMark, false);
                NGUITools.SetActive(this.m_DefenceWinMark, false);
                NGUITools.SetActive(this.m_DefenceLoseMark, true);
            }
        }
        // Showing only the 2x button matches the state On1SpeedBtn leaves, so the next speed tap
        // goes to 2x. The play speed itself is not set here.
        NGUITools.SetActive(this.m_Btn1Speed, false);
        NGUITools.SetActive(this.m_Btn2Speed, true);
        NGUITools.SetActive(this.m_Btn4Speed, false);
        // Play and Replay stay hidden until a pause shows them. The pause button is shown again
        // here.
        NGUITools.SetActive(this.m_BtnPause, true);
        NGUITools.SetActive(this.m_BtnPlay, false);
        NGUITools.SetActive(this.m_BtnReplay, false);
    }
    
    /// <summary>
    /// Acts only while the stage is NowReplay. Once the stage has moved to
    /// ChangeToMyWorldFromReplay, further taps do nothing.
    /// </summary>
    private void OnReplayStopBtn()
    {
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowReplay))
        {
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromReplay;
        }
    }
    
    private void OnPauseBtn()
    {
        // The ReplayManager pause and PeldeRixTime's m_bPause are set together, and both resume
        // handlers clear both of them.
        ReplayManager.Instance.SetPause(true);
        PeldeRixTime.instance.m_bPause = true;
        NGUITools.SetActive(this.m_BtnPlay, true);
        NGUITools.SetActive(this.m_BtnPause, false);
    }
    
    private void OnReplayBtn()
    {
        PeldeRixTime.instance.m_bPause = false;
        ReplayManager.Instance.SetPause(false);
        NGUITools.SetActive(this.m_BtnReplay, false);
    }
    
    private void OnPlayBtn()
    {
        // The pause button is shown again here, so the replay can be paused after resuming.
        PeldeRixTime.instance.m_bPause = false;
        ReplayManager.Instance.SetPause(false);
        NGUITools.SetActive(this.m_BtnPlay, false);
        NGUITools.SetActive(this.m_BtnPause, true);
    }
    
    /// <summary>
    /// Each speed handler shows only the button for the next speed in the cycle 1x, 2x, 4x, 1x. For
    /// example, after choosing 4x only the 1x button is visible.
    /// </summary>
    private void On1SpeedBtn()
    {
        ReplayManager.Instance.SetPlaySpeed(1f);
        NGUITools.SetActive(this.m_Btn1Speed, false);
        NGUITools.SetActive(this.m_Btn2Speed, true);
        NGUITools.SetActive(this.m_Btn4Speed, false);
    }
    
    private void On2SpeedBtn()
    {
        ReplayManager.Instance.SetPlaySpeed(2f);
        NGUITools.SetActive(this.m_Btn1Speed, false);
        NGUITools.SetActive(this.m_Btn2Speed, false);
        NGUITools.SetActive(this.m_Btn4Speed, true);
    }
    
    private void On4SpeedBtn()
    {
        ReplayManager.Instance.SetPlaySpeed(4f);
        NGUITools.SetActive(this.m_Btn1Speed, true);
        NGUITools.SetActive(this.m_Btn2Speed, false);
        NGUITools.SetActive(this.m_Btn4Speed, false);
    }
}
