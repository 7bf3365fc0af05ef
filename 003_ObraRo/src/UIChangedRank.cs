/*
 * Shows how a rank moved between two values using one indicator: an up arrow with the rise, a same
 * marker, or a down arrow with the drop.
 */
using UnityEngine;


[AddComponentMenu("RelaxUI/UIChangedRank")]
public class UIChangedRank : MonoBehaviour
{
    public GameObject m_upImgGO;
    public GameObject m_upLblGO;
    public GameObject m_sameImgGO;
    public GameObject m_downImgGO;
    public GameObject m_downLblGO;

    private UILabel m_upLbl = null;
    private UILabel m_downLbl = null;
    private bool m_bInit = false;

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (false == m_bInit)
        {
            m_upLbl = m_upLblGO.GetComponent<UILabel>();
            m_downLbl = m_downLblGO.GetComponent<UILabel>();
            m_bInit = true;
        }
    }

    /// <summary>
    /// Everything is hidden first so that only one indicator shows. A larger rank number counts as
    /// falling: cur 5 and prev 3 give 2, shown on the down label as "2"; cur 2 and prev 5 give -3,
    /// shown on the up label as "3".
    /// </summary>
    public void SetInfo(int curRank, int prevRank)
    {
        Init();
        NGUITools.SetActive(m_upImgGO, false);
        NGUITools.SetActive(m_upLblGO, false);
        NGUITools.SetActive(m_sameImgGO, false);
        NGUITools.SetActive(m_downImgGO, false);
        NGUITools.SetActive(m_downLblGO, false);

        int ichangedValue = curRank - prevRank;
        if ( ichangedValue == 0)
            NGUITools.SetActive(m_sameImgGO, true);
        else if (0 < ichangedValue)
        {
            NGUITools.SetActive(m_downImgGO, true);
            NGUITools.SetActive(m_downLblGO, true);
            m_downLbl.text = ichangedValue.ToString() ;
        }
        else
        {
            NGUITools.SetActive(m_upImgGO, true);
            NGUITools.SetActive(m_upLblGO, true);
            m_upLbl.text = Mathf.Abs(ichangedValue).ToString() ;
        }


    }
}
