// Stand-in of the UniWebView asset: Load fetches the page at url in the background and reports the
// result through OnLoadComplete on a later frame (showing the view when autoShowWhenLoadComplete);
// the page itself is not drawn. Every page comes from this machine: the host (LocalServer, set by
// the start to the stand-in server's HTTP) answers the url's path and query, never the address the
// url names.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public struct UniWebViewEdgeInsets
{
	public int top, left, bottom, right;

	public UniWebViewEdgeInsets (int aTop, int aLeft, int aBottom, int aRight) {
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}
}

/** A message sent by the page through a uniwebview:// link */
public struct UniWebViewMessage
{
	public string rawMessage;
	public string scheme;
	public string path;
}

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate (UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate (UniWebView webView, UniWebViewMessage message);
	public delegate void EvalJavaScriptFinishedDelegate (UniWebView webView, string result);
	public delegate bool WebViewShouldCloseDelegate (UniWebView webView);

	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;
	public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	public string url;
	public UniWebViewEdgeInsets insets;
	public bool autoShowWhenLoadComplete;

	static readonly HttpClient http = new HttpClient ();
	Task<HttpResponseMessage> loading;
	bool shown;

	public bool IsShown { get { return shown; } }

	/** The base every page is fetched from ("http://127.0.0.1:port/"); none set, no page loads */
	public static string LocalServer;

	public void Load () {
		try {
			if (string.IsNullOrEmpty (LocalServer)) throw new InvalidOperationException ("no local server for web views (UniWebView.LocalServer)");
			loading = http.GetAsync (LocalServer.TrimEnd ('/') + new Uri (url).PathAndQuery);
		}
		catch (Exception e) {
			loading = Task.FromException<HttpResponseMessage> (e);
		}
	}

	public void Show () { shown = true; }

	/** Closes the view; it may be shown again */
	public void Dismiss () { shown = false; }

	/** The page cache: this view keeps none */
	public void CleanCache () {
	}

	void Update () {
		if (loading == null || !loading.IsCompleted) return;
		Task<HttpResponseMessage> done = loading;
		loading = null;
		bool success = done.Status == TaskStatus.RanToCompletion && done.Result.IsSuccessStatusCode;
		string error = success ? null : done.Exception != null ? done.Exception.GetBaseException ().Message : ((int)done.Result.StatusCode).ToString ();
		if (success && autoShowWhenLoadComplete) Show ();
		if (OnLoadComplete != null) OnLoadComplete (this, success, error);
	}
}
