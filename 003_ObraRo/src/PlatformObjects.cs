using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/* Base interface Platform interface */
public partial interface IBasePlatform
{
	// 연동 관련
	bool _getRefreshOAuthToken {get;}
	bool _getRefreshApiKey     {get;}

	void _CallbackUnityFreePlay_FreePlayDone_None();
	void _CallbackUnityFreePlay_FreePlayFail();
	void _CallbackGevent_IN_ResponseGCMData();
	void _CallbackGevent_IN_ResponseGCMData_FreePlay();
	/// <summary>
	/// The three optional flags default to false, so callers may pass only the title, the body and
	/// the selections.
	/// </summary>
	void _SetData_ForAlerts(string titleMessage, string bodyMessage, string[] selections,
	                        bool cancelable = false, bool yesnotype = false, bool textfieldtype = false);

	void GetMyInfoFriendsList();
	IEnumerator C_GetTexture_Byte_User(Texture2D tex, string facebookID, string _type);
}

/// <summary>
/// Default implementation. Both refresh flags report false, every callback does nothing, and the
/// texture coroutine ends at once.
/// </summary>
public class BasePlatform : IBasePlatform
{
	// 유니티 연동 관련 jar 파일에서 access 만 가능한 get/set mem
	public bool _getRefreshOAuthToken   {get {return false;}}
	public bool _getRefreshApiKey       {get {return false;}}


	// 우선 emulator 등에서 쓸 일 의 경우를 대비.. 해놓자
	public void _CallbackUnityFreePlay_FreePlayDone_None()
	{
	}

	public void _CallbackUnityFreePlay_FreePlayFail()
	{
	}

	public void _CallbackGevent_IN_ResponseGCMData()
	{
	}

	public void _CallbackGevent_IN_ResponseGCMData_FreePlay()
	{

	}

	public void _SetData_ForAlerts(string titleMessage, string bodyMessage, string[] selections,
	                                      bool cancelable = false, bool yesnotype = false, bool textfieldtype = false)
	{
	}

	// Without a platform SDK: the flags follow the calls, there is no one to invite and no photo is posted.
	public bool IsInitialized { get; private set; }
	public bool IsLoggedIn { get; private set; }
	public void Initialize() { IsInitialized = true; }
	public void Login() { IsLoggedIn = IsInitialized; }
	public void Logout() { IsLoggedIn = false; }
	public void Release() { IsLoggedIn = false; IsInitialized = false; }
	public void GetMyInfoFriendsList() { }
	public void Invite(string title, string message, string[] recipients, bool excludeInstalled = false, bool excludeInvited = false, bool showDialog = false) { }
	public IEnumerator PostPhoto(Texture2D image, string title, string message) { yield break; }

	public IEnumerator C_GetTexture_Byte_User(Texture2D tex, string facebookID, string _type)
	{
		// Ends without yielding a value, and tex is left untouched.
		yield break;
	}
}
