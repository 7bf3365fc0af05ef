/*
 * Shows a queue of notices, one at a time, before login. Show parses a JSON array into pairs of
 * type and message, sorts them by type in descending order, and opens the first one. Type 1 shows
 * text in a label, and type 2 loads the message as a URL in a web view. Type 2 notices are skipped
 * on a calendar day the user chose not to see them. When the queue is empty, the panel hides and
 * sends ReadyToLogin to the Title object.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class NoticePanel : MonoBehaviour
{

    public UISprite websprite;
    public UIToggle dontShowCheckbox;
    public UILabel noticeLabel;
    public GameObject textNotice;
    public BaseWebView webView;

    [System.NonSerialized] 
    public UICamera m_Cam;

    private List<KeyValuePair<int, string>> noticeList_ = new List<KeyValuePair<int, string>>();
 
    private bool IsWebViewOpenable()
    {
        if (PlayerPrefs.HasKey("NoticeDate"))
        { 
            // The stored value is the ticks of DateTime.Today, so only the calendar day is
            // compared. long.Parse throws if the stored string is not a number.
            long noticeTime = long.Parse(PlayerPrefs.GetString("NoticeDate"));
            System.DateTime notice = new System.DateTime(noticeTime);
            if (System.DateTime.Today.Year == notice.Year &&
                System.DateTime.Today.Month == notice.Month &&
                System.DateTime.Today.Day == notice.Day)
            {
                return false;
            }
        }
        return true;
    }

    private void OnCloseNotice()
    {
		if( noticeList_.Count == 0 ) {
	        ReadyToLogin();
		} else {
			gameObject.SetActive( true );
	        // 공지사항 판넬
	        KeyValuePair<int,string> itemPair = noticeList_[0];
	        int type = itemPair.Key;
	        string msg = itemPair.Value;
	        // Each notice is taken off the front before it is shown, so every close moves to the
	        // next one.
	        noticeList_.RemoveAt(0);

	        // A suppressed web notice is skipped by recursing straight to the next entry.
	        if ( type == 2 && ! IsWebViewOpenable() ) {
	            OnCloseNotice();
	            return;
	        }

			if( null != webView ) {
		        webView.Hide();
			}

	        switch (type)
	        {
	            case 1:     // 텍스트
	                noticeLabel.text = msg;
	                break;
	            case 2:     // 웹
	                int scrWidth = Screen.width;
	                // Example: on a 1080×1920 screen the view fills 1080×1820 from the top-left
	                // corner, leaving 100 pixels below it.
	                int buttonHeight = 100;
	                webView.position = new Vector2(0, 0);
	                webView.size = new Vector2(scrWidth, Screen.height - buttonHeight);
	                webView.LoadUrl(msg);
	                break;
	        }
	        textNotice.SetActive(type == 1);
	        if( null != webView ) {
		        webView.gameObject.SetActive( type == 2 );
			}
		}
    }

    private void OnCloseWebView()
    {
        if (dontShowCheckbox.value)
        {
            // Saves today's ticks, and IsWebViewOpenable compares against them to hide web notices
            // for the rest of the day.
            PlayerPrefs.SetString("NoticeDate", System.DateTime.Today.Ticks.ToString());
        }

        OnCloseNotice();
    }

    void OnDisable()
    {
    }

    void ReadyToLogin()
    {
        textNotice.SetActive(false);
        webView.Hide();
        gameObject.SetActive(false);
        (FindObjectOfType(typeof(Title)) as Title).SendMessage("ReadyToLogin");
    }

    public void Show(string text)
    {
        int type = 0;
        string msg = null;

        JsonReader noticeReader = new JsonReader(text);
        while (noticeReader.Read())
        {
            if (JsonWrapper.IsArrayStart(noticeReader))
            {
            }
            else if (JsonWrapper.IsArrayEnd(noticeReader))
            {
                // Each array end closes one notice: the last type and message read are queued if a
                // type was seen. type is reset so that the next notice starts over.
                if (type != 0)
                {
                    noticeList_.Add(new KeyValuePair<int, string>(type, msg));
                }
                type = 0;
            }
            else if (JsonWrapper.IsObjectStart(noticeReader))
            {
                if (JsonWrapper.IsPropertyExist(noticeReader, "msgtype"))
                {
                    type = JsonWrapper.ValueAsInt(noticeReader);
                }
                else if (JsonWrapper.IsPropertyExist(noticeReader, "msg"))
                {
                    msg = JsonWrapper.ValueAsString(noticeReader);
                }
            }
        }

        noticeList_.Sort(SortFunction);
        OnCloseNotice();
    }

    /// <summary>
    /// Returns 1 when a's key is smaller, which sorts keys from high to low, so web notices (2)
    /// come before text notices (1).
    /// </summary>
    private static int SortFunction(KeyValuePair<int, string> a, KeyValuePair<int, string> b)
    {
        if (a.Key < b.Key)
        {
            return 1;
        }
        else if (a.Key > b.Key)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

}
