// Stand-in of NGUI (customised copy): rects, widgets, labels, sprites, textures, panels, the root,
// atlases and fonts. Widgets keep their text, colour, alpha, depth and size; panels keep their
// clipping; nothing is drawn. NGUIMath.cs and NGUIText.cs (NGUI's own files) live in the client.
using System;
using System.Collections.Generic;
using UnityEngine;

/** Base of widgets and panels: anchoring and alpha */
public abstract class UIRect : MonoBehaviour
{
	/** Side anchor: follows target's edge at relative (0..1) plus absolute pixels */
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public AnchorPoint (float relative) { this.relative = relative; }

		/** Low and high edge of the target on one axis, in parent's space */
		void TargetRange (Transform parent, bool horizontal, out float lo, out float hi) {
			UIWidget w = target.GetComponent<UIWidget> ();
			Vector3[] corners = w != null ? w.worldCorners : new Vector3[] { target.position, target.position, target.position, target.position };
			lo = float.MaxValue;
			hi = float.MinValue;
			foreach (Vector3 c in corners) {
				Vector3 p = parent != null ? parent.InverseTransformPoint (c) : c;
				float v = horizontal ? p.x : p.y;
				lo = Mathf.Min (lo, v);
				hi = Mathf.Max (hi, v);
			}
		}

		/** Where this side lies in parent's space */
		public float GetSide (Transform parent, bool horizontal) {
			float lo, hi;
			TargetRange (parent, horizontal, out lo, out hi);
			return Mathf.Lerp (lo, hi, relative) + absolute;
		}

		/** Sets absolute so that the side lies at localPos in parent's space */
		public void SetHorizontal (Transform parent, float localPos) { Set (parent, localPos, true); }
		public void SetVertical (Transform parent, float localPos) { Set (parent, localPos, false); }

		void Set (Transform parent, float localPos, bool horizontal) {
			float lo, hi;
			TargetRange (parent, horizontal, out lo, out hi);
			absolute = Mathf.FloorToInt (localPos - Mathf.Lerp (lo, hi, relative) + 0.5f);
		}
	}

	public AnchorPoint leftAnchor = new AnchorPoint (0f);
	public AnchorPoint rightAnchor = new AnchorPoint (1f);
	public AnchorPoint bottomAnchor = new AnchorPoint (0f);
	public AnchorPoint topAnchor = new AnchorPoint (1f);

	Transform mCachedTransform;

	public Transform cachedTransform {
		get {
			if (mCachedTransform == null) mCachedTransform = transform;
			return mCachedTransform;
		}
	}

	public abstract float alpha { get; set; }

	/** Alpha times the alphas of the rects above it */
	public virtual float finalAlpha {
		get {
			UIRect parent = cachedTransform.parent != null ? NGUITools.FindInParents<UIRect> (cachedTransform.parent.gameObject) : null;
			return parent != null ? alpha * parent.finalAlpha : alpha;
		}
	}

	public bool isAnchored {
		get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
	}

	/** Moves anchored sides to their targets */
	public virtual void UpdateAnchors () {
		if (isAnchored) OnAnchor ();
	}

	protected virtual void OnAnchor () { }

	protected virtual void Awake () { }
	protected virtual void OnEnable () { }
	protected virtual void OnDisable () { }
	protected virtual void OnStart () { }
	protected virtual void Update () { }

	void Start () {
		OnStart ();
		UpdateAnchors ();
	}
}

/** The draw call of a panel: only the materials are kept */
public class UIDrawCall : MonoBehaviour
{
	/** The material its widgets share */
	public Material material;
	/** Extra materials of widgets drawn with this call */
	public Material[] mExternalMats;
	/** Render queue the call draws at */
	public int finalRenderQueue = 3000;
}

/** Something drawn: colour, size, depth, pivot */
public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth;

	public UIPanel panel;
	public UIDrawCall drawCall;
	protected bool mChanged = true;

	public Color color {
		get { return mColor; }
		set { if (mColor != value) { mColor = value; MarkAsChanged (); } }
	}

	public override float alpha {
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	public Pivot pivot {
		get { return mPivot; }
		set { mPivot = value; MarkAsChanged (); }
	}

	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset (mPivot); } }

	public int depth {
		get { return mDepth; }
		set { mDepth = value; MarkAsChanged (); }
	}

	public int width {
		get { return mWidth; }
		set { SetDimensions (value, mHeight); }
	}

	public int height {
		get { return mHeight; }
		set { SetDimensions (mWidth, value); }
	}

	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }

	public void SetDimensions (int w, int h) {
		mWidth = Mathf.Max (w, minWidth);
		mHeight = Mathf.Max (h, minHeight);
		MarkAsChanged ();
	}

	/** Left, bottom, right, top of the drawn area in local space */
	public virtual Vector4 drawingDimensions {
		get {
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4 (x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	/** Bottom-left, top-left, top-right, bottom-right in local space */
	public Vector3[] localCorners {
		get {
			Vector4 d = drawingDimensions;
			return new Vector3[] { new Vector3 (d.x, d.y), new Vector3 (d.x, d.w), new Vector3 (d.z, d.w), new Vector3 (d.z, d.y) };
		}
	}

	/** The local corners in world space */
	public Vector3[] worldCorners {
		get {
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; i++) c[i] = cachedTransform.TransformPoint (c[i]);
			return c;
		}
	}

	public virtual Material material { get { return null; } set { } }

	public virtual void MarkAsChanged () { mChanged = true; }

	/** Moves the anchored sides to their targets and sizes the widget between them */
	protected override void OnAnchor () {
		Transform parent = cachedTransform.parent;
		Vector3 pos = cachedTransform.localPosition;
		Vector4 d = drawingDimensions;
		float left = leftAnchor.target ? leftAnchor.GetSide (parent, true) : pos.x + d.x;
		float right = rightAnchor.target ? rightAnchor.GetSide (parent, true) : pos.x + d.z;
		float bottom = bottomAnchor.target ? bottomAnchor.GetSide (parent, false) : pos.y + d.y;
		float top = topAnchor.target ? topAnchor.GetSide (parent, false) : pos.y + d.w;
		Vector2 pv = pivotOffset;
		SetDimensions (Mathf.RoundToInt (right - left), Mathf.RoundToInt (top - bottom));
		cachedTransform.localPosition = new Vector3 (left + pv.x * mWidth, bottom + pv.y * mHeight, pos.z);
	}

	public virtual void MakePixelPerfect () {
		Vector3 p = cachedTransform.localPosition;
		cachedTransform.localPosition = new Vector3 (Mathf.Round (p.x), Mathf.Round (p.y), p.z);
	}

	/** Fills the geometry: widgets that draw add their vertices here */
	public virtual void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }

	protected override void OnEnable () {
		FindPanel ();
	}

	protected override void Update () {
		if (panel == null || drawCall == null) FindPanel ();
	}

	/** The panel above, and from it the draw call of this widget's material */
	void FindPanel () {
		if (panel == null) panel = UIPanel.Find (cachedTransform);
		if (panel != null && drawCall == null && material != null) drawCall = panel.GetDrawCall (material);
	}
}

/** Text label */
public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	[SerializeField] string mText = "";

	public UIFont bitmapFont;
	public int fontSize = 16;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public bool supportEncoding = true;
	public int maxLineCount;
	/** Lays out sibling widgets around this label when its text changes */
	[NonSerialized] public ArrangeNguiWidget m_ArrangeWidget;
	/** The background sized to this label */
	[NonSerialized] public LabelBG m_labelBG;

	public string text {
		get { return mText; }
		set {
			if (value == null) value = "";
			if (mText == value) return;
			mText = value;
			MarkAsChanged ();
		}
	}

	/** Width limit of a line; 0 for none */
	public int lineWidth {
		get { return overflowMethod == Overflow.ResizeFreely ? 0 : width; }
		set { if (value > 0) { overflowMethod = Overflow.ResizeHeight; width = value; } else overflowMethod = Overflow.ResizeFreely; }
	}

	/** Size of the printed text, wrapped at the line width (when NGUIText.doWrapText) and measured with the label's font by NGUIText */
	public Vector2 printedSize {
		get {
			NGUIText.dynamicFont = bitmapFont;
			NGUIText.fontSize = fontSize;
			NGUIText.fontScale = 1f;
			NGUIText.supportEncoding = supportEncoding;
			NGUIText.regionWidth = lineWidth > 0 ? lineWidth : 1000000;
			NGUIText.maxLines = maxLineCount;
			NGUIText.ResizeFont ();
			string t = mText;
			if (NGUIText.doWrapText && lineWidth > 0) NGUIText.WrapText (mText, out t);
			return NGUIText.CalculatePrintedSize (t);
		}
	}
}

/** Sprite from an atlas */
public class UISprite : UIWidget
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas {
		get { return mAtlas; }
		set { mAtlas = value; MarkAsChanged (); }
	}

	public string spriteName {
		get { return mSpriteName; }
		set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged (); } }
	}

	public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : null; } }

	/** Sizes the widget to the sprite */
	public override void MakePixelPerfect () {
		base.MakePixelPerfect ();
		UISpriteData sp = mAtlas != null ? mAtlas.GetSprite (mSpriteName) : null;
		if (sp != null) SetDimensions (sp.width, sp.height);
	}
}

/** Texture widget */
public class UITexture : UIWidget
{
	Texture mTexture;
	Material mMat;

	public Texture mainTexture {
		get { return mTexture != null ? mTexture : mMat != null ? mMat.mainTexture : null; }
		set { mTexture = value; MarkAsChanged (); }
	}

	public override Material material {
		get { return mMat; }
		set { mMat = value; MarkAsChanged (); }
	}

	public override void MakePixelPerfect () {
		base.MakePixelPerfect ();
		Texture t = mainTexture;
		if (t != null) SetDimensions (t.width, t.height);
	}
}

/** Groups widgets; may clip them */
public class UIPanel : UIRect
{
	public enum Clipping { None, SoftClip }

	float mAlpha = 1f;

	public int depth;
	public Clipping clipping = Clipping.None;
	/** Clip centre x, y and size z, w */
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;

	public override float alpha {
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01 (value); }
	}

	/** Clip region moved by the clip offset */
	public Vector4 clipRange {
		get { return new Vector4 (baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
		set {
			baseClipRegion = new Vector4 (value.x - clipOffset.x, value.y - clipOffset.y, value.z, value.w);
		}
	}

	/** The root above the panel */
	public UIRoot root { get { return NGUITools.FindInParents<UIRoot> (gameObject); } }

	/** Size of the visible area: the clip size, or the screen */
	public Vector2 GetViewSize () {
		if (clipping != Clipping.None) return new Vector2 (baseClipRegion.z, baseClipRegion.w);
		return new Vector2 (Screen.width, GetWindowHeight ());
	}

	/** Screen height in the root's virtual pixels */
	public float GetWindowHeight () {
		UIRoot r = root;
		return r != null ? r.activeHeight : Screen.height;
	}

	readonly List<UIDrawCall> drawCalls = new List<UIDrawCall> ();

	/** Redraws the widgets: nothing is drawn here, so only their panel is set again */
	public void Refresh () {
		foreach (UIWidget w in GetComponentsInChildren<UIWidget> ()) w.panel = this;
	}

	/** The draw call of the material; each material's call draws at the next render queue from 3000 */
	public UIDrawCall GetDrawCall (Material mat) {
		foreach (UIDrawCall dc in drawCalls) if (dc != null && dc.material == mat) return dc;
		UIDrawCall call = new GameObject ("_UIDrawCall [" + mat.name + "]").AddComponent<UIDrawCall> ();
		call.transform.parent = cachedTransform;
		call.material = mat;
		call.finalRenderQueue = 3000 + drawCalls.Count;
		drawCalls.Add (call);
		return call;
	}

	/** Offset that moves target's bounds into the clip region */
	public Vector3 CalculateConstrainOffset (Vector2 min, Vector2 max) {
		Vector4 cr = clipRange;
		float offsetX = cr.z * 0.5f, offsetY = cr.w * 0.5f;
		Vector2 minRect = new Vector2 (cr.x - offsetX, cr.y - offsetY);
		Vector2 maxRect = new Vector2 (cr.x + offsetX, cr.y + offsetY);
		return NGUIMath.ConstrainRect (minRect, maxRect, min, max);
	}

	/** Moves target so its widgets lie inside the clip region; true if it moved */
	public bool ConstrainTargetToBounds (Transform target, bool immediate) {
		if (clipping == Clipping.None) return false;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (cachedTransform, target);
		Vector3 offset = CalculateConstrainOffset (b.min, b.max);
		if (offset.sqrMagnitude <= 0f) return false;
		if (immediate) target.localPosition += offset;
		else SpringPosition.Begin (target.gameObject, target.localPosition + offset, 13f);
		return true;
	}

	/** The panel a widget belongs to: the nearest panel above it */
	public static UIPanel Find (Transform trans) {
		return trans != null ? NGUITools.FindInParents<UIPanel> (trans.gameObject) : null;
	}
}

/** Scales the UI to the screen */
public class UIRoot : MonoBehaviour
{
	/** Height of the screen in virtual pixels, whatever the real screen's height */
	public int manualHeight = 720;

	public int activeHeight { get { return manualHeight; } }
}

public class UISpriteData
{
	public string name;
	public int x, y, width, height;
}

/** Sprites of one texture */
public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData> ();

	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

	public UISpriteData GetSprite (string name) {
		if (string.IsNullOrEmpty (name)) return null;
		foreach (UISpriteData s in spriteList) if (s.name == name) return s;
		return null;
	}
}

/** One glyph of a bitmap font */
public class BMGlyph
{
	public int index;
	public int x, y, width, height;
	public int offsetX, offsetY, advance, channel;
	/** Pairs of previous character and kerning amount */
	public List<int> kerning = new List<int> ();

	public int GetKerning (int previousChar) {
		for (int i = 0; i + 1 < kerning.Count; i += 2) if (kerning[i] == previousChar) return kerning[i + 1];
		return 0;
	}
}

/** Glyph data of a bitmap font */
public class BMFont
{
	public int charSize = 16;
	public int baseOffset;
	public int texWidth, texHeight;
	public string spriteName;
	/** Glyphs by character */
	public Dictionary<int, BMGlyph> glyphs = new Dictionary<int, BMGlyph> ();

	public bool isValid { get { return glyphs.Count > 0; } }

	/** The glyph of the character, or null */
	public BMGlyph GetGlyph (int index) {
		BMGlyph g;
		return glyphs.TryGetValue (index, out g) ? g : null;
	}
}

/** A sequence of characters drawn as one sprite (emoticon) */
public class BMSymbol
{
	public string sequence;
	public string spriteName;
	public int advance;
	public int width, height;

	public int length { get { return sequence != null ? sequence.Length : 0; } }
}

/** Bitmap font */
public class UIFont : MonoBehaviour
{
	public BMFont bmFont = new BMFont ();
	public List<BMSymbol> symbols = new List<BMSymbol> ();

	public bool hasSymbols { get { return symbols.Count > 0; } }

	/** The longest symbol whose sequence starts at offset in text, or null */
	public BMSymbol MatchSymbol (string text, int offset, int textLength) {
		BMSymbol best = null;
		foreach (BMSymbol s in symbols) {
			int len = s.length;
			if (len == 0 || len > textLength - offset) continue;
			if (string.CompareOrdinal (text, offset, s.sequence, 0, len) == 0 && (best == null || len > best.length)) best = s;
		}
		return best;
	}
}
