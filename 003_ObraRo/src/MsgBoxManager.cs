/*
 * Hosts every modal message box, the level-up effect, the server-check window and the loading mark
 * under one persistent UI root. Shown boxes are reused by type when possible, otherwise taken from
 * a pool or cloned from a template. Each shown box or other window calls OnActive or
 * OnActiveOtherWin, which keep a reference count. The root is switched on when that count reaches
 * 1 and off at 0. Closed boxes go back to the pool instead of being destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MsgBoxManager : MonoBehaviour
{
	public GameObject 		m_MsgBoxTemplate;
	public GameObject		m_MsgSpecialWin			= null;
	public GameObject		m_MsgSimpleWin			= null;
	public GameObject		m_LevelUpGO				= null;
	public GameObject		m_MsgCheckingServerWin	= null;
	public GameObject		m_LoadingMark			= null;

	/// <summary>
	/// Counts open boxes plus other windows that use this root; its value decides whether the root
	/// GameObject is active.
	/// </summary>
	[System.NonSerialized]
	int						m_iMsgBoxUIRootRef = 0;
	/// <summary>
	/// Boxes currently registered through OnActive; searched by type for reuse and closing.
	/// </summary>
	[System.NonSerialized]
	List<RMsgBox>			m_MsgBoxs  = new List<RMsgBox>();
	/// <summary>
	/// Inactive boxes waiting to be reused; the last one added is taken first.
	/// </summary>
	[System.NonSerialized]
	List<GameObject>		m_PooledMsgBoxs  = new List<GameObject>();
	/// <summary>
	/// Grows by 5 for each box opened and resets to 5 when the count returns to 0.
	/// </summary>
	[System.NonSerialized]
	int						m_LastPanelDepth  = 5;
	/// <summary>
	/// Each box and other window adds 1; it offsets the z position of new clones.
	/// </summary>
	[System.NonSerialized]
	int						m_NumContinueActive  = 1;
	/// <summary>
	/// Set while the loading mark is shown, so that Update can close it after a timeout.
	/// </summary>
	[System.NonSerialized]
	bool					m_bShowingLoadingMark	= false;
	[System.NonSerialized]
	float					m_fShowTimeLoadingMark	= 0.0f;
	[System.NonSerialized]
	int						m_loadingmarkCount		= 0;

	static MsgBoxManager	_instance;
	/// <summary>
	/// Lazily finds the manager on the object named "UITopMsgBoxRoot"; stays null if no such object
	/// exists.
	/// </summary>
	public static MsgBoxManager instance
	{
		get { if (_instance == null)
			{
				GameObject go = GameObject.Find("UITopMsgBoxRoot");
				if (go != null)
					_instance = go.GetComponent<MsgBoxManager>();
			}
			return _instance;
		}
	}
		
	void Awake()
	{
		// The root survives scene loads, so boxes and the pool persist across scenes.
		DontDestroyOnLoad(gameObject);
		if (_instance == null)
			_instance = this.GetComponent<MsgBoxManager>();

		if (m_MsgBoxTemplate != null)
			NGUITools.SetActive(m_MsgBoxTemplate, false);

		if (m_MsgSpecialWin != null)
			NGUITools.SetActive(m_MsgSpecialWin, false);

		if (m_MsgSimpleWin != null)
			NGUITools.SetActive(m_MsgSimpleWin, false);

		if (m_LevelUpGO != null)
			NGUITools.SetActive(m_LevelUpGO, false);
		
		if (m_LoadingMark != null)
			NGUITools.SetActive(m_LoadingMark, false);
		
		// The root starts hidden; it becomes active once the reference count reaches 1.
		if (_instance != null)
			NGUITools.SetActive(gameObject, false);
	}

	void Start()
	{
	}
	
	void Update()
	{
		if (m_bShowingLoadingMark)
		{
			// Closes the loading mark 5 seconds after it was shown, even if no one hides it.
			if( m_fShowTimeLoadingMark + 5.0f < Time.time )
			{
				Debug.Log(" ----- Loading Mark close by TimeOut ------- ");
				ShowLoadingMark(false);
			}
		}
	}

	void OnQuitClick()
	{
		Application.Quit();
	}

	public void ShowErrQuitMsgBox(string msg, bool bQuit = true )
	{
		string strBtCaption = "OK";
		if( Localization.instance != null )
			strBtCaption = Localization.instance.Get("Agree");

		string strEvent = "OnQuitClick";
		// With bQuit false, the OK button has no event, so pressing it quits nothing.
		if( !bQuit )
			strEvent = string.Empty;
		ShowRMsgBox(msg, gameObject, true, 
		strBtCaption, strEvent, false, string.Empty, string.Empty, MsgBoxType.MBT_OKQUIT);
	}

	/// <summary>
	/// Skips "restartgame" while a restart is running, stops a running tutorial for disconnect or
	/// restart events, and does nothing while quitting. Network, OK/Cancel and OK/Quit boxes first
	/// trigger TrySaveWarRet. An open box of the same type is then rewritten in place. Otherwise a
	/// pooled or new clone is opened and filled, and any open web view is closed.
	/// </summary>
	public void ShowRMsgBox(string msg, GameObject eventReceiver, bool bok, string okCaption, string szOkEvent, bool bcancel = false, string cancelCaption = "", string szCancelEvent = "", MsgBoxType msgtype = MsgBoxType.MBT_OK, float fBtnDelay = 0.0f)
	{
		bool bNetDis = false;
		if( szOkEvent == "restartgame") {
			if(MyGameManager.instance.m_InRestarting)
				return;
			}

		if( szOkEvent == "netgameshutdown" || szOkEvent == "restartgame") {
			bNetDis = true;

			if( null != MyUIManager.instance ) {
				if( null != MyUIManager.instance.m_NewTutorialMgr ) {
					if( MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial() ) {
						MyUIManager.instance.ReleaseNewTutorialManager();
						}
					}
				}
			}

		if ( MyGameManager.m_InBeingQuit == true )
			return;

		if( bNetDis || msgtype == MsgBoxType.MBT_OK_CANCEL || msgtype == MsgBoxType.MBT_OKQUIT ) {
		 	if(null != MyUIManager.instance) {
				MyUIManager.instance.TrySaveWarRet();
				}
			}

		// 최근에 오픈된 메시지박스가 동일한 성향이면, 그의 메시지, 버튼이벤트 등을 교체해서 보여준다..
		if(TryUseSameTypeMsgBox(msg,eventReceiver,bok,okCaption,szOkEvent,bcancel,cancelCaption,szCancelEvent,msgtype,fBtnDelay))
			return;

		// Takes a clone from the pool or the template; z is offset by the current open count.
		GameObject newMsgBox = CreateMsgBoxClone(m_MsgBoxTemplate);
		RMsgBox msgcomp = newMsgBox.GetComponent<RMsgBox>();
		if (msgcomp != null)
		{
			msgcomp.OpenMsgBox();
			msgcomp.SetMsg(msg, msgtype, fBtnDelay);
			msgcomp.SetBtn(eventReceiver, bok, okCaption, szOkEvent, bcancel, cancelCaption, szCancelEvent);
			if( null != MyUIManager.instance ) {
				if(MyUIManager.instance.WebViewWin.IsActivated()){
					MyUIManager.instance.WebViewWin.CloseWindow();
					}
				}
		}
	}

	// STC에서 부특히 MsgBox만이 클로징이 2회 발생할 수 있으므로 여기서 필터링 처리..
	public bool IsThereOpendMsgBox(MsgBoxType msgboxType)
	{
		// Boxes already closing are ignored, so a box that is closing is not counted twice.
		for(int ii = 0 ; ii < m_MsgBoxs.Count ;	ii++)	{
			if(m_MsgBoxs[ii].m_msgType == msgboxType) {
				if(m_MsgBoxs[ii].m_bIsClosing == false)
					return true;
				}
			}
		return false;
	}

	// 다이얼로그 메시지가 중복되는 현상이 발생 할 수 있어서 해당 MsgBox만 강제클로징.. 
	// 중복발생가능 예증 : 방 입장 실패 메시지->버튼눌러서 닫기->Machine선택 방으로 복귀..->handshake에 의한 서버접속끊김..
	// 이렇게 되면 STC_IfFailedEnterRoom() 함수 내에서 1.PopWindow() 2.종료 메시지박스.. 해서 중복됨..
	public void JustCloseMsgBox(MsgBoxType msgboxType)
	{
		// Closes only the first matching box that is not already closing.
		for(int ii = 0 ; ii < m_MsgBoxs.Count ;	ii++)	{
			if(m_MsgBoxs[ii].m_msgType == msgboxType) {
				if(m_MsgBoxs[ii].m_bIsClosing == false) {
					m_MsgBoxs[ii].CloseMsgBox();
					break; // 응답때문에 현재 창모드에선 꼭 break 이고 체크필요..
					}
				}
			}
	}


	// 최근에 오픈된 메시지박스가 동일한 성향이면, 그의 메시지, 버튼이벤트 등을 교체해서 보여준다..
	bool TryUseSameTypeMsgBox(string msg, GameObject eventReceiver, bool bok, string okCaption, string szOkEvent, bool bcancel, string cancelCaption, string szCancelEvent, MsgBoxType msgtype, float fBtnDelay)
	{
		// The first open box of the same type takes the new text and buttons, so at most one box
		// per type is visible.
		for(int ii = 0 ; ii < m_MsgBoxs.Count ;	ii++)	{
			if(m_MsgBoxs[ii].m_msgType == msgtype) {
				if(m_MsgBoxs[ii].m_bIsClosing == false) {
					m_MsgBoxs[ii].SetMsg(msg, msgtype, fBtnDelay);
					m_MsgBoxs[ii].SetBtn(eventReceiver, bok, okCaption, szOkEvent, bcancel, cancelCaption, szCancelEvent);
					return true;
					}
				}
			}

		return false;
	}

	// Ref counting to enable/disable overall msgbox
	public void OnActive(bool bActive , RMsgBox msgbox)
	{
		// Opening registers the box and lifts its panel above earlier ones. Closing pools the box
		// and unregisters it. When the count falls to 0, the depth and z counters reset.
		if (bActive)
		{
			m_iMsgBoxUIRootRef++;
			m_MsgBoxs.Add(msgbox);
			m_LastPanelDepth += 5;
			UIPanel	panel = msgbox.gameObject.GetComponent<UIPanel>();
			if( panel ) {
				// The first box gets depth 10 + 999 = 1009, the next 1014, so newer boxes draw on
				// top.
				panel.depth = m_LastPanelDepth+999;
				}
			m_NumContinueActive++;
		}
		else
		{
			m_iMsgBoxUIRootRef--;
			m_PooledMsgBoxs.Add(msgbox.gameObject);
			m_MsgBoxs.Remove(msgbox);
		}

		// The root is switched on whenever the count equals 1, whether it got there by rising or
		// by falling.
		if (m_iMsgBoxUIRootRef == 1)
		{
			NGUITools.SetActive(gameObject, true);
		}
		else if (m_iMsgBoxUIRootRef == 0)
		{
			NGUITools.SetActive(gameObject, false);
			m_LastPanelDepth = 5;
			m_NumContinueActive = 1;
		}
	} // OnActive()
	
	public void OnActiveOtherWin(bool bActive)
	{
		// Counts non-box windows such as the level-up effect and the loading mark, without
		// touching the box list or panel depth.
		if (bActive)
		{
			m_iMsgBoxUIRootRef++;
			m_NumContinueActive++;
		}
		else
		{
			m_iMsgBoxUIRootRef--;
		}

		if (m_iMsgBoxUIRootRef == 1)
		{
			NGUITools.SetActive(gameObject, true);
		}
		else if (m_iMsgBoxUIRootRef == 0)
		{
			NGUITools.SetActive(gameObject, false);
			m_LastPanelDepth = 5;
			m_NumContinueActive = 1;
		}
	} // OnActiveOtherWin()

	GameObject CreateMsgBoxClone(GameObject src)
	{
		GameObject newClone;
		
		// Reuses the most recently pooled box before instantiating a new one.
		if (m_PooledMsgBoxs.Count > 0)
		{
			newClone = m_PooledMsgBoxs[m_PooledMsgBoxs.Count-1];
			m_PooledMsgBoxs.RemoveAt(m_PooledMsgBoxs.Count-1);
		}
		else
		{
			newClone = Instantiate(src) as GameObject;
		}

		newClone.transform.parent = src.transform.parent;
		Vector3 pos =  src.transform.localPosition;
		// With the counter at 3, a template at z = 0 gives z = -3, so later boxes sit nearer the
		// camera.
		pos.z -= m_NumContinueActive;
		newClone.transform.localPosition = pos;
		newClone.transform.localRotation = src.transform.localRotation;
		newClone.transform.localScale = src.transform.localScale;

		return newClone;
	} // CreateMsgBoxClone()

	public void ShowLevelUpEffect(int lv)
	{
		// Each call adds one reference, which WaitLevelUpEffect releases 3 seconds later.
		OnActiveOtherWin(true);

		if(m_LevelUpGO){
			NGUITools.SetActive(m_LevelUpGO, true);
			UILabel	label = m_LevelUpGO.GetComponentInChildren<UILabel>();
			if(label) {
				label.text = lv.ToString();
				}
			}

		StartCoroutine(WaitLevelUpEffect());		
	} // ShowLevelUpEffect()

	IEnumerator WaitLevelUpEffect()
	{
		yield return new WaitForSeconds(3.0f);
		
		OnActiveOtherWin(false);
		NGUITools.SetActive(m_LevelUpGO, false);
	} // WaitLevelUpEffect()

	public void ShowCheckingServerWin(string title, string msg, GameObject eventReceiver, bool bok, string okCaption, string szOkEvent, bool bcancel, string cancelCaption, string szCancelEvent, MsgBoxType msgtype = MsgBoxType.MBT_OK, float fBtnDelay = 0.0f)
	{
		if(m_MsgCheckingServerWin){
			CheckingServerWindow	msgchecking = m_MsgCheckingServerWin.GetComponent<CheckingServerWindow>();
			if(msgchecking) {
				msgchecking.OpenMsgBox();
				msgchecking.SetTitle(title);
				msgchecking.SetMsg(msg, msgtype, fBtnDelay);
				msgchecking.SetBtn(eventReceiver, bok, okCaption, szOkEvent, bcancel, cancelCaption, szCancelEvent);
				}
			}
	} // ShowCheckingServerWin()

	public void ShowLoadingMark(bool bshow)
	{
		if( m_LoadingMark )
		{
			// A reference is added only when the mark is hidden and released only when it is
			// shown, so repeated show or hide calls keep the count balanced.
			if (!m_LoadingMark.activeSelf && bshow)
			{
				m_loadingmarkCount++;
							
				m_fShowTimeLoadingMark = Time.time;
				m_bShowingLoadingMark = bshow;
				OnActiveOtherWin( bshow );
				NGUITools.SetActive( m_LoadingMark, bshow );
			}
			else if(!bshow)
			{
				if ( m_LoadingMark.activeSelf )
				{
					m_bShowingLoadingMark = bshow;
					NGUITools.SetActive( m_LoadingMark, bshow );							
					OnActiveOtherWin( bshow );
				}
			}
		}
	} // ShowLoadingMark()
}; // class MsgBoxManager
