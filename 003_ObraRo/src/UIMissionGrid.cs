/*
 * Lays out a grid's children and, when sorting is on, puts the mission list items with more
 * uncleared entries first. Reposition collects the MissionListItem children and passes them to
 * Sort. Sort uses SortByMissionItem, which looks up each item's MissionInfo through
 * MyMissionManager. Reposition then places the items cell by cell, applies the panel constraint
 * and fires onReposition. An unsorted grid is laid out in plain child order instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIMissionGrid : UIGrid
{
    protected void Sort(List<MissionListItem> list)
    {
        list.Sort(SortByMissionItem);
    }

    /// <summary>
    /// Items are ordered by remaining count (total minus cleared), largest first. For example,
    /// total 5 with 2 cleared (3 left) comes before an item with 1 left. If only one item has info,
    /// it goes first only when it has something left. Otherwise, and on equal remaining counts, the
    /// smaller MissionType comes first. A null item compares as equal to anything.
    /// </summary>
    private int SortByMissionItem(MissionListItem a, MissionListItem b)
    {
        if (null == a || null == b)
            return 0;

        MissionInfo missionInfoA = MyMissionManager.Instance.GetMissionInfo(a.MissionType);
        MissionInfo missionInfoB = MyMissionManager.Instance.GetMissionInfo(b.MissionType);

        if (missionInfoA != null && missionInfoB != null)
        {
            if ((missionInfoA.m_iTotalCount - missionInfoA.m_iClearCount) > (missionInfoB.m_iTotalCount - missionInfoB.m_iClearCount))
            {
                return -1;
            }
            else if ((missionInfoA.m_iTotalCount - missionInfoA.m_iClearCount) < (missionInfoB.m_iTotalCount - missionInfoB.m_iClearCount))
            {
                return 1;
            }
        }
        //片方だけnullの場合。両方nullの場合を回避しないように。
        else if (missionInfoA != null && missionInfoB == null)
        {
            if (0 < missionInfoA.m_iTotalCount - missionInfoA.m_iClearCount)
            {
                return -1;
            }
        }
        else if (missionInfoA == null && missionInfoB != null)
        {
            if (0 < missionInfoB.m_iTotalCount - missionInfoB.m_iClearCount)
            {
                return 1;
            }
        }

        //表示状態が同じ場合ミッションタイプで判定する
        if (a.MissionType < b.MissionType)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }

    public override void Reposition()
    {
        // If this is called during start, it will user a pre-set value.
        if (Application.isPlaying && !mInitDone && NGUITools.GetActive(this))
        {
            mReposition = true;
            return;
        }
        if (!mInitDone)
            Init();

        mReposition = false;
        Transform myTrans = transform;
        int x = 0;
        int y = 0;

        if (sorted)
        {
            List<MissionListItem> list = new List<MissionListItem>();
            list.Clear();

            // Only children that carry a MissionListItem are collected, so other children keep
            // their positions on the sorted path. Inactive children are left out when hideInactive
            // is set.
            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);
                if (!t) continue;
                if (!hideInactive || NGUITools.GetActive(t.gameObject))
                {
                    MissionListItem item = t.gameObject.GetComponent<MissionListItem>();
                    if (null != item)
                    {
                        list.Add(item);
                    }
                }
            }
            Sort(list);

            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                MissionListItem item = list[i];
                Transform t = item.transform;

                if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

                // The child's own z is kept so its depth does not change. In a horizontal grid, x
                // runs across a row; in a vertical one, x runs down a column. With maxPerLine 3
                // and 100 by 50 cells, the fourth horizontal item lands at (0, -50).
                float depth = t.localPosition.z;
                Vector3 pos = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);

                if (animateSmoothly && Application.isPlaying)
                {
                    // When animating, the item springs to its cell instead of jumping there, and
                    // the scroll view is updated as it moves.
                    SpringPosition.Begin(t.gameObject, pos, 15f).updateScrollView = true;
                }
                else t.localPosition = pos;

                // A maxPerLine of 0 or less never wraps, so every item stays on one line.
                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
        }
        else
        {
            // Without sorting, every child is placed in hierarchy order and no MissionListItem is
            // needed.
            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);
                if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

                float depth = t.localPosition.z;
                Vector3 pos = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);

                if (animateSmoothly && Application.isPlaying)
                {
                    SpringPosition.Begin(t.gameObject, pos, 15f).updateScrollView = true;
                }
                else t.localPosition = pos;

                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
        }

        // Apply constraints
        if (keepWithinPanel)
        {
            if (mPanel != null) mPanel.ConstrainTargetToBounds(myTrans, true);
        }

        if (onReposition != null) onReposition();
    }
}
