/*
 * Builds the on-map outline of the area blocked for building: each static object except missile
 * towers gets a tile rectangle grown by the deploy block size, and the outline of the union of
 * those rectangles is found by two sweeps over sorted start and end events. InitLine clears the
 * previous outline, runs an x sweep that yields edges running along x, then a y sweep that yields
 * edges running along y. It then matches shared endpoints to pick corner pieces and spawns pooled
 * tk2dSprite cells along the edges, optionally also building VectorLine polylines. The rectangle,
 * event and edge collections are shared by these steps and hold data only between ClearLine and
 * the next InitLine; the sprites start hidden and Activate and SetAlpha act on the spawned sprite
 * list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Vectrosity;

/// <summary>
/// Integer tile coordinate; rect keeps its two corners in these.
/// </summary>
public class point     //가이드라인 좌표 공유를 위한 구조체
{
    public int x;
    public int y;
}

/// <summary>
/// Tile rectangle whose po[0] holds the low x/y corner and po[1] the high corner, both inclusive;
/// the constructor allocates both points so callers can assign their fields directly.
/// </summary>
public class rect      //사각형들 저장하기 위한 구조체
{
    public point[] po;

    public rect() { po = new point[2]; po[0] = new point(); po[1] = new point(); }
}

/// <summary>
/// Sweep event: idx indexes m_rectList and type picks the corner, 0 for the rectangle's start
/// (po[0]) and 1 for its end (po[1]), so po[type] gives the coordinate the event sits at.
/// </summary>
public class aevent
{
    public int idx;
    public int type;

    public aevent() { }
    public aevent(int a, int b) { idx = a; type = b; }
}

/// <summary>
/// Holds the sprites and sweep data for one outline; InitLine rebuilds it from IsoMapManager's
/// current object dictionary.
/// </summary>
public class IsoAreaLine
{
    //------Line 옵션------
    private bool m_IsDraw3D = false;
    //--------------------
    private const int LINE_UP_LEFT = 0;
    /// <summary>
    /// Together with LINE_UP_LEFT above, these values index
    /// IsoMapManager.instance.m_AreaCellJunctionList and are stored in Segment.start_type and
    /// end_type; the corner-matching step picks one from the signs of the two edges' directions and
    /// from the x edge's lineType.
    /// </summary>
    private const int LINE_DOWN_LEFT = 1;
    private const int LINE_UP_RIGHT = 2;
    private const int LINE_DOWN_RIGHT = 3;
    private const int LINE_UP_LEFT_2 = 4;
    private const int LINE_UP_RIGHT_2 = 5;
    private const int LINE_DOWN_LEFT_2 = 6;
    private const int LINE_DOWN_RIGHT_2 = 7;
    //--------------------

    private sealed class Segment
    {
        /// <summary>
        /// 0 for the edge at the low end of a merged interval, 1 for the edge at its high end;
        /// lineType 0 edges are drawn in the m_VectorLine4Normal pass and lineType 1 edges in the
        /// m_VectorLine4Invalid pass.
        /// </summary>
        public int lineType;
        /// <summary>
        /// World positions of the two end tiles from GetTilePixelIsoCenter, read only when building
        /// VectorLine points.
        /// </summary>
        public Vector3 start;
        public Vector3 end;

        /// <summary>
        /// Tile indices of the two ends; index_start holds the smaller coordinate along the edge,
        /// and these are what the corner-matching step compares to find shared corners.
        /// </summary>
        public Vector2 index_start;
        public Vector2 index_end;

        //for junction
        public int start_type = -1;
        public int end_type = -1;
    }

    protected bool m_IsAreaLine = true;
    /// <summary>
    /// Every sprite spawned from the "deploy" pool for this outline; ClearLine despawns them, and
    /// SetAlpha and Activate act on them.
    /// </summary>
    protected List<tk2dSprite> m_AreaSpriteList = new List<tk2dSprite>();

	/// <summary>
	/// Created only when m_IsDraw3D is set; otherwise they stay null and InitLine spawns sprites
	/// alone.
	/// </summary>
	public VectorLine m_VectorLine4Normal;
	public VectorLine m_VectorLine4Invalid;

    /// <summary>
    /// Green colour given to the lineType 0 VectorLine.
    /// </summary>
    Color m_LineDefault = new Color(0, 1, 0);

    /// <summary>
    /// Tints every spawned sprite white with the given alpha, replacing whatever colour they had
    /// before.
    /// </summary>
    public void SetAlpha(float alpha)
    {
        Color c = new Color(1, 1, 1, alpha);
        int spriteCount = m_AreaSpriteList.Count;
        for (int i = 0; i < spriteCount; ++i)
            m_AreaSpriteList[i].color = c;
    }

    /// <summary>
    /// Shows or hides every spawned sprite; with true it also resets their alpha to 1 and asks
    /// IsoMapManager to start its area coroutine, while the default false only hides them.
    /// </summary>
    public void Activate(bool b = false)
    {
        m_IsAreaLine = b;
        for (int i = 0, imax = m_AreaSpriteList.Count; i < imax; ++i)
            m_AreaSpriteList[i].gameObject.SetActive(b);
        if(m_IsAreaLine)
        {
            SetAlpha(1.0f);
            IsoMapManager.instance.StartAreaCoroutine();
        }
    }

    /// <summary>
    /// Returns to the empty state: drops the sweep data, destroys any VectorLines and hands every
    /// sprite back to the "deploy" pool, leaving m_IsAreaLine true.
    /// </summary>
    public void ClearLine()
    {
        m_IsAreaLine = true;
        m_rectList = null;
        mp_areaEventX = null;
        mp_areaEventY = null;
        mp_areaCheck = null;
        ml_arealinelist1 = null;
        ml_arealinelist2 = null;
		
        if (m_VectorLine4Normal != null)
        {
			// Nulling the field after Destroy keeps InitLine's null checks meaning "not yet built"
			// for the next rebuild.
			VectorLine.Destroy(ref m_VectorLine4Normal);
			m_VectorLine4Normal = null;
		}
		if (m_VectorLine4Invalid != null)
        {
			VectorLine.Destroy(ref m_VectorLine4Invalid);
			m_VectorLine4Invalid = null;
		}
		
        if(m_AreaSpriteList != null)
        {
			foreach(tk2dSprite sprite in m_AreaSpriteList)
                PoolManager.Pools["deploy"].Despawn(sprite.gameObject);
			m_AreaSpriteList.Clear();
        }
    }

    /// <summary>
    /// Rebuilds the outline from scratch; ClearLine runs first, so a repeated call replaces the
    /// sprites instead of stacking new ones on the old.
    /// </summary>
    public void InitLine()
    {
        ClearLine();

        Dictionary<ulong, IsoObject> objectList = IsoMapManager.instance.m_IsoObjectManager.GetObjectDict();
        // This first pass only counts qualifying objects to size the arrays; its filters must
        // match the second loop exactly, or the fill writes past or short of the arrays.
        int tNumObj = 0;
        foreach(KeyValuePair<ulong, IsoObject> item in objectList)
        {
            if (!item.Value.isStatic())
                continue;

            if (IsoObjectHelper.CheckIsMissileTower(item.Value))
                continue;

            tNumObj += 1;
        }

        // With no qualifying objects it returns right after the clear: nothing is drawn, Activate
        // is not called and the arrays stay null.
        if (tNumObj == 0)
            return;

        m_rectList = new rect[tNumObj];
        // Two events per rectangle, one start and one end, in each of the two lists.
        mp_areaEventX = new aevent[tNumObj * 2];
        mp_areaEventY = new aevent[tNumObj * 2];
        mp_areaCheck = new bool[tNumObj];
        ml_arealinelist1 = new List<Segment>();
        ml_arealinelist2 = new List<Segment>();
        
        m_rectCount = 0;
        mp_areaEventCount = 0;

        int tx = 0;
        int ty = 0;
        int tw = 0;
        int th = 0;

        rect t_rect;
        int deployBlockSize = IsoMapManager.m_ObjectLayer.m_DeployBlockSize;

        foreach (KeyValuePair<ulong, IsoObject> item in objectList)
        {
            if (!item.Value.isStatic())
                continue;

            if (IsoObjectHelper.CheckIsMissileTower(item.Value))
                continue;

            IsoObject obj = item.Value;
            Vector2 tileIndex = obj.m_CurrentMapLocIndex;
            tileIndex.x += obj.Def.SettingTileStart.x;
            tileIndex.y += obj.Def.SettingTileStart.y;
            // Grows the object's footprint by deployBlockSize on every side as inclusive tile
            // bounds; e.g. tile 10, start offset 0, width 3, block size 1 gives tx = 9 and tw = 9
            // + 3 - 1 + 2 = 13, covering tiles 9..13.
            tx = (int)tileIndex.x - deployBlockSize;
            ty = (int)tileIndex.y - deployBlockSize; //건물 배치 영역을 계산하기 용이하도록 조정.
            tw = tx + (int)obj.Def.SettingTileDimension.x -1 + deployBlockSize * 2;
            th = ty + (int)obj.Def.SettingTileDimension.y -1 + deployBlockSize * 2;
            // Clamping keeps every rectangle inside tiles 0..TILE_COUNT-1, so edges and cells
            // never land off the map.
            if (tx < 0)
                tx = 0;
            if (ty < 0)
                ty = 0;
            if (tw >= (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x)
                tw = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1;
            if (th >= (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y)
                th = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1;

            t_rect = new rect();
            t_rect.po[0].x = tx;
            t_rect.po[0].y = ty;
            t_rect.po[1].x = tw;
            t_rect.po[1].y = th;

            m_rectList[m_rectCount] = t_rect;
            mp_areaCheck[m_rectCount] = false;

            // Each rectangle adds the same start and end pair to both lists; the post-increment
            // sits on the Y assignment so both lists fill the same slot, and the lists differ only
            // after sorting.
            mp_areaEventX[mp_areaEventCount] = new aevent(m_rectCount, 0);
            mp_areaEventY[mp_areaEventCount++] = new aevent(m_rectCount, 0);
            mp_areaEventX[mp_areaEventCount] = new aevent(m_rectCount, 1);
            mp_areaEventY[mp_areaEventCount++] = new aevent(m_rectCount, 1);

            m_rectCount++;
        }

        // Sorts both lists by coordinate with starts before ends at equal coordinates; the
        // comparers read m_rectList, so it must be assigned before Array.Sort runs.
        IsoAreaLine.EventCompareX<aevent> lComparer_x = new IsoAreaLine.EventCompareX<aevent>();
        lComparer_x.mp_areaEvent = m_rectList;
        Array.Sort(mp_areaEventX, lComparer_x);
        IsoAreaLine.EventCompareY<aevent> lComparer_y = new IsoAreaLine.EventCompareY<aevent>();
        lComparer_y.mp_areaEvent = m_rectList;
        Array.Sort(mp_areaEventY, lComparer_y);

        // mp_areaCheck marks rectangles open at the current sweep position; the first sorted event
        // is applied here because the loop starts from the second.
        mp_areaCheck[mp_areaEventX[0].idx] = true;

        // For each gap between consecutive x events, finds the y intervals covered by the
        // currently open rectangles and emits their low and high edges running from the previous x
        // to the next x.
        for (int i = 1; i < mp_areaEventCount; ++i)
        {
            int enter = 0;
            int exit = 0;
            int prevValue = 0;
            int nextValue = 0;
            int tempValue = 0;

            int locCheck = m_rectList[mp_areaEventX[i].idx].po[mp_areaEventX[i].type].x - m_rectList[mp_areaEventX[i - 1].idx].po[mp_areaEventX[i - 1].type].x; //position이 격차가 0인지 확인
            prevValue = m_rectList[mp_areaEventX[i - 1].idx].po[mp_areaEventX[i - 1].type].x;
            nextValue = m_rectList[mp_areaEventX[i].idx].po[mp_areaEventX[i].type].x;

            // An event at the same x as the one before it leaves no strip between them, so only
            // the open state changes.
            if (locCheck == 0)
            {
                mp_areaCheck[mp_areaEventX[i].idx] = mp_areaEventX[i].type == 0 ? true : false;
                continue;
            }

            // Walks the y-sorted events of open rectangles with a depth counter: tempValue records
            // where depth leaves 0, and an interval closes when depth returns to 0, merging
            // overlaps. E.g. open A at y 2..5 and B at y 5..8 sort as 2 start, 5 start, 5 end, 8
            // end; depth goes 1, 2, 1, 0, giving one interval 2..8.
            for (int j = 0; j < mp_areaEventCount; ++j)
            {
                if (mp_areaCheck[mp_areaEventY[j].idx])
                {
                    if (mp_areaEventY[j].type == 0)
                    {
                        if (enter == 0)
                        {
                            tempValue = m_rectList[mp_areaEventY[j].idx].po[0].y;
                        }
                        enter += 1;
                    }
                    else
                    {
                        enter -= 1;
                        if (enter == 0)
                        {
                            int tLocCheck = m_rectList[mp_areaEventY[j].idx].po[1].y - tempValue;
                            // An interval whose end equals its start would put both edges on the
                            // same row, so it is skipped.
                            if (tLocCheck == 0)
                                continue;

                            exit = m_rectList[mp_areaEventY[j].idx].po[1].y;

                            // Adds the low edge (lineType 0) at tempValue and the high edge
                            // (lineType 1) at exit, both spanning prevValue..nextValue along x.
                            // E.g. a single rectangle x 0..4, y 0..4 at its x=4 end event gives
                            // (0,0)-(4,0) type 0 and (0,4)-(4,4) type 1.
                            Segment seg = new Segment();
                            seg.start = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(prevValue, tempValue);
                            seg.end = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(nextValue, tempValue);
                            seg.index_start = new Vector2(prevValue, tempValue);
                            seg.index_end = new Vector2(nextValue, tempValue);
                            seg.lineType = 0;
                            ml_arealinelist1.Add(seg);

                            seg = new Segment();
                            seg.start = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(prevValue, exit);
                            seg.end = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(nextValue, exit);
                            seg.index_start = new Vector2(prevValue, exit);
                            seg.index_end = new Vector2(nextValue, exit);
                            seg.lineType = 1;
                            ml_arealinelist1.Add(seg);
                        }
                    }
                }
            }
            // The event is applied only after the strip before it has been measured, so a
            // rectangle counts as open only for strips beyond its start and up to its end.
            mp_areaCheck[mp_areaEventX[i].idx] = mp_areaEventX[i].type == 0 ? true : false;
        }
        // Clears the open flags so the y sweep starts with no rectangle open.
        for (int i = 0; i < m_rectCount; ++i)
        {
            mp_areaCheck[i] = false;
        }

        // The y sweep mirrors the x sweep with the axes swapped, filling ml_arealinelist2 with
        // edges running along y at the low x (lineType 0) and the high x (lineType 1) of each
        // merged interval.
        mp_areaCheck[mp_areaEventY[0].idx] = true;

        for (int i = 1; i < mp_areaEventCount; ++i)
        {
            int enter = 0;
            int exit = 0;
            int prevValue = 0;
            int nextValue = 0;
            int tempValue = 0;

            int locCheck = m_rectList[mp_areaEventY[i].idx].po[mp_areaEventY[i].type].y - m_rectList[mp_areaEventY[i - 1].idx].po[mp_areaEventY[i - 1].type].y; //position이 격차가 0인지 확인
            prevValue = m_rectList[mp_areaEventY[i - 1].idx].po[mp_areaEventY[i - 1].type].y;
            nextValue = m_rectList[mp_areaEventY[i].idx].po[mp_areaEventY[i].type].y;
            // Same as in the x sweep: an event at the previous y only updates the open state.
            if (locCheck == 0)
            {
                mp_areaCheck[mp_areaEventY[i].idx] = mp_areaEventY[i].type == 0 ? true : false;
                continue;
            }
            // The same depth counter, here over x-sorted events, merges the open rectangles' x
            // ranges.
            for (int j = 0; j < mp_areaEventCount; ++j)
            {
                if (mp_areaCheck[mp_areaEventX[j].idx])
                {
                    if (mp_areaEventX[j].type == 0)
                    {
                        if (enter == 0)
                        {
                            tempValue = m_rectList[mp_areaEventX[j].idx].po[0].x;
                        }
                        enter += 1;
                    }
                    else
                    {
                        enter -= 1;
                        if (enter == 0)
                        {
                            int tLocCheck = m_rectList[mp_areaEventX[j].idx].po[1].x - tempValue;
                            if (tLocCheck == 0)
                                continue;

                            exit = m_rectList[mp_areaEventX[j].idx].po[1].x;

                            Segment seg = new Segment();
                            // Tile x is the interval bound and tile y runs from prevValue to
                            // nextValue, so these edges run along y.
                            seg.start = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(tempValue, prevValue);
                            seg.end = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(tempValue, nextValue);
                            seg.index_start = new Vector2(tempValue, prevValue);
                            seg.index_end = new Vector2(tempValue, nextValue);
                            seg.lineType = 0;
                            ml_arealinelist2.Add(seg);

                            seg = new Segment();
                            seg.start = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(exit, prevValue);
                            seg.end = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(exit, nextValue);
                            seg.index_start = new Vector2(exit, prevValue);
                            seg.index_end = new Vector2(exit, nextValue);
                            seg.lineType = 1;
                            ml_arealinelist2.Add(seg);
                        }
                    }
                }
            }
            // Applied after measuring, as in the x sweep.
            mp_areaCheck[mp_areaEventY[i].idx] = mp_areaEventY[i].type == 0 ? true : false;
        }

        // Corner matching: each x edge is compared with each y edge, and where they share an
        // endpoint a junction type is written on the matching ends of both.
        int MergeListCnt1 = ml_arealinelist1.Count;
        int MergeListCnt2 = ml_arealinelist2.Count;
        
        for (int i = 0; i < MergeListCnt1; ++i)
        {
            Segment _line1 = ml_arealinelist1[i];

            // gapX and gapY are signed lengths measured away from the shared point: positive when
            // it is the edge's start, negative when it is its end. agoCheck marks the shared point
            // as line2's start, noCheck and noCheck_ as line1's start or end; lengths are nonzero
            // because equal event positions and empty intervals were skipped.
            float gapX = 0.0f;
            float gapY = 0.0f;
            bool noCheck = false;
            bool noCheck_ = false;
            bool agoCheck = false;
            for (int j = 0; j < MergeListCnt2; ++j)
            {
                // In the else-if chain only the first matching pairing counts for a given y edge.
                // E.g. line1 (2,5)-(8,5) and line2 (2,5)-(2,9) share both starts, giving gapX 6
                // and gapY 4.
                if (_line1.index_start == ml_arealinelist2[j].index_start)
                {
                    gapX = _line1.index_end.x - _line1.index_start.x;
                    gapY = ml_arealinelist2[j].index_end.y - ml_arealinelist2[j].index_start.y;
                    agoCheck = true;
                    noCheck = true;
                }
                else if (_line1.index_start == ml_arealinelist2[j].index_end)
                {
                    gapX = _line1.index_end.x - _line1.index_start.x;
                    gapY = -(ml_arealinelist2[j].index_end.y - ml_arealinelist2[j].index_start.y);
                    agoCheck = false;
                    noCheck = true;
                }
                else if (_line1.index_end == ml_arealinelist2[j].index_start)
                {
                    gapX = -(_line1.index_end.x - _line1.index_start.x);
                    gapY = ml_arealinelist2[j].index_end.y - ml_arealinelist2[j].index_start.y;
                    agoCheck = true;
                    noCheck_ = true;
                }
                else if (_line1.index_end == ml_arealinelist2[j].index_end)
                {
                    gapX = -(_line1.index_end.x - _line1.index_start.x);
                    gapY = -(ml_arealinelist2[j].index_end.y - ml_arealinelist2[j].index_start.y);
                    agoCheck = false;
                    noCheck_ = true;
                }


                // Shared point is line1's start: the gap signs and line1's lineType select the
                // constant, which goes to line1.start_type and to line2's start or end as agoCheck
                // says. In the example above, lineType 0 with both gaps positive gives
                // LINE_UP_LEFT_2.
                if (noCheck)
                {
                    if (gapX > 0 && gapY > 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.start_type = LINE_UP_LEFT_2;
                            if(agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_LEFT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_LEFT_2;
                        }
                        else
                        {
                            _line1.start_type = LINE_UP_LEFT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_LEFT;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_LEFT;
                        }
                    }
                    else if (gapX < 0 && gapY  > 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.start_type = LINE_DOWN_LEFT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_LEFT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_LEFT_2;
                        }
                        else
                        {
                            _line1.start_type = LINE_UP_RIGHT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_RIGHT;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_RIGHT;
                        }
                    }
                    else if (gapX > 0 && gapY < 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.start_type = LINE_DOWN_RIGHT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_RIGHT;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_RIGHT;
                        }
                        else
                        {
                            _line1.start_type = LINE_DOWN_RIGHT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_RIGHT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_RIGHT_2;
                        }
                    }
                    else if (gapX < 0 && gapY < 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.start_type = LINE_DOWN_LEFT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_LEFT;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_LEFT;
                        }
                        else
                        {
                            _line1.start_type = LINE_UP_RIGHT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_RIGHT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_RIGHT_2;
                        }
                    }
                    // Reset so a later y edge that does not match does not reuse this result.
                    noCheck = false;
                }
                // Same table for the case where the shared point is line1's end, written to
                // line1.end_type.
                if (noCheck_)
                {
                    if (gapX > 0 && gapY > 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.end_type = LINE_UP_LEFT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_LEFT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_LEFT_2;
                        }
                        else
                        {
                            _line1.end_type = LINE_UP_LEFT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_LEFT;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_LEFT;
                        }
                    }
                    else if (gapX < 0 && gapY > 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.end_type = LINE_DOWN_LEFT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_LEFT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_LEFT_2;
                        }
                        else
                        {
                            _line1.end_type = LINE_UP_RIGHT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_RIGHT;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_RIGHT;
                        }
                    }
                    else if (gapX > 0 && gapY < 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.end_type = LINE_DOWN_RIGHT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_RIGHT;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_RIGHT;
                        }
                        else
                        {
                            _line1.end_type = LINE_DOWN_RIGHT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_RIGHT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_RIGHT_2;
                        }
                    }
                    else if (gapX < 0 && gapY < 0)
                    {
                        if (_line1.lineType == 0)
                        {
                            _line1.end_type = LINE_DOWN_LEFT;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_DOWN_LEFT;
                            else
                                ml_arealinelist2[j].end_type = LINE_DOWN_LEFT;
                        }
                        else
                        {
                            _line1.end_type = LINE_UP_RIGHT_2;
                            if (agoCheck)
                                ml_arealinelist2[j].start_type = LINE_UP_RIGHT_2;
                            else
                                ml_arealinelist2[j].end_type = LINE_UP_RIGHT_2;
                        }
                    }
                    // Reset for the same reason as noCheck.
                    noCheck_ = false;
                }
            }
        }
        
        // Normal pass: draws the lineType 0 edges of both lists.
        if (m_VectorLine4Normal == null)
        {
            // Each interval adds one lineType 0 and one lineType 1 edge, so half the edges are
            // type 0, and at two points each they fill exactly count1 + count2 points; e.g. 12
            // edges in total, 6 of type 0, 12 points.
            int pointCount = ml_arealinelist1.Count;
            pointCount += ml_arealinelist2.Count;
            Vector3[] points = null;
            if (m_IsDraw3D)
                points = new Vector3[pointCount];
            
            int pointIndex = 0;

            //line1
            for (int i = 0; i < ml_arealinelist1.Count; ++i)
            {
                if (ml_arealinelist1[i].lineType == 0)
                {
                    if (m_IsDraw3D)
                    {
                        points[pointIndex] = ml_arealinelist1[i].start;
                        pointIndex += 1;
                        points[pointIndex] = ml_arealinelist1[i].end;
                        pointIndex += 1;
                    }
                    // Set to 1 when a corner sprite occupies that end tile, so the cell loop below
                    // stops one tile short there.
                    int CornerCheck_left = 0;
                    int CornerCheck_right = 0;

                    if (ml_arealinelist1[i].start_type != -1)
                    {
						GameObject obj = IsoMapManager.instance.m_AreaCellJunctionList[ml_arealinelist1[i].start_type];
						
                        // Spawned at the origin, then placed at the tile centre plus the prefab's
                        // own local offset, with y forced to -0.5 afterwards.
                        GameObject CornerObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 CornerPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist1[i].index_start.x, ml_arealinelist1[i].index_start.y);
                        CornerPos = CornerPos + obj.transform.localPosition;
                        CornerPos.y = -0.5f;
                        CornerObj.transform.localPosition = CornerPos;
                        m_AreaSpriteList.Add(CornerObj.GetComponent<tk2dSprite>());
                        CornerCheck_left = 1;
                    }
                    if (ml_arealinelist1[i].end_type != -1)
                    {
						GameObject obj = IsoMapManager.instance.m_AreaCellJunctionList[ml_arealinelist1[i].end_type];
						
                        GameObject CornerObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 CornerPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist1[i].index_end.x, ml_arealinelist1[i].index_end.y);
                        CornerPos = CornerPos + obj.transform.localPosition;
                        CornerPos.y = -0.5f;
                        CornerObj.transform.localPosition = CornerPos;
                        m_AreaSpriteList.Add(CornerObj.GetComponent<tk2dSprite>());
                        CornerCheck_right = 1;
                    }
                    // Cells cover start.x..end.x inclusive minus the corner tiles; e.g.
                    // (0,0)-(4,0) with corners at both ends puts corners on 0 and 4 and cells on
                    // 1, 2 and 3.
                    for (int locX = (int)ml_arealinelist1[i].index_start.x + CornerCheck_left; locX <= (int)ml_arealinelist1[i].index_end.x - CornerCheck_right; ++locX)
                    {
                        GameObject obj = IsoMapManager.instance.m_AreaCellList[2];
                        GameObject AreaLineObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 AreaLinePos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(locX, ml_arealinelist1[i].index_start.y);
                        AreaLinePos = AreaLinePos + obj.transform.localPosition;
                        AreaLinePos.y = -0.5f;
                        AreaLineObj.transform.localPosition = AreaLinePos;
                        m_AreaSpriteList.Add(AreaLineObj.GetComponent<tk2dSprite>());
                    }
                }
            }

            //line2
            for (int i = 0; i < ml_arealinelist2.Count; ++i)
            {
                // Edges along y spawn no corner sprites, since each of their corners shares a tile
                // with an x edge that spawned it above; here the flags only trim the cell range.
                if (ml_arealinelist2[i].lineType == 0)
                {
                    if (m_IsDraw3D)
                    {
                        points[pointIndex] = ml_arealinelist2[i].start;
                        pointIndex += 1;
                        points[pointIndex] = ml_arealinelist2[i].end;
                        pointIndex += 1;
                    }
                    int CornerCheck_left = 0;
                    int CornerCheck_right = 0;

                    if (ml_arealinelist2[i].start_type != -1)
                    {
                        CornerCheck_left = 1;
                    }
                    if (ml_arealinelist2[i].end_type != -1)
                    {
                        CornerCheck_right = 1;
                    }
                    for (int locY = (int)ml_arealinelist2[i].index_start.y + CornerCheck_left; locY <= (int)ml_arealinelist2[i].index_end.y - CornerCheck_right; ++locY)
                    {
                        // In this pass edges along y use cell prefab 1 and edges along x use
                        // prefab 2.
                        GameObject obj = IsoMapManager.instance.m_AreaCellList[1];
                        GameObject AreaLineObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 AreaLinePos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist2[i].index_start.x, locY);
                        AreaLinePos = AreaLinePos + obj.transform.localPosition;
                        AreaLinePos.y = -0.5f;
                        AreaLineObj.transform.localPosition = AreaLinePos;
                        m_AreaSpriteList.Add(AreaLineObj.GetComponent<tk2dSprite>());
                    }
                }
            }
            // With 3D drawing, every point is lifted to y 20 and the whole set becomes one
            // VectorLine of width 2 in the default colour.
            if (m_IsDraw3D)
            {
                for (int i = 0; i < pointCount; ++i)
                {
                    points[i].y = 20.0f;
                }
				
                m_VectorLine4Normal = new VectorLine("AreaLine0", points, null, 2);
                m_VectorLine4Normal.SetColor(m_LineDefault);
                m_VectorLine4Normal.Draw3D();
            }
        }

        // Invalid pass: same steps for the lineType 1 edges, with cell prefabs 0 and 3 and a red
        // VectorLine.
        if (m_VectorLine4Invalid == null)
        {
            int pointCount = ml_arealinelist1.Count;
            pointCount += ml_arealinelist2.Count;
            Vector3[] points = null;
            if (m_IsDraw3D)
                points = new Vector3[pointCount];
            int pointIndex = 0;

            //line1
            for (int i = 0; i < ml_arealinelist1.Count; ++i)
            {
                if (ml_arealinelist1[i].lineType == 1)
                {
                    if (m_IsDraw3D)
                    {
                        points[pointIndex] = ml_arealinelist1[i].start;
                        pointIndex += 1;
                        points[pointIndex] = ml_arealinelist1[i].end;
                        pointIndex += 1;
                    }
                    int CornerCheck_left = 0;
                    int CornerCheck_right = 0;

                    // Corners for lineType 1 edges are spawned here, once per x edge end, as in
                    // the normal pass.
                    if (ml_arealinelist1[i].start_type != -1)
                    {
                        GameObject obj = IsoMapManager.instance.m_AreaCellJunctionList[ml_arealinelist1[i].start_type];
                        GameObject CornerObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 CornerPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist1[i].index_start.x, ml_arealinelist1[i].index_start.y);
                        CornerPos = CornerPos + obj.transform.localPosition;
                        CornerPos.y = -0.5f;
                        CornerObj.transform.localPosition = CornerPos;
                        m_AreaSpriteList.Add(CornerObj.GetComponent<tk2dSprite>());
                        CornerCheck_left = 1;
                    }
                    if (ml_arealinelist1[i].end_type != -1)
                    {
                        GameObject obj = IsoMapManager.instance.m_AreaCellJunctionList[ml_arealinelist1[i].end_type];
                        GameObject CornerObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 CornerPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist1[i].index_end.x, ml_arealinelist1[i].index_end.y);
                        CornerPos = CornerPos + obj.transform.localPosition;
                        CornerPos.y = -0.5f;
                        CornerObj.transform.localPosition = CornerPos;
                        m_AreaSpriteList.Add(CornerObj.GetComponent<tk2dSprite>());
                        CornerCheck_right = 1;
                    }
                    for (int locX = (int)ml_arealinelist1[i].index_start.x + CornerCheck_left; locX <= (int)ml_arealinelist1[i].index_end.x - CornerCheck_right; ++locX)
                    {
                        GameObject obj = IsoMapManager.instance.m_AreaCellList[0];
                        GameObject AreaLineObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 AreaLinePos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(locX, ml_arealinelist1[i].index_start.y);
                        AreaLinePos = AreaLinePos + obj.transform.localPosition;
                        AreaLinePos.y = -0.5f;
                        AreaLineObj.transform.localPosition = AreaLinePos;
                        m_AreaSpriteList.Add(AreaLineObj.GetComponent<tk2dSprite>());
                    }
                }
            }

            //line2
            for (int i = 0; i < ml_arealinelist2.Count; ++i)
            {
                if (ml_arealinelist2[i].lineType == 1)
                {
                    if (m_IsDraw3D)
                    {
                        points[pointIndex] = ml_arealinelist2[i].start;
                        pointIndex += 1;
                        points[pointIndex] = ml_arealinelist2[i].end;
                        pointIndex += 1;
                    }
                    int CornerCheck_left = 0;
                    int CornerCheck_right = 0;

                    // As in the normal pass, y edges only trim their ranges where a corner was
                    // placed by an x edge.
                    if (ml_arealinelist2[i].start_type != -1)
                    {
                        CornerCheck_left = 1;
                    }
                    if (ml_arealinelist2[i].end_type != -1)
                    {
                        CornerCheck_right = 1;
                    }
                    for (int locY = (int)ml_arealinelist2[i].index_start.y + CornerCheck_left; locY <= (int)ml_arealinelist2[i].index_end.y - CornerCheck_right; ++locY)
                    {
                        GameObject obj = IsoMapManager.instance.m_AreaCellList[3];
                        GameObject AreaLineObj = PoolManager.Pools["deploy"].Spawn(obj, Vector3.zero, obj.transform.localRotation);
                        Vector3 AreaLinePos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(ml_arealinelist2[i].index_start.x, locY);
                        AreaLinePos = AreaLinePos + obj.transform.localPosition;
                        AreaLinePos.y = -0.5f;
                        AreaLineObj.transform.localPosition = AreaLinePos;
                        m_AreaSpriteList.Add(AreaLineObj.GetComponent<tk2dSprite>());
                    }
                }
            }
            if (m_IsDraw3D)
            {
                for (int i = 0; i < pointCount; ++i)
                {
                    points[i].y = 20.0f;
                }
                // Red marks this second line apart from the green normal one.
                m_VectorLine4Invalid = new VectorLine("AreaLine1", points, null, 2);
                Color m_LineBlock = new Color(1, 0, 0, 1);
                m_VectorLine4Invalid.SetColor(m_LineBlock);
                m_VectorLine4Invalid.Draw3D();
            }
        }
        // Everything is built hidden; the caller shows it with Activate(true).
        Activate(false);
    }
    

    /// <summary>
    /// Expanded rectangle per qualifying object in dictionary order; aevent.idx indexes it, and
    /// m_rectCount ends equal to the number of qualifying objects.
    /// </summary>
    private rect[] m_rectList;
    private int m_rectCount = 0;

    /// <summary>
    /// The same start and end events, one copy sorted by x and one by y; mp_areaEventCount ends at
    /// twice m_rectCount.
    /// </summary>
    private aevent[] mp_areaEventX = null;
    private aevent[] mp_areaEventY = null;
    /// <summary>
    /// Open flag per rectangle during a sweep.
    /// </summary>
    private bool[] mp_areaCheck = null;

    private int mp_areaEventCount = 0;

    /// <summary>
    /// Edges along x from the x sweep (list1) and along y from the y sweep (list2).
    /// </summary>
    private List<Segment> ml_arealinelist1;
    private List<Segment> ml_arealinelist2;

    /// <summary>
    /// Orders events by the x of po[type], then starts before ends; mp_areaEvent must be set to the
    /// rectangle array first, and the arguments are read as aevent.
    /// </summary>
    public class EventCompareX<T> : System.Collections.Generic.IComparer<T>
    {
        public rect[] mp_areaEvent;

        public int Compare(T i, T o)
        {
            aevent a1 = i as aevent;
            aevent a2 = o as aevent;
            if (mp_areaEvent[a1.idx].po[a1.type].x > mp_areaEvent[a2.idx].po[a2.type].x)
            {
                return 1;
            }
            if (mp_areaEvent[a1.idx].po[a1.type].x < mp_areaEvent[a2.idx].po[a2.type].x)
            {
                return -1;
            }
            // At equal x a start sorts before an end, so rectangles that meet at a coordinate keep
            // the depth above zero and merge into one interval.
            if (a1.type > a2.type)
            {
                return 1;
            }
            if (a1.type < a2.type)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Same ordering as EventCompareX on the y coordinate, used by the inner walk of the x sweep
    /// and the outer walk of the y sweep.
    /// </summary>
    public class EventCompareY<T> : System.Collections.Generic.IComparer<T>
    {
        public rect[] mp_areaEvent;

        public int Compare(T i, T o)
        {
            aevent a1 = i as aevent;
            aevent a2 = o as aevent;
            if (mp_areaEvent[a1.idx].po[a1.type].y > mp_areaEvent[a2.idx].po[a2.type].y)
            {
                return 1;
            }
            if (mp_areaEvent[a1.idx].po[a1.type].y < mp_areaEvent[a2.idx].po[a2.type].y)
            {
                return -1;
            }
            if (a1.type > a2.type)
            {
                return 1;
            }
            if (a1.type < a2.type)
            {
                return -1;
            }
            return 0;
        }
    }
}
