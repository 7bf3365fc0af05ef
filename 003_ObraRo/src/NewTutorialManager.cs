/*
 * Holds the settings a tutorial step event is configured with, and the manager that decides which
 * tutorial runs. Init caches the tutorial camera's event mask, the masks of the popup, game UI,
 * first message-box and overlay cameras, and every tutorial component; until it runs, messages and
 * starts are ignored. Condition messages travel through SendTutorialMessage to m_EventListener.
 * While idle that is the manager's own object, where a matching incomplete tutorial is started;
 * otherwise it is the running tutorial's object, which handles them itself. Completed tutorials
 * are kept as bits in a static mask, input is locked by swapping camera event masks, and the
 * town-attack tutorial's attackers are spawned and counted here.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TutorStepEvent
{
    public TutorEventType m_Type;
    public GameObject m_Target;
    public string m_targetName;
    public List<string> m_Params;
    public bool m_bDontWaitClick;

    /// <summary>
    /// Defaults to -1, outside Unity's layer range of 0 to 31.
    /// </summary>
    [HideInInspector]
    public int m_BackupTargetLayer = -1;
    public bool m_bNeedChangeZone;   // the target was moved onto the step's layer; put it back after
}

/// <summary>
/// Pairs a transform with the step event settings that apply to it.
/// </summary>
public class ToUpdatePosObject
{
    public Transform m_target;
    public TutorStepEvent m_evtInfo;
}

public class NewTutorialManager : MonoBehaviour, IProcConditionEventHandler
{    
    public GameObject m_TutorCameraGO;
    public GameObject m_TutorNoticeMgrGO;
    public List<GameObject> m_TutorGOList;
    /// <summary>
    /// Receiver of SendTutorialMessage: this object while idle, the running tutorial's object while
    /// one runs.
    /// </summary>
    [System.NonSerialized]
    public GameObject m_EventListener;
    [System.NonSerialized]
    public LayerMask m_TutorialCamEventLayerMask;

    public float m_TalkContTime;

    // private values.
    private List<UICamera> m_GameCameras = new List<UICamera>();
    /// <summary>
    /// Parallel to m_GameCameras: index i holds the mask camera i had at Init, which UnlockUIInput
    /// restores.
    /// </summary>
    private List<LayerMask> m_GameCameraLayerMask = new List<LayerMask>(); 
    private bool m_bInit = false;

    private List<NewTutorial> m_Tutorisls = new List<NewTutorial>();
    private NewTutorial m_curRunningTutorial = null;
    // for attack tutotial.
    private AIObject m_unlockAiObject = null;
    /// <summary>
    /// Bit mask of completed tutorial types, built by OR-ing each type's integer value; static, so
    /// shared by every manager instance.
    /// </summary>
    private static ulong m_completeTutorials = 0;
        
    public void SendTutorialMessage(object msg)
    {
        if (false == m_bInit)
            return;

        // SendMessage calls ProcessConditionEventMsg on every component of the listener object
        // that defines it; DontRequireReceiver keeps a listener without one from raising an error.
        m_EventListener.SendMessage("ProcessConditionEventMsg", msg, SendMessageOptions.DontRequireReceiver);
    }

    public bool IsLockedBuildComplete()
    {
        if (null == m_curRunningTutorial)
            return false;
        // The lock flag is read from the step currently playing, so it applies only while that
        // step is current.
        NewTutorialStep curStep = m_curRunningTutorial.GetCurStep();
        if (null != curStep)
            return curStep.m_bLockedBuildComplete;
        return false;
    }

    public bool IsRunningTutorrial()
    {
        if (null != m_curRunningTutorial)
            return true;

        return false;
    }

    public void Init()
    {
        if (m_bInit)
            return;
        // Until a tutorial starts, condition messages come back to this manager.
        m_EventListener = gameObject;

        // 0. Parse camera info.
        //     tutor event camera has own layer mask.
        UICamera tutorialCam = m_TutorCameraGO.GetComponent<UICamera>();
        // LockUIInput copies this mask onto every game camera, so only objects on the tutorial
        // camera's layers receive events while locked.
        m_TutorialCamEventLayerMask = tutorialCam.eventReceiverMask;

        //     all game cameras.
        GameObject popupRoot = MyUIManager.instance.m_PopupUIRoot;
        // The true argument also collects cameras under inactive objects.
        UICamera[] children = popupRoot.GetComponentsInChildren<UICamera>(true);
        for (int i = 0; i < children.Length; i++)
        {
            tutorialCam = children[i];
            if (null == tutorialCam)
                continue;
            m_GameCameras.Add(tutorialCam);
            m_GameCameraLayerMask.Add(tutorialCam.eventReceiverMask);
        }        
        
        //  game ui camera
        tutorialCam = MyUIManager.instance.m_GameUICamera.GetComponent<UICamera>();
        if (null != tutorialCam)
        {
            m_GameCameras.Add(tutorialCam);
            m_GameCameraLayerMask.Add(tutorialCam.eventReceiverMask);
        }

        //  top message box  camera
        popupRoot = MsgBoxManager.instance.gameObject;
        UICamera[] msgBoxCamChildren = popupRoot.GetComponentsInChildren<UICamera>(true);
        if (msgBoxCamChildren.Length == 0)
        {
            Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~ Wrong Top Msg Box Camera!!!");
        }
        // Only the first non-null message-box camera is kept; the break stops after one.
        for (int i = 0; i < msgBoxCamChildren.Length; i++)
        {
            tutorialCam = msgBoxCamChildren[i];
            if (null == tutorialCam)
                continue;
            m_GameCameras.Add(tutorialCam);
            m_GameCameraLayerMask.Add(tutorialCam.eventReceiverMask);
            // maybe it needs 1 camera for popup msg box.
            break;
        }

        //  overlay camera
        tutorialCam = MyUIManager.instance.m_OverlayUICamera.GetComponent<UICamera>();
        if (null != tutorialCam)
        {
            m_GameCameras.Add(tutorialCam);
            m_GameCameraLayerMask.Add(tutorialCam.eventReceiverMask);
        }

        if (m_GameCameras.Count != m_GameCameraLayerMask.Count)
        {
            Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~ Diff camera count with layer mask count!!!" + m_GameCameras.Count + " " + m_GameCameraLayerMask.Count);
        }

        // 1. Parse Tutorials.
        foreach (GameObject tutorialGO in m_TutorGOList)
        {
            NewTutorial tutorial = tutorialGO.GetComponent<NewTutorial>();
            // Every tutorial object starts hidden; NewTutorial.StartTutorial activates its own
            // object.
            NGUITools.SetActive(tutorialGO, false);
            
            m_Tutorisls.Add(tutorial);
        }        

        // The tutorial camera stays off until startTutorial turns it on.
        NGUITools.SetActive(m_TutorCameraGO, false);
        m_bInit = true;
    }

    /// <summary>
    /// Starts the first incomplete tutorial of the given type whose sub-conditions pass; an
    /// incomplete one of that type that fails the check is skipped and the search goes on.
    /// </summary>
    public void OnStartTutorial(TutorialTypeEnum tutorType)
    {
        foreach (NewTutorial tutor in m_Tutorisls)
        {
            if (tutor.IsComplete())
                continue;

            if (tutorType == tutor.m_tutorialType)
            {
                if (ProcConditionHelper.CheckSubConditions(tutor.m_StartSubConditions) == false)
                {
                    continue;
                }
                startTutorial(tutor);
                break;
            }
        }

        
    }
    
    /// <summary>
    /// Called from NewTutorial.StartRunning when step 0 starts; endTutorial clears it.
    /// </summary>
    public void SetCurRunningTutorial(NewTutorial tutorial)
    {
        m_curRunningTutorial = tutorial;
    }

    public void OnEndTutorial(TutorialTypeEnum tutorType)
    {
        endTutorial(tutorType);
    }

    /// <summary>
    /// Runs on normal completion: reports the type name to the ads manager, records the type's bit,
    /// resets routing and input, then notifies the UI manager if it exists.
    /// </summary>
    public void OnCompleteTutorial(TutorialTypeEnum tutorType)
    {
        NGUITools.SetActive(m_TutorCameraGO, false);
        
        FaceBookAdsManager.instance.OnCompleteTutorial(tutorType.ToString());

        SaveCompletedTutorial(tutorType);        
        endTutorial(tutorType);

        if (MyUIManager.instance != null)
        {
            MyUIManager.instance.OnRecvCompleteTutorial(tutorType);
        }
    }

    /// <summary>
    /// targetId stays 0 for type-based starts; condition-based starts pass the condition's faq
    /// value.
    /// </summary>
    private void startTutorial(NewTutorial tutorial, ulong targetId = 0)
    {
        NGUITools.SetActive(m_TutorCameraGO, true);
        
        // Set before StartTutorial so condition messages sent while it starts already reach the
        // tutorial.
        m_EventListener = tutorial.gameObject;
        // StartTutorial returns false only when StartStep(0) rejects index 0, that is, when no
        // step objects were collected.
        if (false == tutorial.StartTutorial(targetId))
        {
            // if failed to start tutorial, back to default.
            m_EventListener = gameObject;
            NGUITools.SetActive(m_TutorCameraGO, false);
        }
    }

    private void endTutorial(TutorialTypeEnum tutorType)
    {
        // Restores camera masks and gestures on both the end and the completion path, whatever a
        // step had locked.
        UnLockAllInput();
        NGUITools.SetActive(m_TutorCameraGO, false);

        m_EventListener = gameObject;
        m_curRunningTutorial = null;
    }

    public void LockUIInput()
    {
        Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~ LockUIInput");
        int count = m_GameCameras.Count;
        for(int i=0; i<count; ++i)
        {
            // Every game camera takes the tutorial camera's mask, so only objects on those layers
            // get clicks; the original masks remain in m_GameCameraLayerMask.
            m_GameCameras[i].eventReceiverMask = m_TutorialCamEventLayerMask;
        }
    }

    public void UnlockUIInput()
    {
        Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~ UnlockUIInput");
        int count = m_GameCameras.Count;
        for (int i = 0; i < count; ++i)
        {
            // Relies on both lists having been filled in the same order in Init.
            m_GameCameras[i].eventReceiverMask = m_GameCameraLayerMask[i];
        }
    }

    public void LockZoneInput()
    {
        // Turns off the gesture manager component, the map-side half of LockAllInput.
        MyUIManager.instance.m_GestureManager.enabled = false;
    }

    public void UnlockZoneInput()
    {
        MyUIManager.instance.m_GestureManager.enabled = true;
    }

    public void LockAllInput()
    {
        LockUIInput();
        LockZoneInput();
    }

    public void UnLockAllInput()
    {
        UnlockUIInput();
        UnlockZoneInput();
    }
    
    // at start.
    public void OnSetCompleteTutorial(ulong completeTuts)
    {
        // Replaces the stored mask with the given one and marks each tutorial whose bit is set.
        m_completeTutorials = completeTuts;

        foreach (GameObject tutorialGO in m_TutorGOList)
        {
            NewTutorial tutorial = tutorialGO.GetComponent<NewTutorial>();
            // Each type's integer value is used as a bit value, not a bit index: a type whose
            // value is 4 tests the bit worth 4.
            ulong tutorID = ((ulong)(int)tutorial.m_tutorialType);
            if ((m_completeTutorials & tutorID) > 0)
            {
                tutorial.SetComplete(true);
            }
        }
    }

    // at complete.
    private void SaveCompletedTutorial(TutorialTypeEnum tutorType)
    {
        ulong tutorID = ((ulong)(int)tutorType);
        // OR keeps earlier bits, so completing the same type twice leaves the mask unchanged.
        m_completeTutorials |= tutorID;
    }

    public void ProcessConditionEventMsg(object val)
    {
        // While a tutorial runs, messages go to its object; the IsRunningTutorrial check below
        // also drops any that still arrive here.
        if (MyGameManager.instance.CanPlayTutorial() == false)
            return;

        if (false == m_bInit)
            return;
        if (IsRunningTutorrial())
            return;

        ProcCondition procCondition = (ProcCondition)val;
        // 1. find tutorial accepting procCondition
        foreach (NewTutorial tutorial in m_Tutorisls)
        {
            if (tutorial.IsComplete())
                continue;

            // The first incomplete tutorial in m_TutorGOList order whose start condition and
            // sub-conditions both match starts, with the condition's faq as its target id.
            if (ProcConditionHelper.IsSameCondition(procCondition, tutorial.m_StartCondition))
            {
                if (ProcConditionHelper.CheckSubConditions(tutorial.m_StartSubConditions))
                {
                    startTutorial(tutorial, procCondition.faq);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Each of these type queries is true only while a tutorial of that one type is current.
    /// </summary>
    public bool IsBuyHutTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_BUILD_HUT)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsBuyGoldMineTutoirial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_BUILD_GOLDMINE)
            {
                return true;
            }
        }
        return false;
    }
    
    public bool IsBuyBankTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_BUILD_BANK)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsBuyCannonTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_BUILD_CANNON)
            {
                return true;
            }
        }
        return false;
    }

    public bool isCannonImmediCompleteTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_IMMED_CANNON)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsAttackedTownTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_TOWN_ATTACKER)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsBuyAttackCampTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_BUILD_CAMP)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsCollectRscTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.FORCED_IMMED_BANK)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True while either the hut reward or the hero altar reward tutorial is current.
    /// </summary>
    public bool IsRewardTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (IsRewardHutTutorial() || IsRewardHeroAltarTutorial())
            {
                return true;
            }
        }
        return false;
    }

    public bool IsRewardHutTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.TUTORIAL_REWARD_HUT)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsBuyHeroAltarTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.BUILD_HERO_ALTAR)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsRewardHeroAltarTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.TUTORIAL_REWARD_HEROALTAR)
            {
                return true;
            }
        }
        return false;
    }

    public bool isCannonEnchantTutorial()
    {
        if (null != m_curRunningTutorial)
        {
            if (m_curRunningTutorial.m_tutorialType == TutorialTypeEnum.OPEN_GACHA_FORSCROLL_2)
            {
                return true;
            }
        }
        return false;
    }

    public void SetCollectResource(RscTypeEnum rscType)
    {
        // Only gold collection produces the COLLECT_RESOURCES condition; other resource types send
        // nothing.
        if (RscTypeEnum.GOLD == rscType)
            SendTutorialMessage(new ProcCondition(ProcConditionType.COLLECT_RESOURCES));
    }

    void OnTutorialRewardOk()
    {
        
    }

    public void SpawnVillageAttacker(AIObject target)
    {
        // Switches to battle music; DecreaseVillageAttackerCount switches back to town music once
        // every attacker is gone.
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_BATTLE_SOUND);

        // Reset so only these two attackers count toward KILLED_ATTACKER.
        m_AttackerList.Clear();
        // Two fencers with flevel 1 at fixed map positions (71,69) and (69,70), both sent at the
        // same target.
        SpawnEnemyInVallage(ObjectTypeEnum.FENCER_SOLDIER, 1, new Vector2(71, 69), target);
        SpawnEnemyInVallage(ObjectTypeEnum.FENCER_SOLDIER, 1, new Vector2(69, 70), target);
    }

    public void SpawnEnemyInVallage(ObjectTypeEnum objtype, int flevel, Vector2 pos, AIObject target)
    {
        Vector2 startPos = pos;

        IsoDefObjectSet os = IsoMapManager.m_ObjectLayer.GetObjectSet();
        GameObject aiGo = os.GetObj(objtype);
        IsoObject newObj = aiGo.GetComponent<IsoObject>();

        IsoObject newObjIO = null;
        int level = 1;
        bool bEnemy = false;
        // Spawned at level 1 with Relation.ENEMY; LevelUp then applies flevel and SetAttackForce
        // points it at the target.
        bool bSpawnOK = IsoMapManager.m_ObjectLayer.SpawnObject(newObj.gameObject, startPos, out newObjIO, 0, Relation.ENEMY, level, bEnemy);
        
        newObjIO.m_AIO.LevelUp(flevel);
        newObjIO.m_AIO.SetAttackForce(target);

        m_AttackerList.Add(newObjIO); 
    }

    private List<IsoObject> m_AttackerList = new List<IsoObject>();
    public void DecreaseVillageAttackerCount(ulong uniqueId)
    {
        // Removes only the first attacker with this unique id; an unknown id removes nothing.
        for (int i = 0, icnt = m_AttackerList.Count; i < icnt; ++i)
        { 
            IsoObject attker = m_AttackerList[i];
            if (attker.m_UniqueId == uniqueId)
            {
                m_AttackerList.RemoveAt(i);
                break;
            } 
        }

        // With the list empty, town music resumes and KILLED_ATTACKER is sent; this also happens
        // when the list was already empty before the call.
        if (m_AttackerList.Count == 0)
        {
            MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_TOWN_SOUND);
            SendTutorialMessage(new ProcCondition(ProcConditionType.KILLED_ATTACKER));
        }
    }

    /// <summary>
    /// Returns the first remaining attacker, or null once all have been removed.
    /// </summary>
    public IsoObject GetViliageAttakcer()
    {
        foreach(IsoObject attacker in m_AttackerList)
        {
            return attacker;
        }

        return null;
    }


    public void SetUnLockAIObject(AIObject aiObj)
    {
        m_unlockAiObject = aiObj;
    }

    /// <summary>
    /// Matches by the unique id of each object's IO; false when no object has been set.
    /// </summary>
    public bool IsUnLockAIObject(AIObject aiObj)
    {
        if (null != m_unlockAiObject)
        {
            if (aiObj.m_IO.m_UniqueId == m_unlockAiObject.m_IO.m_UniqueId)
            {
                return true;
            }
        }

        return false;
    }

    public void AddTutorNotice(TutorNoticeItem noticeItem)
    {
        // The notice manager component is looked up on every call, not cached.
        TutorNoticeManager noticeMgr = m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>();
        noticeMgr.AddNotice(noticeItem);
    }

    public void DelTutorNotice(TutorialTypeEnum tutorType)
    {
        TutorNoticeManager noticeMgr = m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>();
        noticeMgr.DelNotice(tutorType);
    }

    public void CheckRemoveAllNotice()
    {
        TutorNoticeManager noticeMgr = m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>();
        noticeMgr.CheckRemoveAllNotice();
    }

    void Update()
    {

        // On each frame of the town-attack tutorial, the cursor follows the first attacker while
        // it is alive and not yet in its real attack state.
        if (IsAttackedTownTutorial())
        {
            IsoObject attacker = GetViliageAttakcer();
            if (null != attacker)
            {
                if (false == attacker.m_AIO.IsRealAttackState())
                {
                    if (false == attacker.m_AIO.IsDead())
                    {
                        Vector3 vPos = attacker.m_AIO.transform.localPosition;
                        // The height comes from the main camera's local y, so only the attacker's
                        // x and z place the cursor.
                        vPos.y = Camera.main.transform.localPosition.y;

                        MyUtil.SetCursor(vPos);
                    }
                }
            }
        }
    }

}
