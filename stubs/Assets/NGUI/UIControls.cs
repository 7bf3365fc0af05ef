// Stand-in of NGUI (customised copy): event delegates, buttons, button messages, inputs, progress
// bars, sliders, scroll bars and toggles. Input reaches them as the OnClick / OnPress / OnSubmit
// messages UICamera sends (or a caller sends); values and callbacks work as in NGUI.
using System;
using System.Collections.Generic;
using UnityEngine;

/** A callback kept in the onChange / onSubmit / onFinished lists */
public class EventDelegate
{
	public delegate void Callback ();

	Callback mCallback;
	MonoBehaviour mTarget;
	string mMethodName;

	public EventDelegate (Callback call) { mCallback = call; }

	public EventDelegate (MonoBehaviour target, string methodName) {
		mTarget = target;
		mMethodName = methodName;
	}

	public bool isValid { get { return mCallback != null || (mTarget != null && !string.IsNullOrEmpty (mMethodName)); } }

	public void Execute () {
		if (mCallback != null) mCallback ();
		else if (mTarget != null) mTarget.SendMessage (mMethodName, SendMessageOptions.DontRequireReceiver);
	}

	public static void Execute (List<EventDelegate> list) {
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray ()) if (d != null) d.Execute ();
	}

	public static EventDelegate Add (List<EventDelegate> list, Callback callback) {
		EventDelegate d = new EventDelegate (callback);
		list.Add (d);
		return d;
	}

	public static void Set (List<EventDelegate> list, Callback callback) {
		list.Clear ();
		Add (list, callback);
	}

	public static bool Remove (List<EventDelegate> list, Callback callback) {
		return list.RemoveAll (d => d.mCallback == callback) > 0;
	}
}

/** Colours its target widget when enabled, disabled or pressed */
public class UIButton : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color defaultColor = Color.white;
	public Color disabledColor = new Color (0.5f, 0.5f, 0.5f, 1f);
	public List<EventDelegate> onClick = new List<EventDelegate> ();

	bool mEnabled = true;

	/** Whether the button takes clicks; a disabled button shows disabledColor */
	public bool isEnabled {
		get { return mEnabled && enabled; }
		set {
			mEnabled = value;
			UIWidget w = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget> ();
			if (w != null) w.color = value ? defaultColor : disabledColor;
		}
	}

	void OnClick () {
		if (isEnabled) EventDelegate.Execute (onClick);
	}
}

/** Sends functionName to target when clicked (or pressed, per trigger), with its GameObject */
public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren;

	/** Data the receiver reads back from the sender */
	[NonSerialized] public int m_iUserData;
	[NonSerialized] public object m_refUserData;
	[NonSerialized] public ulong m_UniqueId;

	/** Greys the button's widgets out (false) or restores their colour (true) */
	public void SetEnableColor (bool enable) {
		foreach (UIWidget w in GetComponentsInChildren<UIWidget> (true)) {
			Color c = w.color;
			float v = enable ? 1f : 0.5f;
			w.color = new Color (v, v, v, c.a);
		}
	}

	/** Sends the message as a click would */
	public void SendByExternal () {
		Send ();
	}

	void OnClick () { if (trigger == Trigger.OnClick) Send (); }
	void OnDoubleClick () { if (trigger == Trigger.OnDoubleClick) Send (); }

	void OnPress (bool isPressed) {
		if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)) Send ();
	}

	void Send () {
		if (string.IsNullOrEmpty (functionName) || !enabled) return;
		GameObject t = target != null ? target : gameObject;
		if (includeChildren) {
			foreach (Transform child in t.GetComponentsInChildren<Transform> ()) child.gameObject.SendMessage (functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
		else {
			t.SendMessage (functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}

/** Text input: keeps its value, calls onChange when it changes and onSubmit on submit */
public class UIInput : MonoBehaviour
{
	public UILabel label;
	public string defaultText = "";
	public int characterLimit;
	public List<EventDelegate> onSubmit = new List<EventDelegate> ();
	public List<EventDelegate> onChange = new List<EventDelegate> ();

	/** The input being edited or submitted */
	public static UIInput current;

	string mValue = "";

	public string value {
		get { return mValue; }
		set {
			if (value == null) value = "";
			if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring (0, characterLimit);
			if (mValue == value) return;
			mValue = value;
			if (label != null) label.text = string.IsNullOrEmpty (value) ? defaultText : value;
			current = this;
			EventDelegate.Execute (onChange);
			current = null;
		}
	}

	public string text {
		get { return value; }
		set { this.value = value; }
	}

	/** Submits the value: onSubmit is called */
	public void Submit () {
		current = this;
		EventDelegate.Execute (onSubmit);
		current = null;
	}
}

/** Bar from 0 to 1 */
public class UIProgressBar : MonoBehaviour
{
	public Transform thumb;
	public UIWidget foregroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate> ();

	public static UIProgressBar current;

	float mValue = 1f;

	public float value {
		get { return mValue; }
		set {
			float v = Mathf.Clamp01 (value);
			if (mValue == v) return;
			mValue = v;
			current = this;
			EventDelegate.Execute (onChange);
			current = null;
		}
	}
}

public class UISlider : UIProgressBar
{
	public float sliderValue {
		get { return value; }
		set { this.value = value; }
	}
}

public class UIScrollBar : UIProgressBar
{
	[SerializeField] float mSize = 1f;

	public float barSize {
		get { return mSize; }
		set { mSize = Mathf.Clamp01 (value); }
	}

	public float scrollValue {
		get { return value; }
		set { this.value = value; }
	}
}

/** Check box; toggles of one group exclude each other */
public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle> ();

	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate> ();

	public static UIToggle current;

	bool mIsActive;

	public bool value {
		get { return mIsActive; }
		set { Set (value); }
	}

	/** value under its older name */
	public bool isChecked { get { return value; } }

	void Awake () {
		list.Add (this);
		mIsActive = startsActive;
	}

	void OnDestroy () { list.Remove (this); }

	void OnClick () {
		if (enabled) value = !value;
	}

	void Set (bool state) {
		if (mIsActive == state) return;
		if (state && group != 0) {
			foreach (UIToggle t in list.ToArray ()) if (t != this && t.group == group && t.mIsActive) t.Set (false);
		}
		mIsActive = state;
		current = this;
		EventDelegate.Execute (onChange);
		current = null;
	}
}
