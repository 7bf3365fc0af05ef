/*
 * Queues UI work for the own-zone screen (message popups, function calls and BasePopupWindow
 * popups) and shows it one entry at a time. Each Regist method appends a process with a priority
 * and a registration number, then flags the list for sorting. Run starts the head of the sorted
 * list only when the guards pass. The playing process reports back through the matching OnRemove
 * method, which drops it, clears the running flag and calls Run again, so the queue drains entry
 * by entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyZoneProcessQ : MonoBehaviour
{

	public const int exh = 1100;
    /// <summary>
    /// Priority values for callers. A higher value is shown earlier, so a base popup (1000) comes
    /// before a level-up effect (900), which comes before a rank mark effect (850).
    /// </summary>
    public const int BASE_POPUP_PRIORITY = 1000;
    public const int LEVELUP_EFFECT_PRIORITY = 900;
    public const int RANK_MARK_EFFECT_PRIORITY = 850;
    
    /// <summary>
    /// Set by each registration so the next PlayProcess sorts the list before picking the head.
    /// </summary>
    private bool m_bNeedToSortList;
    /// <summary>
    /// True from the moment a process starts until an OnRemove call removes an entry. While it is
    /// true, Run does nothing.
    /// </summary>
    private bool m_bRunning;

    private static MyZoneProcessQ _instance;
    private List<MyZoneProcess> m_sortedList = new List<MyZoneProcess>();
    
    /// <summary>
    /// Tiebreak counter for equal priorities. It restarts from 1 whenever a registration finds the
    /// list empty, so the numbers only need to be ordered within one batch.
    /// </summary>
    public static int m_procRefCount = 0;

    public static MyZoneProcessQ Instance
    {
        get
        {
            if (null == _instance)
            {
                GameObject objMyZoneProcQ = new GameObject("MyZoneProcessQ");
                _instance = objMyZoneProcQ.AddComponent<MyZoneProcessQ>();
                // 장수 오브젝트로 계속 유지하되, 지역 이동시 죽여서 다시 생기게 한다.
                DontDestroyOnLoad(objMyZoneProcQ);
            }

            return _instance;
        }
    }

    /// <summary>
    /// Empties the queue and destroys the holder object, so the next Instance access builds a new,
    /// empty queue.
    /// </summary>
    public static void ResetForRestart()
    {
        if (null != _instance)
        {
            _instance.m_sortedList.Clear();
            DestroyObject(_instance.gameObject);
            _instance = null;
        }
    }

    /// <summary>
    /// 알림메시지 등록하기.
    /// </summary>
    /// <param name="msg">보여질 메시지.</param>
    /// <param name="bCancelBtn">확인과 취소 버튼이 같이 있는지.</param>
    /// <param name="priority">우선순위. 값은 임의로 지정. 값이 큰 쪽이 우선순위가 더 높음.</param>
    /// <param name="startDelay"> 여러개의 팝업이 바로 겹쳐서 표시되지 않도록 팝업창이 나오기 전까지 일정시간(초) 텀을 둘수 있다.</param>
    /// <param name="duration"> 하나의 팝업창이 표시되는 시간(초)</param>
    public void RegistMsgProcess(string msg, bool bCancelBtn, int priority, float startDelay = 0f, float duration = 0f)
    {
        // For example, with an empty list this entry gets number 1, and a second entry registered
        // before the first finishes gets 2.
        if (m_sortedList.Count == 0)
        {
            m_procRefCount = 0;
        }
        m_procRefCount++;

        m_sortedList.Add(new MyZoneMsgProcess(msg, bCancelBtn, priority, m_procRefCount, startDelay, duration));
        m_bNeedToSortList = true;
    }

    /// <summary>
    /// 함수 등록하기.
    /// </summary>
    /// <param name="funcParent">Func 가 들어간 스크립트 컴포넌트.</param>
    /// <param name="funcName">실행할 함수 이름 </param>
    /// <param name="finishFuncName">끝나고 호출되는 함수 이름 </param>
    /// <param name="priority">우선순위. 값은 임의로 지정. 값이 큰 쪽이 우선순위가 더 높음.</param>
    /// <param name="startDelay"> 여러개의 팝업이 바로 겹쳐서 표시되지 않도록 팝업창이 나오기 전까지 일정시간(초) 텀을 둘수 있다.</param>
    /// <param name="duration"> 하나의 팝업창이 표시되는 시간(초)</param>
    public void RegistFunctionProcess(Component funcParent, string funcName, object[] args, string finishFuncName, int priority, float startDelay = 0f, float duration= 0f)
    {
        if (m_sortedList.Count == 0)
        {
            m_procRefCount = 0;
        }
        m_procRefCount++;

        m_sortedList.Add(new MyZoneFunctionProcess(funcParent, funcName, args, finishFuncName, priority, m_procRefCount, startDelay, duration));
        m_bNeedToSortList = true;
    }

    public void RegistBasePopupProcess(BasePopupWindow basePopupWin, int priority, float startDelay = 0f)
    {
        if (m_sortedList.Count == 0)
        {
            m_procRefCount = 0;
        }
        m_procRefCount++;

        m_sortedList.Add(new MyZoneBasePopupProcess(basePopupWin, priority, m_procRefCount, startDelay));

        // Marks the window as held by the queue. OnRemoveBasePopupProcess clears this flag again.
        basePopupWin.m_bRegistedPopUpQ = true;

        m_bNeedToSortList = true;
    }

    /// <summary>
    /// 리스트 중에 우선순위가 높은 표시창을 띄운다.
    /// </summary>
    public void Run()
    {
        // Checks the tutorial, then whether a process is already playing, then the screen state.
        // If any check fails, the entries stay queued for a later Run.
        if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial()) return;

        if (m_bRunning) return;

        if (!CheckCanShowOnlyOnMyHUD()) return;

        StartCoroutine(PlayProcess());
    }

    private IEnumerator PlayProcess()
    {
        int procCount = m_sortedList.Count;
        if (0 < procCount)
        {
            if (m_bNeedToSortList)
            {
                m_sortedList.Sort(sortProcessList);
            }

            // Only the head is started. It stays in the list while it plays and is removed only by
            // an OnRemove call, which then starts the next entry.
            if (m_sortedList[0] != null)
            {
                StartCoroutine(m_sortedList[0].Process());
                m_bRunning = true;
            }
        }

        yield break;
    }

    /// <summary>
    /// Compares exact runtime types, so an instance of a derived class does not match its base
    /// type.
    /// </summary>
    private bool CheckHasProcess(System.Type type)
    {
        int procCount = m_sortedList.Count;
        for (int i = 0; i < procCount; i++)
        {
            if (m_sortedList[i].GetType() == type)
            {
                return true;
            }
        }

        return false;
    }

    public void OnRemoveMsgProcess(MyZoneMsgProcess myZoneMsgProcess)
    {
        int procCount = m_sortedList.Count;
        for (int i = 0; i < procCount; i++)
        {
            if (m_sortedList[i] == myZoneMsgProcess)
            {
                m_sortedList.RemoveAt(i);
                m_bRunning = false;
                break;
            }
        }

        // Run is called even when no entry matched. If m_bRunning is still set, Run returns at
        // once.
        Run();
    }

    public void OnRemoveFunctionProcess(MyZoneFunctionProcess myZoneFuncProcess)
    {
        int procCount = m_sortedList.Count;
        for (int i = 0; i < procCount; i++)
        {
            if (m_sortedList[i] == myZoneFuncProcess)
            {
                // The finish callback runs before removal, so it still sees the entry in the list.
                m_sortedList[i].OnFinish();

                m_sortedList.RemoveAt(i);
                m_bRunning = false;
                break;
            }
        }

        Run();
    }

    public void OnRemoveBasePopupProcess(GameObject sender)
    {
        int procCount = m_sortedList.Count;
        for (int i = 0; i < procCount; i++)
        {
            if (m_sortedList[i] is MyZoneBasePopupProcess)
            {
                MyZoneBasePopupProcess basePopupProcess = (MyZoneBasePopupProcess)m_sortedList[i];
                BasePopupWindow basePopupWin = basePopupProcess.GetBasePopupWindow();
                if (basePopupWin != null)
                {
                    if (sender != null)
                    {
                        // Matches by GameObject name rather than by reference, so the first queued
                        // popup whose window has the sender's name is the one removed.
                        if (sender.name == basePopupWin.name)
                        {
                            basePopupWin.m_bRegistedPopUpQ = false;

                            m_sortedList.RemoveAt(i);
                            m_bRunning = false;
                            break;
                        }
                    }
                }
            }
        }

        Run();
    }

    /// <summary>
    /// Orders by descending priority, then ascending registration number. With priorities 900 and
    /// 1000, the 1000 entry goes first. With two entries at 1000 numbered 2 and 5, the one numbered
    /// 2 goes first.
    /// </summary>
    private int sortProcessList(MyZoneProcess m1, MyZoneProcess m2)
    {
        if( m1.m_priority < m2.m_priority )
        {
            return 1;
        }
        else if( m1.m_priority > m2.m_priority )
        {
            return -1;
        }
        else
        {
            if( m1.m_registNum > m2.m_registNum )
            {
                return 1;
            }
            else if( m1.m_registNum < m2.m_registNum )
            {
                return -1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Popups are allowed only in the NormalMyWorld stage, while the loading cloud is inactive and
    /// no BasePopupWindow is listed as open.
    /// </summary>
    public static bool CheckCanShowOnlyOnMyHUD()
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld)) return false;

        if (NGUITools.GetActive(MyUIManager.instance.m_InGameLoadManager.m_Cloud)) return false;
        
        if (0 < BasePopupWindow.m_listWindows.Count) return false;

        return true;
    }
}
