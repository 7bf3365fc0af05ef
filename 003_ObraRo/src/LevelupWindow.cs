/*
 * Shows a popup after a level change and plays its opening and closing tweens. OpenWindow marks
 * the popup UI active, shows the object and caches the tween components through Init. It then
 * calls SetAddList to re-lay out the list and plays the scale and alpha tweens forward with a
 * bounce. CloseWindow plays the tweens in reverse, and OnScaleFinish then runs the teardown in
 * DoCloseWindow: it destroys the created items, hides the object and clears the popup state. When
 * no scale tween exists, CloseWindow runs that teardown straight away. The scroll view is reset at
 * once and again on the next Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelupWindow : MonoBehaviour {
	
	public GameObject m_AddedListScrollPanel;
	public GameObject m_ScrollItemTemplate;

	/// <summary>
	/// Set by SetAddList so that Update resets the scroll view once more on a later frame, after
	/// the grid and panel have applied their layout, and then clears itself.
	/// </summary>
	private bool m_bNeedResetDragPanel = false;

	private void Start() {
		Init ();
	}
	
	private bool m_bInited = false;
	private TweenScale m_TweenScale;
	private TweenAlpha m_TweenAlpha;
	/// <summary>
	/// Guarded so both Start and OpenWindow can call it. OpenWindow activates the object and plays
	/// tweens in the same call, before Start has run for a freshly activated object, so the tween
	/// references must be fetched here first.
	/// </summary>
	private void Init() {
		if ( m_bInited ) {
			return;	
		}
		
		m_bInited = true;
		
		m_TweenScale = gameObject.GetComponent<TweenScale>();
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}
	
	private void Update() {
		
		if ( m_bNeedResetDragPanel ) {
			UIScrollView scroll_view = m_AddedListScrollPanel.GetComponent<UIScrollView>();
			if ( scroll_view ) {
				scroll_view.ResetPosition ();
			}
			
			m_bNeedResetDragPanel = false;
		}
	}
	
	/// <summary>
	/// Holds the clones made by AddScrollItem. Reset destroys each one through MyUIManager and
	/// empties the list, so the next opening starts with no items.
	/// </summary>
	List<GameObject>	m_ListAdded = new List<GameObject> ();
	private void Reset() {
		for ( int i=0; i<m_ListAdded.Count; i++ ) {
			MyUIManager.instance.DestroyUIObject( m_ListAdded[i] );
		}
		m_ListAdded.Clear ();
	}
	
	/// <summary>
	/// With a scale tween, teardown is deferred: the tween plays in reverse with EaseInOut and
	/// OnScaleFinish completes the close. The alpha tween is only played when a scale tween also
	/// exists.
	/// </summary>
	public void CloseWindow( GameObject sender ) {
		if ( m_TweenScale ) {
			m_TweenScale.method = UITweener.Method.EaseInOut;
			m_TweenScale.Play ( false );
			
			if ( m_TweenAlpha ) {
				m_TweenAlpha.Play ( false );
			}
		}
		else {
			DoCloseWindow ();
		}
	}
	
	private void DoCloseWindow() {
		Reset ();
		
		NGUITools.SetActive ( gameObject, false );
		
		MyUIManager.instance.ActivatePopupUI( false, null );
	}
	
	/// <summary>
	/// The object is activated before Init and before the tweens play. BounceIn overwrites the
	/// EaseInOut set by a previous close.
	/// </summary>
	public void OpenWindow( int iOldLevel, int iNewLevel ) {
		MyUIManager.instance.ActivatePopupUI ( true, null );
	
		NGUITools.SetActive ( gameObject, true );
		
		Init ();
		
		SetAddList ( iOldLevel, iNewLevel );
	
		if ( m_TweenScale ) {
			m_TweenScale.method = UITweener.Method.BounceIn;
			m_TweenScale.Play ( true );
			
			if ( m_TweenAlpha ) {
				m_TweenAlpha.Play( true );
			}
		}
	}
	
	public void SetAddList( int iOldLevel, int iNewLevel ) {
		
		int iCur = iOldLevel;
		int iNext = iNewLevel;
		
		// A new level below 2 leaves the list as it is, e.g. 0 to 1 returns here while 1 to 2 goes
		// on to the layout steps.
		if ( iNext < 2 ) {
			return;
		}
		
		// The template is activated only long enough for FindInParents to find the grid above it,
		// then hidden again before Reposition runs.
		NGUITools.SetActive ( m_ScrollItemTemplate, true );
		UIGrid gridObject = NGUITools.FindInParents<UIGrid>( m_ScrollItemTemplate );
		NGUITools.SetActive ( m_ScrollItemTemplate, false );
		if ( gridObject != null ) {
			gridObject.Reposition ();
		}
		
		UIScrollView scroll_view = m_AddedListScrollPanel.GetComponent<UIScrollView>();
		if ( scroll_view ) {
			scroll_view.ResetPosition ();
		}
		UIPanel panel_view = m_AddedListScrollPanel.GetComponent<UIPanel>();
		if ( panel_view ) {
			panel_view.Refresh ();
		}		
		
		m_bNeedResetDragPanel = true;
	}
	
	private void AddScrollItem( ObjectTypeEnum objtype, int inum ) {
		GameObject kAddObject = MyUIManager.instance.NewUIObject(m_ScrollItemTemplate);
		// Each clone gets the template's parent, local position and scale, so it sits in the same
		// container as the template.
		kAddObject.transform.parent = m_ScrollItemTemplate.transform.parent;
		kAddObject.transform.localPosition = m_ScrollItemTemplate.transform.localPosition;
		kAddObject.transform.localScale = m_ScrollItemTemplate.transform.localScale;
		
		
		// The icon comes from the object type. LabelCount and LabelName are optional children, and
		// the name is the prefab name from the map's object set, left unchanged when no prefab
		// exists.
		string kSpriteName = MyUIManager.GetObjectTypeIconName((int)objtype);
        UISprite comp = kAddObject.GetComponentInChildren<UISprite>();
        if (comp != null)
        {
            comp.spriteName = kSpriteName;
        }

		
		Transform tr_name = kAddObject.transform.FindChild ( "LabelCount" );
		if ( tr_name != null ) {
			UILabel comp_name = tr_name.gameObject.GetComponent<UILabel>();
			if ( comp_name != null ) {
				comp_name.text = inum.ToString();
			}
		}
		
		tr_name = kAddObject.transform.FindChild ( "LabelName" );
		if ( tr_name != null ) {
			UILabel comp_name = tr_name.gameObject.GetComponent<UILabel>();
			if ( comp_name != null ) {				
				IsoDefObjectSet objset = IsoMapManager.m_ObjectLayer.GetObjectSet();
				GameObject kPrefab = objset.GetObjectPrefab ( objtype );
				if ( kPrefab != null ) {
					comp_name.text = kPrefab.name;
				}
			}
		}
		
		m_ListAdded.Add ( kAddObject );
	}

	/// <summary>
	/// Disables the scale tween. Only a tween that has finished in the Reverse direction, the
	/// closing one, leads to DoCloseWindow, so the end of the opening bounce leaves the window up.
	/// </summary>
	private void OnScaleFinish() {
		m_TweenScale.enabled = false;
		
		if ( m_TweenScale.direction == AnimationOrTween.Direction.Reverse ) {
			DoCloseWindow();
		}
	}
	
}
