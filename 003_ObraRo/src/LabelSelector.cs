/*
 * Switches between a system-font label and a regular NGUI label and routes text to whichever one
 * is in use. The system font is used unless m_bForceNonSysLabel is set. Awake activates the
 * matching area, and UpdateDefaultText copies the localized text for the regular label's
 * UILocalize key into the system label. Start and the first Update that sees the flag run that
 * copy. SetText and GetTextWidth both follow the same choice, so callers never need to know which
 * label is showing.
 */
using UnityEngine;

public class LabelSelector : MonoBehaviour
{

    public GameObject m_NonSystemAreaGO;
    public GameObject m_Label;
    public GameObject m_SystemFontAreaGO;
    public GameObject m_sysLabel;

    public bool m_bForceNonSysLabel = false;
    public bool m_bForceSysLabel = false;

    /// <summary>
    /// This flag is public, so setting it to true from elsewhere makes Update copy the default text
    /// again on the next frame.
    /// </summary>
    [System.NonSerialized]
    public bool m_bNeedSetDefaultText = true;



    void Awake()
    {
        // sysState starts as true, so m_bForceSysLabel leaves the result the same; only
        // m_bForceNonSysLabel switches to the regular label.
        bool	sysState = true;

        if (m_bForceNonSysLabel) {
            sysState = false;
        } else if (m_bForceSysLabel) {
            sysState = true;
        }

        if (m_NonSystemAreaGO != null)
        {
            // The two areas are mutually exclusive: exactly one of them is active when both are
            // assigned.
            NGUITools.SetActive(m_NonSystemAreaGO, (sysState == false));
        }

        if (m_SystemFontAreaGO != null)
        {
            NGUITools.SetActive(m_SystemFontAreaGO, sysState);
        }

        CheckLabelSelectorsChild();
    }

    // Use this for initialization
    void Start()
    {
        UpdateDefaultText();
    }

    void CheckLabelSelectorsChild()
    {
    }


    public void UpdateDefaultText()
    {
        // The flag is cleared first, so Update calls this only once unless something sets the flag
        // to true again.
        m_bNeedSetDefaultText = false;


        bool sysState = true;

        if (m_bForceNonSysLabel)
        {
            sysState = false;
        }
        else if (m_bForceSysLabel)
        {
            sysState = true;
        }

        if (sysState)
        {
            // 시스템폰트인데 , 기본문서가 설정되어있으면 그값으로 해준다 . 
            if (m_Label != null)
            {
                // The key is read from the regular label's UILocalize component even though the
                // text goes to the system label.
                UILocalize loc = m_Label.GetComponent<UILocalize>();
                if (loc != null)
                {
                    // A null or empty key is skipped, so the system label keeps its current text.
                    if(string.IsNullOrEmpty(loc.key) == false)
                        SetText(Localization.instance.Get(loc.key));	
                }
            }

        }
    }




    // Update is called once per frame
    void Update()
    {
        if (m_bNeedSetDefaultText)
        {
            UpdateDefaultText();
        }
    }

    /// <summary>
    /// Awake and UpdateDefaultText apply the same rule inline, so all three places must change
    /// together.
    /// </summary>
    bool IsUseSysFont()
    {
        bool bIsUseSysfont = true;
        if (m_bForceNonSysLabel)
        {
            bIsUseSysfont = false;
        }
        else if (m_bForceSysLabel)
        {
            bIsUseSysfont = true;
        }

        return bIsUseSysfont;
    }


    public void ForceUpdateSysLabel()
    {
        // With the regular label in use, there is no system label to refresh.
        if (IsUseSysFont() == false)
            return;

        if (m_sysLabel != null)
        {
            UISysFontLabel cplabel = m_sysLabel.GetComponent<UISysFontLabel>();
            if (cplabel)
            {
                cplabel.ReForceUpdate();
            }
        }
    }



    public void SetText(string sz)
    {
        if (IsUseSysFont())
        {
            // 시스템폰트 
            if (m_sysLabel != null)
            {
                UISysFontLabel cplabel = m_sysLabel.GetComponent<UISysFontLabel>();
                if (cplabel)
                {
                    cplabel.Text = sz;
                }
            }
            // The return means the regular label is never written in system-font mode, even when
            // it is assigned.
            return;
        }
        else if (m_Label != null)
        {
            UILabel cplabel = m_Label.GetComponent<UILabel>();
            if (cplabel)
            {
                cplabel.text = sz;
            }
        }
    }

    // 글자사이즈의 가로 길이를 구함
    public int GetTextWidth()
    {
        if (IsUseSysFont())
        {
            // 시스템폰트 
            if (m_sysLabel != null)
            {
                UISysFontLabel cplabel = m_sysLabel.GetComponent<UISysFontLabel>();
                if (cplabel)
                {
                    return cplabel.width;
                }
            }
        }
        else if (m_Label != null)
        {
            UILabel cplabel = m_Label.GetComponent<UILabel>();
            if (cplabel)
            {
                return cplabel.width;
            }
        }
        // Returns 0 when the chosen label object or its component is missing.
        return 0;
    }
}
