/*
 * Wraps a UniWebView component on this GameObject. The view is loaded with screen-edge insets, and
 * load-complete and close events are forwarded by SendMessage to an optional receiver. The view is
 * torn down when this component is destroyed or the application is paused.
 */
using UnityEngine;
using System;

public class WebView : MonoBehaviour
{
    private Action< string > callback;

    private Boolean bIsKeyboardVisible = false;

    private UniWebView _webView;
    private GameObject _closeMsgReciever;
    private string _strCloseFunc;

    private string _OnLoadComplepteEvnet;

	void Start () {

	}


    public void LoadURL(string url, int left, int top, int right, int bottom, GameObject msgReciever = null, string strCloseFunc = "", string strOnLoadComplete = "")
    {

        // The component is reused between calls. The event handlers, receiver and method names are
        // stored only when it is first added, so later calls keep the first receiver.
        _webView = gameObject.GetComponent<UniWebView>();
        if (_webView == null)
        {
            _webView = gameObject.AddComponent<UniWebView>();
            _webView.OnReceivedMessage += OnReceivedMessage;
            _webView.OnLoadComplete += OnLoadComplete;
            _webView.OnWebViewShouldClose += OnWebViewShouldClose;
            _webView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;
            _closeMsgReciever = msgReciever;
            _strCloseFunc = strCloseFunc;
            _OnLoadComplepteEvnet = strOnLoadComplete;
        }

        // UniWebViewEdgeInsets takes top, left, bottom and right in that order, so the arguments
        // are reordered from the left, top, right and bottom order of this method.
        _webView.insets = new UniWebViewEdgeInsets(top, left, bottom, right);
        _webView.url = url;
        
        // The cache is cleared before every load.
        _webView.CleanCache();
        
        _webView.autoShowWhenLoadComplete = true;
        
        _webView.Load();

    }

    void OnDestroy()
    {
        if (_webView == null)
        {
            return;
        }
        // The view is dismissed and destroyed, and the handlers are then removed through the same
        // reference before it is cleared.
        _webView.Dismiss();
        Destroy(_webView);
        _webView.OnReceivedMessage -= OnReceivedMessage;
        _webView.OnLoadComplete -= OnLoadComplete;
        _webView.OnWebViewShouldClose -= OnWebViewShouldClose;
        _webView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
        _webView = null;
    }
    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // The view is shown only on success, but the receiver's load-complete method is called
        // whether or not the load succeeded.
        if (success) {
            webView.Show();
        }

        if (_closeMsgReciever != null)
        {
            if (!string.IsNullOrEmpty(_OnLoadComplepteEvnet))
                _closeMsgReciever.SendMessage(_OnLoadComplepteEvnet, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
    }

    private void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
    }

    bool OnWebViewShouldClose(UniWebView webView)
    {
        if (null != _closeMsgReciever)
        {
            if (!string.IsNullOrEmpty(_strCloseFunc))
                _closeMsgReciever.SendMessage(_strCloseFunc, SendMessageOptions.DontRequireReceiver);
        }

        // Clearing the reference means a later OnDestroy or pause skips teardown of the view that
        // already closed itself.
        if (webView == _webView)
        {
            _webView = null;
        }
        // Returning true lets the view close.
        return true;
    }

	void OnApplicationPause(bool pauseStatus) {
        // Pausing tears the view down completely, so a view that was open must be loaded again
        // after resuming.
        if (pauseStatus)
        {
            OnDestroy();
        }
	}
}
