/*
 * Shows an advice balloon and localized label for a key set through SetAdviceString, applying it
 * on the next Update; only the last string set before that frame takes effect. A null or empty
 * string hides both objects.
 */
using UnityEngine;

public class UIAdviceDraw : MonoBehaviour
{
    public GameObject m_AdviceBaloonGO;
    public GameObject m_LabelAdviceGO;

    UILocalize m_localAdvice = null;

    bool m_bNeedSet = false;
    string m_str = null;

    void Awake()
    {
        if (m_AdviceBaloonGO)
            NGUITools.SetActive(m_AdviceBaloonGO, false);

        if (m_LabelAdviceGO)
        {
            NGUITools.SetActive(m_LabelAdviceGO, false);

            m_localAdvice = m_LabelAdviceGO.GetComponent<UILocalize>();
        }
    }

	// Update is called once per frame
	void Update ()
    {
        if (m_bNeedSet)
        {
            m_bNeedSet = false;

            if (string.IsNullOrEmpty(m_str))
            {
                NGUITools.SetActive(m_AdviceBaloonGO, false);
                NGUITools.SetActive(m_LabelAdviceGO, false);
            }
            else
            {
                NGUITools.SetActive(m_AdviceBaloonGO, true);
                NGUITools.SetActive(m_LabelAdviceGO, true);

                if(m_localAdvice)
                {
                    m_localAdvice.key = m_str;

                    // Switching the label off and on again makes UILocalize apply the new key
                    // through its enable handling.
                    NGUITools.SetActive(m_LabelAdviceGO, false);
                    NGUITools.SetActive(m_LabelAdviceGO, true);
                }
            }
        }
	}

    /// <summary>
    /// Only records the key; nothing changes on screen until Update runs.
    /// </summary>
    public void SetAdviceString(string str)
    {
        m_bNeedSet = true;
        m_str = str;
    }
}
