/*
 * Shows the loading screen while the game logs in again and reloads the main scene. Start runs
 * only when MyDefinition.Instance_ReloadMap is set. It keeps this object alive across scene loads,
 * shows a random tip and starts LoadLevelWithProgress. That coroutine runs the login through
 * TryConnectToGameServer and loginprocessInLoading. The three coroutines share no variables; each
 * waits by polling GameStage.currentState until another one moves it on. Once login succeeds, the
 * main scene and then the mainui scene are loaded while the slider moves.
 */
using UnityEngine;
using System;
using System.Collections;
using ObraRo;

public class loading : MonoBehaviour
{
	/// <summary>
	/// Set in Start to this object, just before it is made to survive scene loads.
	/// </summary>
	public static GameObject StartLoadObject = null;

	public GameObject m_SliderObject;

	UISlider m_Slider;

    public UILabel m_InstructionLabel;


	string m_Name;
	string m_Password;

	IEnumerator Start()
	{
		// With ReloadMap off, the coroutine ends at once: nothing is kept, no slider is set and no
		// scene is loaded.
		if (!MyDefinition.Instance_ReloadMap)
		{
			yield break;
		}

        StartLoadObject = transform.gameObject;

		// LoadLevelAsync replaces the scene, so without this the screen and its running coroutines
		// would be destroyed partway through the load.
		DontDestroyOnLoad(transform.gameObject);

		m_Slider = m_SliderObject.GetComponent<UISlider>();
		m_Slider.sliderValue = 0;

        TryInstruction();

		yield return StartCoroutine(LoadLevelWithProgress(MyDefinition.s_MainSceneName));
	}

    void TryInstruction()
    {
        if (m_InstructionLabel == null)
            return;

        int num = DRandom.instance.Next(1, 50);
        // The key is the prefix followed by the drawn number; for example, 7 gives
        // LOADINGINSTRUCTION_7.
        string key = "LOADINGINSTRUCTION_";
        key += num;

        m_InstructionLabel.text = Localization.instance.Get( key );
    }

    IEnumerator TryConnectToGameServer()
    {
        Debug.Log("connect to game server for login");

        // While the player is null, loginprocessInLoading sends nothing and waits for a player
        // whose session is connected.
        MyGameManager.instance.m_ActivePlayer = null;
        MyNetManager.instance.SetGameServerConnect();

        m_Name = PlatformManager.GetLoginID();

        // A password already set on this object is saved to LoginManager; otherwise the stored one
        // is read.
        if (string.IsNullOrEmpty(m_Password))
        {
            m_Password = LoginManager.instance.GetLoginPass();
            if (string.IsNullOrEmpty(m_Password))
            {
                m_Password = "DEFAULT_PASSWORD_PLACEHOLDER";
            }
        }
        else
        {
            LoginManager.instance.SetLoginPass(m_Password);
        }

        // The login coroutine runs alongside this one, and this loop only watches the state set at
        // 780.
        Coroutine coroutine = StartCoroutine(loginprocessInLoading());
        while (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.TryLoginInLoading))
        {
            yield return null;
        }


        // The coroutine ends here with the state left at LoginFailed, so LoadLevelWithProgress
        // finds no StageChange state and loads nothing.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginFailed))
        {
            Debug.Log("login failed");
            string tMyStr = Localization.instance.Get("LoginFailed");
            MsgBoxManager.instance.ShowRMsgBox(tMyStr, MyGameManager.instance.gameObject, true, "OK", "netgameshutdown");
            yield break;
        }


        // This state ends the wait in LoadLevelWithProgress and allows its scene load to start;
        // this loop then waits until 849 moves the state on.
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.StageChangeToMyWorldFromStart;

        while (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.StageChangeToMyWorldFromStart))
        {
            yield return null;
        }

    }

    IEnumerator loginprocessInLoading()
    {
        Debug.Log("wait for login");

        bool done_SendLogined = false;

        while (true)
        {
            // The flag makes sure the login packet is sent at most once.
            if (!done_SendLogined)
            {
                //==== login packet send ===//
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    if (MyGameManager.instance.m_ActivePlayer.m_SessionProxy.TryGameConnect != null)
                    {
                        if (MyGameManager.instance.m_ActivePlayer.m_SessionProxy.TryGameConnect.IsConnected())
                        {
                            GamePacketSend.Instance.SendLogined(MyGameManager.instance.m_ActivePlayer.m_SessionProxy.TryGameConnect, m_Name, m_Password);
                            done_SendLogined = true;
                        }
                    }
                }
                //==== login packet send ===//

                if (!done_SendLogined)
                {
                    // After a send, the coroutine skips this wait and checks the reply state in
                    // the same frame.
                    yield return new WaitForEndOfFrame();
                }

            }

            if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginSuccess))
            {
                Debug.Log("login success");
                break;
            }
            else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginFailed))
            {
                Debug.Log("login failed");
                break;
            }
            else
            {
                yield return new WaitForEndOfFrame();
            }
        }
    }

	IEnumerator LoadLevelWithProgress( String levelToLoad )
	{
        FadeInOut.FadeManuallDie();
        Debug.Log("login1");

		MyGameManager.instance.Purge();
		yield return new WaitForEndOfFrame();

        Debug.Log("login2");

        // If the state is already TryLoginInLoading, no new login starts, and the check at 789
        // then skips the load.
        if( !MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.TryLoginInLoading) )
        {
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.TryLoginInLoading;
            Coroutine coroutine = StartCoroutine(TryConnectToGameServer());
            while (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.TryLoginInLoading))
            {
                yield return null;
            }
        }


        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.StageChangeToMyWorldFromStart))
        {
            MyGameManager.instance.m_ActivePlayer.m_CurrentZone.ShowBackGround(MapLookEnum.GRASS);

            Debug.Log("now load main level");

            float fStart = Time.realtimeSinceStartup;
            AsyncOperation simAsync = Application.LoadLevelAsync(levelToLoad);
			while(!simAsync.isDone)
			{
				// 씬 로딩이 완료될 때까지 loop
				m_Slider.sliderValue += 0.2f;
				
				if (m_Slider.sliderValue >= 0.9f)
					m_Slider.sliderValue = 0.9f;
				
				yield return null;
			}

			GameObject camObject = GameObject.Find("GameCamera");

			if (camObject)
			{
				LoadUISceneByCode camCs = camObject.GetComponent<LoadUISceneByCode>();

				if (camCs)
				{
					// The flag is cleared on the new scene's camera before mainui is loaded
					// additively below.
					camCs.m_bNeedToLoadUIScene = false;
				}
			}

			AsyncOperation simUIAsync = Application.LoadLevelAdditiveAsync("mainui");
			while (!simUIAsync.isDone)
			{
				// 씬 로딩이 완료될 때까지 loop
				m_Slider.sliderValue += 0.2f;

				if (m_Slider.sliderValue >= 0.9f)
					m_Slider.sliderValue = 0.9f;

				yield return null;
			}

			float fEnd = Time.realtimeSinceStartup - fStart;

			// The screen stays up for at least 2 seconds; a 0.5-second load waits another 1.5
			// seconds.
			if (fEnd < 2.0f)
			{
				fEnd = 2.0f - fEnd;
				yield return new WaitForSeconds(fEnd);
			}

			UIStaticData.m_bInReloading = false;

			if (MyDefinition.Instance_ReloadMap)
			{
				if (MyUIManager.instance)
				{
					MyUIManager.instance.m_InGameLoadManager.Activate(true);
				}

				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoadMyWorldFromServerFromStart;
			}
		}


	}

	void Update()
	{

	}
}
