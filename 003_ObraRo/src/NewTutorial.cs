/*
 * Runs one tutorial as an ordered chain of step objects. StartTutorial gathers the step
 * components, hides them, gives each the target id, registers the notices and plays step 0. When a
 * step ends, OnStepEnd hides it and starts the next one. When no step is left, CompleteTutorial
 * marks the tutorial done and asks the manager to start the follow-up type. Condition messages
 * routed here are checked against the end condition first and otherwise passed to the current
 * step; m_iCurStep ties the step coroutines and lookups together, with -1 meaning no step has
 * started.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewTutorial : MonoBehaviour, IProcConditionEventHandler 
{
    public TutorialTypeEnum m_tutorialType;
    public ProcCondition m_StartCondition;
    public List<ProcSubCondition> m_StartSubConditions;
    public List<TutorNoticeItem> m_TutorNotices;

    public ProcCondition m_EndCondition;
    public TutorialTypeEnum m_NextTutorialType;
    
    public List<GameObject> m_TutorStepGOList;
    /// <summary>
    /// Rebuilt from m_TutorStepGOList on each StartTutorial; indices count only the non-null step
    /// objects, so a null entry shifts later steps down by one.
    /// </summary>
    private List<NewTutorialStep> m_TutorStepList = new List<NewTutorialStep>();
    private int m_iCurStep = -1;
    [System.NonSerialized]
    public bool m_bRunning = false;
    private bool m_bComplete = false;

    //even my buying tutorial was after finished, we should parse all tutorial scripts

    public bool StartTutorial(ulong targetId)
    {        
        // 1. parse all steps in tutorial.
        m_TutorStepList.Clear();

        // The list was cleared just above so a restarted tutorial does not keep the previous run's
        // steps.
        foreach(GameObject tutorialStepGo in m_TutorStepGOList)
        {
            if (null == tutorialStepGo)
                continue;
            
            // Every step starts hidden; StartingStep shows only the one being played.
            NGUITools.SetActive(tutorialStepGo, false);
            NewTutorialStep tutorialStepScript = tutorialStepGo.GetComponent<NewTutorialStep>();
            
            tutorialStepScript.m_ParentTutorial = this;
            tutorialStepScript.m_targetBuildingID = targetId;
            m_TutorStepList.Add(tutorialStepScript);
        }
        foreach(TutorNoticeItem noticeItem in m_TutorNotices)
        {
            noticeItem.m_tgtUniqueid = targetId;
            MyUIManager.instance.m_NewTutorialMgr.AddTutorNotice(noticeItem);
        }

        NGUITools.SetActive(gameObject, true);
        // close advice when start tutorial.
        MyUIManager.instance.m_AdviceMgr.Close();

        // 2. start step 0
        return StartStep(0);
    }

    public bool StartStep(int iStep)
    {
        if (iStep < 0 || m_TutorStepList.Count <= iStep)
            return false;
        // Only step 0 marks the tutorial running and makes it the manager's current tutorial,
        // which later steps keep using.
        if (iStep == 0)
            StartRunning();

        // The coroutine runs up to its first yield immediately, so the step is active and playing
        // before m_iCurStep is assigned again below.
        Coroutine sc = StartCoroutine(StartingStep(iStep));
        
        m_iCurStep = iStep;
        return true;
    }

    private IEnumerator StartingStep(int iStep)
    {
        if (iStep < 0 || m_TutorStepList.Count <= iStep)
            yield break;

        NewTutorialStep curStepScript = m_TutorStepList[iStep];
        if (null != curStepScript)
        {
            m_iCurStep = iStep;
            NGUITools.SetActive(curStepScript.gameObject, true);
            yield return StartCoroutine(curStepScript.Play());
        }
    }

    public void OnStepSkip()
    {
        EndTutorial();
    }

    public void OnStepEnd()
    {
        EndStep();
    }

    public void EndStep()
    {
        if (m_iCurStep < 0 || m_TutorStepList.Count <= m_iCurStep)
            return;

        Coroutine sc = StartCoroutine(EndingStep());
    }

    // only using when step ended, not reset value.
    private IEnumerator EndingStep()
    {
        bool ret = false;
        NewTutorialStep curStepScript = m_TutorStepList[m_iCurStep];
        if (null != curStepScript)
        {
            // Asks for the next index; past the last step StartStep returns false, e.g. with 3
            // steps, ending step 2 calls StartStep(3), which fails and completes the tutorial.
            NGUITools.SetActive(curStepScript.gameObject, false);
            // start play next step.
            ret = StartStep(m_iCurStep + 1);
        }
        if (false == ret)
            CompleteTutorial();
        yield break;
    }

    public void StartRunning()
    {
        m_bRunning = true;
        MyUIManager.instance.m_NewTutorialMgr.SetCurRunningTutorial(this);
    }

    public bool IsRunning()
    {
        return m_bRunning;
    }

    public void SetComplete(bool complete)
    {
        m_bComplete = complete;
    }

    public bool IsComplete()
    {
        return m_bComplete;
    }

    public NewTutorialStep GetCurStep()
    {
        if (m_iCurStep < 0 || m_TutorStepList.Count <= m_iCurStep)
            return null;

        return m_TutorStepList[m_iCurStep];
    }

    /// <summary>
    /// Stops without setting m_bComplete, so a later matching start condition can run this tutorial
    /// again; reached from a skip and from the end condition.
    /// </summary>
    public void EndTutorial()
    {
        m_bRunning = false;
        NGUITools.SetActive(gameObject, false);
        MyUIManager.instance.m_NewTutorialMgr.OnEndTutorial(m_tutorialType); 
        MyUIManager.instance.m_AdviceMgr.CheckStartAdvice();
    }

    public void CompleteTutorial()
    {
        m_bRunning = false;
        m_bComplete = true;
        NGUITools.SetActive(gameObject, false);

        MyUIManager.instance.m_NewTutorialMgr.OnCompleteTutorial(m_tutorialType);
        MyUIManager.instance.m_AdviceMgr.CheckStartAdvice();

        // Runs after the manager has cleared its current tutorial and event listener, so the
        // follow-up starts from a reset state.
        if (m_NextTutorialType != TutorialTypeEnum.NONE)
        {
            MyUIManager.instance.m_NewTutorialMgr.OnStartTutorial(m_NextTutorialType);
        }
    }

    /// <summary>
    /// The end condition is tested before step handling, so it can stop the tutorial during any
    /// step.
    /// </summary>
    public void ProcessConditionEventMsg(object val)
    {
        // 1. process end condition
        if( ProcConditionHelper.IsSameCondition(m_EndCondition, (ProcCondition)(val)) )
        {
            EndTutorial();
            return;
        }

        // 2. processSteps
        if (m_iCurStep < 0 || m_TutorStepList.Count <= m_iCurStep)
            return;

        NewTutorialStep curStep = m_TutorStepList[m_iCurStep];
        curStep.ProcessConditionEventMsg(val);
    }
}
