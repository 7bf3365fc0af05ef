// Stand-in of NGUI (customised copy): BetterList, NGUITools (active state and lookups, with the
// copy's custom members msp, msk, QuickSetActive, SetActiveWithoutSendMessage, FindInChildren,
// ApplyBadWordFilter), RealTime, ByteReader, Localization and UILocalize, UITooltip and UICamera.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/** List that exposes its buffer */
public class BetterList<T> : IEnumerable<T>
{
	public T[] buffer;
	public int size;

	public T this[int i] {
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	public IEnumerator<T> GetEnumerator () {
		for (int i = 0; i < size; i++) yield return buffer[i];
	}

	IEnumerator IEnumerable.GetEnumerator () { return GetEnumerator (); }

	public void Add (T item) {
		if (buffer == null || size == buffer.Length) Array.Resize (ref buffer, buffer == null ? 32 : buffer.Length * 2);
		buffer[size++] = item;
	}

	public void Clear () { size = 0; }

	public bool Contains (T item) {
		return IndexOf (item) >= 0;
	}

	int IndexOf (T item) {
		if (buffer == null) return -1;
		return Array.IndexOf (buffer, item, 0, size);
	}

	public bool Remove (T item) {
		int i = IndexOf (item);
		if (i < 0) return false;
		RemoveAt (i);
		return true;
	}

	public void RemoveAt (int index) {
		if (index < 0 || index >= size) return;
		--size;
		Array.Copy (buffer, index + 1, buffer, index, size - index);
		buffer[size] = default (T);
	}
}

public static class NGUITools
{
	/** Sets the active state of go */
	public static void SetActive (GameObject go, bool state) {
		if (go != null) go.SetActive (state);
	}

	/** SetActive under the other name some callers use */
	public static void setActive (GameObject go, bool state) {
		SetActive (go, state);
	}

	/** Sets the active state of go itself */
	public static void SetActiveSelf (GameObject go, bool state) {
		if (go != null && go.activeSelf != state) go.SetActive (state);
	}

	/** Sets the active state (the copy's short form of SetActive) */
	public static void msp (GameObject go, bool state) {
		SetActive (go, state);
	}

	/** Sets the active state only when it changes */
	public static void QuickSetActive (GameObject go, bool state) {
		if (go != null && go.activeSelf != state) go.SetActive (state);
	}

	/** Sets the active state without telling NGUI's widgets to update */
	public static void SetActiveWithoutSendMessage (GameObject go, bool state) {
		if (go != null) go.SetActive (state);
	}

	/** True when go is active in the scene */
	public static bool GetActive (GameObject go) {
		return go != null && go.activeInHierarchy;
	}

	public static bool GetActive (Behaviour mb) {
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	/** Whether go is active (the copy's short form of GetActive) */
	public static bool msk (GameObject go) {
		return GetActive (go);
	}

	/** GetActive under the other name some callers use */
	public static bool IsActive (GameObject go) {
		return GetActive (go);
	}

	public static bool GetActiveSelf (GameObject go) {
		return go != null && go.activeSelf;
	}

	/** The T on go or on the nearest parent that has one */
	public static T FindInParents<T> (GameObject go) where T : Component {
		return go != null ? go.GetComponentInParent<T> () : null;
	}

	/** The T on go or on any child, active or not */
	public static T FindInChildren<T> (GameObject go) where T : Component {
		return go != null ? go.GetComponentInChildren<T> (true) : null;
	}

	// FindInChildren under the other names some callers use.
	public static T FindInChild<T> (GameObject go) where T : Component { return FindInChildren<T> (go); }
	public static T FindInChilds<T> (GameObject go) where T : Component { return FindInChildren<T> (go); }
	public static T GetComponent<T> (GameObject go) where T : Component { return FindInChildren<T> (go); }

	public static T AddMissingComponent<T> (GameObject go) where T : Component {
		T comp = go.GetComponent<T> ();
		if (comp == null) comp = go.AddComponent<T> ();
		return comp;
	}

	/** The camera that draws the layer */
	public static Camera FindCameraForLayer (int layer) {
		int mask = 1 << layer;
		foreach (Camera cam in Camera.allCameras) if ((cam.cullingMask & mask) != 0) return cam;
		return null;
	}

	/** The UI camera that draws the layer */
	public static Camera GetCurrentUICamera (int layer) {
		UICamera uic = UICamera.FindCameraForLayer (layer);
		return uic != null ? uic.GetComponent<Camera> () : FindCameraForLayer (layer);
	}

	/** The text without its [colour] codes */
	public static string StripSymbols (string text) {
		return NGUIText.StripSymbols (text);
	}

	public static string StripSymboString (string text) {
		return StripSymbols (text);
	}

	/** The typed text made safe to show: an opening bracket can't start a colour code */
	public static string EncodeColor (string text) {
		return text == null ? null : text.Replace ("[", "[[]");
	}

	/** Words the filter masks: the text resource BadWords, one word a line */
	static List<string> badWords;

	/** The text with each bad word replaced by as many '*' */
	public static string ApplyBadWordFilter (string text) {
		if (string.IsNullOrEmpty (text)) return text;
		if (badWords == null) {
			badWords = new List<string> ();
			TextAsset ta = Resources.Load<TextAsset> ("BadWords");
			if (ta != null) {
				foreach (string line in ta.text.Split ('\n')) {
					string w = line.Trim ();
					if (w.Length > 0) badWords.Add (w);
				}
			}
		}
		StringBuilder sb = new StringBuilder (text);
		string lower = text.ToLowerInvariant ();
		foreach (string w in badWords) {
			string lw = w.ToLowerInvariant ();
			for (int i = lower.IndexOf (lw, StringComparison.Ordinal); i >= 0; i = lower.IndexOf (lw, i + lw.Length, StringComparison.Ordinal)) {
				for (int j = 0; j < lw.Length; j++) sb[i + j] = '*';
			}
		}
		return sb.ToString ();
	}
}

/** Time that ignores the time scale */
public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

/** Reads text lines from a TextAsset */
public class ByteReader
{
	readonly string[] lines;
	int offset;

	public ByteReader (byte[] bytes) {
		string text = bytes != null ? new UTF8Encoding (false).GetString (bytes).TrimStart ('\uFEFF') : "";
		lines = text.Replace ("\r\n", "\n").Split ('\n');
	}

	public ByteReader (TextAsset asset) : this (asset.bytes) { }

	public bool canRead { get { return offset < lines.Length; } }

	public string ReadLine () {
		return canRead ? lines[offset++] : null;
	}

	/** All remaining lines */
	public BetterList<string> ReadLines () {
		BetterList<string> list = new BetterList<string> ();
		while (canRead) list.Add (ReadLine ());
		return list;
	}

	/** "key = value" lines (the font size per localisation key); "//" lines are comments */
	public Dictionary<string, string> mr_ReadFontKeys () {
		Dictionary<string, string> dict = new Dictionary<string, string> ();
		while (canRead) {
			string line = ReadLine ();
			if (line.StartsWith ("//")) continue;
			int eq = line.IndexOf ('=');
			if (eq <= 0) continue;
			dict[line.Substring (0, eq).Trim ()] = line.Substring (eq + 1).Trim ();
		}
		return dict;
	}
}

/**
 * Localised texts from the text resource Localization: a CSV whose first row is KEY and the
 * language names, each further row a key and its texts.
 */
public class Localization
{
	static Localization mInstance;
	static string[] mLanguages;
	static string mLanguage;
	static readonly Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]> ();
	static int mColumn;

	public static Localization instance {
		get {
			if (mInstance == null) {
				mInstance = new Localization ();
				Load ();
			}
			return mInstance;
		}
	}

	/** The languages the table has */
	public static string[] knownLanguages {
		get {
			if (mLanguages == null) Load ();
			return mLanguages;
		}
	}

	/** The language texts are given in; set it to switch (kept in PlayerPrefs "Language") */
	public static string language {
		get {
			if (mLanguage == null) language = PlayerPrefs.GetString ("Language", knownLanguages.Length > 0 ? knownLanguages[0] : "English");
			return mLanguage;
		}
		set {
			mLanguage = value;
			mColumn = Math.Max (0, Array.IndexOf (knownLanguages, value));
			PlayerPrefs.SetString ("Language", value);
			UIRoot[] roots = UnityEngine.Object.FindObjectsOfType<UIRoot> ();
			foreach (UIRoot r in roots) r.BroadcastMessage ("OnLocalize", SendMessageOptions.DontRequireReceiver);
		}
	}

	static void Load () {
		mLanguages = new string[0];
		mDictionary.Clear ();
		TextAsset ta = Resources.Load<TextAsset> ("Localization");
		if (ta == null) return;
		bool header = true;
		foreach (string raw in ta.text.Replace ("\r\n", "\n").Split ('\n')) {
			if (raw.Length == 0) continue;
			List<string> cells = SplitCsv (raw);
			if (header) {
				header = false;
				mLanguages = cells.GetRange (1, cells.Count - 1).ToArray ();
				continue;
			}
			mDictionary[cells[0]] = cells.GetRange (1, cells.Count - 1).ToArray ();
		}
	}

	static List<string> SplitCsv (string line) {
		List<string> cells = new List<string> ();
		StringBuilder sb = new StringBuilder ();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++) {
			char c = line[i];
			if (quoted) {
				if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { sb.Append ('"'); i++; }
				else if (c == '"') quoted = false;
				else sb.Append (c);
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { cells.Add (sb.ToString ()); sb.Length = 0; }
			else sb.Append (c);
		}
		cells.Add (sb.ToString ());
		return cells;
	}

	/** The text of key in the current language; the key itself when there is none */
	public string Get (string key) {
		return Localize (key);
	}

	public static string Localize (string key) {
		if (key == null) return null;
		if (mLanguages == null) Load ();
		string[] vals;
		string lang = language;
		if (mDictionary.TryGetValue (key, out vals) && mColumn < vals.Length && vals[mColumn].Length > 0) return vals[mColumn].Replace ("\\n", "\n");
		return key;
	}
}

/** Sets its label's text to the localised text of key, and again when the language changes */
public class UILocalize : MonoBehaviour
{
	public string key;

	bool mStarted;

	/** Sets the label's text directly */
	public string value {
		set {
			UILabel lbl = GetComponent<UILabel> ();
			if (lbl != null) lbl.text = value;
		}
	}

	void OnEnable () { if (mStarted) OnLocalize (); }

	void Start () {
		mStarted = true;
		OnLocalize ();
	}

	void OnLocalize () {
		if (!string.IsNullOrEmpty (key)) value = Localization.Localize (key);
	}
}

/** The tooltip: a label over a background, shown by ShowText */
public class UITooltip : MonoBehaviour
{
	static UITooltip mInstance;

	public UILabel text;
	public UISprite background;

	void Awake () { mInstance = this; }
	void OnDestroy () { if (mInstance == this) mInstance = null; }

	/** Shows the text; null or empty hides the tooltip */
	public static void ShowText (string tooltipText) {
		if (mInstance == null) return;
		bool show = !string.IsNullOrEmpty (tooltipText);
		if (show && mInstance.text != null) mInstance.text.text = tooltipText;
		NGUITools.SetActive (mInstance.text != null ? mInstance.text.gameObject : null, show);
		NGUITools.SetActive (mInstance.background != null ? mInstance.background.gameObject : null, show);
	}

	/** Fits the background to the shown text plus heightOffset */
	public static void AdjustPeldeRixHeight (float heightOffset) {
		if (mInstance == null || mInstance.text == null || mInstance.background == null) return;
		mInstance.background.height = Mathf.RoundToInt (mInstance.text.printedSize.y + heightOffset);
	}
}

/** Marks a camera as one that sends NGUI events (OnClick, OnPress...) to what is under the pointer */
public class UICamera : MonoBehaviour
{
	static readonly List<UICamera> list = new List<UICamera> ();

	/** The object under the pointer */
	public static GameObject hoveredObject;

	public LayerMask eventReceiverMask = -1;

	void Awake () { list.Add (this); }
	void OnDestroy () { list.Remove (this); }

	/** The UICamera whose camera draws the layer */
	public static UICamera FindCameraForLayer (int layer) {
		int mask = 1 << layer;
		foreach (UICamera uc in list) {
			Camera cam = uc.GetComponent<Camera> ();
			if (cam != null && (cam.cullingMask & mask) != 0) return uc;
		}
		return null;
	}
}
