// Stand-in of the EasyTouch asset (Hedgehog Team): an EasyTouch component in the scene turns the
// mouse / first finger into gesture events (touch start, down, up, simple tap, long tap, swipe),
// passed through On_GlobalFilter first. Two-finger gestures need two touches, which this input
// does not give.
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
	public Vector2 position;
	public Vector2 startPosition;
	/** Seconds since the touch began */
	public float actionTime;
	public float deltaPinch;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchHandler (Gesture gesture);
	public delegate bool GlobalFilterHandler (Gesture gesture);

	public static event GlobalFilterHandler On_GlobalFilter;
	public static event TouchHandler On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap;
	public static event TouchHandler On_TouchStart2Fingers, On_Cancel2Fingers, On_PinchIn, On_PinchOut, On_PinchEnd;
	public static event TouchHandler On_SwipeStart, On_Swipe, On_SwipeEnd;
	public static event TouchHandler On_LongTapStart, On_LongTap, On_LongTapEnd;

	/** Seconds after which a held touch is a long tap */
	public float longTapTime = 1f;
	/** Pixels a touch must move to be a swipe */
	public float swipeTolerance = 10f;

	static bool pressed;
	bool swiping, longTap;
	float startTime;
	Vector2 startPosition;

	/** Number of touches down */
	public static int GetTouchCount () {
		return pressed ? 1 : 0;
	}

	static void Raise (TouchHandler handler, Gesture g) {
		if (handler == null) return;
		if (On_GlobalFilter != null && !On_GlobalFilter (g)) return;
		handler (g);
	}

	void Update () {
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown (0)) {
			pressed = true;
			swiping = longTap = false;
			startTime = Time.realtimeSinceStartup;
			startPosition = pos;
			Raise (On_TouchStart, Make (pos));
			return;
		}
		if (!pressed) return;
		Gesture g = Make (pos);
		if (Input.GetMouseButtonUp (0)) {
			pressed = false;
			if (swiping) Raise (On_SwipeEnd, g);
			else if (longTap) Raise (On_LongTapEnd, g);
			else Raise (On_SimpleTap, g);
			Raise (On_TouchUp, g);
			return;
		}
		Raise (On_TouchDown, g);
		if (!swiping && (pos - startPosition).magnitude > swipeTolerance) {
			swiping = true;
			Raise (On_SwipeStart, g);
		}
		else if (swiping) {
			Raise (On_Swipe, g);
		}
		else if (g.actionTime >= longTapTime) {
			if (!longTap) Raise (On_LongTapStart, g);
			longTap = true;
			Raise (On_LongTap, g);
		}
	}

	Gesture Make (Vector2 pos) {
		return new Gesture { fingerIndex = 0, position = pos, startPosition = startPosition, actionTime = Time.realtimeSinceStartup - startTime };
	}
}
