/*
 * Arranges NGUI widgets in a row along x with m_fInterval between them: centred, running rightward
 * from 0, or ending at 0. Each widget is offset by its pivot so that its left edge lands at the
 * running position. Start links each target label back to this component. An outside call to
 * ArrangeTargetChildren resets a frame counter so that Update repeats the layout for the next 12
 * frames, and OnChanteText queues 3 more, so positions follow widths that change after the first
 * pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrangeNguiWidget : MonoBehaviour
{
    public enum ArrangeType
    {
        CENTER,
        LEFT_TO_RIGHT,
        RIGHT_TO_LEFT,
    }

    /// <summary>
    /// Counts the repeated layout frames already done; starting it equal to m_iMaxUpdate keeps
    /// Update idle until a layout is requested.
    /// </summary>
    [System.NonSerialized]
    int m_iNumUpdate = 12;
    [System.NonSerialized]
    int m_iMaxUpdate = 12;

    //Label같은걸 연속적으로 카운팅시킨다음 배치해야 한다. 
    public ArrangeType m_ArrageType = ArrangeType.CENTER;

    public List<GameObject> m_ArrangeTargetItems = new List<GameObject>();

    public float m_fInterval;

	// Use this for initialization
	void Start () 
    {
        for (int idx = 0; idx < m_ArrangeTargetItems.Count; idx++)
        {
            UILabel lbl = m_ArrangeTargetItems[idx].GetComponent<UILabel>();
            if (lbl)
            {
                lbl.m_ArrangeWidget = this;
            }
        }
	}

    // Update is called once per frame
    void Update()
    {
        if (m_iNumUpdate < m_iMaxUpdate)
        {
            ArrangeTargetChildren(true);
            m_iNumUpdate++;
        }
    }


    /// <summary>
    /// The label check comes first, so a label with no text counts as 0 wide before the sprite and
    /// widget checks are reached.
    /// </summary>
    int GetChildWidth(GameObject go)
    {
        UILabel lbl = go.GetComponent<UILabel>();
        if (lbl)
        {
            if (string.IsNullOrEmpty(lbl.text))
            {
                return 0;
            }

            return lbl.width;
        }

        UISprite spt = go.GetComponent<UISprite>();
        if (spt)
        {
            return spt.width;
        }

        UIWidget wid = go.GetComponent<UIWidget>();
        if (wid)
        {
            return wid.width;
        }

        return 0;
    }

    public void ArrangeTargetChildren(bool bInnerCall = false)
    {
        if (!bInnerCall)
        {
            m_iNumUpdate = 0;
        }

        int iChildNum = 0;
        float fTotalWidth = 0;        

        // Inactive targets are skipped, but an active label with no text still counts toward
        // iChildNum and so still gets an interval.
        for (int idx = 0; idx < m_ArrangeTargetItems.Count; idx++)
        {
            if (NGUITools.GetActive(m_ArrangeTargetItems[idx]) == false)
            {
                continue;
            }

            fTotalWidth += GetChildWidth(m_ArrangeTargetItems[idx]);

            iChildNum++;
        }

        if (iChildNum < 2)
        {
            for (int idx = 0; idx < m_ArrangeTargetItems.Count; idx++)
            {
                Vector3 newPos = m_ArrangeTargetItems[idx].transform.localPosition;
                newPos.x = 0;
                m_ArrangeTargetItems[idx].transform.localPosition = newPos;
            }

            return;
        }
        
        fTotalWidth += (iChildNum - 1) * m_fInterval;

        float fCurWidth = 0;

        float fStartX = 0;
        // e.g. widths 40 and 60 with interval 10 give a total of 110: CENTER starts at -55,
        // RIGHT_TO_LEFT at -110 so that the row ends at 0, and LEFT_TO_RIGHT at 0; items keep list
        // order in every mode.
        if (m_ArrageType == ArrangeType.CENTER)
        {
            fStartX = fTotalWidth * -0.5f;
        }
        else if (m_ArrageType == ArrangeType.RIGHT_TO_LEFT)
        {
            fStartX = fTotalWidth * -1f;
        }

        for (int idx = 0; idx < m_ArrangeTargetItems.Count; idx++)
        {
            if (NGUITools.GetActive(m_ArrangeTargetItems[idx]) == false)
            {
                continue;
            }
            
            Vector3 newPos = m_ArrangeTargetItems[idx].transform.localPosition;
            newPos.x = fStartX;

            float fRight = GetChildWidth(m_ArrangeTargetItems[idx]);

            UIWidget wid = m_ArrangeTargetItems[idx].GetComponent<UIWidget>();
            if (wid)
            {
                // fStartX is the left edge, so a Center pivot adds half the width, a Right pivot
                // adds the full width, and other pivots add nothing.
                float fPivotOffset = 0;
                if (wid.pivot == UIWidget.Pivot.Center)
                {
                    fPivotOffset = fRight * 0.5f;
                }
                else if (wid.pivot == UIWidget.Pivot.Right)
                {
                    fPivotOffset = fRight;
                }

                newPos.x += fPivotOffset;
            }

            m_ArrangeTargetItems[idx].transform.localPosition = newPos;
            fStartX += fRight;

            fStartX += m_fInterval;
        }
    }

    /// <summary>
    /// Leaves 3 repeats before the counter reaches m_iMaxUpdate.
    /// </summary>
    public void OnChanteText()
    {
        m_iNumUpdate = m_iMaxUpdate - 3;
    }
}
