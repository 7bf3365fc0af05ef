// Stand-in of NGUI (customised copy): tweens move their value from "from" to "to" over duration
// seconds (after delay) with the method's curve, once, looping or ping-ponging; when a one-shot
// tween ends it calls onFinished and sends callWhenFinished to eventReceiver, then disables itself.
using System.Collections.Generic;
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
	public enum Trigger { None, OnClick, OnHover, OnPress, OnHoverTrue, OnHoverFalse, OnPressTrue, OnPressFalse, OnActivate, OnActivateTrue, OnActivateFalse, OnDoubleClick, OnSelect }
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate> ();
	public GameObject eventReceiver;
	public string callWhenFinished;

	bool mStarted;
	float mStartTime;
	float mDuration;
	float mAmountPerDelta = 1000f;
	float mFactor;

	float amountPerDelta {
		get {
			if (mDuration != duration) {
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs (duration > 0f ? 1f / duration : 1000f) * Mathf.Sign (mAmountPerDelta);
			}
			return mAmountPerDelta;
		}
	}

	public AnimationOrTween.Direction direction {
		get { return amountPerDelta < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
	}

	protected virtual void Start () { Update (); }

	void Update () {
		float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
		float time = ignoreTimeScale ? RealTime.time : Time.time;
		if (!mStarted) {
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime) return;

		mFactor += amountPerDelta * delta;
		if (style == Style.Loop) {
			if (mFactor > 1f) mFactor -= Mathf.Floor (mFactor);
		}
		else if (style == Style.PingPong) {
			if (mFactor > 1f) {
				mFactor = 1f - (mFactor - Mathf.Floor (mFactor));
				mAmountPerDelta = -mAmountPerDelta;
			}
			else if (mFactor < 0f) {
				mFactor = -mFactor;
				mFactor -= Mathf.Floor (mFactor);
				mAmountPerDelta = -mAmountPerDelta;
			}
		}

		if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f)) {
			mFactor = Mathf.Clamp01 (mFactor);
			Sample (mFactor, true);
			enabled = false;
			if (current == null) {
				current = this;
				EventDelegate.Execute (onFinished);
				if (eventReceiver != null && !string.IsNullOrEmpty (callWhenFinished)) {
					eventReceiver.SendMessage (callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
				}
				current = null;
			}
		}
		else {
			Sample (mFactor, false);
		}
	}

	/** Applies the value at factor (0..1), eased by method */
	public void Sample (float factor, bool isFinished) {
		float val = Mathf.Clamp01 (factor);
		switch (method) {
		case Method.EaseIn:
			val = 1f - Mathf.Sin (0.5f * Mathf.PI * (1f - val));
			break;
		case Method.EaseOut:
			val = Mathf.Sin (0.5f * Mathf.PI * val);
			break;
		case Method.EaseInOut:
			float pi2 = Mathf.PI * 2f;
			val = val - Mathf.Sin (val * pi2) / pi2;
			break;
		case Method.BounceIn:
			val = BounceLogic (val);
			break;
		case Method.BounceOut:
			val = 1f - BounceLogic (1f - val);
			break;
		}
		OnUpdate (val, isFinished);
	}

	static float BounceLogic (float val) {
		if (val < 0.363636f) val = 7.5685f * val * val;
		else if (val < 0.727272f) val = 7.5625f * (val -= 0.545454f) * val + 0.75f;
		else if (val < 0.909090f) val = 7.5625f * (val -= 0.818181f) * val + 0.9375f;
		else val = 7.5625f * (val -= 0.9545454f) * val + 0.984375f;
		return val;
	}

	/** Plays forward (true) or in reverse (false) from where the tween is */
	public void Play (bool forward) {
		mAmountPerDelta = Mathf.Abs (amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
		Update ();
	}

	public void PlayForward () { Play (true); }
	public void PlayReverse () { Play (false); }

	/** Back to the start of the current direction; the value is applied on the next update */
	public void ResetToBeginning () {
		mStarted = false;
		mFactor = (amountPerDelta < 0f) ? 1f : 0f;
		Sample (mFactor, false);
	}

	protected abstract void OnUpdate (float factor, bool isFinished);
}

/** Tweens the alpha of its widget or panel */
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIRect mRect;

	UIRect cachedRect {
		get {
			if (mRect == null) mRect = GetComponent<UIRect> ();
			return mRect;
		}
	}

	public float value {
		get { return cachedRect != null ? cachedRect.alpha : 1f; }
		set { if (cachedRect != null) cachedRect.alpha = value; }
	}

	protected override void OnUpdate (float factor, bool isFinished) { value = Mathf.Lerp (from, to, factor); }


}

/** Tweens the local position */
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	Transform mTrans;

	public Transform cachedTransform {
		get {
			if (mTrans == null) mTrans = transform;
			return mTrans;
		}
	}

	public Vector3 value {
		get { return cachedTransform.localPosition; }
		set { cachedTransform.localPosition = value; }
	}

	protected override void OnUpdate (float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }


}

/** Tweens the local scale */
public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	Transform mTrans;

	public Transform cachedTransform {
		get {
			if (mTrans == null) mTrans = transform;
			return mTrans;
		}
	}

	public Vector3 value {
		get { return cachedTransform.localScale; }
		set { cachedTransform.localScale = value; }
	}

	protected override void OnUpdate (float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }


}
