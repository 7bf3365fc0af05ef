// Stand-in of the 2D Toolkit (tk2d) asset: sprites keep their sprite name, colour and scale; the
// animated sprite plays the clips of its tk2dSpriteAnimation over frames and calls back when a
// clip ends; text meshes keep their text; the progress bar keeps its value. Nothing is drawn.
using System;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public string spriteName;

	/** Shows the sprite of that name; false when the name is empty */
	public bool SetSprite (string name) {
		if (string.IsNullOrEmpty (name)) return false;
		spriteName = name;
		return true;
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSpriteAnimationFrame
{
	public int spriteId;
}

public class tk2dSpriteAnimationClip
{
	public enum WrapMode { Loop, Once }

	public string name;
	public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
	public float fps = 30;
	public WrapMode wrapMode = WrapMode.Loop;
}

/** A library of clips */
public class tk2dSpriteAnimation : UnityEngine.Object
{
	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

	/** Index of the clip of that name, or -1 */
	public int GetClipIdByName (string name) {
		for (int i = 0; i < clips.Length; i++) if (clips[i] != null && clips[i].name == name) return i;
		return -1;
	}
}

public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate (tk2dAnimatedSprite sprite, int clipId);
	public delegate void AnimationEventDelegate (tk2dAnimatedSprite sprite, tk2dSpriteAnimationClip clip, int frameNum);

	public tk2dSpriteAnimation anim;
	public int clipId;
	public AnimationCompleteDelegate animationCompleteDelegate;
	public AnimationEventDelegate animationEventDelegate;

	bool playing, paused;
	float clipTime;
	int frame = -1;

	/** Playback speed of the running clip in frames a second; Play starts it at the clip's fps */
	public float ClipFps;

	/** The frame shown last; -1 before the first */
	public int previousFrame {
		get { return frame; }
		set { frame = value; }
	}

	tk2dSpriteAnimationClip Clip {
		get { return anim != null && clipId >= 0 && clipId < anim.clips.Length ? anim.clips[clipId] : null; }
	}

	public void Play (int id) { PlayFromFrame (id, 0); }

	public void Play (string name) {
		int id = anim != null ? anim.GetClipIdByName (name) : -1;
		if (id >= 0) Play (id);
	}

	public void PlayFromFrame (int id, int startFrame) {
		clipId = id;
		tk2dSpriteAnimationClip clip = Clip;
		if (clip == null || clip.frames.Length == 0) {
			playing = false;
			return;
		}
		frame = startFrame % clip.frames.Length;
		ClipFps = clip.fps;
		clipTime = frame / clip.fps;
		playing = true;
		paused = false;
		if (animationEventDelegate != null) animationEventDelegate (this, clip, frame);
	}

	public bool IsPlaying (string name) {
		tk2dSpriteAnimationClip clip = Clip;
		return playing && clip != null && clip.name == name;
	}

	public void Stop () { playing = false; }
	public void Pause () { paused = true; }
	public void Resume () { paused = false; }

	/** Mirrors the sprite horizontally */
	public void FlipX () {
		scale = new Vector3 (-scale.x, scale.y, scale.z);
	}

	void Update () {
		tk2dSpriteAnimationClip clip = Clip;
		if (!playing || paused || clip == null) return;
		clipTime += Time.deltaTime * ClipFps / clip.fps;
		int next = (int)(clipTime * clip.fps);
		if (next >= clip.frames.Length && clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once) {
			playing = false;
			frame = clip.frames.Length - 1;
			if (animationCompleteDelegate != null) animationCompleteDelegate (this, clipId);
			return;
		}
		next %= clip.frames.Length;
		if (next != frame) {
			frame = next;
			if (animationEventDelegate != null) animationEventDelegate (this, clip, frame);
		}
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;

	/** Rebuilds the mesh from text and colour: nothing is drawn here */
	public void ForceBuild () {
	}
}

public class tk2dUIProgressBar : MonoBehaviour
{
	float value;

	/** Progress from 0 to 1 */
	public float Value {
		get { return value; }
		set { this.value = Mathf.Clamp01 (value); }
	}
}

public class tk2dButton : MonoBehaviour
{
	/** True while any tk2d button is held down */
	public static bool gPressed;

	/** The camera the button is seen through */
	public Camera viewCamera;
}
