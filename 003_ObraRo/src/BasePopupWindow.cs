/*
 * Base behaviour for NGUI popup windows kept on one static stack shared by every instance. Opening
 * runs ActivateAndWaitInit and then StartBodyOpen. ActivateAndWaitInit pushes the GameObject onto
 * m_listWindows, gives its child panels a base depth one interval above the highest open window,
 * and sets the z that MyUIManager returns. With tweens on, closing plays the scale and alpha
 * tweens in reverse. OnScaleFinish, which OnceInit hooks to the scale tween when it has no
 * callback yet, then either finishes the open or calls DeActivateWindow. DeActivateWindow pops the
 * window and notifies MyUIManager and MyZoneProcessQ.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BasePopupWindow : MonoBehaviour
{
	/// <summary>
	/// Holds open window GameObjects in opening order, so the last entry is the top window and an
	/// entry's index sets the depth given by AdjustWindowsPanelDepth.
	/// </summary>
	[System.NonSerialized]
	public static List<GameObject> m_listWindows = new List<GameObject>();
	/// <summary>
	/// The depth span reserved for each window. Child panel depths are kept below it by
	/// AdjustChildPanelDepth, so each window's panels stay in their own band.
	/// </summary>
	[System.NonSerialized]
    public static int	m_WindowPanelDepthInterval = 20;
	/// <summary>
	/// Written on every open; CanOpenWindow compares Time.time against it.
	/// </summary>
	[System.NonSerialized]
	public static float m_fLastOpenWindowTime = 0.0f;


	/// <summary>
	/// Guards OnceInit, which both Start and ActivateAndWaitInit call.
	/// </summary>
	private	bool	m_bInited = false;

	protected TweenScale m_TweenScale;
	protected TweenAlpha m_TweenAlpha;
	public GameObject m_WindowBody;
	public GameObject m_WaitInitGO;
	public GameObject m_MoveToPrevWindowBtn;
	
	/// <summary>
	/// The window this one was opened from. CloseWindow closes it too, walking the whole chain,
	/// while MoveToPrevWindow leaves it open.
	/// </summary>
	protected BasePopupWindow m_Prev;
 
    public bool m_bUseTween;
	/// <summary>
	/// When set, OpenWindow only registers with MyZoneProcessQ until m_bRegistedPopUpQ is true.
	/// </summary>
	public bool m_bRegPopUpQ;
	/// <summary>
	/// Also picks, in DeActivateWindow, between removing this window from the queue and just
	/// running the queue.
	/// </summary>
	[System.NonSerialized] public bool m_bRegistedPopUpQ = false;
	/// <summary>
	/// Added to 1000 to form the priority passed at registration.
	/// </summary>
	public int m_popUpQPriority = 1;
	public bool m_bCanCloseByBack = true;


    /// <summary>
    /// The offset currently added to every child panel depth; SetBasePanelDepth shifts the children
    /// by the change in it.
    /// </summary>
    [System.NonSerialized]
    public int m_BasePanelDepth = 0;

    /// <summary>
    /// Rebuilt by SetChildPanels, including inactive children and a UIPanel on this object itself.
    /// </summary>
    [System.NonSerialized]
    public List<GameObject> m_AllChildPanelObjs = new List<GameObject>();
    [System.NonSerialized]
    public List<UIPanel> m_AllChildPanels = new List<UIPanel>();

	[HideInInspector] public bool m_bWaitServerResponse = false;
	/// <summary>
	/// Receives an OnDeactivatePrevWindow message when this window deactivates. It is cleared on
	/// every open, so it must be set after opening.
	/// </summary>
	[HideInInspector] public GameObject m_DeactivateEventReceiver = null;





	bool m_bIsActivate = false;


	public bool IsActivated()
	{
		return m_bIsActivate;
	}
	public enum ePOPUP_STATE { Close, Open }
	/// <summary>
	/// Follows m_bIsActivate, which OnOpenWindow sets and OnDeactivate clears.
	/// </summary>
	public ePOPUP_STATE winState { get { return m_bIsActivate ? ePOPUP_STATE.Open : ePOPUP_STATE.Close; } }
	void Start() { OnceInit(); }
	void Update()
	{


	}

	/// <summary>
	/// The scale tween is looked up on m_WindowBody when one is set, otherwise on this object; the
	/// alpha tween always comes from this object. OnScaleFinish is only attached when the scale
	/// tween lacks a receiver or callback, so a callback set in the prefab is kept.
	/// </summary>
	public virtual void OnceInit()
	{
		if (m_bInited)
			return;
		m_bInited = true;

		
		if (m_bUseTween)
		{
			if (m_WindowBody != null)
			{
				m_TweenScale = m_WindowBody.GetComponent<TweenScale>();
			}
			else
			{
				m_TweenScale = gameObject.GetComponent<TweenScale>();
			}
			m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
			if (null != m_TweenScale)
			{

				if (null == m_TweenScale.eventReceiver || string.IsNullOrEmpty(m_TweenScale.callWhenFinished))
				{
					m_TweenScale.eventReceiver = this.gameObject;
					m_TweenScale.callWhenFinished = "OnScaleFinish";
				}
			}
		}
		SetChildPanels();
	}

    public void SetChildPanels()
    {
        m_AllChildPanelObjs.Clear();
        m_AllChildPanels.Clear();

        UIPanel[] tempPanels = GetComponentsInChildren<UIPanel>(true);
        foreach (UIPanel panel in tempPanels)
        {
            m_AllChildPanelObjs.Add(panel.gameObject);
            m_AllChildPanels.Add(panel);
        }
    }

    /// <summary>
    /// Folds each child depth back into one band above the base. For example, with a base of 40, a
    /// child at 23 (3 plus an old base of 20) becomes 3 % 20 + 40 = 43.
    /// </summary>
    public void AdjustChildPanelDepth()
    {
        SetChildPanels();
        for (int i = 0; i < m_AllChildPanels.Count; ++i)
        {
            m_AllChildPanels[i].depth = (m_AllChildPanels[i].depth % m_WindowPanelDepthInterval) + m_BasePanelDepth;
        }
    }

    public void MoveToPrevWindow()
    {
		MoveToPrevWindow(null);
    }

	/// <summary>
	/// Closes only this window and leaves m_Prev open. With tweens, deactivation happens later,
	/// when the reversed scale tween calls OnScaleFinish.
	/// </summary>
	public virtual void MoveToPrevWindow(GameObject sender)
	{

		if (MyUIManager.instance == null)
			return;

        if (gameObject != null)
        {
            MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.AfterUIClose, gameObject.name));
        }


        if (m_bUseTween)
        {

            // Child alpha tweens are reversed only when the window itself has a TweenAlpha;
            // destroyed or inactive children are skipped.
            if (m_TweenAlpha)
            {
                m_TweenAlpha.Play(false);
                if (m_AllChildPanelObjs != null)
                {
                    for (int i = 0; i < m_AllChildPanelObjs.Count; ++i)
                    {
                        if (m_AllChildPanelObjs[i] != null)
                        {
                            if (m_AllChildPanelObjs[i].activeSelf)
                            {
                                TweenAlpha ta = m_AllChildPanelObjs[i].GetComponent<TweenAlpha>();
                                if (ta)
                                {
                                    ta.Play(false);
                                }
                            }

                        }
                    }
                }
            }
            if (m_TweenScale)
            {
                m_TweenScale.Play(false);
            }
        }
        else
        {

            DeActivateWindow();
        }

	}



	public void CloseWindow()
	{
		CloseWindow(null);
	}



	/// <summary>
	/// Closes m_Prev first, passing the same sender, so the chain of windows this one was opened
	/// from closes with it.
	/// </summary>
	public virtual void CloseWindow(GameObject sender)
	{

		MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.AfterUIClose, gameObject.name));

		if (m_Prev)
		{
			m_Prev.CloseWindow(sender);
		}
		if(m_bUseTween)
		{
			if (m_TweenAlpha)
			{
			    m_TweenAlpha.Play(false);
				
                if (m_AllChildPanelObjs != null)
                {
                    for (int i = 0; i < m_AllChildPanelObjs.Count; ++i)
                    {
                        // Like MoveToPrevWindow, this loop skips destroyed child panels.
                        if (m_AllChildPanelObjs[i] != null && m_AllChildPanelObjs[i].activeSelf)
                        {
                            TweenAlpha ta = m_AllChildPanelObjs[i].GetComponent<TweenAlpha>();
                            if (ta)
                            {
                                ta.Play(false);
                            }
                        }
                    }
                }
			}
            if (m_TweenScale)
            {
                m_TweenScale.Play(false);
            }
		}
		else
		{
			
			DeActivateWindow();
		}

		

	}

    protected virtual void OnDeactivate()
    {

        m_bIsActivate = false;

    }

    protected virtual void OnOpenWindow()
    {
        m_bIsActivate = true;
    }

	/// <summary>
	/// Does nothing unless this GameObject is still on m_listWindows, so a second call after
	/// removal has no effect.
	/// </summary>
	protected virtual void DeActivateWindow()
	{
		bool findw = false;
		foreach(GameObject w in m_listWindows)
		{
			if (gameObject == w)
			{
				if (w != null)
				{
					findw = true;
				}
			}
		}
		if (!findw)
			return;
		


		OnDeactivate();
		if (m_DeactivateEventReceiver != null)
		{
			m_DeactivateEventReceiver.SendMessage("OnDeactivatePrevWindow", gameObject);
		}
		// Restores full alpha before hiding; ActivateAndWaitInit drops it to 0.001 again on the
		// next open.
		SetPanelAlpha(1.0f);
		NGUITools.SetActive(gameObject, false);
		
		float newz;
		newz = MyUIManager.instance.ActivatePopupUI(false, gameObject);
		bool findandremove = m_listWindows.Remove(gameObject);
		// A window registered in the queue reports its removal; any other window lets the queue
		// run.
		if (m_bRegistedPopUpQ)
		{
			MyZoneProcessQ.Instance.OnRemoveBasePopupProcess(gameObject);
		}
		else
		{
			MyZoneProcessQ.Instance.Run();
		}
		UIDraggableCameraEx.UpdateShow();
	}


	/// <summary>
	/// Returns the lowest z among open windows, starting from 1, so an empty stack gives 1. A
	/// window lowers the result only when its z is lower by more than 0.001; for z values 0 and
	/// -0.1 the result is -0.1.
	/// </summary>
	private	float		GetLastZ()
	{
		float	fz = 1;
		for(int i = 0; i < m_listWindows.Count; ++i)
		{
			if (fz - m_listWindows[i].transform.localPosition.z > 0.001f)
			{
				fz = m_listWindows[i].transform.localPosition.z;
			}
		}
		return fz;
	}




    /// <summary>
    /// Returns the highest base depth among open windows, or 0 when none is open.
    /// </summary>
    public int	GetLastPanelDepth()
    {
		int	ilastdepth = 0;
        for (int i = 0; i < m_listWindows.Count; ++i)
        {
            BasePopupWindow bw = m_listWindows[i].GetComponent<BasePopupWindow>();
			if (bw == null)
				continue;

			if (ilastdepth < bw.m_BasePanelDepth)
			{
				ilastdepth = bw.m_BasePanelDepth;
			}
        }
		return ilastdepth;
    }

	/// <summary>
	/// Renumbers base depths by stack index: index 0 gets 20 and index 1 gets 40. An entry without
	/// the component keeps its slot but is not changed.
	/// </summary>
	protected void			AdjustWindowsPanelDepth()
	{
		for(int i = 0; i < m_listWindows.Count; ++i)
		{
			BasePopupWindow bw = m_listWindows[i].GetComponent<BasePopupWindow>();
			if (!bw) //칸막이면 건너뛴다
				continue;

			int idepth = bw.m_BasePanelDepth;
			int iadjust = i * m_WindowPanelDepthInterval + m_WindowPanelDepthInterval;
			if (idepth != iadjust)
			{
				bw.SetBasePanelDepth(iadjust);
			}
		}
	}

	/// <summary>
	/// When the incoming z is not below the lowest open window's z (within 0.001), every open
	/// window is restacked from z 0 downward in list order. With an interval of 0.1 and three
	/// windows, they get 0, -0.1 and -0.2.
	/// </summary>
	void			AdjustWindowsByZ(float fz)
	{
		if (fz - GetLastZ() > -0.001f)
		{
		    fz = 0;
		    //Sort from top to bottom
		    for (int i = 0; i < m_listWindows.Count; ++i)
		    {
                Vector3 temp = m_listWindows[i].transform.localPosition;
                temp.z = fz;
                m_listWindows[i].transform.localPosition = temp;

				fz -= MyUIManager.instance.m_fIntervalBetweenUIPanels;

		    }
			fz -= MyUIManager.instance.m_fIntervalBetweenUIPanels;
		}
	}

    /// <summary>
    /// Shifts the cached child panels by the difference between the old and new base. For example,
    /// old base 20, child at 23, new base 60 gives 63. Null entries are skipped.
    /// </summary>
    public void SetBasePanelDepth(int iDepth)
    {
        int basedepth = m_BasePanelDepth;
        m_BasePanelDepth = iDepth;
        for (int i = 0; i < m_AllChildPanels.Count; ++i)
        {
            UIPanel	panel = m_AllChildPanels[i];
            if ( panel== null)
            {
                continue;
            }
            panel.depth = panel.depth - basedepth + iDepth;

        }
    }
    public void SetPanelAlpha(float falpha)
    {
        for (int i = 0; i < m_AllChildPanels.Count; ++i)
        {
            UIPanel panel = m_AllChildPanels[i];
            if (panel == null)
            {
                continue;
            }
            panel.alpha = falpha;
        }
    }

    /// <summary>
    /// Refuses any open within one second of the last one.
    /// </summary>
    public static bool CanOpenWindow()
    {
        if (Time.time - m_fLastOpenWindowTime < 1.0f)
        {
            return false;
        }

        return true;
    }

	/// <summary>
	/// Returns null when the stack is empty or when the top entry has no BasePopupWindow.
	/// </summary>
	public static BasePopupWindow GetTopBasePopupWindow()
	{
		if (0 < m_listWindows.Count)
		{
			return m_listWindows[m_listWindows.Count - 1].GetComponent<BasePopupWindow>();
		}
		return null;
	}



	/// <summary>
	/// The order of steps matters. Existing windows are renumbered first, so GetLastPanelDepth sees
	/// compact depths (two windows at 20 and 40 put this one at 60). The stack is restacked by z
	/// before this window is added, so the new window keeps the z it is given after activation.
	/// </summary>
	public virtual void ActivateAndWaitInit(BasePopupWindow prev)
	{
		if (MyUIManager.instance == null)
			return;

		m_fLastOpenWindowTime = Time.time;

        MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.BeforeUIOpen, gameObject.name));

		OnceInit();
		AdjustWindowsPanelDepth();
		
		int ipanelz = GetLastPanelDepth();
        SetBasePanelDepth(ipanelz + m_WindowPanelDepthInterval);

		float newz;
		newz = MyUIManager.instance.ActivatePopupUI(true, gameObject);


        AdjustWindowsByZ(newz);


		m_listWindows.Add(gameObject);
		NGUITools.SetActive(gameObject, true);

		Vector3 vlp = gameObject.transform.localPosition;
		vlp.z = newz;
		gameObject.transform.localPosition = vlp;


		m_Prev = prev;
		
		m_DeactivateEventReceiver = null;

		// The back button is shown only when there is a previous window to return to.
		if (m_MoveToPrevWindowBtn != null)
		{
			if (prev == null)
			{
				NGUITools.SetActive(m_MoveToPrevWindowBtn, false);
			}
			else
			{
				NGUITools.SetActive(m_MoveToPrevWindowBtn, true);
			}
		}




		if (m_WaitInitGO != null)
		{
			NGUITools.SetActive(m_WaitInitGO, true);
		}

        // Keeps the panels nearly invisible until the open finishes; StartBodyOpen or
        // OnScaleFinish restores full alpha.
        SetPanelAlpha(0.001f);

        OnOpenWindow();
	}

    /// <summary>
    /// Child alpha tweens are played forward on active children, skipping the object that holds
    /// m_TweenAlpha, since that tween is already playing. Without tweens, this ends the open at
    /// once, like the forward branch of OnScaleFinish.
    /// </summary>
    public void StartBodyOpen()
    {
        if (m_bUseTween)
        {
            if (m_TweenScale)
            {
                m_TweenScale.PlayForward();

            }
            if (m_TweenAlpha)
            {
                m_TweenAlpha.PlayForward();
                if (m_AllChildPanelObjs != null)
                {
                    for (int i = 0; i < m_AllChildPanelObjs.Count; ++i)
                    {
                        if (m_AllChildPanelObjs[i] != null && m_AllChildPanelObjs[i].activeSelf)
                        {
                            if (m_TweenAlpha.gameObject != m_AllChildPanelObjs[i])
                            {
                                TweenAlpha ta = m_AllChildPanelObjs[i].GetComponent<TweenAlpha>();
                                if (ta)
                                {
                                    ta.PlayForward();
                                }
                            }

                        }
                    }
                }
            }
        }
        else
        {
            SetPanelAlpha(1.0f);
            OnOpenningEnd();
        }

    }


	/// <summary>
	/// A queued window returns right after registering, without opening. Later calls open it
	/// directly once m_bRegistedPopUpQ is true.
	/// </summary>
	public virtual void OpenWindow(BasePopupWindow prev = null)
	{
		if (m_bRegPopUpQ)
		{
			if (! m_bRegistedPopUpQ)
			{
				MyZoneProcessQ.Instance.RegistBasePopupProcess(this, 1000 + m_popUpQPriority, 0.2f);
				return;
			}
		}

		ActivateAndWaitInit(prev);
		StartBodyOpen();

	}


    protected virtual void OnOpenningEnd()
    {
    }

	public virtual void OnScaleFinish()
	{
		if (m_TweenScale)
		{
			// The reverse direction means a close finished; any other direction means an open
			// finished.
			if (m_TweenScale.direction == AnimationOrTween.Direction.Reverse)		
			{
				DeActivateWindow();
			}
			else 
			{
				SetPanelAlpha(1.0f);
				OnOpenningEnd();
			}
		}
	}

	public virtual bool IsCanCloseByBack()
	{
		return m_bCanCloseByBack;
	}


	//테이블중심 NGUI 에서만 사용 
	protected IEnumerator DragPanelRepos(UIScrollView dragpanel)
	{
		//한프레임 지나야 릴레이트 포지션이 적용되다라 
		yield return new WaitForEndOfFrame();
		// The object may have been destroyed during the wait, which the Unity bool check catches.
		if (dragpanel)
		{
			dragpanel.ResetPosition();
		}
		yield return null;
	}




	//테이블중심 NGUI 에서만 사용 
	protected IEnumerator TablePanelRepos(UITable uiTable)
	{
		//한프레임 지나야 릴레이트 포지션이 적용되다라 
		yield return new WaitForEndOfFrame();
		if (uiTable)
		{
			uiTable.Reposition();
		}
		yield return null;
	}

	//그리드선행배치 NGUI 에서만 사용 
	protected IEnumerator GridDragPanelRepos(UIGrid grid, UIScrollView dragpanel, bool bSorted = true)
	{
		//한프레임 지나야 릴레이트 포지션이 적용된다 
		yield return new WaitForEndOfFrame();
		if (grid)
		{
			NGUITools.SetActive(grid.gameObject, false);
			NGUITools.SetActive(grid.gameObject, true);
			// The sort flag is set before Reposition so that this reposition uses it.
			grid.sorted = bSorted;
			grid.Reposition();
		}
		if (dragpanel)
		{
			dragpanel.ResetPosition();
		}
	}
}
