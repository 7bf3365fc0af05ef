// The scene links of the tutorial, options, web views and push: the phone build's tutorial setting
// and the message box template (login), the move arrows (main), the tutorial root's camera, notice
// manager and its tutorials with their steps (mainui), as the scenes hold them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        static partial void WireOptions(string scene, Func<string, GameObject> find)
        {
            if (scene == "login")
            {
                // The client is built for phones: its scene there turns the tutorials on.
                find("MyGameManager").GetComponent<MyGameManager>().m_PlayTutorialOnMobile = true;
                // Web views show pages of the stand-in server's HTTP (the start's PatchUrl setting).
                UniWebView.LocalServer = PlayerPrefs.GetString("PatchUrl");
                // The message box MsgBoxManager copies for its messages (a failed patch, a lost
                // connection): its text label and buttons.
                MsgBoxManager boxes = find("UITopMsgBoxRoot").GetComponent<MsgBoxManager>();
                if (boxes.m_MsgBoxTemplate.GetComponent<RMsgBox>() == null)
                {
                    RMsgBox box = boxes.m_MsgBoxTemplate.AddComponent<RMsgBox>();
                    Wire(box);
                    box.m_Msg.AddComponent<UILabel>();
                    boxes.m_MsgBoxTemplate.SetActive(false);
                }
            }
            if (scene == "main")
            {
                // The four move arrows a touched building shows (IsoMoveArrow), unless the village's links set them.
                IsoMapManager map = find("IsoMapManager").GetComponent<IsoMapManager>();
                for (int i = map.m_MoveArrowList.Count; i < 4; i++) map.m_MoveArrowList.Add(new GameObject("MoveArrow" + i));
            }
            if (scene != "mainui") return;
            // The tutorial root: its event camera (its mask is what a locked input keeps) and the
            // notice arrows' manager.
            NewTutorialManager tutor = find("UINewTutorialRoot").GetComponent<NewTutorialManager>();
            tutor.m_TutorCameraGO.AddComponent<UICamera>();
            TutorNoticeManager notices = tutor.m_TutorNoticeMgrGO.AddComponent<TutorNoticeManager>();
            GameObject arrow = new GameObject("NoticeArrow");
            arrow.transform.parent = notices.transform;
            notices.m_arrowList = new List<GameObject> { arrow };
            Wire(notices);
            tutor.m_TutorGOList = new List<GameObject> { BuildHutTutorial(tutor.transform) };
            // The advice hints' templates: none in the scene (the AdviceXmlDb table is empty).
            find("AdviceManager").GetComponent<AdviceManager>().m_AdviceGOs = new List<GameObject>();
        }

        /// <summary>
        /// The first tutorial: touching the castle starts it and an arrow points at the hut; step 0
        /// starts when the hut is touched (the server is told) and talks until tapped on, step 1
        /// gives the input back and ends it.
        /// </summary>
        static GameObject BuildHutTutorial(Transform root)
        {
            GameObject go = new GameObject("Tutorial_" + TutorialTypeEnum.FORCED_BUILD_HUT);
            go.transform.parent = root;
            NewTutorial tutorial = go.AddComponent<NewTutorial>();
            tutorial.m_tutorialType = TutorialTypeEnum.FORCED_BUILD_HUT;
            tutorial.m_StartCondition = new ProcCondition(ProcConditionType.TOUCH_ISOOBJECT, ObjectTypeEnum.CASTLE.ToString());
            tutorial.m_StartSubConditions = new List<ProcSubCondition>();
            tutorial.m_TutorNotices = new List<TutorNoticeItem> { new TutorNoticeItem(TutorialTypeEnum.FORCED_BUILD_HUT, TNTargetType.BUILDING, ObjectTypeEnum.HUT.ToString(), 0, 40, 0, 0) };
            tutorial.m_EndCondition = new ProcCondition(ProcConditionType.NONE);
            tutorial.m_NextTutorialType = TutorialTypeEnum.NONE;

            NewTutorialStep talk = Step(go.transform, "Step0", new ProcCondition(ProcConditionType.TOUCH_ISOOBJECT, ObjectTypeEnum.HUT.ToString()), new ProcCondition(ProcConditionType.PROCCOND_NONE));
            talk.m_bSendStartTutorial = true;
            GameObject label = new GameObject("TalkLabel");
            label.transform.parent = talk.transform;
            label.AddComponent<UILabel>();
            talk.m_Events.Add(new TutorStepEvent { m_Type = TutorEventType.TEVENT_TALK, m_Target = label, m_Params = new List<string> { "TUTORIAL_BUILD_HUT_TALK" } });
            // Tapping the talk box goes on to the step's next event.
            talk.gameObject.AddComponent<BoxCollider>();
            UIButtonMessage next = talk.gameObject.AddComponent<UIButtonMessage>();
            next.target = talk.gameObject;
            next.functionName = "OnClickNextEvent";
            NewTutorialStep unlock = Step(go.transform, "Step1", new ProcCondition(ProcConditionType.PROCCOND_NONE), new ProcCondition(ProcConditionType.PROCCOND_NONE));
            unlock.m_Events.Add(new TutorStepEvent { m_Type = TutorEventType.TEVENT_UNLOCK, m_Params = new List<string>(), m_bDontWaitClick = true });
            tutorial.m_TutorStepGOList = new List<GameObject> { talk.gameObject, unlock.gameObject };
            return go;
        }

        static NewTutorialStep Step(Transform tutorial, string name, ProcCondition start, ProcCondition end)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = tutorial;
            NewTutorialStep step = go.AddComponent<NewTutorialStep>();
            step.m_StartCondition = start;
            step.m_EndCondition = end;
            step.m_Events = new List<TutorStepEvent>();
            step.m_startToDeactivateChildren = new List<GameObject>();
            return step;
        }
    }
}
