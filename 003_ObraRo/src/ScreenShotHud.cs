/*
 * Runs a screenshot mode. Activate(true) clears the UI selection, calls the game menu Init with
 * false, drops any earlier texture and calls NGUITools.msp on the HUD body with true.
 * Activate(false) calls Init with true and msp with false. Taking a shot calls msp with false,
 * waits several frames, copies the whole screen into m_ScreenShotTex, then calls msp with true and
 * switches the buttons from take to retake and use. Using the shot opens the Facebook upload
 * window before leaving the mode.
 */
using UnityEngine;
using System.Collections;

public class ScreenShotHud : MonoBehaviour
{
	public GameObject m_ScreenHudBody;
	public GameObject m_BtnTakeScreenShot;
	public GameObject m_BtnRetakeScreenShot;
	public GameObject m_BtnUseScreenShot;
	
	/// <summary>
	/// Not serialized, so it starts null. Null means no shot yet, and UpdateButtonState picks the
	/// visible buttons from it.
	/// </summary>
	[System.NonSerialized]
	public Texture2D m_ScreenShotTex;
	
	
	
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void Activate(bool bactive)
	{
		if (bactive) {
			MyUIManager.instance.m_SelectManager.RegisterSelected(null);
			MyUIManager.instance.m_GameMenuManager.Init(false);
			m_ScreenShotTex = null;
			if (m_ScreenHudBody != null)
				NGUITools.msp(m_ScreenHudBody, true);
			UpdateButtonState();
		} else {
			MyUIManager.instance.m_GameMenuManager.Init(true);
			if (m_ScreenHudBody != null)
				NGUITools.msp(m_ScreenHudBody, false);
		}
	}
	
	public void OnClickTakeScreenShot()
	{
		Coroutine c = StartCoroutine(StartTakeScreenShot());
	}
	
	IEnumerator StartTakeScreenShot()
	{
		if (m_ScreenHudBody != null)
			NGUITools.msp(m_ScreenHudBody, false);
		
		// Waiting on the inner coroutine keeps the body and buttons from being restored until the
		// texture is set.
		yield return StartCoroutine(TakeScreenShot());

		if (m_ScreenHudBody != null)
			NGUITools.msp(m_ScreenHudBody, true);
		UpdateButtonState();
	}
	
	void UpdateButtonState()
	{
		if (m_ScreenShotTex == null) {
			NGUITools.msp(m_BtnTakeScreenShot, true);
			NGUITools.msp(m_BtnRetakeScreenShot, false);
			NGUITools.msp(m_BtnUseScreenShot, false);
		} else {
			NGUITools.msp(m_BtnTakeScreenShot, false);
			NGUITools.msp(m_BtnRetakeScreenShot, true);
			NGUITools.msp(m_BtnUseScreenShot, true);
		}
	}

	public void OnClickUseScreenShot()
	{
		MyUIManager.instance.OpenFacebookUploadImgWindow();
		Activate(false);
	}
	
	public void OnClickCancel()
	{
		Activate(false);
	}
	
	
	IEnumerator TakeScreenShot()
	{
		// ReadPixels must run after rendering finishes. The repeated waits let frames render after
		// the body change before the read.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return null;
		yield return new WaitForEndOfFrame();
		
        int width = Screen.width;
        int height = Screen.height;
        bool usemip = false;

        Texture2D tex = new Texture2D(width, height, TextureFormat.ARGB32, usemip);
        tex.ReadPixels(new Rect(0, 0, (float)width, (float)height), 0, 0);
        tex.Apply();
		
		m_ScreenShotTex = tex;
	}
	
}
