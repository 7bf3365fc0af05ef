// The player at the screen: the start clicks what a person would click to go on, once it shows.
using System;
using System.Linq;
using UnityEngine;

namespace ObraRoStart
{
    public static class User
    {
        static UIButton s_Clicked;
        static bool s_LookedAtCastle;
        static GameObject s_Touched;
        static NewTutorialStep s_Tapped;
        static int s_NextTouch;

        public static void Act()
        {
            // The title screen: once the lobby has answered and the login button shows, log in.
            Title title = UnityEngine.Object.FindObjectOfType<Title>();
            if (title != null && title.loginbutton != null && !ReferenceEquals(title.loginbutton, s_Clicked)
                && title.loginbutton.gameObject.activeInHierarchy && PlayerPrefs.HasKey("Port") && !string.IsNullOrEmpty(PlatformManager.GetLoginID()))
            {
                s_Clicked = title.loginbutton;
                Console.WriteLine("[user] click " + title.loginbutton.name);
                title.loginbutton.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
            FollowTutorial();
        }

        /// <summary>
        /// A new player in the own village, once the clouds are gone, a second between touches: looks
        /// at the castle first (where the first tutorial starts), then touches what the tutorial's
        /// arrow points at and taps its talk box. Nothing once the account has done the tutorials.
        /// </summary>
        static void FollowTutorial()
        {
            MyGameManager game = MyGameManager.instance;
            MyUIManager ui = MyUIManager.instance;
            if (game == null || ui == null || game.GameStage == null || game.GameStage.currentState == null
                || !game.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld)
                || ui.m_NewTutorialMgr == null || ui.m_InGameLoadManager.m_Loading1.activeSelf || Time.frameCount < s_NextTouch) return;
            NewTutorialManager tutor = ui.m_NewTutorialMgr;
            if (!tutor.IsRunningTutorrial())
            {
                if (s_LookedAtCastle || tutor.m_TutorGOList.All(t => t.GetComponent<NewTutorial>().IsComplete())) return;
                s_LookedAtCastle = true;
                Touch(game.m_ActivePlayer.GetIsoObjMapT(ObjectTypeEnum.CASTLE).Values.FirstOrDefault()?.gameObject);
                return;
            }
            TutorNoticeItem arrow = tutor.m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>().m_items
                .FirstOrDefault(n => n.m_instArrow != null && n.m_target != null && n.m_target != s_Touched);
            if (arrow != null)
            {
                Touch(arrow.m_target);
                return;
            }
            // A talk box waits for its tap while its step shows with its collider on.
            NewTutorialStep talk = tutor.m_TutorGOList.SelectMany(t => t.GetComponent<NewTutorial>().m_TutorStepGOList)
                .Where(go => go != null && go.activeInHierarchy).Select(go => go.GetComponent<NewTutorialStep>())
                .FirstOrDefault(s => s != s_Tapped && s.GetComponent<BoxCollider>() is BoxCollider box && box.enabled);
            if (talk == null) return;
            s_Tapped = talk;
            s_NextTouch = Time.frameCount + 30;
            Console.WriteLine("[user] tap the talk of " + talk.name);
            talk.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        static void Touch(GameObject target)
        {
            AIObject building = target == null ? null : target.GetComponent<AIObject>();
            if (building == null) return;
            s_Touched = target;
            s_NextTouch = Time.frameCount + 30;
            Console.WriteLine("[user] touch " + target.name);
            MyUIManager.instance.m_SelectManager.RegisterSelected(building);
        }
    }
}
