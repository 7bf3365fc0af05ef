/*
 * Static helpers for sprites, the camera and the UI. They walk a GameObject's tk2dSprite or
 * RenderObject children to set rotation, alpha or active state, and find children and cameras by
 * name. They zoom and move the main camera within MyScreen limits and tell MyUIManager to follow.
 * They also map world positions to tiles or to NGUI overlay positions, and turn a facing vector
 * into a direction index, with a flip flag for mirrored sprites.
 */
using UnityEngine;

public class MyUtil
{
    /// <summary>
    /// Unit 에게 회전 부여해주기
    /// </summary>
    /// <param name="obj">회전을 부여할 오브젝트</param>
    /// <param name="value">회전 값</param>
    static public void SetRot(GameObject obj, float value)
    {
        // Passing true includes inactive children and obj itself. Only the local Y Euler angle is
        // replaced; X and Z are kept.
        tk2dSprite[] temp = obj.GetComponentsInChildren<tk2dSprite>(true);

        foreach (tk2dSprite animSp in temp)
        {
            Vector3 euler = animSp.gameObject.transform.localEulerAngles;
            euler.y = value;
            animSp.gameObject.transform.localEulerAngles = euler;
        }
    }

    static public void SetActive(GameObject obj, bool value)
    {
        // Toggles each GameObject that carries a RenderObject, obj included if it has one.
        // Inactive ones are found too, so the same call can reactivate them.
        RenderObject[] temp = obj.GetComponentsInChildren<RenderObject>(true);

        foreach( RenderObject io in temp)
        {
            io.gameObject.SetActive(value);
        }
    }

    static public void SetAlpha(GameObject obj, float value)
    {
        tk2dSprite[] temp = obj.GetComponentsInChildren<tk2dSprite>(true);

        foreach (tk2dSprite animSp in temp)
        {
            // The color is a struct, so it is copied, changed and assigned back. Assigning it is
            // what updates the sprite.
            Color color = animSp.color;
            color.a = value;
            animSp.color = color;
        }
    }

    
    // The other names callers use for the helpers below.
    static public GameObject Search(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject FindObjectRecursive(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject GetChildByName(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject Child(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject FindChildGameObject(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject FindChild(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public GameObject MyFindChild(GameObject obj, string name) { return FindChildObject(obj, name); }
    static public Camera Find(string name) { return FindCamera(name); }
    static public Camera FindGO(string name) { return FindCamera(name); }
    static public void SetCameraZoom(int Delta) { ZoomDelta(Delta); }
    static public void SetCameraPos(Vector3 moveVector) { Move(moveVector); }
    static public Vector3 fjg(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 WorldToNGUIPosition(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 ConvertJuicePositionToNGUIPosition(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 CameraToNGuiCameraPos(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public int getFaceDirection(Vector3 direction8, ref bool isFlip) { return GetDirection(direction8, ref isFlip); }
    static public int getFaceDirection(int direction8, ref bool isFlip) { return GetDirection(direction8, ref isFlip); }
    static public int GetDirectionIndex(Vector3 target, int tileCount, int correctNum) { return GetDirection(target, tileCount, correctNum); }
    static public int GetRotateIndex(Vector3 target, int tileCount, int correctNum) { return GetDirection(target, tileCount, correctNum); }
    static public void Bezier3D(out Vector3 vecRet, Vector3 p1, Vector3 p2, Vector3 p3, float t) { BezierCurve(out vecRet, p1, p2, p3, t); }
    static public void UpdateAlpha(GameObject obj, float value) { SetAlpha(obj, value); }
    static public void SetSpinAngle(GameObject obj, float value) { SetRot(obj, value); }
    static public Vector3 GetCenterPos(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 ToIsoPosition(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 updateStepTargetObjPosType(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public Vector3 ConvertMapPosToScreenPos_RealtimeOrtho(Vector3 worldPos) { return WorldToUIPosition(worldPos); }
    static public void SetCursor(Vector3 moveVector) { Move(moveVector); }
    static public void prepareIsoMove_SimplePos(Vector3 moveVector) { Move(moveVector); }
    static public Vector3 SnapToGrid(Vector3 worldPos) { return GetTileCenterIsoWorldPosition(worldPos); }
    static public Vector3 RoundingPosition(Vector3 worldPos) { return ConvertVec3ToInt(worldPos); }
    // No main panel takes the input when NGUI reports no hovered widget.
    static public bool IsMainPanelNone() { return !ProcInput(0); }
    /// <summary>
    /// Mathf.Round sends exact halves to the even integer, so 2.5 becomes 2 and 3.5 becomes 4.
    /// </summary>
    static public Vector3 ConvertVec3ToInt(Vector3 pos)
    {
        return new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
    }
    // The centre of the tile under a world position, and the square-grid (tile index) form of it.
    static public Vector3 GetTileCenterIsoWorldPosition(Vector3 worldPos)
    {
        Vector2 index = IsoMapManager.m_TileLayer.GetTileIndexFromWorldPos(worldPos);
        return IsoMapManager.m_TileLayer.GetTilePixelIsoCenter(index.x, index.y);
    }
    /// <summary>
    /// Tile index x goes to X and tile index y goes to Z, while the world height is kept in Y.
    /// </summary>
    static public Vector3 IsoToSqr(Vector3 worldPos)
    {
        Vector2 index = IsoMapManager.m_TileLayer.GetTileIndexFromWorldPos(worldPos);
        return new Vector3(index.x, worldPos.y, index.y);
    }

    /// <summary>
    /// Searches only objects that carry a tk2dSprite, inactive ones included, and returns the first
    /// name match in component order, or null when there is none.
    /// </summary>
    static public GameObject FindChildObject(GameObject obj, string name)
    {
        tk2dSprite[] temp = obj.GetComponentsInChildren<tk2dSprite>(true);

        foreach (tk2dSprite animSp in temp)
        {
            if (animSp.gameObject.name == name)
            {
                return animSp.gameObject;
            }
        }

        return null;
    }

   

    /// <summary>
    /// Camera.allCameras lists only enabled cameras. The first one whose name matches is returned,
    /// or null when none matches.
    /// </summary>
    static public Camera FindCamera(string name)
    {
        foreach (Camera item in Camera.allCameras)
        {
            if (item.name == name)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Sets an absolute orthographic size, clamped to 150 through 700, without the manager checks
    /// that ZoomDelta makes.
    /// </summary>
    static public void ZoomDefault(float value)
    {
        float prevOrthoValue = Camera.main.orthographicSize;
        ZoomReal(prevOrthoValue, value);
    }

    /// <summary>
    /// Delta is added to the orthographic size, so a positive delta shows more of the map. The call
    /// is skipped while either manager instance is missing.
    /// </summary>
    static public void ZoomDelta(int Delta)
    {
        if (null == IsoMapManager.instance)
            return;
        
        if (null == MyUIManager.instance)
            return;
        float prevOrthoValue = Camera.main.orthographicSize;

        ZoomReal(prevOrthoValue, Camera.main.orthographicSize + Delta);
    }

    static int zoomMinSize = 150;
    static int zoomMaxSize = 700;
    /// <summary>
    /// After clamping the size, the camera position is pulled back inside the screen limits, which
    /// depend on the new size. The UI is then scaled by the old size over the new one: zooming from
    /// 300 to 600 passes 0.5.
    /// </summary>
    static void ZoomReal(float prevOrthoValue, float value)
    {
        Camera.main.orthographicSize = Mathf.Clamp(value, zoomMinSize, zoomMaxSize);
        
        Vector3 vecPos = Camera.main.transform.localPosition;
        vecPos = MyScreen.ins.KeepInside(vecPos);
        Camera.main.transform.localPosition = vecPos;

        float ratio = prevOrthoValue / Camera.main.orthographicSize;

        MyUIManager.instance.Zoom(ratio);
    }
    
    /// <summary>
    /// Uses the same steps as ZoomReal, but with an upper bound of 9999 instead of zoomMaxSize.
    /// </summary>
    static public void ZoomMaxSize(float value)
    {
        if (null == IsoMapManager.instance)
            return;

        if (null == MyUIManager.instance)
            return;

        float prevOrthoValue = Camera.main.orthographicSize;


        Camera.main.orthographicSize = Mathf.Clamp(value, zoomMinSize, 9999);
        
        Vector3 vecPos = Camera.main.transform.localPosition;
        vecPos = MyScreen.ins.KeepInside(vecPos);
        Camera.main.transform.localPosition = vecPos;

        float ratio = prevOrthoValue / Camera.main.orthographicSize;

        MyUIManager.instance.Zoom(ratio);
    }
    

    /// <summary>
    /// moveVector is the new absolute camera position, not an offset. It is clamped by KeepInside
    /// before it is applied, and the in-game UI is then refreshed to match.
    /// </summary>
    static public void Move(Vector3 moveVector)
    {
        if (null == MyUIManager.instance)
            return;

        moveVector = MyScreen.ins.KeepInside(moveVector);
        Camera.main.transform.localPosition = moveVector;

        MyUIManager.instance.UpdateInGameUI();
    }

    /// <summary>
    /// Returns true whenever NGUI reports a widget under the pointer, so callers can leave the
    /// input to the UI.
    /// </summary>
    static public bool ProcInput(int mouseButton)
    {
        if (UICamera.hoveredObject != null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only Y is replaced, with the object manager's ground height; X and Z pass through unchanged.
    /// </summary>
    static public Vector3 GetGroundPosFromScreenPos(Vector3 screenPos)
    {
        screenPos.y =  IsoMapManager.instance.m_IsoObjectManager.GetGroundHeight();
        return screenPos;
    }

    /// <summary>
    /// The position becomes viewport coordinates of the main camera, and then a point 100 units in
    /// front of the overlay UI camera at the same viewport spot.
    /// </summary>
    static public Vector3 WorldToUIPosition(Vector3 worldPos)
    {
        Vector3 retPos = Camera.main.WorldToViewportPoint(worldPos);
        retPos.z = 100.0f;
        return MyUIManager.instance.m_OverlayManager.UICamera.ViewportToWorldPoint(retPos);
    }

    /// <summary>
    /// Folds the six sectors from GetDirection into three sprite frames: sectors 0, 1 and 2 give
    /// frames 1, 2 and 3, and sectors 3, 4 and 5 give frames 3, 2 and 1 with isFlip set. Any other
    /// sector throws.
    /// </summary>
    static public int GetDirection(Vector3 direction8, ref bool isFlip)
    {
        // 카메라가 바라보는 방향이 항상 유닛이 바라보는 하단방향이 된다.
        // 따라서 어느 방향으로 가던지간에 현제 카메라의 각도를 사용하면 됨.
        // 단 텍스쳐가 왼쪽인지 오른쪽인지 flip 효과는 적용을 해주어야 할것.
        isFlip = false;
        int retDir = GetDirection(direction8);
        switch(retDir)
        {
            case 0: return 1;
            case 1: return 2;
            case 2: return 3;
            case 3:
                isFlip = true;
                return 3;
            case 4:
                isFlip = true;
                return 2 ;
            case 5:
                isFlip = true;
                return 1;
            default:
                throw new System.Exception();
        }
    }

    /// <summary>
    /// Applies the same six-to-three table to a sector index the caller has already computed.
    /// </summary>
    static public int GetDirection(int direction8, ref bool isFlip)
    {
        isFlip = false;
        switch (direction8)
        {
            case 0: return 1;
            case 1: return 2;
            case 2: return 3;
            case 3: isFlip = true; return 3;
            case 4: isFlip = true; return 2;
            case 5: isFlip = true; return 1;
            default: throw new System.Exception();
        }
    }

    /// <summary>
    /// Both arguments are read as Euler angles, so forwardRot is a 1-degree rotation about Z. The
    /// result is Quaternion.Angle between the two rotations, in degrees.
    /// </summary>
    static public float GetAngleDifferenceToForward(Vector3 target)
    {
        Quaternion forwardRot = Quaternion.Euler(new Vector3(0, 0, 1.0f));
        Quaternion targetRot = Quaternion.Euler(target);

        float retValue = Quaternion.Angle(targetRot, forwardRot);

        return retValue;
    }

    /// <summary>
    /// Example with tileCount 8 and correctNum 0. A target along +X gets GetAngle 270, so 360 - 270
    /// = 90, minus half a sector (22.5) gives 67.5, floor(67.5 / 45) = 1, and +1 gives index 2. A
    /// target along +Z gives 360, then 337.5, floor = 7, +1 = 8, and 8 % 8 = 0.
    /// </summary>
    static public int GetDirection(Vector3 target, int tileCount, int correctNum )
    {
        Vector3 toward = new Vector3(0, 0, 1.0f);

        float tt_angle = GetAngle(target, toward);
        tt_angle = 360.0f - tt_angle;

        float tileAngle = 360.0f / tileCount;
        tt_angle -= (tileAngle / 2.0f);

        int retValue = Mathf.FloorToInt(tt_angle / tileAngle);

        retValue += 1;
        retValue += correctNum;
        retValue %= tileCount;

        if (retValue < 0 && retValue >= tileCount)
            throw new System.Exception();
        
        return retValue;
    }

    static public int GetDirection(Vector3 target)
    {
        Vector3 toward = new Vector3(0, 0, 1.0f);

        float tt_angle = GetAngle(target, toward);
        tt_angle = 360.0f - tt_angle;

        int retValue = 0;
        // The sectors are [-4, 67.5), [67.5, 112.5), [112.5, 185), [185, 247.5), [247.5, 292.5)
        // and the rest. A target along +X gives 360 - 270 = 90 and therefore sector 1.
        if (tt_angle >= -4.0f && tt_angle < (45.0f * 1.5f))
        {
            retValue = 0;
        }
        else if(tt_angle < (45.0f * 2.5f))
        {
            retValue = 1;
        }
        else if (tt_angle < 185.0f)
        {
            retValue = 2;
        }
        else if (tt_angle < (45.0f * 5.5f))
        {
            retValue = 3;
        }
        else if(tt_angle < (45.0f * 6.5f))
        {
            retValue = 4;
        }
        else
        {
            retValue = 5;
        }

        if (retValue < 0 || retValue >= 6)
            throw new System.Exception();

        return retValue;
    }

    /// <summary>
    /// 기준 Vector 값으로 두 방향 백터사이의 각을 구해준다.
    /// </summary>
    static public float GetAngle(Vector3 target, Vector3 toward)
    {
        // Vector3.Angle is unsigned (0 to 180). When Indicator reports the counter-clockwise side,
        // the angle is reflected to 360 - angle, giving a full-circle result. For example, target
        // +X against toward +Z gives 90, and the cross product (0,-1,0) dotted with up gives -1,
        // so the result is 270.
        float result = Vector3.Angle(target, toward);
        if (-1 == Indicator(target, toward, Vector3.up))
        {
            result = 360.0f - result;

            // Reflecting a tiny angle gives almost exactly 360, so such results are moved back to
            // near 0 to keep the range below 360.
            if (result > 359.9999f)
            {
                result -= 360.0f;
            }
            return result;
        }
        else
        {
            return result;
        }
    }

    /// <summary>
    /// The sign of the triple product tells which side of p2 the vector p1 lies on, seen along p0.
    /// It is 0 when p1 and p2 are parallel or opposite, or when either is zero.
    /// </summary>
    static public int Indicator(Vector3 p1, Vector3 p2, Vector3 p0)
    {
        Vector3 ret = Vector3.Cross(p1, p2);

        float tempRV = Vector3.Dot(ret, p0); //내적 값을 저장(양수면 시계방향, 음수면 반시계 방향)

        if (tempRV > 0)
            return 1;  // CW
        else if (tempRV < 0)
            return -1;  // CCW
        else return 0;  // collinear
    }

    /// <summary>
    /// Quadratic Bezier with p1 as the start, p2 as the end and p3 as the control point. t = 0
    /// gives p1, t = 1 gives p2, and t = 0.5 gives 0.25·p1 + 0.5·p3 + 0.25·p2.
    /// </summary>
    static public void BezierCurve(out Vector3 vecRet, Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        vecRet.x = ((1 - t) * (1 - t)) * p1.x + (2 * t) * (1 - t) * p3.x +
                       (t * t) * p2.x;
        vecRet.y = ((1 - t) * (1 - t)) * p1.y + (2 * t) * (1 - t) * p3.y +
                       (t * t) * p2.y;
        vecRet.z = ((1 - t) * (1 - t)) * p1.z + (2 * t) * (1 - t) * p3.z +
                       (t * t) * p2.z;
    }

    /// <summary>
    /// The widget bounds are relative to the UI root, with the origin at the screen centre and Y
    /// pointing up. They are turned into the top-left corner in screen pixels with Y pointing down.
    /// On an 800x600 screen, a widget centred at (0,0) with size (100,50) gives (350, 275).
    /// </summary>
    static public Vector2 CalcStartPos(UICamera rootCamera, UISprite sprite)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(rootCamera.transform, sprite.transform);
        float startX = bounds.center.x + Screen.width / 2 - (bounds.size.x / 2.0f);
        float startY = Screen.height - (bounds.center.y + Screen.height / 2 + bounds.size.y / 2.0f);

        return new Vector2(startX, startY);
    }

    /// <summary>
    /// Returns the size of the same root-relative bounds that CalcStartPos uses, without converting
    /// it to a position.
    /// </summary>
    static public Vector2 GetWidthHeight(UICamera rootCamera, UISprite sprite)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(rootCamera.transform, sprite.transform);
        float width = bounds.size.x;
        float height = bounds.size.y;

        return new Vector2(width, height);
    }

}
