/*
 * Shows a text message on a label, with a background sprite sized to fit the text, and flags
 * itself for deletion once shown long enough. OpenWindow turns automatic closing after m_fShowTime
 * seconds on, and ShowGuideMsg turns it off. ShowNoticeMsg leaves that setting alone, but clears
 * the deletion flag and restarts the alpha tweens that Init fetched. Closing only sets the flag
 * that isDead returns; nothing here destroys the object.
 */
using System;
using UnityEngine;

public class UIMsgBox : MonoBehaviour
{
    [NonSerialized]
    public NoticeMsgType m_MsgType;
    private bool m_bInited = false;

    private TweenAlpha m_LabelTweenAlpha;
    private TweenAlpha m_BGTweenAlpha;

    public GameObject m_LabelMsg;
    public GameObject m_BG;

    public float m_fShowTime = 1.0f;
    private float m_fElapsedTime = 0.0f;
    public float m_fBGAddWidth = 33.0f;
    public float m_fBGAddHeight = 33.0f;
    private bool m_bWaitDelete = false;
    private bool m_bAutoDelete = true;

    void Start()
    {
        Init();
    }

    void Update()
    {
        // The timer counts up from zero each time ShowMsgLabel shows a message.
        m_fElapsedTime += Time.deltaTime;

        if (m_LabelMsg != null)
        {
            if (m_LabelMsg.activeSelf)
            {
                // When time is up, the label and background are hidden and the box is flagged
                // dead. Until then, the background is resized every frame.
                if (m_bAutoDelete && m_fElapsedTime > m_fShowTime)
                {
                    NGUITools.SetActive(m_LabelMsg, false);
                    if (m_BG != null)
                    {
                        NGUITools.SetActive(m_BG, false);
                    }
                    CloseWindow(null);
                }
                else
                {
                    // UILabelを元に、UISpriteの大きさを変化させる
                    UILabel pLabel = m_LabelMsg.GetComponent<UILabel>();
                    if (pLabel)
                    {
                        if (m_BG != null)
                        {
                            if (NGUITools.GetActive(m_BG))
                            {
                                UISprite pSprite = m_BG.GetComponent<UISprite>();
                                if (pSprite)
                                {
                                    // Same sizing as in ShowMsgLabel, repeated each frame so the
                                    // background follows later changes to the label text.
                                    Vector2 vSize = pLabel.printedSize;
                                    vSize.x += m_fBGAddWidth;
                                    vSize.y += m_fBGAddHeight;
                                    pSprite.width = (int)vSize.x;
                                    pSprite.height = (int)vSize.y;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The guard makes the tween lookups run once, whichever of Start or the show methods calls
    /// first.
    /// </summary>
    public void Init()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;

        if (m_LabelMsg != null)
        {
            m_LabelTweenAlpha = m_LabelMsg.GetComponent<TweenAlpha>();
        }
        if (m_BG != null)
        {
            m_BGTweenAlpha = m_BG.GetComponent<TweenAlpha>();
        }
    }

    public void CloseWindow(GameObject sender)
    {
        DoCloseWindow();
    }

    private void DoCloseWindow()
    {
        m_bWaitDelete = true;
    }

    public void ShowGuideMsg(string str)
    {
        NGUITools.SetActive(this.gameObject, true);
        Init();
        m_bAutoDelete = false;

        ShowMsgLabel(str);
    }

    public void OpenWindow(string str, bool bHaveCancelBtn)
    {
        NGUITools.SetActive(this.gameObject, true);
        Init();
        m_bAutoDelete = true;
        ShowMsgLabel(str);
    }

    private void OnScaleFinish()
    {
        DoCloseWindow();
    }

    public void ShowNoticeMsg(string sz, NoticeMsgType msgtype)
    {
        Init();
        m_MsgType = msgtype;
        // Clearing the flag lets a box that was already closed be reused for a new notice.
        m_bWaitDelete = false;

        ShowMsgLabel(sz);

        // Each tween is rewound before playing so every notice starts its fade from the beginning.
        if (m_LabelTweenAlpha)
        {
            m_LabelTweenAlpha.ResetToBeginning();
            m_LabelTweenAlpha.PlayForward();
        }
        if (m_BGTweenAlpha)
        {
            m_BGTweenAlpha.ResetToBeginning();
            m_BGTweenAlpha.PlayForward();
        }
    }

    public void HideBG()
    {
        if (m_BG != null)
        {
            NGUITools.SetActive(m_BG, false);
        }
    }

    /// <summary>
    /// Becomes true when closed by time, CloseWindow or OnScaleFinish, and stays true until
    /// ShowNoticeMsg clears it.
    /// </summary>
    public bool isDead()
    {
        return m_bWaitDelete;
    }

    private void ShowMsgLabel(string sz)
    {
        // Activating and initializing first lets a hidden box be shown directly.
        NGUITools.SetActive(this.gameObject, true);
        Init();
        NGUITools.SetActive(m_LabelMsg, true);
        UILabel pLabel = m_LabelMsg.GetComponent<UILabel>();
        if (pLabel)
        {
            pLabel.text = sz;
            if (m_BG != null)
            {
                NGUITools.SetActive(m_BG, true);
                UISprite pSprite = m_BG.GetComponent<UISprite>();
                if (pSprite)
                {
                    // Printed text size plus padding: text of 200 by 40 with the default 33
                    // padding gives a 233 by 73 sprite.
                    Vector2 vSize = pLabel.printedSize;
                    vSize.x += m_fBGAddWidth;
                    vSize.y += m_fBGAddHeight;
                    pSprite.width = (int)vSize.x;
                    pSprite.height = (int)vSize.y;
                }
            }
        }
        // Resetting here restarts the display timer for every new message.
        m_fElapsedTime = 0.0f;
    }
}
