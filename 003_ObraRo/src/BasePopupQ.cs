/*
 * Queue of popup windows that shows them one at a time, highest m_popUpQPriority first. The
 * instance is created on first access and kept across scene loads. Regist adds a popup and runs
 * the queue unless a WaitRegist delay is pending. Run opens the front window and sets this object
 * as its deactivation receiver. OnDeactivatePrevWindow removes the closed popup and opens the
 * next. m_bRun keeps a second popup from opening while one is showing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BasePopupQ : MonoBehaviour {
    List<BasePopupWindow> sortedList = new List<BasePopupWindow>();

    public static BasePopupQ Instance {
        get {
            if (null == _instance) {
                var go = new GameObject("BasePopupQ");
                _instance = go.AddComponent<BasePopupQ>();
                DontDestroyOnLoad(go);
            }

            return _instance;
        }
    }

    public void Regist(BasePopupWindow basePopup) {
        this.sortedList.Add(basePopup);
        
        basePopup.m_bRegistedPopUpQ = true;

        if (false == m_bWait) {
            Run();
        }
    }

    public bool IsRegisted(BasePopupWindow basePopup) {
        // Matches by GameObject name, not by reference, so two windows with the same name count as
        // registered.
        for (int i = this.sortedList.Count, j = 0; j < i; ++j) {
            var popup = this.sortedList[j];
            if (popup.name == basePopup.name) {
                return true;
            }
        }
        return false;
    }

    // 큐 초기화
    public void Reset() {
        this.sortedList.Clear();
        this.m_bWait = false;
        this.m_bRun = false;
    }

    /// <summary>
    /// Sorts in descending order: the popup with the larger priority value comes first.
    /// </summary>
    int sortPopupQList(BasePopupWindow b1, BasePopupWindow b2) {
        if (b1.m_popUpQPriority < b2.m_popUpQPriority) {
            return 1;
        }
        else if (b1.m_popUpQPriority > b2.m_popUpQPriority) {
            return -1;
        }
        else {
            return 0;
        }
    }

    public void WaitRegist(float waitTiem) {
        Coroutine cr = StartCoroutine(waitRegist(waitTiem));
    }

    /// <summary>
    /// A second call made while a delay is pending is dropped. While a tutorial is running, the
    /// queue is checked again every 0.5 seconds before it runs.
    /// </summary>
    IEnumerator waitRegist(float waitTime) {
        if (m_bWait) {
            yield break;
        }

        m_bWait = true;
        yield return new WaitForSeconds(waitTime);
        m_bWait = false;

        bool bret = false;
        while (bret == false) {
            if(MyUIManager.instance == null) { break; } // Destroy된 상태일 경우 미션이 끝난 것임.
            if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial()) { // (IsRunningTutorrial체크) 아레나 컷씬 중 윈드우 튀어나오는 오류 수정
                yield return new WaitForSeconds(0.5f);
            }
            else {
                bret = true;
                Run();
            }
        }
    }

    void Run() {
        if(m_bRun) { return; }

        int count = sortedList.Count;
        if (0 < count) {
            this.sortedList.Sort(this.sortPopupQList);
            // After sorting, nulls are purged and the queue runs again on the rest.
            if (null == this.sortedList[0]) {
                this.sortedList.RemoveAll(p => null == p);
                Run();
                return;
            }
            // If the front window is already open, Run returns without setting m_bRun.
            if (this.sortedList[0].IsActivated()) {
                return;
            }

            this.sortedList[0].OpenWindow(null);
            this.sortedList[0].m_DeactivateEventReceiver = this.gameObject;
            m_bRun = true;
        }
    }

    /// <summary>
    /// Removes the first entry with the sender's name, clears its registration flag, then releases
    /// the run guard and opens the next popup.
    /// </summary>
    public void OnDeactivatePrevWindow(GameObject sender) {
        for (int i = this.sortedList.Count, j = 0; j < i; ++j) {
            if (sender.name == this.sortedList[j].name) {
                this.sortedList[j].m_bRegistedPopUpQ = false;
                this.sortedList.RemoveAt(j);
                break;
            }
        }

        this.m_bRun = false;

        Run();
    }


    bool m_bWait;
    bool m_bRun;
    private static BasePopupQ _instance;
}
