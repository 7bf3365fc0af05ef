/*
 * Lays a row of labels out side by side, centred on x = 0 with m_Interval between them, counting
 * only labels that are active and have text. Widths come from each label's printed size. When
 * fewer than two labels qualify, every entry goes back to x = 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdjustLabel : MonoBehaviour 
{
    public List<GameObject> m_ChildLabels = new List<GameObject>();

    public bool m_bAlignToLeft = false;
    public int m_Interval = 10;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Returns the label's right edge in world space, read from corner 2 of worldCorners, or 0 when
    /// the object has no UILabel.
    /// </summary>
    public float GetLabelRightPos(GameObject leftLabel)
    {
        UILabel lbl = leftLabel.GetComponent<UILabel>();
        if (lbl == null)
        {
            return 0;
        }

        return lbl.worldCorners[2].x;
    }

    public void AdjustChildLabelsPos()
    {
        int iChildNum = 0;
        float fTotalWidth = 0;

        // Every entry must carry a UILabel, because GetComponent is not null-checked here.
        for (int idx = 0; idx < m_ChildLabels.Count; idx++)
        {
            if (NGUITools.GetActive(m_ChildLabels[idx]) == false)
            {
                continue;
            }

            UILabel lbl = m_ChildLabels[idx].GetComponent<UILabel>();
            if (string.IsNullOrEmpty(lbl.text))
            {
                continue;
            }

            fTotalWidth += lbl.printedSize.x;

            iChildNum++;
        }

        if (iChildNum < 2)
        {
            for (int idx = 0; idx < m_ChildLabels.Count; idx++)
            {
                Vector3 newPos = m_ChildLabels[idx].transform.localPosition;
                newPos.x = 0;
                m_ChildLabels[idx].transform.localPosition = newPos;
            }

            return;
        }


        fTotalWidth += (iChildNum - 1) * m_Interval;

        float fCurWidth = 0;

        // e.g. widths 40 and 60 with interval 10 give a total of 110 and a start of -55; when
        // centred, the first label sits at -35 and the second at 25, so the row spans -55 to 55.
        float fStartX = fTotalWidth * -0.5f;
        for (int idx= 0 ; idx<m_ChildLabels.Count ; idx++)
        {
            if (NGUITools.GetActive(m_ChildLabels[idx]) == false)
            {
                continue;
            }

            UILabel lbl = m_ChildLabels[idx].GetComponent<UILabel>();

            if (string.IsNullOrEmpty(lbl.text))
            {
                continue;
            }
            
            float otherHalfWidth = lbl.printedSize.x * 0.5f;

            // Without m_bAlignToLeft the positions are label centres; with it, each position is
            // the label's left edge, and the full width plus the interval is added after placing.
            if (m_bAlignToLeft == false)
            {
                fStartX += otherHalfWidth;
            }

            Vector3 newPos = m_ChildLabels[idx].transform.localPosition;
            newPos.x = fStartX;
            m_ChildLabels[idx].transform.localPosition = newPos;

            fStartX += otherHalfWidth + m_Interval;

            if (m_bAlignToLeft)
            {
                fStartX += otherHalfWidth;
            }
        }
    }    
}
