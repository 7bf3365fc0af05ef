/*
 * Badge that shows either a count or an "N" mark. SetNumNew stores the count and hides the badge
 * body for zero. Otherwise it shows the N-mark object, an "N" label or the formatted count. It
 * then widens the background sprite to the label's printed width plus m_ExWidthOfLabelBg, never
 * narrower than m_MinWidthOfLabelBg. Nothing beyond storing the count happens when m_MarkBodyGO is
 * unassigned.
 */
using UnityEngine;
using System;

// NEW   또는 "5" 표시
public class NewNumberMark : MonoBehaviour
{
    public GameObject m_MarkBodyGO;

    // 텍스트라벨 
    public GameObject m_LabelNum;
    // 뒷배경 스프라이트 
    public GameObject m_spriteLabelNumBG;

    // N 으로 나옴
    public bool m_bShowAsNMark = false;
    // 텍스트 네모중 N자리 
    public GameObject m_NewMarkGO;

    [System.NonSerialized]
    public int m_iNumNew = 0;

    public int m_ExWidthOfLabelBg = 30;
    /// <summary>
    /// With the defaults, a printed width of 20 gives 20+30 = 50, while a width of 5 gives 35,
    /// which is raised to 39.
    /// </summary>
    public int m_MinWidthOfLabelBg = 39; 



    public void SetNumNew(int inum)
    {
        m_iNumNew = inum;
        int iTextWidth = 0;

        if (m_MarkBodyGO != null)
        {
            // Only exactly zero hides the badge; any other value, negative ones included, shows
            // it.
            if (inum == 0)
            {
                NGUITools.SetActive(m_MarkBodyGO,false) ;
            }
            else
            {
                NGUITools.SetActive(m_MarkBodyGO,true) ;

                if (m_bShowAsNMark) 
                {      
                    // The dedicated N-mark object is preferred, and the text label is used to show
                    // "N" only when that object is missing.
                    if (m_NewMarkGO != null)
                    {
		        NGUITools.SetActive(m_NewMarkGO,true) ;
                    }
                    else if (m_LabelNum != null)
                    {
		        NGUITools.SetActive(m_LabelNum,true) ;
                        UILabel label = m_LabelNum.GetComponent<UILabel>();
                        label.text = "N";

                        iTextWidth = (int)label.printedSize.x;
                    }
                }
                else
                {
                    if (m_LabelNum != null)
                    {
                        if (m_NewMarkGO != null)
                        {
		        // The N-mark object is hidden here so it cannot stay visible next to the number.
		        NGUITools.SetActive(m_NewMarkGO,false) ;
                        }
		        NGUITools.SetActive(m_LabelNum,true) ;
                        UILabel label = m_LabelNum.GetComponent<UILabel>();
                        label.text = MyUIManager.GetHundredNumberString(inum);

                        iTextWidth = (int)label.printedSize.x;
                    }

                    
                }

                // 뒷배경 스프라이트가 있고 
                if (m_spriteLabelNumBG != null)
                {
                    // When the N-mark object is used, iTextWidth stays 0, so with the defaults the
                    // background is set to the 39 minimum.
                    int isize = iTextWidth + m_ExWidthOfLabelBg;
                    if (isize < m_MinWidthOfLabelBg)
                        isize = m_MinWidthOfLabelBg;

                    UISprite sprite = m_spriteLabelNumBG.GetComponent<UISprite>();
                    if (sprite)
                        sprite.width = isize;
                }
            }
        }
    }
}
