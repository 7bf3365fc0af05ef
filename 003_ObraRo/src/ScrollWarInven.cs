/*
 * Shows a scrollable picker of object definitions from the object layer's set: scrolls normally,
 * heroes when the choice is TROOP. OpenWindow rebuilds the rows from a template and plays the
 * scale and alpha tweens forward. Picking an entry passes its object type to the attack menu
 * manager and closes. CloseWindow plays the tweens in reverse, and OnScaleFinish completes the
 * close on a reverse finish or flags a layout reset otherwise. Layout fixes are deferred through
 * m_bNeedResetDragPanel and applied once in Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollWarInven : MonoBehaviour
{
	public GameObject m_ScrollWarInven;
	public GameObject m_uiScrollPanel;
	/// <summary>
	/// One entry per matched definition, in match order. Reset sets it to null, so OnItemSelected
	/// ignores clicks after closing.
	/// </summary>
	protected GameObject[] m_PageItems;
	/// <summary>
	/// Instantiated rows of two entries each; destroying a row also removes the entries it holds.
	/// </summary>
	protected GameObject[]  m_PageItemsParents;
	public GameObject m_PageItemTemplate;
	
	private bool m_bNeedResetDragPanel;
	private bool m_bInited;
	
	TweenScale m_TweenScale;
	TweenAlpha m_TweenAlpha;
	
	ReadyAttackChoiceEnum m_CurChoice;

	// Use this for initialization
	void Start ()
	{
		Init();
	}
	
	void Init()
	{
		// Guarded so OpenWindow can fetch the tweens even if it runs before Start.
		if (m_bInited)
			return;
		m_bInited = true;
		
		m_TweenScale = m_ScrollWarInven.GetComponent<TweenScale>();
		m_TweenAlpha = m_ScrollWarInven.GetComponent<TweenAlpha>();
	}

	// Update is called once per frame
	void Update ()
	{
		// Repeats the grid, scroll and panel refresh after a rebuild or a finished open tween,
		// then clears the flag so it runs only once.
		if (m_bNeedResetDragPanel)
		{
			UIGrid uiGrid = NGUITools.FindInParents<UIGrid>(m_PageItemTemplate);
			if (uiGrid != null)
				uiGrid.Reposition();
			
			UIScrollView uiScrollView = m_uiScrollPanel.GetComponent<UIScrollView>();
			if (uiScrollView)
			{
				uiScrollView.ResetPosition();
			}
			
			UIPanel panel = m_uiScrollPanel.GetComponent<UIPanel>();
			if (panel)
			{
				panel.Refresh();
			}
			
			m_bNeedResetDragPanel = false;
		}
	}
	
	void Reset()
	{
		m_PageItems = null;
		if (m_PageItemsParents != null)
		{
			for (int i = 0; i < m_PageItemsParents.Length; i++)
			{
				DestroyImmediate(m_PageItemsParents[i]);
			}
			m_PageItemsParents = null;
		}
	}
	
	public void CloseWindow()
	{
		if (m_TweenScale)
		{
			// With a scale tween, the close is completed later by DoCloseWindow from OnScaleFinish
			// when the direction is Reverse, not here.
			m_TweenScale.method = UITweener.Method.EaseInOut;
			m_TweenScale.Play(false);
			if (m_TweenAlpha)
			{
				m_TweenAlpha.Play(false);
			}
		}
		else
		{
			DoCloseWindow();
		}
	}
	
	void DoCloseWindow()
	{
		Reset();
		NGUITools.msp(m_ScrollWarInven, false);
	}
	
	public void OpenWindow(ReadyAttackChoiceEnum choice)
	{
		m_CurChoice = choice;
		
		Init();
		// Destroys rows left from any earlier opening before rebuilding.
		Reset();
		NGUITools.msp(m_ScrollWarInven, true);
		
		InitScrollItemPage();
		
		if (m_TweenScale)
		{
			m_TweenScale.method = UITweener.Method.BounceIn;
			m_TweenScale.Play(true);
			if (m_TweenAlpha)
			{
				m_TweenAlpha.Play(true);
			}
		}
	}

	void InitScrollItemPage()
	{
		
		m_bNeedResetDragPanel = true;
		
		UIScrollView uiScrollView = m_uiScrollPanel.GetComponent<UIScrollView>();
		if (uiScrollView)
		{
			uiScrollView.ResetPosition();
		}
		
		
		ObjectGroupEnum findGroup = ObjectGroupEnum.SCROLL;
		if (m_CurChoice == ReadyAttackChoiceEnum.TROOP)
			findGroup = ObjectGroupEnum.HERO;
		
		IsoDefObjectSet set = IsoMapManager.m_ObjectLayer.GetObjectSet();
		int numScrolls = set.NumObjsInGroup(findGroup);
		m_PageItems = new GameObject[numScrolls];
		// Two entries per row, rounded up: 5 matches give (5+1)/2 = 3 rows, the last showing only
		// ChildItem1.
		int numPageParents = (numScrolls+1)/2;
		m_PageItemsParents = new GameObject[numPageParents];
		// The template is active while cloning so the copies start active, and it is turned off
		// again after the loop.
		m_PageItemTemplate.SetActiveRecursively(true);
		
		int i = 0;
		
		List<IsoDefObject> listObj = set.DefObjects;
		
		GameObject pageItem2 = null;
		GameObject pageItemParent = null;
		
		for (int ii=0; ii< listObj.Count;ii++)
		{
			if (listObj[ii].m_ObjectGroupEnum != findGroup)
				continue;
			
			GameObject pageItem = null;
			// A new row is made for the first, third, fifth match and so on. It uses ChildItem1
			// and keeps ChildItem2 hidden for the next match. Since i is even here, i/2 maps match
			// 0 to row 0 and match 2 to row 1.
			if (pageItem2 == null)
			{
				pageItemParent = (GameObject)Instantiate(m_PageItemTemplate);
				m_PageItemsParents[ i / 2] = pageItemParent;
				pageItemParent.transform.parent = m_PageItemTemplate.transform.parent;
				pageItemParent.transform.localPosition = m_PageItemTemplate.transform.localPosition;
				pageItemParent.transform.localScale = m_PageItemTemplate.transform.localScale;
				
				pageItem = pageItemParent.transform.FindChild("ChildItem1").gameObject;
				pageItem2 = pageItemParent.transform.FindChild("ChildItem2").gameObject;
				NGUITools.msp(pageItem2, false);
			}
			else // pageItem2 != null
			{
				NGUITools.msp(pageItem2, true);
				pageItem = pageItem2;
				pageItem2 = null;
				pageItemParent = null;
			}
			
			UIButtonMessage uiButtonMessage = pageItem.GetComponent<UIButtonMessage>();
			// Stored as an int so OnItemSelected can cast it back to ObjectTypeEnum.
			uiButtonMessage.m_iUserData = (int)listObj[ii].m_ObjectTypeEnum;
			
			
    		Transform imgTransform = pageItem.transform.FindChild("LabelName");
    		GameObject obj = null;
    		UILabel uiLabel = null;
    		if (imgTransform)
    		{
    			obj = imgTransform.gameObject;
    			uiLabel = obj.GetComponent<UILabel>();
       			uiLabel.text = set.DefObjects[ii].m_GameObject.name;
            }
            
			imgTransform = pageItem.transform.FindChild("LabelCount");
			if	(imgTransform)
			{
    			obj = imgTransform.gameObject;
    			uiLabel = obj.GetComponent<UILabel>();
       			uiLabel.text = ii.ToString() + " / " + ii.ToString();
            }
            
			imgTransform = pageItem.transform.FindChild("Sprite");
			if	(imgTransform)
			{
    			obj = imgTransform.gameObject; 
    			UISprite uiSprite = obj.GetComponent<UISprite>();
    			if (uiSprite)
    			{
    				string spriteName = MyUIManager.GetObjectTypeIconName((int)(listObj[ii].m_ObjectTypeEnum));
    				uiSprite.spriteName = spriteName;
    			}
            }
			
			
			m_PageItems[i] = pageItem;
			// Names follow the match counter i, not the list index ii.
			pageItem.name = "IButton"+ i.ToString();

			i++;
		}
		
		m_PageItemTemplate.SetActiveRecursively(false);
		
		UIGrid uiGrid = NGUITools.FindInParents<UIGrid>(m_PageItemTemplate);
		if (uiGrid != null)
			uiGrid.Reposition();
		
		if (uiScrollView)
		{
			uiScrollView.ResetPosition();
		}
		
		UIPanel panel = m_uiScrollPanel.GetComponent<UIPanel>();
		if (panel)
		{
			panel.Refresh();
		}
	}
	
	public void OnItemSelected(GameObject sender)
	{
		if (m_PageItems == null)
			return;
		
		UIButtonMessage uiButtonMessage = sender.GetComponent<UIButtonMessage>();
		ObjectTypeEnum objectTypeEnum = (ObjectTypeEnum)uiButtonMessage.m_iUserData;
		
		MyUIManager.instance.m_AttackMenuManager.SetScrollToReadyTroops(objectTypeEnum);
		
		CloseWindow();
	}
	
	/// <summary>
	/// A Reverse direction means the closing tween ended, so the rows are destroyed. A forward
	/// finish only schedules another layout reset.
	/// </summary>
	void OnScaleFinish()
	{
		m_TweenScale.enabled = false;
		
		if (m_TweenScale.direction == AnimationOrTween.Direction.Reverse)
		{
			DoCloseWindow();
		}
		else
		{
			m_bNeedResetDragPanel = true;
		}
	}
}
