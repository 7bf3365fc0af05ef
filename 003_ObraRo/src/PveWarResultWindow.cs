/*
 * Shows the PVE battle result on top of the shared war result window, adding a hero acquisition
 * effect and using the stage name as the enemy name. On open, the hero acquisition objects are
 * hidden, and the success effect plays only when the map has a boss type and the result carries an
 * acquired hero item ID above zero. The home button coroutine either reinitialises the game menu
 * for results received at login, or shows the loading screen, waits for its images and asks the
 * server to go to the stage. It then closes the window.
 */
using UnityEngine;
using System.Collections;

public class PveWarResultWindow : NewWarResultWindow
{
    public GameObject m_SuccessAcquireHeroGO;               //성공했을 때 히어로 모양
    public GameObject m_AcquireHeroItemIconGO;

    public GameObject m_FailAcquireHeroGO;

    IEnumerator OnClickGotoHome(GameObject senter)
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        if (null != combatResult)
        {
            // Results received at login only reinitialise the game menu. Other results, and a
            // missing result, show the loading screen and request the stage once the loading
            // images are ready.
            if (combatResult.m_CombatResultInLogin)
            {   // 퀘스트와는 다르게 처리해야 하는지 확인 필요
                MyUIManager.instance.m_GameMenuManager.Init(true);
            }
            else
            {
                MyUIManager.instance.m_InGameLoadManager.Activate(true);
                yield return StartCoroutine(WaitLoadingImgs());
                GamePacketSend.instance.GoToStage();
            }
        }
        else
        {
            MyUIManager.instance.m_InGameLoadManager.Activate(true);
            yield return StartCoroutine(WaitLoadingImgs());
            GamePacketSend.instance.GoToStage();
        }

        // This runs after either path, and on the loading path only after WaitLoadingImgs has
        // finished.
        CloseWindow();
    }

    protected override void OnOpenWindow()
    {   // 전투 이펙트 및 결과 표시
        base.OnOpenWindow();
        // 필요 없는 연출 부분 정지
        if (m_SuccessAcquireHeroGO != null)
        {
            NGUITools.SetActive(m_SuccessAcquireHeroGO, false);
        }
        if (m_AcquireHeroItemIconGO != null)
        {
            NGUITools.SetActive(m_AcquireHeroItemIconGO, false);
        }

        if (m_FailAcquireHeroGO != null)
        {
            NGUITools.SetActive(m_FailAcquireHeroGO, false);
        }

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        if (combatResult != null)
        {
            PveMapXml mapXml = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.GetFromIndex(combatResult.m_PveMapID);
            if (mapXml != null && mapXml.m_BossObjType != ObjectTypeEnum.NONE && combatResult.m_iAcquiredHeroItemID > 0)
            {   // 보스 유닛인 경우 획득 애니매이션 필요
                // The acquired hero is looked up with the ID cast to ulong, and the item found is
                // passed on as it is.
                GachaItem gachaItem = MyGameManager.instance.m_ActivePlayer.m_GachaItemList.FindGachaItem((ulong)combatResult.m_iAcquiredHeroItemID);
                OnAcquirePveHero(gachaItem);
            }
        }
    }

    private void OnAcquirePveHero(GachaItem item)
    {
        if (m_SuccessAcquireHeroGO != null)
        {
            NGUITools.SetActive(m_SuccessAcquireHeroGO, true);
            // The fade plays only if the object carries a TweenAlpha.
            TweenAlpha tweenAlpha = m_SuccessAcquireHeroGO.GetComponent<TweenAlpha>();
            if (tweenAlpha)
            {
                tweenAlpha.PlayForward();
            }
        }

        if (m_AcquireHeroItemIconGO != null)
        {
            NGUITools.SetActive(m_AcquireHeroItemIconGO, true);

            ItemIcon heroIcon = m_AcquireHeroItemIconGO.GetComponent<ItemIcon>();
            if (heroIcon)
            {
                heroIcon.SetItemIcon(item);
            }
        }
    }

    private void OnFailAcquirePveHero()
    {
        if (m_FailAcquireHeroGO != null)
        {
            NGUITools.SetActive(m_FailAcquireHeroGO, true);
            TweenAlpha tweenAlpha = m_FailAcquireHeroGO.GetComponent<TweenAlpha>();
            if (tweenAlpha)
            {
                tweenAlpha.PlayForward();
            }
        }
    }

    protected override void UpdateEnemyInfo()
    {
        base.UpdateEnemyInfo();

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        if (m_LabelEnemyNameGO && combatResult != null)
        {
            UILabel lblEnemyName = m_LabelEnemyNameGO.GetComponent<UILabel>();
            // The enemy name is replaced with the map title when a combat result exists.
            lblEnemyName.text = PveMapHelper.GetStageName(combatResult.m_PveMapID);

        }
    }
}
