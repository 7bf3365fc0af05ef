/*
 * Animates a reward box that flies tokens into a war-result token counter, then closes its parent
 * popup. SetRewardResouce stores the reward, hides every visual and pooled token, and takes the
 * token tween and label from the PVE or the normal war result window, depending on game state.
 * OnClickBoxButton starts the open tween. CompleteOpenBoxSuccess turns a medal reward into pooled
 * fly tokens, worth ten or one, with staggered delays and queues them in order. CompletePlayTokens
 * waits out the flight, dequeues one token every 0.1 s to raise the label, and then closes the
 * enclosing BasePopupWindow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One active fly object, plus whether it counts as ten units or one when it is removed.
/// </summary>
public class PlayingToken
{
    public GameObject goFly = null;
    public bool bTenToken = false;

    public PlayingToken(GameObject fly, bool btoken)
    {
        goFly = fly;
        bTenToken = btoken;
    }
}

public class WinRewardWindow : MonoBehaviour 
{
    public GameObject m_BoxButtonGO = null;
    public GameObject m_ToOpenBoxSuccTweenGO = null;
    public GameObject m_ToOpenBoxFailTweenGO = null;
    public GameObject m_FlyTokenTemplete = null;
    public GameObject m_Fly10TokenTemplete = null;
    public GameObject m_RewardUIGO = null;

    RscTypeEnum m_rewardType = RscTypeEnum.RSC_NONE;
    int m_rewardCnt = 0;

    List<GameObject> m_FlyTokenGOPool = new List<GameObject>();
    List<GameObject> m_Fly10TokenGOPool = new List<GameObject>();

    /// <summary>
    /// Seconds to wait after the last token is removed before the parent popup closes.
    /// </summary>
    public float m_fCloseTimeAfterAction;

    UITweenController m_WarResultTokenTween = null;
    UILabel m_WarRsultTokenLbl = null;
    /// <summary>
    /// Starts at the reward count and drops as tokens are removed; the label shows m_rewardCnt
    /// minus this value.
    /// </summary>
    int m_acquiredRscCnt = 0;
    /// <summary>
    /// Set in Start to the longest time a single token can take to fly.
    /// </summary>
    private float m_tokenActionTime = 0f;
    /// <summary>
    /// Tokens in activation order; removal is FIFO, so tokens land in the order they were launched.
    /// </summary>
    Queue<PlayingToken> m_PlayingTokenGos = new Queue<PlayingToken>();

    /// <summary>
    /// Takes the longest UITweener duration on the single-token template and adds UIFlyToken's
    /// maximum random duration. Example: tweens of 0.5 and 0.8 plus 0.3 give 1.1 s.
    /// </summary>
    void Start()
    {
        UITweener[] tweeners = m_FlyTokenTemplete.GetComponents<UITweener>();
        int tweenerCnt = tweeners.Length;
        float fMaxDur = 0f;
        for (int i = 0; i < tweenerCnt; i++)
        {
            UITweener tweener = tweeners[i];
            fMaxDur = Mathf.Max(fMaxDur, tweener.duration);
        }

        UIFlyToken flyTk = m_FlyTokenTemplete.GetComponent<UIFlyToken>();
        if (flyTk) 
            fMaxDur += flyTk.m_maxRndDurTiem;

        m_tokenActionTime = fMaxDur;
    }

    public void SetRewardResouce(RscTypeEnum rewardType, int rewardCnt)
    {
        m_rewardType = rewardType;
        m_rewardCnt = rewardCnt;
        // Reset here so every new reward counts up from +0.
        m_acquiredRscCnt = rewardCnt;

        NGUITools.SetActive(m_BoxButtonGO, true);
        // Templates stay hidden; they only serve as sources for clones.
        NGUITools.SetActive(m_FlyTokenTemplete, false);
        NGUITools.SetActive(m_Fly10TokenTemplete, false);
        NGUITools.SetActive(m_ToOpenBoxSuccTweenGO, false);
        NGUITools.SetActive(m_ToOpenBoxFailTweenGO, false);
        NGUITools.SetActive(m_RewardUIGO, false);

        ResourceCostUI rscCostUI = m_RewardUIGO.GetComponent<ResourceCostUI>();
        rscCostUI.SetCost(rewardType, rewardCnt);

        // Hiding pooled objects marks them free, because GetCanPlayToken reuses any inactive
        // entry.
        if (null != m_FlyTokenGOPool)
        {
            int cntFlyToken = m_FlyTokenGOPool.Count;
            for (int i = 0; i < cntFlyToken; i++)
            {
                if (m_FlyTokenGOPool[i])
                    NGUITools.SetActive(m_FlyTokenGOPool[i], false);
            }
        }
        if (null != m_Fly10TokenGOPool)
        {
            int cntFly10Token = m_Fly10TokenGOPool.Count;
            for (int i = 0; i < cntFly10Token; i++)
            {
                if (m_Fly10TokenGOPool[i])
                    NGUITools.SetActive(m_Fly10TokenGOPool[i], false);
            }
        }

        m_PlayingTokenGos.Clear();
        bool bIsPveOpen = false;
        // && binds tighter than ||, so this is true in PveAttackResult, or in NormalMyWorld while
        // the PVE result window is activated.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult) ||
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) && MyUIManager.instance.PveResultWin.IsActivated())
        {
            bIsPveOpen = true;
        }

        if (bIsPveOpen)
        {
            PveWarResultWindow pveWarResultWindow = MyUIManager.instance.PveResultWin;
            m_WarResultTokenTween = pveWarResultWindow.m_TokenGO.GetComponent<UITweenController>();
            m_WarRsultTokenLbl = pveWarResultWindow.m_LabelTokenPlusGO.GetComponent<UILabel>();
        }
        else
        {
            NewWarResultWindow warResultWindow = MyUIManager.instance.WarResultWin;
            m_WarResultTokenTween = warResultWindow.m_TokenGO.GetComponent<UITweenController>();
            m_WarRsultTokenLbl = warResultWindow.m_LabelTokenPlusGO.GetComponent<UILabel>();
        }
    }

    public void OnClickBoxButton()
    {
        NGUITools.SetActive(m_BoxButtonGO, false);
        NGUITools.SetActive(m_ToOpenBoxSuccTweenGO, true);
    }

    public void CompleteOpenBoxSuccess()
    {
        if (m_rewardType == RscTypeEnum.RSC_NORMAL_MEDAL)
        {
            // Example: 37 medals give 3 ten-tokens with delays 0, 0.1 and 0.2, then 7 single
            // tokens with delays 0.3 through 0.9.
            int tenTokenCnt = m_rewardCnt / 10;
            int tokenCnt = m_rewardCnt % 10;

            for (int i = 0; i < tenTokenCnt; i++)
            {
                GameObject tenTokenGo = GetCanPlayTokenGO(true);
                if (tenTokenGo)
                {
                    float fDelayTime = 0.1f * (i);
                    Coroutine co = StartCoroutine(AddPlayToken(tenTokenGo, fDelayTime, true));
                }
            }

            for (int j = 0; j < tokenCnt; j++)
            {
                GameObject tokenGo = GetCanPlayTokenGO(false);
                if (tokenGo)
                {
                    float fDelayTime = 0.1f * (j + tenTokenCnt);
                    Coroutine co = StartCoroutine(AddPlayToken(tokenGo, fDelayTime, false));
                }
            }

            MyAudioManager.PlaySoundType(ObjectTypeEnum.UI_REWARD_SOUND);
            NGUITools.SetActive(m_RewardUIGO, true);
        }

        // Runs for every reward type; for a non-medal reward the queue is empty, so it only waits
        // and closes.
        Coroutine complete = StartCoroutine(CompletePlayTokens());
    }

    IEnumerator CompletePlayTokens()
    {
        yield return new WaitForSeconds(m_tokenActionTime);

        // Each removal waits 0.1 s, so ten queued tokens take about one second after the flight
        // time.
        while (0 < m_PlayingTokenGos.Count)
        {
            yield return StartCoroutine(RemovePlayToken());
        }

        yield return new WaitForSeconds(m_fCloseTimeAfterAction);

        // Requires a BasePopupWindow on this object or one of its ancestors.
        BasePopupWindow basePopupWindow = gameObject.GetComponentInParent<BasePopupWindow>();
        basePopupWindow.CloseWindow();
    }

    IEnumerator RemovePlayToken()
    {
        yield return new WaitForSeconds(0.1f);

        PlayingToken playingToken = m_PlayingTokenGos.Dequeue();
        NGUITools.SetActive(playingToken.goFly, false);

        if (playingToken.bTenToken)
            m_acquiredRscCnt -= 10;
        else
            m_acquiredRscCnt--;

        UpdateTokenLabel();
    }

    public GameObject GetCanPlayTokenGO(bool bTenToken)
    {
        if (bTenToken)
        {
            return GetCanPlayToken(m_Fly10TokenGOPool, m_Fly10TokenTemplete);
        }
        else
        {
            return GetCanPlayToken(m_FlyTokenGOPool, m_FlyTokenTemplete);
        }
    }

    /// <summary>
    /// Returns the first inactive pooled object. Otherwise it clones the template under the
    /// template's parent at unit scale and adds the clone to the pool.
    /// </summary>
    GameObject GetCanPlayToken(List<GameObject> tokenPool, GameObject tokenTemplate)
    {
        GameObject tokenGo = null;
        for (int i = 0; i < tokenPool.Count; i++)
        {
            if (false == NGUITools.GetActive(tokenPool[i]))
            {
                tokenGo = tokenPool[i];
                break;
            }
        }
        if (null == tokenGo)
        {
            tokenGo = Instantiate(tokenTemplate) as GameObject;
            tokenPool.Add(tokenGo);

            tokenGo.transform.parent = tokenTemplate.transform.parent;
            tokenGo.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        return tokenGo;
    }

    /// <summary>
    /// StartCoroutine runs this body at once up to yield break, so the token is active before the
    /// next GetCanPlayTokenGO call and is not handed out twice.
    /// </summary>
    IEnumerator AddPlayToken(GameObject tokenGo, float delayTime, bool bTenToken)
    {
        m_PlayingTokenGos.Enqueue(new PlayingToken(tokenGo, bTenToken));

        UIFlyToken tokenFly = tokenGo.GetComponent<UIFlyToken>();
        if (tokenFly)
        {
            // The delay goes to UIFlyToken, which is what staggers the launches.
            tokenFly.m_delayTime = delayTime;
        }

        NGUITools.SetActive(tokenGo, true);
        yield break;
    }

    void UpdateTokenLabel()
    {
        GameClient player = MyGameManager.instance.m_ActivePlayer;
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        

        if (m_WarResultTokenTween)
        {
            m_WarResultTokenTween.PlayTween();
        }
        if (m_WarRsultTokenLbl)
        {
            // Shows how much has arrived: total reward minus what is still in flight.
            m_WarRsultTokenLbl.text = "+" + (m_rewardCnt - m_acquiredRscCnt).ToString();
        }
    }
}
