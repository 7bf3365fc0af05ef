/*
 * Runs the NGUI login screen: the name and password arrive by message from the input fields, the
 * name is saved through LoginManager, and buttons forward platform login and logout to
 * PlatformManager. The coroutines wait for the active player's session to connect, send one login
 * or register packet, then poll the game stage state each frame until it reaches the state that
 * ends them. TryLogin marks the stage TryLogin, copies the message box camera's event mask and
 * loads the loading scene. TryRegister points the network at the lobby server and runs
 * lobbyprocess.
 */
using UnityEngine;
using System.Collections;

public class loginui : MonoBehaviour 
{
	public GameObject m_OptionWindow;
	public GameObject m_ButtonFacebookLogin;
	public GameObject m_ButtonFacebookLogout;
	public GameObject m_LoginButtonGO;

	/// <summary>
	/// Filled by the OnUsername and OnPassword messages; they stay null until those arrive.
	/// </summary>
	private string mName;
	private string mPassword;

	void Awake()
	{
	}	
	
	void Start()
	{
		if(m_LoginButtonGO != null)
		{
			//최초 실행시는 로그인 버튼이 비활성화되어있음.
			//로그인 성공하면 유저정보 화면에 GUI에서 로그인 버튼이 활성화됨.
			NGUITools.SetActive (m_LoginButtonGO, false);
		}
	}

	void Update()
	{
	}

	void UpdateFacebookBtn()
	{
	}
	
	[System.NonSerialized]
	private float	m_fPauseTime = 0.0f;
	
	#region LOGIN PROCESS
	IEnumerator loginprocess()
	{
		// Makes the packet go out once; later passes only check the stage state.
		bool bSendLogin = false;

		while(true)
		{
			if(false == bSendLogin)
			{
				// The checks short-circuit in order, so the connection is only tested after the
				// player and session are known to be non-null.
				if(null != MyGameManager.instance.m_ActivePlayer
				   && null != MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session
				   && MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session.IsConnected())
				{
					GamePacketSend.instance.SendLogin(MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session, mName, mPassword);
					bSendLogin = true;
				}

				if(false == bSendLogin)
				{
					// After this wait the same pass still checks the stage, so a pass that cannot
					// send yet waits two frames.
					yield return new WaitForEndOfFrame();
				}
			}

			//login server
			if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginSuccess) == true)
			{
				// The loop ends only on LoginSuccess or LoginFailed; any other state waits another
				// frame.
				break;
			}

			if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginFailed) == true)
			{
				ObraRo.FPacket.log.Debug("login failed");
				break;
			}
			else
			{
				yield return new WaitForEndOfFrame();
			}		
		}
	}
	
	IEnumerator TryLogin()
	{
		// Guard against re-entry: if the stage is already TryLogin, the call does nothing.
		if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.TryLogin) == false)
		{
			const int eNID_Action_Wait_Move			= 1017; ///기사님 대기 모션
			PlatformManager.ShowGvBanner(false, eNID_Action_Wait_Move);
			
			MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.TryLogin;
			
			////////////////////////////////////////////////////////////
			//손(터치) 막기
			if( null != MsgBoxManager.instance)
			{
				GameObject parent = MsgBoxManager.instance.gameObject;
			
				// true includes inactive children, so a hidden message box camera is still found.
				UICamera[] nguis = parent.GetComponentsInChildren<UICamera>(true);
			
				for(int i = 0; i < nguis.Length; i++)
				{
					UICamera cam = nguis[i];
					
					if( null == cam)
						continue;
					
					if( cam.gameObject.name == "MsgboxCamera")
					{
						// Only the first camera named MsgboxCamera is used; its mask is stored in
						// PlatformManager.
						PlatformManager.m_TopMsbBoxEventMask = cam.eventReceiverMask;
						break;
					}
				}

				MsgBoxManager.instance.ShowLoadingMark(false);
			}
			////////////////////////////////////////////////////////////
			
			Application.LoadLevel(MyDefinition.s_LoadingSceneName);

			// Yields once so the coroutine ends after the scene load has been requested.
			yield return null;
		}
	}
	
	IEnumerator registerprocess()
	{
		bool bSendRegister = false;

		//register
		while(true)
		{
			if(false == bSendRegister)
			{
				if(null != MyGameManager.instance.m_ActivePlayer
				   && null != MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session
				   && MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session.IsConnected())
				{
					GamePacketSend.instance.SendRegister(MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session, mName, mPassword);
					bSendRegister = true;
				}

				if(false == bSendRegister)
				{
					yield return new WaitForEndOfFrame();
				}
			}

			// Registration is done when the stage reaches LoginStage; no packet is sent again
			// meanwhile.
			if( MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginStage) )
			{
				break;
			}

			yield return new WaitForEndOfFrame();
		}
	}
	
	
	IEnumerator lobbyprocess()
	{
		bool bSendLogin = false;

		//lobby server, user profile
		while(true)
		{
			if(false == bSendLogin)
			{
				if(null != MyGameManager.instance.m_ActivePlayer
				   && null != MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session
				   && MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session.IsConnected())
				{
					// A fresh GUID is made for this send rather than the stored AuthKey from
					// LoginManager.
					string guid = MyGuid.GetNextGuid().ToString();
					GamePacketSend.instance.SendLogin(MyGameManager.instance.m_ActivePlayer.m_SessionProxy.session, guid);
					bSendLogin = true;
				}

				if(false == bSendLogin)
				{
					yield return new WaitForEndOfFrame();
				}
			}

			if( MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginStage) )
			{
				break;
			}

			yield return new WaitForEndOfFrame();
		}
	}	
	
	IEnumerator TryRegister()
	{		
		// Runs before the guard, so the lobby connect is set on every call, even when the stage is
		// already TryLobby.
		MyNetManager.instance.SetLobbyServerConnect();

		if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.TryLobby) == false)
		{
			MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.TryLobby;
			yield return StartCoroutine(lobbyprocess());
		}
	}
	
	void CheckPveEditMode()
	{
		const PveEditModeEnum NONE_EDIT = PveEditModeEnum.PVE_EDIT_MODE_NONE;
		const PveEditModeEnum RUNNING_SHAREDIT_MODE = PveEditModeEnum.PVE_EDIT_MODE_EDIT;

		if( Application.isPlaying )
		{
			if( Application.isEditor )
			{
				// Only editor play sessions whose name contains this text switch edit mode;
				// otherwise nothing changes.
				if( false == mName.Contains("pelderix"))
				{
					return;
				}

				//공유방 편집중이 아닌경우에..
				if(MyDefinition.s_PveEditMode == NONE_EDIT)
				{
					// Only the none mode is switched; an edit mode already set is kept.
					MyDefinition.s_PveEditMode = RUNNING_SHAREDIT_MODE;
				}
			}
		}

	}
	#endregion LOGIN PROCESS

	#region IMPLEMENTED_GUI
	private void OnUsername(string name)
	{
		mName = name;

		LoginManager.instance.SetLoginID( mName );

		//////////////////////////////////////////////
		///새로입력한 계정 이름으로 로그인
		///로그인 시킨다. 로그인 버튼 비활성화.
		if((null != m_LoginButtonGO))
		{
			//최초 실행시는 로그인 버튼이 비활성화되어있음.
			//로그인 성공하면 유저정보 화면에 GUI에서 로그인 버튼이 활성화됨.
			NGUITools.SetActive (m_LoginButtonGO, false);
		}
		
		///로그인 타입
		string loginID = PlatformManager.GetLoginID();
		
		// Lobby login is requested only when the platform has a login ID; otherwise the name is
		// just stored.
		if( false == string.IsNullOrEmpty(loginID))
		{
			///페이스북 아이디
			PlatformManager.instance.RequestLoginLobbyServer();
		}
		//////////////////////////////////////////////
	}

	private void OnPassword(string pass)
	{
		// Kept only in memory, unlike the name, which goes to PlayerPrefs.
		mPassword = pass;
	}

	private void OnOpenOptionWindowClick(GameObject sender)
	{
		if( null != m_OptionWindow)
			NGUITools.SetActive(m_OptionWindow, true);
	}

	private void OnCloseOptionWindowClick(GameObject sender)
	{
		if( null != m_OptionWindow)
			NGUITools.SetActive(m_OptionWindow, false);
	}

	private void OnClickFaceBookLogin()
	{
		///계정 없이 로그인
		PlatformManager.instance.RequestPlatformLogin();
	}

	private void OnClickFaceBookLogout()
	{
		PlatformManager.instance.RequestPlatformLogout();
	}
	#endregion IMPLEMENTED_GUI

	#region IOS_FUNCTION
	private void OnApplicationPause(bool pauseStatus)
	{ 
		if (pauseStatus)
		{
			// Records real time at pause; resuming does nothing here.
			m_fPauseTime = Time.realtimeSinceStartup;
		}
		else
		{
		}
	}
	#endregion IOS_FUNCTION
}
