/*
 * Sends HTTP requests with Unity's WWW from a single scene object. Each request runs two
 * coroutines: GetCo waits for the response and stops the timer, and TimeoutCo stops GetCo after
 * the time limit. The result reaches the caller by SendMessage to a success or failure method
 * named on the receiver. A request that gives up is kept in the static data_ so that RetryGet can
 * start it again. GetError reads a JSON reply for an err code and a reason.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;

public class Web : MonoBehaviour
{
    /// <summary>
    /// Timeout in seconds for each request; WaitForSeconds counts it in scaled game time.
    /// </summary>
    const float TIMEOUT = 30;
    /// <summary>
    /// With post-decrement in Retry, this allows two further attempts before the request is stored
    /// in data_.
    /// </summary>
    const int MAX_RETRY = 2;

	static Web instance_;
    /// <summary>
    /// The state of one request, shared by its GetCo and TimeoutCo. isTimeout is set by whichever
    /// coroutine ends the request first, so the failure method is sent at most once.
    /// </summary>
    private sealed class WWWData : ICloneable
    {
        public WWW www;
        public WWWForm form;
        public string url;
        public GameObject receiver;
        public string successMethod;
        public string failMethod;
        public int retry;
        public bool isTimeout;
        public Coroutine getCo;
        public Coroutine timeoutCo;

        /// <summary>
        /// Copies only what is needed to send the request again. The WWW object, the coroutines and
        /// the retry count are not copied, so RetryGet resets them.
        /// </summary>
        public object Clone()
        {
            WWWData clone = new WWWData();
            clone.form = form;
            clone.url = url;
            clone.receiver = receiver;
            clone.successMethod = successMethod;
            clone.failMethod = failMethod;

            return clone;
        }
    }
    /// <summary>
    /// The last request that gave up, either cloned on timeout or stored when Retry runs out.
    /// RetryGet restarts this request.
    /// </summary>
    static WWWData data_;

    /// <summary>
    /// Finds a Web already in the scene, or creates a new GameObject with one, and caches it.
    /// </summary>
    public static Web instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = (Web)FindObjectOfType(typeof(Web));

                // If it still doesn't exist, we don't have a level scene in working directory. So create one.
                if (instance_ == null)
                {
                    instance_ = (new GameObject("Web")).AddComponent<Web>();
                }
            }
            return instance_;
        }
    }

    /// <summary>
    /// No form is set here, so GetCo issues a plain GET. failMethod defaults to an empty string, so
    /// no failure message is sent unless a method name is given.
    /// </summary>
    public void Get(string param, GameObject receiver, string successMethod, string failMethod = "")
    {
        WWWData data = new WWWData();

        data.www = null;

        data.url = param;//on the net (http or https), or a local file

        data.receiver = receiver;
        data.successMethod = successMethod;
        data.failMethod = failMethod;
        data.isTimeout = false;
        data.retry = MAX_RETRY;

        Debug.Log(data.url);

        // The two coroutine handles are stored so that each coroutine can stop its partner.
        data.getCo = StartCoroutine(GetCo(data));
        data.timeoutCo = StartCoroutine(TimeoutCo(data));
    }

    private void LoadTitleLevel()
    {
    }

    /// <summary>
    /// Starts data_ again with a fresh retry count and a new timeout. It expects a request to have
    /// been stored in data_ first.
    /// </summary>
    private void RetryGet()
    {
        data_.isTimeout = false;
        data_.retry = MAX_RETRY;

        data_.getCo = StartCoroutine(GetCo(data_));
        data_.timeoutCo = StartCoroutine(TimeoutCo(data_));
    }

    private void Retry(WWWData data)
    {
        // Starts only GetCo again; no new TimeoutCo is started for the retry.
        if (data.retry-- > 0)
        {
            data.www = null;
            data.isTimeout = false;
            Debug.Log("WWW Retry (" + data.retry + ")");
            data.getCo = StartCoroutine(GetCo(data));
        }
        else
        {
            data_ = data;
        }
    }

    IEnumerator GetCo(WWWData data)
    {
        // A request that carries a form is sent as a POST with that form; otherwise it is sent as
        // a GET.
        if (data.form != null)
            data.www = new WWW(data.url, data.form);
        else
            data.www = new WWW(data.url);

        yield return data.www;

        // Stops only the TimeoutCo paired with this request.
        if (data.timeoutCo != null)
            StopCoroutine(data.timeoutCo);

        // Success requires a finished response with no error text. The body text is passed to the
        // success method, and a receiver without that method is ignored.
        if (data.www != null && string.IsNullOrEmpty(data.www.error) && data.www.isDone)
        {
            data.receiver.SendMessage(data.successMethod, data.www.text, SendMessageOptions.DontRequireReceiver);
        }
        else
        {

            // If the request was already ended, no second failure message is sent.
            if (!data.isTimeout)
            {
                Debug.Log("WWW Failed");

                if (data.www != null && !string.IsNullOrEmpty(data.www.error) && data.www.isDone)
                    Debug.Log(data.www.error);

                data.isTimeout = true;
                ProcessSendFailMsg(data);
            }
        }
    }

    /// <summary>
    /// Fires only if GetCo has not already finished or failed the request.
    /// </summary>
    IEnumerator TimeoutCo(WWWData data)
    {
        yield return new WaitForSeconds(TIMEOUT);

        if (!data.isTimeout)
        {
            // Stops only the GetCo paired with this request.
            if (data.getCo != null)
                StopCoroutine(data.getCo);

            data.isTimeout = true;
            if (data.www != null)
            {
                Debug.Log("WWW Timeout!");
                data.www.Dispose();
                data.www = null;
                // A clone is stored only when a WWW object existed, so the request can be resent
                // by RetryGet.
                data_ = (WWWData)data.Clone();
            }


            ProcessSendFailMsg(data);
        }
    }

    /// <returns> string.empty 아니면 에러다 </returns>
    public static string GetError(string result)
    {
        // An empty reply counts as an error and returns the text "EmptyResponse".
        if (result.Length == 0)
            return "EmptyResponse";

        int err = 0;
        string reason = null;
        JsonReader reader = new JsonReader(result);
        while (reader.Read())
        {
            // Scans every JSON token; if a property appears more than once, its last value wins.
            if (JsonWrapper.IsPropertyName(reader, "err"))
                err = JsonWrapper.GetInteger(reader);
            else if (JsonWrapper.IsPropertyName(reader, "reason"))
                reason = JsonWrapper.GetString(reader);
        }

        // err of 0, or no err property at all, means success and returns string.Empty. A non-zero
        // err without a reason returns null, which IsError still treats as an error.
        if (err == 0)
            return string.Empty;

        return reason;
    }
    public static bool IsError(string result)
    {
        return GetError(result) != string.Empty;
    }

    void ProcessSendFailMsg(WWWData data)
    {
        // The failure message carries no argument, and it is skipped when no method name was
        // given.
        if (!string.IsNullOrEmpty(data.failMethod))
        {
            data.receiver.SendMessage(data.failMethod, SendMessageOptions.DontRequireReceiver);
        }
    }
}
