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

	public EventDelegate (Callback call) { mCallback = call; }

	public void Execute () {
		if (mCallback != null) mCallback ();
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
}

/** A button: takes clicks while enabled, and its widget shows grey while disabled */
public class UIButton : MonoBehaviour
{
	public bool isEnabled {
		get { return enabled; }
		set {
			enabled = value;
			UIWidget w = GetComponent<UIWidget> ();
			if (w != null) w.color = value ? Color.white : new Color (0.5f, 0.5f, 0.5f, 1f);
		}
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
	public List<EventDelegate> onSubmit = new List<EventDelegate> ();
	public List<EventDelegate> onChange = new List<EventDelegate> ();

	/** The input being edited or submitted */
	public static UIInput current;

	string mValue = "";

	public string value {
		get { return mValue; }
		set {
			if (value == null) value = "";
			if (mValue == value) return;
			mValue = value;
			if (label != null) label.text = value;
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
	public List<EventDelegate> onChange = new List<EventDelegate> ();

	public static UIToggle current;

	bool mIsActive;

	public bool value {
		get { return mIsActive; }
		set { Set (value); }
	}

	/** value under its older name */
	public bool isChecked { get { return value; } }

	void Awake () { list.Add (this); }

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
