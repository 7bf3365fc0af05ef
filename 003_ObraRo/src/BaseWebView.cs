/*
 * Hosts a WebView on its own GameObject. The view is sized from the position and size fields as
 * margins from the screen edges. It is replaced on each LoadUrl call and destroyed together with
 * this component.
 */
using UnityEngine;
using System;

public class BaseWebView : MonoBehaviour
{
    private static Action<string> action;

    [System.NonSerialized]
    public Vector2 position;

    [System.NonSerialized]
    public Vector2 size;

    public UIRoot uiRoot;

    public String Url;
    WebView webViewObject;
   
	// Use this for initialization
	void Start () {
	    // Loads only when no view exists yet and a non-empty Url was set, for example in the
	    // inspector.
	    if(null == webViewObject)
            if(! String.IsNullOrEmpty(Url))
                LoadUrl(Url);
	}

    public void Hide()
    {
        if (null != webViewObject)
        {
            // Destroys the whole GameObject that LoadUrl created, not just the component.
            UnityEngine.Object.Destroy(webViewObject.gameObject);

            webViewObject = null;
        }
    }

    public void LoadUrl(String Url)
    {
        // Any earlier view is removed first, so at most one view exists per component.
        Hide();

        webViewObject = (new GameObject("WebView")).AddComponent<WebView>();

        int right = (int)(position.x + size.x);
        // This is the right margin in pixels: with a screen width of 1280, position.x 100 and
        // size.x 800, it is 380.
        int screenW = Screen.width - right;

        int bottom = (int)(position.y + size.y);
        int screenH = Screen.height - bottom;


                
        webViewObject.LoadURL(Url, (int)position.x, (int)position.y, screenW, screenH);
    }

    void OnDestroy()
    {
        Hide();
    }
}
