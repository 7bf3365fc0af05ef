// Stand-in of NGUI (customised copy): grids and tables that lay out their children, scroll views,
// drag scroll views, draggable cameras, spring positions, viewports and anchors.
using System;
using System.Collections.Generic;
using UnityEngine;

/** Lays out its children in cells, in rows or columns of maxPerLine */
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public delegate void OnReposition ();

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool animateSmoothly;
	/** Children are placed in name order */
	public bool sorted;
	public bool hideInactive = true;
	public bool keepWithinPanel;
	public bool repositionNow;
	public OnReposition onReposition;

	protected bool mReposition;
	protected bool mInitDone;
	protected UIPanel mPanel;

	protected virtual void Init () {
		mInitDone = true;
		mPanel = NGUITools.FindInParents<UIPanel> (gameObject);
	}

	void Start () {
		if (!mInitDone) Init ();
		bool smooth = animateSmoothly;
		animateSmoothly = false;
		Reposition ();
		animateSmoothly = smooth;
	}

	void Update () {
		if (mReposition || repositionNow) {
			repositionNow = false;
			Reposition ();
		}
	}

	/** Places the children in the grid's cells */
	public virtual void Reposition () {
		if (Application.isPlaying && !mInitDone && NGUITools.GetActive (this)) {
			mReposition = true;
			return;
		}
		if (!mInitDone) Init ();
		mReposition = false;

		Transform myTrans = transform;
		List<Transform> list = new List<Transform> ();
		for (int i = 0; i < myTrans.childCount; ++i) {
			Transform t = myTrans.GetChild (i);
			if (t && (!hideInactive || NGUITools.GetActive (t.gameObject))) list.Add (t);
		}
		if (sorted) list.Sort ((a, b) => string.CompareOrdinal (a.name, b.name));

		int x = 0, y = 0;
		foreach (Transform t in list) {
			float depth = t.localPosition.z;
			Vector3 pos = (arrangement == Arrangement.Horizontal) ?
				new Vector3 (cellWidth * x, -cellHeight * y, depth) :
				new Vector3 (cellWidth * y, -cellHeight * x, depth);
			if (animateSmoothly && Application.isPlaying) SpringPosition.Begin (t.gameObject, pos, 15f).updateScrollView = true;
			else t.localPosition = pos;
			if (++x >= maxPerLine && maxPerLine > 0) {
				x = 0;
				++y;
			}
		}

		if (keepWithinPanel && mPanel != null) mPanel.ConstrainTargetToBounds (myTrans, true);
		if (onReposition != null) onReposition ();
	}
}

/** Lays out its children in columns, each cell as large as its widest / tallest child */
public class UITable : MonoBehaviour
{
	public delegate void OnReposition ();

	/** Children per row; 0 for one row */
	public int columns;
	public Vector2 padding = Vector2.zero;
	public bool sorted;
	public bool hideInactive = true;
	public bool repositionNow;
	public OnReposition onReposition;

	void Start () { Reposition (); }

	void Update () {
		if (repositionNow) {
			repositionNow = false;
			Reposition ();
		}
	}

	public void Reposition () {
		Transform myTrans = transform;
		List<Transform> list = new List<Transform> ();
		for (int i = 0; i < myTrans.childCount; ++i) {
			Transform t = myTrans.GetChild (i);
			if (t && (!hideInactive || NGUITools.GetActive (t.gameObject))) list.Add (t);
		}
		if (sorted) list.Sort ((a, b) => string.CompareOrdinal (a.name, b.name));

		int cols = columns > 0 ? columns : list.Count;
		int rows = cols > 0 ? (list.Count + cols - 1) / cols : 0;
		Bounds[] bounds = new Bounds[list.Count];
		float[] colWidth = new float[Math.Max (cols, 1)];
		float[] rowHeight = new float[Math.Max (rows, 1)];
		for (int i = 0; i < list.Count; i++) {
			bounds[i] = NGUIMath.CalculateRelativeWidgetBounds (list[i], list[i], true);
			colWidth[i % cols] = Mathf.Max (colWidth[i % cols], bounds[i].size.x);
			rowHeight[i / cols] = Mathf.Max (rowHeight[i / cols], bounds[i].size.y);
		}

		float y = 0f;
		for (int r = 0; r < rows; r++) {
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; c++) {
				int i = r * cols + c;
				Vector3 pos = list[i].localPosition;
				pos.x = x + padding.x - bounds[i].min.x;
				pos.y = -y - padding.y - bounds[i].max.y;
				list[i].localPosition = pos;
				x += colWidth[c] + padding.x * 2f;
			}
			y += rowHeight[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition ();
	}
}

/** Scrolls the content of a clipped panel */
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public Movement movement = Movement.Horizontal;
	public float scrollWheelFactor = 0.25f;
	public bool restrictWithinPanel = true;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected Bounds mBounds;
	protected bool mCalculatedBounds;
	protected Vector3 mMomentum = Vector3.zero;

	public UIPanel panel { get { return mPanel; } }

	protected virtual void Awake () {
		mTrans = transform;
		mPanel = GetComponent<UIPanel> ();
	}

	/** Bounds of the content, relative to the scroll view */
	public virtual Bounds bounds {
		get {
			if (!mCalculatedBounds) {
				mCalculatedBounds = true;
				mTrans = transform;
				mBounds = NGUIMath.CalculateRelativeWidgetBounds (mTrans, mTrans);
			}
			return mBounds;
		}
	}

	bool canMoveHorizontally { get { return movement != Movement.Vertical; } }
	bool canMoveVertically { get { return movement != Movement.Horizontal; } }

	/** Moves the content by relative, keeping the clip region over it */
	public void MoveRelative (Vector3 relative) {
		if (mTrans == null) Awake ();
		if (mPanel == null) return;
		mTrans.localPosition += relative;
		Vector2 co = mPanel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		mPanel.clipOffset = co;
		UpdateScrollbars (false);
	}

	/** Puts the content back at its top-left */
	public void ResetPosition () {
		if (mTrans == null) Awake ();
		if (mPanel == null) return;
		mCalculatedBounds = false;
		Bounds b = bounds;
		Vector4 clip = mPanel.clipRange;
		Vector3 offset = Vector3.zero;
		if (canMoveHorizontally) offset.x = (clip.x - clip.z * 0.5f) - b.min.x;
		if (canMoveVertically) offset.y = (clip.y + clip.w * 0.5f) - b.max.y;
		MoveRelative (offset);
		mMomentum = Vector3.zero;
	}

	/** Sets the scroll bars to where the clip region lies over the content */
	public void UpdateScrollbars (bool recalculateBounds) {
		if (mPanel == null) return;
		if (recalculateBounds) mCalculatedBounds = false;
		Bounds b = bounds;
		Vector4 clip = mPanel.clipRange;
		if (horizontalScrollBar != null && b.size.x > 0) {
			horizontalScrollBar.barSize = Mathf.Clamp01 (clip.z / b.size.x);
			float range = b.size.x - clip.z;
			horizontalScrollBar.value = range > 0 ? Mathf.Clamp01 (((clip.x - clip.z * 0.5f) - b.min.x) / range) : 0f;
		}
		if (verticalScrollBar != null && b.size.y > 0) {
			verticalScrollBar.barSize = Mathf.Clamp01 (clip.w / b.size.y);
			float range = b.size.y - clip.w;
			verticalScrollBar.value = range > 0 ? Mathf.Clamp01 ((b.max.y - (clip.y + clip.w * 0.5f)) / range) : 0f;
		}
	}

	/** Scroll wheel: adds momentum */
	public void Scroll (float delta) {
		if (!enabled) return;
		Vector3 m = canMoveVertically ? new Vector3 (0f, delta, 0f) : new Vector3 (delta, 0f, 0f);
		mMomentum += m * scrollWheelFactor * 20f;
	}

	protected virtual void LateUpdate () {
		if (mMomentum.magnitude > 0.01f) {
			MoveRelative (NGUIMath.SpringDampen (ref mMomentum, 9f, RealTime.deltaTime));
			if (restrictWithinPanel && mPanel != null) {
				mCalculatedBounds = false;
				Bounds b = bounds;
				Vector3 offset = mPanel.CalculateConstrainOffset (b.min, b.max);
				if (offset.sqrMagnitude > 0.01f) {
					MoveRelative (offset);
					mMomentum = Vector3.zero;
				}
			}
		}
	}
}

/** Passes drags and scrolls on this object to its scroll view */
public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	protected UIScrollView mScroll;
	protected Transform mTrans;

	protected void Start () {
		mTrans = transform;
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView> (gameObject);
		mScroll = scrollView;
	}

	/// <summary>
	/// Only scrolls are forwarded in this stub; NGUI's UIDragScrollView also passes presses and
	/// drags on.
	/// </summary>
	void OnScroll (float delta) {
		if (scrollView != null && NGUITools.GetActive (this)) scrollView.Scroll (delta);
	}
}

/** A camera dragged to look around its rootForBounds content */
public class UIDraggableCamera : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public Transform rootForBounds;
	public Vector2 scale = Vector2.one;
	public float scrollWheelFactor;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public float momentumAmount = 35f;

	protected Camera mCam;
	protected Transform mTrans;
	protected bool mPressed;
	protected Vector2 mMomentum = Vector2.zero;
	protected Bounds mBounds;
	protected float mScroll;
	protected bool mDragStarted;

	void Start () {
		mCam = GetComponent<Camera> ();
		mTrans = transform;
	}

	/** Offset that moves the camera's view back over the bounds */
	public Vector3 CalculateConstrainOffset () {
		if (rootForBounds == null || rootForBounds.childCount == 0) return Vector3.zero;
		Vector3 bottomLeft = mCam.ViewportToWorldPoint (new Vector3 (0f, 0f, 0f));
		Vector3 topRight = mCam.ViewportToWorldPoint (new Vector3 (1f, 1f, 0f));
		Vector2 minRect = new Vector2 (mBounds.min.x, mBounds.min.y);
		Vector2 maxRect = new Vector2 (mBounds.max.x, mBounds.max.y);
		return NGUIMath.ConstrainRect (minRect, maxRect, bottomLeft, topRight);
	}

	/** Moves the view back over the bounds; true if it was outside */
	public bool ConstrainToBounds (bool immediate) {
		if (mTrans == null || rootForBounds == null) return false;
		Vector3 offset = CalculateConstrainOffset ();
		if (offset.sqrMagnitude <= 0f) return false;
		if (immediate) {
			mTrans.position -= offset;
		}
		else {
			SpringPosition sp = SpringPosition.Begin (gameObject, mTrans.position - offset, 13f);
			sp.worldSpace = true;
		}
		return true;
	}

	public virtual void Press (bool isPressed) {
		if (isPressed) mDragStarted = false;
		if (rootForBounds == null) return;
		mPressed = isPressed;
		if (isPressed) {
			mBounds = NGUIMath.CalculateAbsoluteWidgetBounds (rootForBounds);
			mMomentum = Vector2.zero;
			mScroll = 0f;
			SpringPosition sp = GetComponent<SpringPosition> ();
			if (sp != null) sp.enabled = false;
		}
		else if (dragEffect == DragEffect.MomentumAndSpring) {
			ConstrainToBounds (false);
		}
	}

	/// <summary>
	/// In this stub nothing later spends mMomentum or mScroll, so the camera stops with the drag;
	/// NGUI's keeps gliding after release.
	/// </summary>
	public virtual void Drag (Vector2 delta) {
		mDragStarted = true;
		Vector2 offset = new Vector2 (-delta.x * scale.x, -delta.y * scale.y);
		mTrans.localPosition += (Vector3)offset;
		mMomentum = Vector2.Lerp (mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		if (dragEffect != DragEffect.MomentumAndSpring && ConstrainToBounds (true)) {
			mMomentum = Vector2.zero;
			mScroll = 0f;
		}
	}

	public void Scroll (float delta) {
		if (enabled && NGUITools.GetActive (gameObject)) {
			if (Mathf.Sign (mScroll) != Mathf.Sign (delta)) mScroll = 0f;
			mScroll += delta * scrollWheelFactor;
		}
	}
}

/** Moves its object to target with a spring */
public class SpringPosition : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace;
	/** Also updates the scroll bars of the scroll view above while moving */
	public bool updateScrollView;

	UIScrollView mSv;

	void Start () {
		if (updateScrollView) mSv = NGUITools.FindInParents<UIScrollView> (gameObject);
	}

	void Update () {
		float delta = RealTime.deltaTime;
		Transform t = transform;
		Vector3 before = worldSpace ? t.position : t.localPosition;
		Vector3 after = NGUIMath.SpringLerp (before, target, strength, delta);
		// This stub stops within 0.1 units of target; NGUI's stopping threshold scales with the
		// spring's starting distance.
		bool done = (target - after).sqrMagnitude < 0.01f;
		if (done) after = target;
		if (worldSpace) t.position = after; else t.localPosition = after;
		if (mSv != null) mSv.UpdateScrollbars (true);
		if (done) enabled = false;
	}

	/** Starts (or retargets) the spring of go */
	public static SpringPosition Begin (GameObject go, Vector3 pos, float strength) {
		SpringPosition sp = go.GetComponent<SpringPosition> ();
		if (sp == null) sp = go.AddComponent<SpringPosition> ();
		sp.target = pos;
		sp.strength = strength;
		if (!sp.enabled) sp.enabled = true;
		return sp;
	}
}

/** Fits a camera's view to the screen rect between two corner transforms */
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start () {
		mCam = GetComponent<Camera> ();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate () {
		if (topLeft == null || bottomRight == null || sourceCamera == null || mCam == null) return;
		Vector3 tl = sourceCamera.WorldToScreenPoint (topLeft.position);
		Vector3 br = sourceCamera.WorldToScreenPoint (bottomRight.position);
		Rect rect = new Rect (tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
		float size = fullSize * rect.height;
		mCam.rect = rect;
		mCam.orthographicSize = size;
	}
}

/** Keeps its object at a side of the screen (or of a widget) */
public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Camera uiCamera;
	public Side side = Side.Center;
	public bool runOnlyOnce = true;
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 pixelOffset = Vector2.zero;

	bool mStarted;

	void Start () {
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer (gameObject.layer);
		mStarted = true;
		Reposition ();
	}

	void Update () {
		if (!runOnlyOnce || !mStarted) Reposition ();
	}

	/** Moves the object to its side */
	public void Reposition () {
		if (uiCamera == null) return;
		Rect cr = uiCamera.rect;
		Rect r = new Rect (cr.x * Screen.width, cr.y * Screen.height, cr.width * Screen.width, cr.height * Screen.height);
		float cx = (r.xMin + r.xMax) * 0.5f, cy = (r.yMin + r.yMax) * 0.5f;
		Vector3 v = new Vector3 (cx, cy, 0f);
		if (side == Side.Right || side == Side.TopRight || side == Side.BottomRight) v.x = r.xMax;
		else if (side == Side.Left || side == Side.TopLeft || side == Side.BottomLeft) v.x = r.xMin;
		if (side == Side.Top || side == Side.TopRight || side == Side.TopLeft) v.y = r.yMax;
		else if (side == Side.Bottom || side == Side.BottomRight || side == Side.BottomLeft) v.y = r.yMin;
		v.x += pixelOffset.x + relativeOffset.x * r.width;
		v.y += pixelOffset.y + relativeOffset.y * r.height;
		v.z = uiCamera.WorldToScreenPoint (transform.position).z;
		transform.position = uiCamera.ScreenToWorldPoint (v);
		if (runOnlyOnce && Application.isPlaying) enabled = false;
	}
}
