/*
 * Turns EasyTouch gestures into camera control and game input for the isometric map. One-finger
 * touches go either to the map's object cursor, when it holds a proxy, or to the UI manager's
 * press and selection handlers, and m_TouchStartFlag makes sure down and up events only follow a
 * start seen here. Taps, long taps and the swipes that CheckSwipeDisable diverts call the attack
 * menu's TryDeploy. Other swipes pan the camera and, if released fast enough, hand off to the
 * SwipeEnum inertia coroutine. Pinches zoom the camera, and m_GestureState records the latest
 * gesture phase, which the swipe handlers and CheckSwipeDisable read back.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using Vectrosity;

using GameProtocol;
using ProtoBuf;

public class GestureManager : MonoBehaviour
{

    /// <summary>
    /// Set by a touch start and cleared by the matching touch up or by SetTouchStartFlag, so down
    /// and up events for a touch whose start was not handled here are ignored.
    /// </summary>
    private bool m_TouchStartFlag = false;

    public GestureStateEnum m_GestureState;

    private VectorLine m_DebugLine;
    Camera NGUICamera;
    /// <summary>
    /// Finger whose drag is panning the camera; -1 means none. Only swipe events from this finger
    /// move the camera or start inertia.
    /// </summary>
    private int dragFingerIndex = -1;

    private bool pinching;
    private Vector3 StartCamPos;
    private Vector2 StartPos;

    /// <summary>
    /// True when a swipe began while two fingers were down, so that swipe neither moves the camera
    /// nor flings it.
    /// </summary>
    private bool PinchSimul = false;

    /// <summary>
    /// Screen positions from the latest two swipe updates, newest in MoveFingerPos0; their
    /// difference is the last step, which On_SwipeEnd uses to measure fling speed.
    /// </summary>
    private Vector2 MoveFingerPos0 = new Vector2();
    private Vector2 MoveFingerPos1 = new Vector2();
    /// <summary>
    /// Time.time of the latest camera-moving swipe update.
    /// </summary>
    private float MoveTime;

    /// <summary>
    /// Multiplies only the fling speed measured at swipe end, so a larger value lets slower
    /// releases pass TriggerMin.
    /// </summary>
    public float m_fCamMoveScale = 1.0f;
    /// <summary>
    /// Turns a frame's pinch change into zoom steps; On_PinchIn shows a worked value.
    /// </summary>
    private float pinchScaleFactor = 40.0f;
    /// <summary>
    /// Minimum scaled release speed, in screen units per second, that starts swipe inertia.
    /// </summary>
    private float TriggerMin = 600.0f;
    // The running swipe inertia, so a new drag or a second finger can stop it.
    private Coroutine m_SwipeCo;
    /// <summary>
    /// Returns true when one-finger swipes must feed unit deployment instead of panning: the object
    /// cursor can move, the selection mode is SE_StageTroop, SE_SwapTroop or SE_GuardForce, a fence
    /// is being drag-built, or a long tap has ended while a deploy slot exists.
    /// </summary>
    public bool CheckSwipeDisable()
    {
        if (IsoMapManager.instance.m_ObjCursor != null)
        {
            if (IsoMapManager.instance.m_ObjCursor.IsCursorMoveCondition())
            {
                return true;
            }
        }

        // 스테이지에서 유니트 배치할때 체크
        if (MyUIManager.instance.m_SelectManager.m_SelectEnum == SelectEnum.SE_StageTroop || MyUIManager.instance.m_SelectManager.m_SelectEnum == SelectEnum.SE_SwapTroop)
            return true;

        // 기지 건설중 드래그시 바닥이랑 맵 반응 공유때문에 스와입 막아줌.
        if (MyUIManager.instance.m_bFenceBuildDragging)
            return true;

        if (MyUIManager.instance.m_SelectManager.m_SelectEnum == SelectEnum.SE_GuardForce)
            return true;

        // In this class only On_LongTapEnd sets End, so this case covers a swipe that follows a
        // long tap.
        if (m_GestureState == GestureStateEnum.End)
        {
            if (MyUIManager.instance.m_AttackMenuManager.HaveDeploySlot())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Draws a width-5 line in colour c between the ground points under screen positions (1,1) and
    /// (2,2), both set to the map's height offset. Each call builds a new VectorLine into
    /// m_DebugLine.
    /// </summary>
    public void StaticDisplay(Color c)
    {
        Vector3[] points = new Vector3[2];
        Vector2 one = Vector2.one;
        Vector3 p0 = IsoMapLayer.GetWorldPosFromScreenCoord(one);
        p0.y = IsoMapManager.instance.HeightOffset;
        Vector3 p1 = IsoMapLayer.GetWorldPosFromScreenCoord(one * 2.0f);
        p1.y = IsoMapManager.instance.HeightOffset;

        points[0] = p0;
        points[1] = p1;
        m_DebugLine = new VectorLine("test", points, c, null, 5.0f);
    }
       void Start()
    {
        // Caches the camera that NGUI's UICamera reports for layer 8 and registers GlobalFilter
        // with EasyTouch.
        NGUICamera = UICamera.FindCameraForLayer(8).camera;

        EasyTouch.On_GlobalFilter += GlobalFilter;

    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Returns false while a tk2d button is pressed or NGUI reports a hovered object, and true
    /// otherwise.
    /// </summary>
    bool GlobalFilter(Gesture gesture)
    {
        if (tk2dButton.gPressed)
            return false;

        if (UICamera.hoveredObject == null)
            return true;

        return false;
    }
    
    // Subscribe to events
    void OnEnable()
    {
        // Every handler added here is removed in OnDisable, so re-enabling the component does not
        // subscribe any handler twice.
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchDown+= On_TouchDown;
        EasyTouch.On_TouchUp+= On_TouchUp;
        
        EasyTouch.On_SimpleTap+= On_SimpleTap;
		EasyTouch.On_DoubleTap+= On_DoubleTap;
               
        EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;
		EasyTouch.On_Cancel2Fingers+= On_Cancel2Fingers;
		EasyTouch.On_PinchIn+= On_PinchIn;
		EasyTouch.On_PinchOut+= On_PinchOut;
		EasyTouch.On_PinchEnd+= On_PinchEnd;
        
        EasyTouch.On_SwipeStart+= On_SwipeStart;
		EasyTouch.On_Swipe+= On_Swipe;
		EasyTouch.On_SwipeEnd+= On_SwipeEnd;
        
        EasyTouch.On_LongTapStart+= On_LongTapStart;
		EasyTouch.On_LongTap+= On_LongTap;
		EasyTouch.On_LongTapEnd+= On_LongTapEnd;
    }


    void HandleEasyTouchOn_DoubleTap(Gesture gesture)
    {
    }
    void OnDisable()
    {
        // Unsuscribe all events
        EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchDown -= On_TouchDown;
        EasyTouch.On_TouchUp -= On_TouchUp;

        EasyTouch.On_SimpleTap-= On_SimpleTap;
        EasyTouch.On_DoubleTap -= On_DoubleTap;
        
        EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
        EasyTouch.On_Cancel2Fingers -= On_Cancel2Fingers;
        EasyTouch.On_PinchIn -= On_PinchIn;
        EasyTouch.On_PinchOut -= On_PinchOut;
        EasyTouch.On_PinchEnd -= On_PinchEnd;
        
        EasyTouch.On_SwipeStart -= On_SwipeStart;
        EasyTouch.On_Swipe -= On_Swipe;
        EasyTouch.On_SwipeEnd -= On_SwipeEnd;
        
        EasyTouch.On_LongTapStart -= On_LongTapStart;
        EasyTouch.On_LongTap -= On_LongTap;
        EasyTouch.On_LongTapEnd -= On_LongTapEnd;
    }
    /// <summary>
    /// Sends the start to the UI manager unless the object cursor exists and holds a proxy, in
    /// which case the cursor gets it. Down and up repeat this test on each event, so one touch can
    /// change route if the proxy appears or goes away mid-touch.
    /// </summary>
    public void On_TouchStart(Gesture gesture)
    {
            m_TouchStartFlag = true;

            if (IsoMapManager.instance.m_ObjCursor == null || !IsoMapManager.instance.m_ObjCursor.HaveProxy)
            {
                MyUIManager.instance.OnStartDown();

                MyUIManager.instance.SelectProcessStart();
            }
            else
            {
                IsoMapManager.instance.m_ObjCursor.OnTouchStart();
            }
    }
    public void SetTouchStartFlag(bool bTouch)
    {
        m_TouchStartFlag = bTouch;
    }
    /// <summary>
    /// Runs for each touch-down event after an accepted start and feeds the same route as
    /// On_TouchStart: steady-press and press processing on the UI side, or the cursor's touch
    /// processing.
    /// </summary>
    public void On_TouchDown(Gesture gesture)
    {
        if (m_TouchStartFlag == false)
            return;
        
            if (IsoMapManager.instance.m_ObjCursor == null || !IsoMapManager.instance.m_ObjCursor.HaveProxy)
            {
                MyUIManager.instance.CheckSteadyPress();
                MyUIManager.instance.ProcessPressEvent();
            }
            else
            {
                bool bProxyActive = IsoMapManager.instance.m_ObjCursor.OnTouchProcess();
            }
    }
    public void On_TouchUp(Gesture gesture)
    {
        if (m_TouchStartFlag == false)
            return;

        // Cleared before dispatch, so a second up without a new start is ignored.
        m_TouchStartFlag = false;
        if (IsoMapManager.instance.m_ObjCursor == null || !IsoMapManager.instance.m_ObjCursor.HaveProxy)
        {
            {
                MyUIManager.instance.OnUpEvent();
                MyUIManager.instance.OnPostUpEvent();
            }
        }
        else
        {
            IsoMapManager.instance.m_ObjCursor.OnTouchEnd(); 
        }
	}
    /// <summary>
    /// Each tap and long-tap handler records its phase and also offers the gesture to TryDeploy.
    /// Long-tap updates and the long-tap end pass the gesture's actionTime.
    /// </summary>
    void On_SimpleTap(Gesture gesture)
    {
        m_GestureState = GestureStateEnum.None;
        MyUIManager.instance.OnTouchTab();
        MyUIManager.instance.m_AttackMenuManager.TryDeploy();

	}
    void On_DoubleTap(Gesture gesture)
    {
        m_GestureState = GestureStateEnum.None;
        MyUIManager.instance.TryProcessItemAction();
        MyUIManager.instance.m_AttackMenuManager.TryDeploy();
	}
    void On_LongTapStart(Gesture gesture)
    {
        m_GestureState = GestureStateEnum.LongTapStart;
        MyUIManager.instance.m_AttackMenuManager.TryDeploy();

	}
    void On_LongTap(Gesture gesture)
    {
        m_GestureState = GestureStateEnum.LongTap;
        MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);

	}
    void On_LongTapEnd(Gesture gesture)
    {
        m_GestureState = GestureStateEnum.End;
        MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);

	}

    /// <summary>
    /// The two-finger handlers set this, and On_SwipeStart reads it to mark a swipe that began
    /// during a pinch.
    /// </summary>
    public bool Pinching
    {
        get
        {
            return pinching;
        }

        set
        {
            if (pinching != value)
            {
                pinching = value;
            }
        }
    }
    
    /// <summary>
    /// A second finger stops any running swipe inertia before pinching begins, so the fling does
    /// not run during the zoom.
    /// </summary>
    void On_TouchStart2Fingers(Gesture gesture)
    {
        if (m_SwipeCo != null)
            StopCoroutine(m_SwipeCo);

        Pinching = true;
        m_GestureState = GestureStateEnum.Pinch;
        
        MyUIManager.instance.OnTwoFingerTouch();        
	}
    /// <summary>
    /// Zoom step = deltaTime * deltaPinch * pinchScaleFactor, clamped to 1..50 and truncated to
    /// int. For example, 0.016 s * 20 * 40 = 12.8 gives 12. Pinch in passes the step positive and
    /// On_PinchOut passes it negated. Both do nothing unless MyUtil.IsMainPanelNone() is true.
    /// </summary>
    void On_PinchIn(Gesture gesture)
    {
        if (MyUtil.IsMainPanelNone() == false)
            return;

        m_GestureState = GestureStateEnum.PinchIn;
        float fStep = Time.deltaTime * gesture.deltaPinch;
        fStep *= pinchScaleFactor;
        if (fStep > 50.0f)
            fStep = 50.0f;

        if (fStep < 1.0f)
            fStep = 1.0f;
        
        MyUtil.SetCameraZoom((int)fStep);

    }
    void On_PinchOut(Gesture gesture)
    {
        if (MyUtil.IsMainPanelNone() == false)
            return;


        m_GestureState = GestureStateEnum.PinchIn;
        float fStep = Time.deltaTime * gesture.deltaPinch;

        fStep *= pinchScaleFactor;
        if (fStep > 50.0f)
            fStep = 50.0f;

        if (fStep < 1.0f)
            fStep = 1.0f;


        MyUtil.SetCameraZoom((int)(-fStep));

	}
    /// <summary>
    /// Pinch end and two-finger cancel act only when a pinch was started, leaving PinchEnd or None
    /// as the state.
    /// </summary>
    void On_PinchEnd(Gesture gesture)
    {
        if (Pinching)
        {
            m_GestureState = GestureStateEnum.PinchEnd;
            Pinching = false;
        }
	}
    void On_Cancel2Fingers(Gesture gesture)
    {
        if (Pinching)
        {
            m_GestureState = GestureStateEnum.None;
            Pinching = false;
        }
	}
    
    /// <summary>
    /// A diverted swipe marks the state Swipe and feeds TryDeploy. Otherwise a drag begins, unless
    /// a pinch is on, in which case PinchSimul is set and no anchor is recorded.
    /// </summary>
    void On_SwipeStart(Gesture gesture)
    {
        if (CheckSwipeDisable())
        {
            m_GestureState = GestureStateEnum.Swipe;
            MyUIManager.instance.m_AttackMenuManager.TryDeploy();
            return;
        }

        m_GestureState = GestureStateEnum.DragStart;
        
        if (Pinching)
        {
            PinchSimul = true;
            return;
        }
        else
        {
            PinchSimul = false;
        }

        if (m_SwipeCo != null)
            StopCoroutine(m_SwipeCo);
        
        // Anchors the drag: On_Swipe measures from this finger, the camera's local position and
        // the screen start point.
        dragFingerIndex = gesture.fingerIndex;
        StartCamPos = Camera.main.transform.localPosition;
        StartPos = gesture.startPosition;
        MoveFingerPos0 = StartPos;
    }
    void On_Swipe(Gesture gesture)
    {
        if (CheckSwipeDisable())
        {
            m_GestureState = GestureStateEnum.Swipe;
            MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);
            return;
        }
        // Once a swipe is marked Swipe it keeps feeding TryDeploy until it ends, even if
        // CheckSwipeDisable has since turned false.
        if (m_GestureState == GestureStateEnum.Swipe)
        {
            MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);
            return;
        }
        
        m_GestureState = GestureStateEnum.DragContinue;

        if (gesture.fingerIndex == dragFingerIndex)
        {
            if (PinchSimul)
                return;

            // The camera moves by the ground offset from the start point to the current finger
            // point, with y dropped, so the ground follows the finger. If the finger's ground
            // point moves from x=5 to x=8, the camera sits 3 units lower in x than at drag start.
            Vector3 f3Movement = new Vector3();
            Vector3 startPos = IsoMapLayer.GetWorldPosFromScreenCoord(StartPos);
            Vector3 endPos = IsoMapLayer.GetWorldPosFromScreenCoord(gesture.position);
            f3Movement = startPos - endPos;
            f3Movement.y = 0.0f;
            Vector3 newMove = StartCamPos + f3Movement;

            MyUtil.SetCameraPos(newMove);

            // Shifts the last two positions and stamps the time for On_SwipeEnd's speed estimate.
            MoveTime = Time.time;
            MoveFingerPos1 = MoveFingerPos0;
            MoveFingerPos0 = gesture.position;
        }
    }
    
    void On_SwipeEnd(Gesture gesture)
    {
        if (CheckSwipeDisable())
        {
            m_GestureState = GestureStateEnum.Swipe;
            MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);
            return;
        }
        if (m_GestureState == GestureStateEnum.Swipe)
        {
            MyUIManager.instance.m_AttackMenuManager.TryDeploy(gesture.actionTime);
            return;
        }

        m_GestureState = GestureStateEnum.DragEnd;

        if (gesture.fingerIndex == dragFingerIndex)
        {
            if (PinchSimul)
                return;

            // Speed is the last swipe step's length divided by the time since that step, times
            // m_fCamMoveScale. If no time has passed it stays 0 and no fling starts. For example,
            // a 20-unit step 0.02 s earlier gives 1000, above TriggerMin 600.
            float MoveLength = Time.time - MoveTime;
            Vector2 MoveMove = MoveFingerPos0 - MoveFingerPos1;
            float MoveStepSize = MoveMove.magnitude;

            float Speed = 0f;
            if (MoveLength > 0)
            {
                Speed = MoveStepSize / MoveLength;
            }

            float v = 1.0f;
            v = m_fCamMoveScale;
            Speed *= v;

            if (Speed > TriggerMin)
            {
                if (Speed > 3000.0f)
                    Speed = 3000.0f;

                if (m_SwipeCo != null)
                    StopCoroutine(m_SwipeCo);

                // A deceleration of twice the start speed makes every fling last about half a
                // second whatever the speed; 3000 caps the speed.
                float Acc = Speed * 2;

                // The fling runs against the finger's last screen step, the same sense as the
                // drag, which moves the camera opposite to the finger.
                Vector2 v2Dir = -MoveMove;
                v2Dir.Normalize();

                m_SwipeCo = StartCoroutine(SwipeEnum(v2Dir, Speed, Acc));

            }
            // Reached only for the drag finger outside a simultaneous pinch.
            dragFingerIndex = -1;
        }
    }

    /// <summary>
    /// Started through the method form of StartCoroutine and kept in m_SwipeCo, by which the stops
    /// end it (a stop by name ends only a coroutine started by name).
    /// </summary>
    IEnumerator SwipeEnum(Vector2 movement, float speed, float acc)
    {
        m_GestureState = GestureStateEnum.DragSwipe;
        Vector3 newMove;
        while (speed > 0)
        {
            // The frame's step on screen becomes a move along the ground as the drag's does; dropping
            // y keeps the camera height fixed.
            Vector3 f3Movement = IsoMapLayer.GetWorldPosFromScreenCoord(MoveFingerPos0 + movement * speed * Time.deltaTime) - IsoMapLayer.GetWorldPosFromScreenCoord(MoveFingerPos0);
            f3Movement.y = 0.0f;
            Camera.main.transform.Translate(f3Movement, Space.World);
            newMove = Camera.main.transform.localPosition;
            MyUtil.SetCameraPos(newMove);

            // Speed falls linearly, so a start of 1000 with acc 2000 stops after about 0.5 s,
            // having covered roughly 250 screen units. WaitForEndOfFrame makes this one step per
            // frame.
            speed -= (acc * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
        
    
    }

    /// <summary>
    /// Started by name so that ResetCameraShake's StopCoroutine by name can end it.
    /// </summary>
    public void SetCameraShake()
    {
        StartCoroutine("CameraShake");
    }
    /// <summary>
    /// Also sets CameraShakeEnable back, since a stopped shake never reaches its own final reset
    /// and later shakes would then exit at once.
    /// </summary>
    public void ResetCameraShake()
    {
        CameraShakeEnable = true;
        StopCoroutine("CameraShake");
    }
    public bool CameraShakeEnable = true;
    /// <summary>
    /// Only one shake runs at a time, because a call while CameraShakeEnable is false exits at
    /// once. Each step moves the camera by twice v3Shake from where it is now, alternating sign and
    /// starting negative. It then shrinks the offset by 0.8 and the wait by 0.6, down to 0.05 s.
    /// The first steps are -(20,0,20), +(16,0,16) and -(12.8,0,12.8), with waits of 0.12, 0.072 and
    /// 0.05 s.
    /// </summary>
    public IEnumerator CameraShake()
    {
            if (! CameraShakeEnable)
                yield break;

            CameraShakeEnable = false;

            float fShakeCnt = 1;
            float fShakeDur = 0.2f;
            Vector3 v3Shake = new Vector3(10, 0, 10);
            Vector3 v3Org = Camera.main.transform.localPosition; ;
            v3Org = v3Org + v3Shake; 
            
            float fDot = -1.0f;
            
            while (fShakeCnt > 0)
            {
                v3Org = Camera.main.transform.localPosition; 
                v3Org = v3Org + (v3Shake * 2 * fDot);
                
                MyUtil.SetCameraPos(v3Org);
            
                // The counter drops by the wait used before it shrinks: from 1 to 0.8, 0.68 and
                // 0.608, then by 0.05 per step until it is no longer positive.
                fShakeCnt -= fShakeDur;
                if(fDot > 0)
                    fDot = -1.0f;
                else
                    fDot = 1.0f;
                
                v3Shake = v3Shake * 0.8f;
                fShakeDur = fShakeDur * 0.6f;
                if (fShakeDur < 0.05f)
                    fShakeDur = 0.05f;

                yield return new WaitForSeconds(fShakeDur);
            }
            CameraShakeEnable = true;
    }
}
