/*
 * Static helpers for NGUI-style UI code: index and angle wrapping, hex and packed-colour
 * conversion, pixel/UV rectangle conversion, widget bounds, frame-rate-stepped spring smoothing,
 * and widget moving and resizing. Most methods are standalone pure functions. Some call each
 * other: MakePixelPerfect goes through ConvertToPixels and ConvertToTexCoords, RotateTowards uses
 * WrapAngle, and DistanceToRectangle uses RepeatIndex. The widget methods change a UIRect or
 * UIWidget in place. ResizeWidget turns a drag into per-edge offsets and passes them to
 * AdjustWidget. AdjustWidget rounds them, keeps the pivot side fixed, clamps the size, moves the
 * transform, sets the dimensions and finally rewrites any anchors.
 */
using System.Diagnostics;
using UnityEngine;

public static class NGUIMath
{
    [DebuggerHidden]
    [DebuggerStepThrough]
    public static float Lerp(float from, float to, float factor) { return from * (1f - factor) + to * factor; }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static int ClampIndex(int val, int max) { return (val < 0) ? 0 : (val < max ? val : max - 1); }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static int RepeatIndex(int val, int max)
    {
        // A max below 1 has no valid index, so 0 is returned instead of looping forever.
        if (max < 1) return 0;
        while (val < 0) val += max;
        while (val >= max) val -= max;
        return val;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static float WrapAngle(float angle)
    {
        while( angle >  180f ) angle -= 360f;
        while( angle < -180f ) angle += 360f;
        // Brings the angle into [-180, 180]; e.g. 190 becomes -170 and -540 becomes -180, while
        // exactly 180 and -180 are left as they are.
        return angle;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static float Wrap01(float val)
    {
        // Keeps only the fractional part, measured upward from the floor, so negatives wrap too:
        // -0.25 gives 0.75 and 1.5 gives 0.5.
        return val - Mathf.FloorToInt(val);
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static int HexToDecimal(char ch)
    {
        // Accepts both upper- and lower-case hex digits.
        switch (ch)
        {
        case '0': return 0;
        case '1': return 1;
        case '2': return 2;
        case '3': return 3;
        case '4': return 4;
        case '5': return 5;
        case '6': return 6;
        case '7': return 7;
        case '8': return 8;
        case '9': return 9;
        case 'A':
        case 'a': return 10;
        case 'B':
        case 'b': return 11;
        case 'C':
        case 'c': return 12;
        case 'D':
        case 'd': return 13;
        case 'E':
        case 'e': return 14;
        case 'F':
        case 'f': return 15;
        }
        // Any character that is not a hex digit falls through to here and reads as 15.
        return 0xF;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static char DecimalToHexChar(int num)
    {
        // Values above 15 saturate to 'F'; 0..9 map to digits and 10..15 to upper-case letters.
        if (num > 0xF) return 'F';
        if (num < 10) return (char)('0' + num);
        return (char)('A' + num - 10);
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static string DecimalToHex24(int num) { return (num &= 0xFFFFFF).ToString("X6"); }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static int ColorToInt(Color c)
    {
        // Packs RGBA as bytes, red in the top byte and alpha in the lowest. Each channel is scaled
        // by 255 and rounded, so 0.5 becomes 128. A red byte of 128 or more sets the sign bit and
        // gives a negative int.
        int val = 0;
        val |= Mathf.RoundToInt(c.r * 255f) << 24;
        val |= Mathf.RoundToInt(c.g * 255f) << 16;
        val |= Mathf.RoundToInt(c.b * 255f) << 8;
        val |= Mathf.RoundToInt(c.a * 255f);
        return val;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static Color IntToColor(int val)
    {
        // Inverse of ColorToInt: each byte is masked out after the shift and scaled back to 0..1.
        // Masking the red byte with 0xFF also removes the sign extension from the arithmetic right
        // shift.
        float f = 1f / 255f;
        Color c = Color.black;
        c.r = f * ((val >> 24) & 0xFF);
        c.g = f * ((val >> 16) & 0xFF);
        c.b = f * ((val >> 8) & 0xFF);
        c.a = f * ((val) & 0xFF);
        return c;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static string IntToBinary(int val, int bits)
    {
        // Prints the lowest `bits` bits, most significant first. A space goes in whenever 24, 16
        // or 8 bits remain, so 32 bits print as four space-separated bytes. A count of exactly 8,
        // 16 or 24 also starts the string with a space.
        string s = string.Empty;
        int mask = 1;
        while (bits > 0)
        {
            if (bits == 8 || bits == 16 || bits == 24) { s += " "; }
            // The pre-decrement both counts the loop down and picks the bit: with bits = 8 the
            // first digit tested is bit 7.
            s += ((val & (mask << --bits)) != 0) ? '1' : '0';
        }
        return s;
    }

    [DebuggerHidden]
    [DebuggerStepThrough]
    public static Color HexToColor(uint val) { return IntToColor((int)val); }

    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        // Pixel rects have y growing downward from the top, while UVs grow upward. That is why y
        // uses 1 - value and the min and max swap. E.g. (x 0, y 0, w 32, h 16) on a 64x64 texture
        // gives x 0..0.5 and y 0.75..1. A zero width or height returns the rect unchanged.
        Rect final = rect;

        if (width != 0f && height != 0f)
        {
            final.xMin = rect.xMin / width;
            final.xMax = rect.xMax / width;
            final.yMin = 1f - rect.yMax / height;
            final.yMax = 1f - rect.yMin / height;
        }
        return final;
    }

    public static Rect ConvertToPixels(Rect rect, int width, int height, bool round)
    {
        // Reverse of ConvertToTexCoords: scales by the texture size and flips y back. When round
        // is true every edge is rounded to a whole pixel.
        Rect final = rect;
        if (round)
        {
            final.xMin = Mathf.RoundToInt(rect.xMin * width);
            final.xMax = Mathf.RoundToInt(rect.xMax * width);
            final.yMin = Mathf.RoundToInt((1f - rect.yMax) * height);
            final.yMax = Mathf.RoundToInt((1f - rect.yMin) * height);
        }
        else
        {
            final.xMin = rect.xMin * width;
            final.xMax = rect.xMax * width;
            final.yMin = (1f - rect.yMax) * height;
            final.yMax = (1f - rect.yMin) * height;
        }
        return final;
    }

    public static Rect MakePixelPerfect(Rect rect)
    {
        // Rounds each edge on its own, so width and height can change by up to one unit.
        rect.xMin = Mathf.RoundToInt(rect.xMin);
        rect.yMin = Mathf.RoundToInt(rect.yMin);
        rect.xMax = Mathf.RoundToInt(rect.xMax);
        rect.yMax = Mathf.RoundToInt(rect.yMax);
        return rect;
    }

    public static Rect MakePixelPerfect(Rect rect, int width, int height)
    {
        // Goes to whole pixels, then back to UV space, so each edge lands on a pixel boundary of a
        // width by height texture.
        rect = ConvertToPixels(rect, width, height, true);
        rect.xMin = Mathf.RoundToInt(rect.xMin);
        rect.yMin = Mathf.RoundToInt(rect.yMin);
        rect.xMax = Mathf.RoundToInt(rect.xMax);
        rect.yMax = Mathf.RoundToInt(rect.yMax);
        return ConvertToTexCoords(rect, width, height);
    }

    public static Vector2 ConstrainRect(
        Vector2 clickPos,
        Vector2 panelPos,
        Vector2 panelClipPos,
        Vector2 panelClipSize)
    {
        // Treats clickPos and panelPos as the min and max of the rect being held in. panelClipPos
        // and panelClipSize are the clip area's min and max. The result is the offset that pushes
        // the rect back inside.
        Vector2 offset = Vector2.zero;

        float widthClickPos = panelPos.x - clickPos.x;
        float heightClickPos = panelPos.y - clickPos.y;
        float widthPanelClipSize = panelClipSize.x - panelClipPos.x;
        float heightPanelClipSize = panelClipSize.y - panelClipPos.y;

        // If the rect is wider or taller than the clip area, the clip area is first widened by the
        // difference on both sides. Without this, both push rules below could fire on the same
        // axis.
        if (widthClickPos > widthPanelClipSize)
        {
            float d = (widthClickPos - widthPanelClipSize);
            panelClipPos.x -= d;
            panelClipSize.x += d;
        }
        if (heightClickPos > heightPanelClipSize)
        {
            float d = (heightClickPos - heightPanelClipSize);
            panelClipPos.y -= d;
            panelClipSize.y += d;
        }

        // Pushes right or up when the rect's min is before the clip min, and left or down when its
        // max is past the clip max. E.g. clip x 0..100, rect x -10..50 gives offset.x = +10.
        if (clickPos.x < panelClipPos.x) offset.x += (panelClipPos.x - clickPos.x);
        if (panelPos.x > panelClipSize.x) offset.x -= (panelPos.x - panelClipSize.x);
        if (clickPos.y < panelClipPos.y) offset.y += (panelClipPos.y - clickPos.y);
        if (panelPos.y > panelClipSize.y) offset.y -= (panelPos.y - panelClipSize.y);

        return offset;
    }

    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        if (trans == null)
            return new Bounds(Vector3.zero, Vector3.zero);

        // GetComponentsInChildren also includes widgets on trans itself. Only active objects are
        // searched here.
        UIWidget[] array = trans.GetComponentsInChildren<UIWidget>();

        if (array.Length == 0)
            return new Bounds(trans.position, Vector3.zero);

        // Start at opposite extremes so the first corner sets both. If min.x is still above max.x
        // after the loop, no enabled widget was seen.
        Vector3 minCorners =
            new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 maxCorners =
            new Vector3(float.MinValue, float.MinValue, float.MinValue);

        for (int i = 0, end = array.Length; i < end; i++)
        {
            UIWidget widget = array[i];

            if (!widget.enabled)
                continue;

            // Every corner of every enabled widget is folded in, so the result is the axis-aligned
            // world box around all of them, even when they are rotated.
            Vector3[] corners = widget.worldCorners;

            for (int j = 0; j < 4; j++)
            {
                maxCorners = Vector3.Max(corners[j], maxCorners);
                minCorners = Vector3.Min(corners[j], minCorners);
            }
        }

        if (minCorners.x > maxCorners.x)
            return new Bounds(trans.position, Vector3.zero);

        // A zero-size box at the min corner grown to take in the max corner spans exactly
        // min..max.
        Bounds bounds = new Bounds(minCorners, Vector3.zero);
        bounds.Encapsulate(maxCorners);
        return bounds;
    }

    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans, bool considerInactive)
    {
        if (trans == null)
            return new Bounds(Vector3.zero, Vector3.zero);

        // Same as the overload above, except that considerInactive also lets widgets on inactive
        // objects be found. Disabled widget components are still skipped.
        UIWidget[] array = trans.GetComponentsInChildren<UIWidget>(considerInactive);

        if (array.Length == 0)
            return new Bounds(trans.position, Vector3.zero);

        Vector3 minCorners =
            new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 maxCorners =
            new Vector3(float.MinValue, float.MinValue, float.MinValue);

        for (int i = 0, end = array.Length; i < end; i++)
        {
            UIWidget widget = array[i];

            if (!widget.enabled)
                continue;

            Vector3[] corners = widget.worldCorners;

            for (int j = 0; j < 4; j++)
            {
                maxCorners = Vector3.Max(corners[j], maxCorners);
                minCorners = Vector3.Min(corners[j], minCorners);
            }
        }

        if (minCorners.x > maxCorners.x)
            return new Bounds(trans.position, Vector3.zero);

        Bounds bounds = new Bounds(minCorners, Vector3.zero);
        bounds.Encapsulate(maxCorners);
        return bounds;
    }

    /// <summary>
    /// The single-transform overloads measure content against its own local space.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false); }
    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive) { return CalculateRelativeWidgetBounds(trans, trans, considerInactive); }
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content) { return CalculateRelativeWidgetBounds(relativeTo, content, false); }
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform content, bool fullRect)
    {
        if (content != null)
        {
            // fullRect has two roles here: it includes widgets on inactive objects, and it keeps
            // disabled widgets, which the loop would otherwise skip.
            UIWidget[] array = content.GetComponentsInChildren<UIWidget>(fullRect);

            if (array.Length > 0)
            {
                Vector3 minCorners =
                    new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
                Vector3 maxCorners =
                    new Vector3(float.MinValue, float.MinValue, float.MinValue);
                // Each world corner is moved into root's local space before taking the min and
                // max. The box is axis-aligned in root's frame, not in world space.
                Matrix4x4 worldToLocal = root.worldToLocalMatrix;
                // Only set once a widget adds its corners, so an empty or fully skipped list falls
                // through to the zero bounds at the origin.
                bool got_corners = false;

                for (int i = 0, iend = array.Length; i < iend; i++)
                {
                    UIWidget widget = array[i];

                    if (!fullRect && !widget.enabled)
                        continue;

                    Vector3[] corners = widget.worldCorners;

                    for (int j = 0; j < 4; j++)
                    {
                        Vector3 corner = worldToLocal.MultiplyPoint3x4(corners[j]);
                        maxCorners = Vector3.Max(corner, maxCorners);
                        minCorners = Vector3.Min(corner, minCorners);
                    }

                    got_corners = true;
                }

                if (got_corners)
                {
                    Bounds bounds = new Bounds(minCorners, Vector3.zero);
                    bounds.Encapsulate(maxCorners);
                    return bounds;
                }
            }
        }
        return new Bounds(Vector3.zero, Vector3.zero);
    }

    public static Vector3 SpringDampen(ref Vector3 force, float strength, float delta)
    {
        // Works in 1 ms steps, with delta capped at one second. Each step scales force by falloff
        // = 1 - strength/1000. E.g. strength 10 over delta 0.1 gives 100 steps and 0.99^100, about
        // 0.366.
        if (delta > 1f) delta = 1f;

        float falloff = 1f - strength * 0.001f;
        int count = Mathf.RoundToInt(delta * 1000f);
        float totalFalloff = Mathf.Pow(falloff, count);
        // (f^n - 1) / ln f is the integral of f^t for t from 0 to n. So `before` is the decaying
        // force summed over the elapsed time, and it is returned after scaling while force itself
        // is left decayed.
        Vector3 before = force * ((totalFalloff - 1f) / Mathf.Log(falloff));
        force = force * totalFalloff;
        return before * 0.06f;
    }
    public static Vector2 SpringDampen(ref Vector2 force, float strength, float delta)
    {
        if (delta > 1f) delta = 1f;

        // Vector2 version of the same stepped decay: force is reduced in place and the scaled sum
        // is returned.
        float falloff = 1f - strength * 0.001f;
        int count = Mathf.RoundToInt(delta * 1000f);
        float totalFalloff = Mathf.Pow(falloff, count);
        Vector2 before = force * ((totalFalloff - 1f) / Mathf.Log(falloff));
        force = force * totalFalloff;
        return before * 0.06f;
    }
    public static float SpringLerp(float factor, float delta)
    {
        if (delta > 1f) delta = 1f;
        // One Lerp per millisecond toward 1 by factor/1000, so alpha = 1 - (1 -
        // factor/1000)^steps. E.g. factor 8 and delta 0.016 give 16 steps and alpha of about 0.12.
        // Mathf.Lerp clamps t, so factors above 1000 act like 1000.
        int count = Mathf.RoundToInt(delta * 1000f);
        delta = 0.001f * factor;
        float alpha = 0f;
        for (int i = 0; i < count; ++i) alpha = Mathf.Lerp(alpha, 1f, delta);
        return alpha;
    }

    public static float SpringLerp(float current, float target, float factor, float delta)
    {
        if (delta > 1f) delta = 1f;
        // Same millisecond stepping, applied straight to a float; a zero or negative delta gives
        // no steps and returns current unchanged.
        int count = Mathf.RoundToInt(delta * 1000f);
        delta = 0.001f * factor;
        for (int i = 0; i < count; ++i) current = Mathf.Lerp(current, target, delta);
        return current;
    }

    /// <summary>
    /// These overloads compute the step fraction once and blend the endpoints with it; the
    /// quaternion overload uses Slerp.
    /// </summary>
    public static Vector2 SpringLerp(Vector2 start, Vector2 end, float factor, float delta) { return Vector2.Lerp(start, end, SpringLerp(factor, delta)); }
    public static Vector3 SpringLerp(Vector3 start, Vector3 end, float factor, float delta) { return Vector3.Lerp(start, end, SpringLerp(factor, delta)); }
    public static Quaternion SpringLerp(Quaternion start, Quaternion end, float factor, float delta) { return Quaternion.Slerp(start, end, SpringLerp(factor, delta)); }

    public static float RotateTowards(float current, float target, float maxDelta)
    {
        // Takes the shortest signed turn, then limits its size. E.g. current 170, target -170: the
        // turn is 20, so maxDelta 5 gives 175. The sum is not wrapped and can pass 180.
        float delta = NGUIMath.WrapAngle(target - current);
        if (Mathf.Abs(delta) > maxDelta) delta = maxDelta * Mathf.Sign(delta);
        return current + delta;
    }

    private static float DistancePointToLineSegment(Vector2 p, Vector2 v, Vector2 w)
    {
        // Projects p onto the line through v and w. t is the position along the segment (0 at v, 1
        // at w) and is clamped by picking the nearer endpoint. A zero-length segment falls back to
        // the distance to v.
        float l2 = (w - v).sqrMagnitude;

        if (l2 == 0.0) return (p - v).magnitude;

        float t = Vector2.Dot(p - v, w - v) / l2;

        if (t < 0.0) return (p - v).magnitude;

        if (t > 1.0) return (p - w).magnitude;

        var projection = v + t * (w - v);
        return (p - projection).magnitude;
    }

    public static float DistanceToRectangle(Vector2[] v, Vector2 pos)
    {
        // Even-odd ray cast, using a horizontal ray from pos toward -x. j starts at 4 and
        // RepeatIndex folds it to 0, so the first pass is a zero-length edge that never toggles,
        // and the last pass closes edge 3 to 0.
        bool inside = false;

        for (int i = 0, j = 4; i < 5; j = i++)
        {
            Vector3 prevPoint = (Vector3)v[NGUIMath.RepeatIndex(j, 4)];
            Vector3 currentPoint = (Vector3)v[NGUIMath.RepeatIndex(i, 4)];

            // An edge counts only if it straddles pos.y, and only if its crossing x lies to the
            // right of pos.x.
            if ((currentPoint.y > pos.y) != (prevPoint.y > pos.y) &&
                     (pos.x < ((prevPoint.x - currentPoint.x) *
                     (pos.y - currentPoint.y) / (prevPoint.y - currentPoint.y) + currentPoint.x)))
            {
                inside = !inside;
            }
        }

        if (!inside)
        {
            // Outside the quad, the result is the distance to the nearest of the four edges.
            // distanceMin = -1 means no edge has been measured yet. Inside, the result is 0.
            float width;
            float distanceMin = -1;

            for (int i = 0; i < 4; i++)
            {
                Vector3 p1 = (Vector3)v[i];
                Vector3 p2 = (Vector3)v[(i + 1) % 4];

                width = DistancePointToLineSegment(pos, p1, p2);
                if (width < distanceMin || distanceMin < 0)
                {
                    distanceMin = width;
                }
            }

            return distanceMin;
        }
        return 0;
    }

    public static float DistanceToRectangle(Vector3[] corners, Vector2 pos, Camera mainCamera)
    {
        // Projects the four world corners to screen space and drops the depth, so pos is measured
        // in screen pixels.
        Vector2[] screenCorners = new Vector2[4];

        for (int i = 0; i < 4; i++)
        {
            screenCorners[i] = mainCamera.WorldToScreenPoint(corners[i]);
        }

        return DistanceToRectangle(screenCorners, pos);
    }

    public static Vector2 GetPivotOffset(UIWidget.Pivot pivot)
    {
        // Maps a pivot to normalized coordinates, with (0,0) at the bottom-left and (1,1) at the
        // top-right; e.g. TopRight gives (1, 1) and Bottom gives (0.5, 0).
        Vector2 v = Vector2.zero;

        if (pivot == UIWidget.Pivot.Top || pivot == UIWidget.Pivot.Center || pivot == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pivot == UIWidget.Pivot.TopRight || pivot == UIWidget.Pivot.Right || pivot == UIWidget.Pivot.BottomRight) v.x = 1f;
        else v.x = 0f;

        if (pivot == UIWidget.Pivot.Left || pivot == UIWidget.Pivot.Center || pivot == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pivot == UIWidget.Pivot.TopLeft || pivot == UIWidget.Pivot.Top || pivot == UIWidget.Pivot.TopRight) v.y = 1f;
        else v.y = 0f;

        return v;
    }

    public static UIWidget.Pivot GetPivot(Vector2 pivot)
    {
        // Inverse of GetPivotOffset using exact compares: 0 and 1 select an edge, and any other
        // value on an axis is treated as the middle.
        if (pivot.x == 0f)
        {
            if (pivot.y == 0f) return UIWidget.Pivot.BottomLeft;
            if (pivot.y == 1f) return UIWidget.Pivot.TopLeft;
            return UIWidget.Pivot.Left;
        }
        else if (pivot.x == 1f)
        {
            if (pivot.y == 0f) return UIWidget.Pivot.BottomRight;
            if (pivot.y == 1f) return UIWidget.Pivot.TopRight;
            return UIWidget.Pivot.Right;
        }
        else
        {
            if (pivot.y == 0f) return UIWidget.Pivot.Bottom;
            if (pivot.y == 1f) return UIWidget.Pivot.Top;
            return UIWidget.Pivot.Center;
        }
    }

    public static void MoveWidget(UIRect w, float x, float y)
    {
        MoveRect(w, x, y);
    }

    public static void MoveRect(UIRect w, float x, float y)
    {
        // Rounds half up to whole units, so 2.5 moves by 3 and -2.5 moves by -2.
        int ix = Mathf.FloorToInt(x + 0.5f);
        int iy = Mathf.FloorToInt(y + 0.5f);

        Transform t = w.cachedTransform;
        t.localPosition += new Vector3(ix, iy, 0f);

        int count = 0;

        // Each anchored side's absolute offset moves by the same amount as the transform, so
        // recomputing the anchors keeps the widget at its new spot. Anchors are only recomputed if
        // at least one side has a target.
        if ((bool)w.leftAnchor.target)
        {
            ++count;
            w.leftAnchor.absolute += ix;
        }

        if ((bool)w.rightAnchor.target)
        {
            ++count;
            w.rightAnchor.absolute += ix;
        }

        if ((bool)w.bottomAnchor.target)
        {
            ++count;
            w.bottomAnchor.absolute += iy;
        }

        if ((bool)w.topAnchor.target)
        {
            ++count;
            w.topAnchor.absolute += iy;
        }

        if (count != 0) w.UpdateAnchors();
    }

    public static void ResizeWidget(UIWidget w, UIWidget.Pivot pivot, float x, float y, int mw, int mh)
    {
        // This overload passes a maximum of 100000 for both axes.
        ResizeWidget(w, pivot, x, y, mw, mh, 100000, 100000);
    }

    public static void ResizeWidget(UIWidget w, UIWidget.Pivot pivot, float x, float y, int minWidth, int minHeight, int maxWidth, int maxHeight)
    {
        if (pivot == UIWidget.Pivot.Center)
        {
            // For a centred pivot, the size change is rounded down to an even number and split
            // equally between the two opposite edges. E.g. width 100 dragged to 107 gives 7, then
            // 6, so left moves -3 and right +3.
            int width = Mathf.RoundToInt(x - w.width);
            int height = Mathf.RoundToInt(y - w.height);

            width -= width & 1;
            height -= height & 1;

            if ((width | height) != 0)
            {
                width >>= 1;
                height >>= 1;
                AdjustWidget(w, -width, -height, width, height, minWidth, minHeight);
            }
            return;
        }

        Vector3 localPos = new Vector3(x, y);
        // Turns the drag into the widget's unrotated frame, so each pivot case below can move its
        // own edges along local axes.
        localPos = Quaternion.Inverse(w.cachedTransform.localRotation) * localPos;

        // The pivot passed in names the handle being dragged. Only the offsets for the edges that
        // handle touches are non-zero; e.g. Left changes only the left edge.
        switch (pivot)
        {
        case UIWidget.Pivot.BottomLeft: AdjustWidget(w, localPos.x, localPos.y, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.Left:       AdjustWidget(w, localPos.x, 0f, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.TopLeft:    AdjustWidget(w, localPos.x, 0f, 0f, localPos.y, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.Top:        AdjustWidget(w, 0f, 0f, 0f, localPos.y, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.TopRight:   AdjustWidget(w, 0f, 0f, localPos.x, localPos.y, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.Right:      AdjustWidget(w, 0f, 0f, localPos.x, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.BottomRight: AdjustWidget(w, 0f, localPos.y, localPos.x, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
        case UIWidget.Pivot.Bottom:     AdjustWidget(w, 0f, localPos.y, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
        }
    }

    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top)
    {
        // Defaults: minimum size 2x2, maximum 100000.
        AdjustWidget(w, left, bottom, right, top, 2, 2, 100000, 100000);
    }

    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top, int minWidth, int minHeight)
    {
        AdjustWidget(w, left, bottom, right, top, minWidth, minHeight, 100000, 100000);
    }

    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top, int minWidth, int minHeight, int maxWidth, int maxHeight)
    {
        Vector2 pvt = w.pivotOffset;

        Transform t = w.cachedTransform;
        Quaternion rot = t.localRotation;

        // left, bottom, right and top are edge movements in local units, rounded half up. Positive
        // values move an edge right or up.
        int x0 = Mathf.FloorToInt(left + 0.5f);
        int y0 = Mathf.FloorToInt(bottom + 0.5f);
        int x1 = Mathf.FloorToInt(right + 0.5f);
        int y1 = Mathf.FloorToInt(top + 0.5f);

        // With a centred pivot, if only one side on an axis moves, both offsets are rounded down
        // to even numbers. This keeps the size change even, so the centre stays on whole units.
        if (pvt.x == 0.5f)
        {
            if (x0 == 0 || x1 == 0)
            {
                x0 = (x0 >> 1) << 1;
                x1 = (x1 >> 1) << 1;
            }
        }

        if (pvt.y == 0.5f)
        {
            if (y0 == 0 || y1 == 0)
            {
                y0 = (y0 >> 1) << 1;
                y1 = (y1 >> 1) << 1;
            }
        }

        // v0 to v3 are the rotated corner offsets. v4 to v7 are the rotated offsets of a single
        // edge. They are combined below into cp, the shift of the pivot point.
        Vector3 v0 = rot * new Vector3(x0, y1);
        Vector3 v1 = rot * new Vector3(x1, y1);
        Vector3 v2 = rot * new Vector3(x0, y0);
        Vector3 v3 = rot * new Vector3(x1, y0);
        Vector3 v4 = rot * new Vector3(x0, 0f);
        Vector3 v5 = rot * new Vector3(x1, 0f);
        Vector3 v6 = rot * new Vector3(0f, y1);
        Vector3 v7 = rot * new Vector3(0f, y0);

        Vector3 cp = Vector3.zero;

        // Corner pivots move with their matching corner; edge and centre pivots use the middle of
        // the moved edges. E.g. BottomLeft with left = -10 gives cp.x = -10 and width +10, so the
        // right edge stays where it was.
        if (pvt.x == 0f && pvt.y == 1f)
        {
            cp.x = v0.x;
            cp.y = v0.y;
        }
        else if (pvt.x == 1f && pvt.y == 0f)
        {
            cp.x = v3.x;
            cp.y = v3.y;
        }
        else if (pvt.x == 0f && pvt.y == 0f)
        {
            cp.x = v2.x;
            cp.y = v2.y;
        }
        else if (pvt.x == 1f && pvt.y == 1f)
        {
            cp.x = v1.x;
            cp.y = v1.y;
        }
        else if (pvt.x == 0f && pvt.y == 0.5f)
        {
            cp.x = v4.x + (v6.x + v7.x) * 0.5f;
            cp.y = v4.y + (v6.y + v7.y) * 0.5f;
        }
        else if (pvt.x == 1f && pvt.y == 0.5f)
        {
            cp.x = v5.x + (v6.x + v7.x) * 0.5f;
            cp.y = v5.y + (v6.y + v7.y) * 0.5f;
        }
        else if (pvt.x == 0.5f && pvt.y == 1f)
        {
            cp.x = v6.x + (v4.x + v5.x) * 0.5f;
            cp.y = v6.y + (v4.y + v5.y) * 0.5f;
        }
        else if (pvt.x == 0.5f && pvt.y == 0f)
        {
            cp.x = v7.x + (v4.x + v5.x) * 0.5f;
            cp.y = v7.y + (v4.y + v5.y) * 0.5f;
        }
        else if (pvt.x == 0.5f && pvt.y == 0.5f)
        {
            cp.x = (v4.x + v5.x + v6.x + v7.x) * 0.5f;
            cp.y = (v6.y + v7.y + v4.y + v5.y) * 0.5f;
        }

        minWidth = Mathf.Max(minWidth, w.minWidth);
        minHeight = Mathf.Max(minHeight, w.minHeight);

        // The new size before clamping is the old size plus how far the max edge moved minus how
        // far the min edge moved.
        int width = (w.width + x1 - x0);
        int height = (w.height + y1 - y0);

        Vector3 co = Vector3.zero;
        int xmin = width;

        if (width < minWidth) xmin = minWidth;
        else if (width > maxWidth) xmin = maxWidth;
        // When clamping changes the size, co makes up the difference. If the left edge moved, the
        // extra is applied to the left, so the right edge is held. E.g. a 100-wide left-pivot
        // widget with left = +95 and min 10 gets co.x = -5 and a position change of +90, so its
        // right edge stays put.
        if (width != xmin)
        {
            if (x0 != 0) { co.x -= Mathf.Lerp(xmin - width, 0f, pvt.x); }
            else { co.x += Mathf.Lerp(0f, xmin - width, pvt.x); }
            width = xmin;
        }

        int ymin = height;

        if (height < minHeight) ymin = minHeight;
        else if (height > maxHeight) ymin = maxHeight;
        if (height != ymin)
        {
            if (y0 != 0) { co.y -= Mathf.Lerp(ymin - height, 0f, pvt.y); }
            else { co.y += Mathf.Lerp(0f, ymin - height, pvt.y); }
            height = ymin;
        }

        // Centred pivots keep even sizes so that half-sizes stay whole.
        if (pvt.x == 0.5f) width = (width >> 1) << 1;
        if (pvt.y == 0.5f) height = (height >> 1) << 1;

        // co is in the widget's unrotated frame, so it is rotated like cp before being added to
        // the position.
        Vector3 position = t.localPosition + cp + (rot * co);
        t.localPosition = position;

        w.SetDimensions(width, height);

        if (w.isAnchored)
        {
            t = t.parent;

            // Finds the new left and bottom edges from the pivot position and size in the parent's
            // space. Anchors are then rewritten so they reproduce those edges and do not pull the
            // widget back.
            float x0f = position.x - (pvt.x * width);
            float y0f = position.y - (pvt.y * height);

            if ((bool)w.leftAnchor.target)
            {
                w.leftAnchor.SetHorizontal(t, x0f);
            }

            if ((bool)w.rightAnchor.target)
            {
                w.rightAnchor.SetHorizontal(t, x0f + width);
            }

            if ((bool)w.bottomAnchor.target)
            {
                w.bottomAnchor.SetVertical(t, y0f);
            }

            if ((bool)w.topAnchor.target)
            {
                w.topAnchor.SetVertical(t, y0f + height);
            }
        }
    }
}
