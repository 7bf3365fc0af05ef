// Stand-in of the LeanTween script: move and scale a GameObject to a value over a time with an
// easing curve; cancel stops the GameObject's tweens. The tweens run on a hidden updater object.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeInQuad, easeInOutQuad, easeOutExpo, easeInExpo }

/** One running tween */
public class LTDescr
{
	internal GameObject target;
	internal bool scale;
	internal Vector3 from, to;
	internal float time, passed;
	internal bool begun;
	internal LeanTweenType ease = LeanTweenType.linear;

	public LTDescr setEase (LeanTweenType easeType) {
		ease = easeType;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> tweens = new List<LTDescr> ();
	static LeanTween updater;

	public static LTDescr move (GameObject gameObject, Vector3 to, float time) { return Add (gameObject, false, to, time); }
	public static LTDescr scale (GameObject gameObject, Vector3 to, float time) { return Add (gameObject, true, to, time); }

	public static void cancel (GameObject gameObject) {
		tweens.RemoveAll (d => d.target == gameObject);
	}

	static LTDescr Add (GameObject go, bool scale, Vector3 to, float time) {
		if (updater == null) {
			updater = new GameObject ("~LeanTween").AddComponent<LeanTween> ();
			DontDestroyOnLoad (updater.gameObject);
		}
		LTDescr d = new LTDescr { target = go, scale = scale, to = to, time = time };
		tweens.Add (d);
		return d;
	}

	void Update () {
		foreach (LTDescr d in tweens.ToArray ()) {
			if (d.target == null) {
				tweens.Remove (d);
				continue;
			}
			Transform t = d.target.transform;
			if (!d.begun) {
				d.begun = true;
				d.from = d.scale ? t.localScale : t.position;
			}
			d.passed += Time.deltaTime;
			float p = d.time > 0 ? Mathf.Clamp01 (d.passed / d.time) : 1f;
			Vector3 v = d.from + (d.to - d.from) * Ease (d.ease, p);
			if (d.scale) t.localScale = v; else t.position = v;
			if (p >= 1f) tweens.Remove (d);
		}
	}

	static float Ease (LeanTweenType e, float t) {
		switch (e) {
		case LeanTweenType.easeOutQuad: return t * (2f - t);
		case LeanTweenType.easeInQuad: return t * t;
		case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
		case LeanTweenType.easeOutExpo: return t >= 1 ? 1 : 1f - Mathf.Pow (2f, -10f * t);
		case LeanTweenType.easeInExpo: return t <= 0 ? 0 : Mathf.Pow (2f, 10f * (t - 1f));
		default: return t;
		}
	}
}
