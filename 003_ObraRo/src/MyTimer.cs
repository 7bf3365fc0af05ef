/*
 * Runs one-shot delayed tasks on a tick that fires once per second. Register stamps a task with
 * the current second count and queues it. SecondCall, scheduled by Start through InvokeRepeating,
 * advances the count, removes each task whose wait has elapsed and then runs it. UnRegister drops
 * every queued task that targets a given IsoObject.
 */
using UnityEngine;
using System.Collections.Generic;


public class MyTimer : MonoBehaviour
{
    private int Counter = 0;

    List<TimerTaskBase> m_TimerElements = new List<TimerTaskBase>();
    // Sigleton. --------
    private static MyTimer _instance = null;
    /// <summary>
    /// The component is found lazily on the scene GameObject named "MyGameManager", after
    /// MyGameManager.instance has been touched first.
    /// </summary>
    public static MyTimer instance
    {
        get
        {
            if (null == _instance)
            {
                MyGameManager gameManager = MyGameManager.instance;
                GameObject managerObject = GameObject.Find("MyGameManager");
                _instance = managerObject.GetComponent<MyTimer>();
            }

            return _instance;
        }
    }

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("SecondCall", 1.0f, 1.0f);
    }
    void SecondCall()
    {
        Counter++;

        List<TimerTaskBase> removeList = null;
        foreach (TimerTaskBase task in m_TimerElements)
        {
            // A task registered at count 5 with mTargetStateTime 3 fires when Counter reaches 8.
            // Due tasks are collected first because removing from a list during foreach throws.
            // Each task is removed before DoTask runs, so DoTask can register a task again.
            if( (Counter - task.mOldWorkTime) >= task.mTargetStateTime)
            {
                if (null == removeList)
                {
                    removeList = new List<TimerTaskBase>();
                }
                removeList.Add(task);
            }
        }
        if (null != removeList)
        {
            foreach (TimerTaskBase task in removeList)
            {
                
                bool retValue = m_TimerElements.Remove(task);
                task.DoTask();
            }
        }
    }

    public void Register(TimerTaskBase task)
    {
        task.mOldWorkTime = Counter;
        m_TimerElements.Add(task);
    }

    public void UnRegister(IsoObject io)
    {
        List<TimerTaskBase> removeList = null;
        foreach (TimerTaskBase task in m_TimerElements)
        {
            if (task.mIsoTarget == io)
            {
                if (null == removeList)
                {
                    removeList = new List<TimerTaskBase>();
                }
                removeList.Add(task);
            }
        }
        if (null != removeList)
        {
            foreach (TimerTaskBase task in removeList)
            {
                bool retValue = m_TimerElements.Remove(task);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
