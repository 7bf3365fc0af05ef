/*
 * Reports Unity error and exception log messages to a remote endpoint as a form post. Awake
 * registers CaptureLog as the log callback, keeps the object across scene loads and sets instance.
 * CaptureLog and SendClientMsg each start SendClientLogToServer, which cleans every field with
 * GetWebString and posts it to the PlayerPrefs "ErrorReportUrl" value, or to errorUrl when that
 * key is unset.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;



public class ErrorReportManager : MonoBehaviour {
	public	static string				m_nick = null;
	private const string						errorUrl = "http://www.bugreport-server.example:8001/bugreport/buginsert.aspx";
	private static WWWForm	m_form;
	
	private static ErrorReportManager _instance;
	
	public static ErrorReportManager instance {
		get {
			return _instance;
		}
		set {
			_instance = value;
		}
	}
	
	private void CaptureLog(string condition, string stacktrace, LogType type)
	{
		// Only Error and Exception entries are reported; warnings, asserts and plain logs are
		// ignored.
		if( type == LogType.Error ||
			type == LogType.Exception )
		{
			Coroutine c = StartCoroutine(SendClientLogToServer(condition, stacktrace));
		}
	}
	
	private string GetWebString(string src)
	{
		// Null or empty input becomes the literal text "null", so every form field is non-empty.
		if (string.IsNullOrEmpty(src))
			return "null";
		
		string log = src;
		log = log.Replace('<','_');
		log = log.Replace('>','_');
		
		return log;
	}
	
	public IEnumerator SendClientLogToServer(string condition, string stacktrace)
	{
		m_form = new WWWForm();
		int errorCode = 0;
		string uniqueID = PlatformManager.GetDeviceId(out errorCode);

		// The cleaned or placeholder nickname is written back to the static field, so later
		// reports reuse it.
		if (string.IsNullOrEmpty (ErrorReportManager.m_nick)) {
			ErrorReportManager.m_nick = "_notSetted_";
		} else {
			ErrorReportManager.m_nick = GetWebString (ErrorReportManager.m_nick);
		}

		m_form.AddField("nickname",m_nick);
		
		string deviceModel = SystemInfo.deviceModel.ToString();
		deviceModel = GetWebString(deviceModel);
		m_form.AddField("device_model", deviceModel);
		
		string deviceName = SystemInfo.deviceName.ToString();
		deviceName = GetWebString(deviceName);
		m_form.AddField("device_name", deviceName);
		
		uniqueID = GetWebString(uniqueID);
		m_form.AddField("device_unique_id",uniqueID);
		
		condition = GetWebString(condition);
		m_form.AddField("log",condition);
		
		stacktrace = GetWebString(stacktrace);
		string subStackTrace = stacktrace;
		// Only traces over 999 characters are cut, and then to their first 666; a 1200-character
		// trace sends 666, while a 900-character one sends all 900.
		if(stacktrace.Length > 999)
		{
			subStackTrace = stacktrace.Substring(0, 666);
		}
		
		m_form.AddField("stackTrace",subStackTrace);
		
		Hashtable headers = m_form.headers;
		byte[] rawData = m_form.data;
		
		WWW www = new WWW(PlayerPrefs.GetString("ErrorReportUrl", errorUrl), rawData, (Hashtable)headers);
		
		yield return www;
	}
	
	public void SendClientMsg(string condition, string stacktrace)
	{
		if (instance != null)
		{
			Coroutine c = StartCoroutine(SendClientLogToServer(condition, stacktrace));
		}
	}

	void Awake()
	{
		Application.RegisterLogCallback(CaptureLog);
		DontDestroyOnLoad(this);
		instance = this;
	}
}
