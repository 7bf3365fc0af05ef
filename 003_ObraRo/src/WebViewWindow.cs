/*
 * Shows a web page inside a popup window. OpenWebWindow opens the base window, stores the URL and
 * calls ShowWebView(true). That call builds a fresh WebView on a new GameObject, sized to sit
 * below the close button's sprite, and starts a coroutine that raises the loading mark before
 * loading the stored URL. OnWebLoaded hides the mark, and OnClickWebViewClose tears the view down
 * and closes the window. Disabling the window or pausing the app destroys the view, and resuming
 * rebuilds it from m_strUrl.
 */
using UnityEngine;
using System.Collections;

public class WebViewWindow : BasePopupWindow 
{	
	public GameObject m_WebViewAreaGO = null;
	public int m_WebViewExtraSpace;
	public GameObject m_CloseButtonGO = null;
	WebView m_WebView = null;

	Bounds m_bounds = new Bounds();
	
	string m_strUrl = string.Empty;
	string m_strLog = string.Empty;

	public void OpenWebWindow( BasePopupWindow prev, string strUrl)
	{
		base.OpenWindow(prev);

		m_strUrl = strUrl;

		ShowWebView(true);
	}

	IEnumerator ShowLoadingAndWeb( string szurl, int ileft, int itop, int iright, int ibottom, GameObject receiver, string closeEvent, string onloadEvent)
	{
		if( MsgBoxManager.instance != null )
		{
			MsgBoxManager.instance.ShowLoadingMark(true);
			// Two frames pass after the loading mark is turned on, so it can be drawn before
			// LoadURL starts.
			yield return null;
			yield return null;
		}

		// Loads m_strUrl with pixel margins in the order left, top, right, bottom. The two strings
		// name this window's OnClickWebViewClose and OnWebLoaded methods.
		m_WebView.LoadURL(m_strUrl, ileft, itop, iright, ibottom, receiver, closeEvent, onloadEvent );		
	}
	
	public void OnWebLoaded()
	{
		if( MsgBoxManager.instance != null )
			MsgBoxManager.instance.ShowLoadingMark(false);
	}

	void ShowWebView( bool show )
	{
		if (show)
		{
			// Back stays enabled unless a view is actually created below, so a window with no URL
			// or no area can still be closed by Back.
			m_bCanCloseByBack = true;
		
			if ( m_WebViewAreaGO )
			{
				if( !string.IsNullOrEmpty( m_strUrl) )
				{
					NGUITools.SetActive( m_WebViewAreaGO, true);
					
					UISprite cButtonSprite = null;
					if (m_CloseButtonGO)
					{
						// Keeps the last child that carries a UISprite; its world corners set
						// where the web view's top edge goes.
						for (int i = 0; i < m_CloseButtonGO.transform.childCount; ++i)
						{
							Transform child = m_CloseButtonGO.transform.GetChild(i);
							UISprite childSprite = child.gameObject.GetComponent<UISprite>();
							if (null != childSprite)
								cButtonSprite = childSprite;
						}
					}
					
					Vector3[] corners = null;
					if (null != cButtonSprite)
					{
						corners = cButtonSprite.worldCorners;
					}
					
					// Destroys any earlier view first, so reopening or resuming after a pause
					// never stacks two views.
					if( m_WebView )
					{
						Destroy( m_WebView.gameObject );
					}
					
					GameObject WebViewObject = new GameObject("WebView");
					m_WebView = WebViewObject.AddComponent<WebView>();
					if (null != m_WebView)
					{
						// Maps the sprite's lower corner y from the -1..1 range to pixels from the
						// top; with height 1000 and y 0.8, ntop is 500 - 400 = 100. corners is
						// null when no close sprite was found, and the view then starts at the top.
						float cornerY = (null != corners) ? corners[0].y : 1f;
						int ntop = (int)(Screen.height / 2 - cornerY * Screen.height / 2);
						// Example: with ntop 100 and m_WebViewExtraSpace 10, the margins are left
						// 10, top 120, right 10, bottom 10.
						Coroutine co = StartCoroutine( ShowLoadingAndWeb(m_strUrl, m_WebViewExtraSpace, ntop + m_WebViewExtraSpace * 2, m_WebViewExtraSpace, m_WebViewExtraSpace, this.gameObject, "OnClickWebViewClose", "OnWebLoaded"));
						m_strLog = Screen.height.ToString() + ", " + cornerY.ToString() + ", " + (cornerY * Screen.height / 2).ToString() + ", " +  ntop .ToString();
						// Back is blocked while the web view exists; the close callback is then
						// the way out.
						m_bCanCloseByBack = false;
					}
				}
			}
		}
		else
		{
			if( MsgBoxManager.instance != null )
				MsgBoxManager.instance.ShowLoadingMark(false);
			
			if( m_WebView )
			{
				Destroy( m_WebView.gameObject );
				m_WebView = null;
			}
		}
	}
	
	public void OnClickWebViewClose()
	{
		ShowWebView(false);
		CloseWindow();
	}
	
	void OnDisable()
	{
		ShowWebView(false);
	}
	
	/// <summary>
	/// Pause destroys the view and resume rebuilds it; with an empty URL the rebuild only sets
	/// m_bCanCloseByBack.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			ShowWebView(false);
		}
		else
		{
			ShowWebView(true);
		}
	}
}
