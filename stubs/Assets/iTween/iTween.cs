// Stand-in of the iTween script: each call adds an iTween component to the GameObject that moves,
// scales or rotates it over "time" seconds (after "delay") with the "easetype" curve and the
// "looptype", then sends "oncomplete" to "oncompletetarget" (default: the GameObject itself).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInSine, easeOutSine, easeInOutSine,
		easeInExpo, easeOutExpo, easeInOutExpo, easeInBack, easeOutBack, easeInOutBack, easeOutElastic, easeOutBounce, punch,
	}

	public enum LoopType { none, loop, pingPong }

	enum Kind { MoveTo, MoveBy, ScaleTo, ScaleBy, RotateBy, Punch }

	Kind kind;
	Hashtable args;
	EaseType easeType = EaseType.easeOutExpo;
	LoopType loopType = LoopType.none;
	float time = 1f, delay, elapsed;
	bool forward = true, begun;
	Vector3 from, to;

	/** Hashtable of the alternating key / value arguments */
	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable ();
		// An odd last argument is dropped in this stub; iTween's Hash logs an error and returns
		// null when the count of arguments is odd.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString ().ToLowerInvariant ()] = args[i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, Kind.MoveTo); }
	public static void MoveBy (GameObject target, Hashtable args) { Launch (target, args, Kind.MoveBy); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, Kind.ScaleTo); }
	public static void ScaleBy (GameObject target, Hashtable args) { Launch (target, args, Kind.ScaleBy); }
	/** x, y, z are whole turns */
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, args, Kind.RotateBy); }
	/** Punches the scale by "amount", bouncing "points" half-waves and settling back to where it started */
	public static void punch (GameObject target, Hashtable args) { Launch (target, args, Kind.Punch); }

	/** Stops every tween */
	public static void Stop () {
		foreach (iTween t in FindObjectsOfType<iTween> ()) Destroy (t);
	}

	/** Stops the tweens of the GameObject */
	public static void Stop (GameObject target) {
		foreach (iTween t in target.GetComponents<iTween> ()) Destroy (t);
	}

	static void Launch (GameObject target, Hashtable args, Kind kind) {
		iTween t = target.AddComponent<iTween> ();
		t.kind = kind;
		t.args = args;
		// Only time, delay, easetype and looptype are read here (the axes and callbacks later);
		// iTween's speed, islocal, onstart and onupdate keys are ignored in this stub.
		if (args.Contains ("time")) t.time = Convert.ToSingle (args["time"]);
		if (args.Contains ("delay")) t.delay = Convert.ToSingle (args["delay"]);
		if (args.Contains ("easetype")) t.easeType = args["easetype"] is EaseType e ? e : (EaseType)Enum.Parse (typeof (EaseType), args["easetype"].ToString ());
		if (args.Contains ("looptype")) t.loopType = args["looptype"] is LoopType l ? l : (LoopType)Enum.Parse (typeof (LoopType), args["looptype"].ToString ());
	}

	Vector3 Axes (Vector3 baseValue) {
		Vector3 v = baseValue;
		if (args.Contains ("x")) v.x = Convert.ToSingle (args["x"]);
		if (args.Contains ("y")) v.y = Convert.ToSingle (args["y"]);
		if (args.Contains ("z")) v.z = Convert.ToSingle (args["z"]);
		return v;
	}

	void Begin () {
		begun = true;
		Transform t = transform;
		switch (kind) {
		case Kind.MoveTo: from = t.position; to = Axes (from); break;
		case Kind.MoveBy: from = t.position; to = from + Axes (Vector3.zero); break;
		case Kind.ScaleTo: from = t.localScale; to = Axes (from); break;
		case Kind.ScaleBy: from = t.localScale; to = Vector3.Scale (from, Axes (Vector3.one)); break;
		case Kind.RotateBy: from = t.eulerAngles; to = from + Axes (Vector3.zero) * 360f; break;
		case Kind.Punch: from = t.localScale; to = args.Contains ("amount") ? (Vector3)args["amount"] : Axes (Vector3.zero); break;
		}
	}

	void Apply (float p) {
		Transform t = transform;
		switch (kind) {
		case Kind.MoveTo: case Kind.MoveBy: t.position = from + (to - from) * p; break;
		case Kind.ScaleTo: case Kind.ScaleBy: t.localScale = from + (to - from) * p; break;
		case Kind.RotateBy: t.eulerAngles = from + (to - from) * p; break;
		case Kind.Punch:
			float points = args.Contains ("points") ? Convert.ToSingle (args["points"]) : 6f;
			t.localScale = from + to * ((1f - p) * Mathf.Sin (p * Mathf.PI * points));
			break;
		}
	}

	void Update () {
		if (delay > 0) {
			delay -= Time.deltaTime;
			return;
		}
		if (!begun) Begin ();
		elapsed += Time.deltaTime;
		float p = time > 0 ? Mathf.Clamp01 (elapsed / time) : 1f;
		Apply (kind == Kind.Punch ? p : Ease (easeType, forward ? p : 1f - p));
		if (p < 1f) return;
		switch (loopType) {
		case LoopType.loop:
			elapsed = 0;
			break;
		case LoopType.pingPong:
			elapsed = 0;
			forward = !forward;
			break;
		default:
			if (args.Contains ("oncomplete")) {
				GameObject target = args.Contains ("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				target.SendMessage (args["oncomplete"].ToString (), args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
			}
			Destroy (this);
			break;
		}
	}

	/** Eased progress for linear progress t (0..1) */
	static float Ease (EaseType e, float t) {
		switch (e) {
		case EaseType.easeInQuad: return t * t;
		case EaseType.easeOutQuad: return t * (2f - t);
		case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
		case EaseType.easeInSine: return 1f - Mathf.Cos (t * Mathf.PI / 2f);
		case EaseType.easeOutSine: return Mathf.Sin (t * Mathf.PI / 2f);
		case EaseType.easeInOutSine: return -0.5f * (Mathf.Cos (Mathf.PI * t) - 1f);
		case EaseType.easeInExpo: return t <= 0 ? 0 : Mathf.Pow (2f, 10f * (t - 1f));
		case EaseType.easeOutExpo: return t >= 1 ? 1 : 1f - Mathf.Pow (2f, -10f * t);
		case EaseType.easeInOutExpo:
			if (t <= 0 || t >= 1) return t;
			return t < 0.5f ? 0.5f * Mathf.Pow (2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow (2f, -20f * t + 10f);
		case EaseType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
		case EaseType.easeOutBack: t -= 1f; return t * t * (2.70158f * t + 1.70158f) + 1f;
		case EaseType.easeInOutBack:
			const float s = 1.70158f * 1.525f;
			return t < 0.5f ? 2f * t * t * ((s + 1f) * 2f * t - s) : 1f + 2f * (t - 1f) * (t - 1f) * ((s + 1f) * 2f * (t - 1f) + s);
		case EaseType.easeOutElastic:
			if (t <= 0 || t >= 1) return t;
			return Mathf.Pow (2f, -10f * t) * Mathf.Sin ((t - 0.075f) * (2f * Mathf.PI) / 0.3f) + 1f;
		case EaseType.easeOutBounce:
			if (t < 1f / 2.75f) return 7.5625f * t * t;
			if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
		default: return t;
		}
	}
}
