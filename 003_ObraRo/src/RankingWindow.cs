/*
 * Shows a popup with ten numbered rows built from a template item. Opening plays the scale and
 * alpha tweens forward and rebuilds the rows. Closing plays the tweens in reverse and deactivates
 * the window in OnScaleFinish, or deactivates at once when no TweenScale is present. The scroll
 * view is reset while building and again on the next Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankingWindow : MonoBehaviour
{
	/// <summary>
	/// Makes Init run its component lookup once, whether Start or OpenWindow calls it first.
	/// </summary>
	bool				m_bInited = false;
	
	TweenScale			m_TweenScale = null;
	TweenAlpha			m_TweenAlpha = null;
	
	public GameObject	m_RankerScrollPanel = null;
	
	public GameObject m_RankerScrollItem = null;
	private List<GameObject> m_RankerItems = new List<GameObject>();
	
	/// <summary>
	/// Set by InitRankings so Update resets the scroll view once more, then clears itself.
	/// </summary>
	bool				m_bNeedResetDragPanel = false;	
	
	void Start()
	{
		Init();
	}
	
	void Update()
	{
		if(m_bNeedResetDragPanel)
		{
			UIScrollView dragPanel = m_RankerScrollPanel.GetComponent<UIScrollView>();
			if(dragPanel)
                dragPanel.ResetPosition();
			
			m_bNeedResetDragPanel = false;
		}
	}
	
	public void Init()
	{
		if(m_bInited)
			return;
		
		m_bInited = true;
		
		m_TweenScale = gameObject.GetComponent<TweenScale>();
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}
	
	void Reset()
	{
		for(int i = 0; i < m_RankerItems.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_RankerItems[i]);
		}
		
		m_RankerItems.Clear();
	}
		
	/// <summary>
	/// With a TweenScale, the actual deactivation waits for OnScaleFinish to see the reverse
	/// direction.
	/// </summary>
	public void CloseWindow(GameObject sender)
	{
		if(m_TweenScale)
		{
			m_TweenScale.method = UITweener.Method.EaseInOut;
			
			m_TweenScale.Play(false);
			
			if(m_TweenAlpha)
			{
				m_TweenAlpha.Play(false);
			}
		}
		else
		{
			DoCloseWindow();
		}
	}
	
	private void DoCloseWindow()
	{
		NGUITools.SetActive(gameObject, false);
		
		float totalAniTime = MyUIManager.instance.ActivatePopupUI(false, null);
	}
	
	public void OpenWindow()
	{
		float totalAniTime = MyUIManager.instance.ActivatePopupUI(true, null);

		NGUITools.SetActive(gameObject, true);
		
		Init();
		
		if(m_TweenScale)
		{
			m_TweenScale.method = UITweener.Method.BounceIn;
			
			m_TweenScale.Play(true);
			
			if(m_TweenAlpha)
			{
				m_TweenAlpha.Play(true);
			}
		}
		
		InitRankings();
	}
	
	/// <summary>
	/// Disables the tween after each run; only a reverse run closes the window, so finishing the
	/// opening tween does nothing more.
	/// </summary>
	void OnScaleFinish()
	{
		m_TweenScale.enabled = false;
		
		if(m_TweenScale.direction == AnimationOrTween.Direction.Reverse)
		{
			DoCloseWindow();
		}
	}
	
	void InitRankings()
	{
		m_bNeedResetDragPanel = true;
		
		UIScrollView dragPanel = m_RankerScrollPanel.GetComponent<UIScrollView>();
		if(dragPanel)
			dragPanel.ResetPosition();
		
		NGUITools.SetActive(m_RankerScrollItem, true);
		
		// The ten rows are labelled 0 to 9. Earlier rows are destroyed first by Reset, so each
		// OpenWindow shows exactly ten.
		Reset();
		int count = 10;
		for(int i=0; i<count; i++)
		{
			GameObject rankerObj = null;
			
			rankerObj = MyUIManager.instance.NewUIObject(m_RankerScrollItem);

			rankerObj.transform.localPosition = m_RankerScrollItem.transform.localPosition;
			rankerObj.transform.localScale = m_RankerScrollItem.transform.localScale;
			UILabel countLbl = rankerObj.GetComponentInChildren<UILabel>();
			countLbl.text = i.ToString();
			m_RankerItems.Add(rankerObj);
		}
		
		// The grid is found among the template's parents and repositioned after the template is
		// hidden.
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_RankerScrollItem);
		NGUITools.SetActive(m_RankerScrollItem, false);

		if(grid != null)
		{
			grid.Reposition();
		}
		
		if(dragPanel)
			dragPanel.ResetPosition();
		
		UIPanel rankerPanel = m_RankerScrollPanel.GetComponent<UIPanel>();
		if(rankerPanel)
			rankerPanel.Refresh();
	}
}
