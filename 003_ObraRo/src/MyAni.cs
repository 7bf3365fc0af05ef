/*
 * Drives one unit's tk2d animated sprite. A base clip name such as run or atk becomes a
 * directional clip by appending the face index that MyUtil.getFaceDirection derives from the
 * agent's move direction or from a given direction. The sprite is mirrored with FlipX when that
 * call asks for a flip. m_aniFlug, DirectionIndex, IsFlipped and lastDir remember the last
 * request, so a repeat of the same clip with a new facing continues from the next frame in the new
 * clip instead of starting over. resetIO rebinds the wrapper to another object, and the many
 * one-line members forward to these core methods.
 */
using UnityEngine;

public class MyAni
{
  public tk2dAnimatedSprite m_tkAni;
  public AIObject m_io;
  /// <summary>
  /// Sprite scale when bound. A directional play that doesn't flip sets any other scale back to it.
  /// </summary>
  public Vector3 originalScale;
  /// <summary>
  /// Base name of the last requested clip, without the direction suffix; empty after StopAll or
  /// reset.
  /// </summary>
  public string m_aniFlug;
  /// <summary>
  /// Face index of the directional clip last chosen; -1 when none is set.
  /// </summary>
  public int DirectionIndex = -1;
  public bool IsFlipped;
  public bool m_bLock;
  /// <summary>
  /// Normalized move direction last used to compute the facing. It is set to (-1,-1,-1) or (1,1,1),
  /// which no normalized vector equals, to force a recompute.
  /// </summary>
  private Vector3 lastDir;

  public MyAni()
  {
  }

  public MyAni(tk2dAnimatedSprite tkAni, AIObject io)
  {
    this.m_tkAni = tkAni;
    this.m_io = io;
    this.originalScale = this.m_tkAni.scale;
  }

  public void reset()
  {
    // StopAll runs while m_tkAni is still set, so the sprite itself is stopped before it is
    // released.
    this.StopAll();
    this.m_aniFlug = string.Empty;
    if ((Object) this.m_tkAni != (Object) null)
    {
      // The sprite goes back to unit scale and loses both callbacks, so nothing set by this owner
      // fires from it afterwards.
      this.m_tkAni.scale = new Vector3(1f, 1f, 1f);
      this.m_tkAni.animationEventDelegate = (tk2dAnimatedSprite.AnimationEventDelegate) null;
      this.m_tkAni.animationCompleteDelegate = (tk2dAnimatedSprite.AnimationCompleteDelegate) null;
    }
    this.m_tkAni = (tk2dAnimatedSprite) null;
    this.DirectionIndex = -1;
    this.m_io = (AIObject) null;
    this.IsFlipped = false;
    this.m_bLock = false;
    this.lastDir.Set(1f, 1f, 1f);
  }

  public void resetIO(AIObject io)
  {
    this.reset();
    if ((Object) this.m_io != (Object) null)
      return;
    this.m_io = io;
    // The first tk2dAnimatedSprite on the object or its children becomes the driven sprite.
    // Without one the wrapper stays unbound and originalScale keeps its old value.
    this.m_tkAni = this.m_io.transform.GetComponentInChildren<tk2dAnimatedSprite>();
    if ((Object) this.m_tkAni == (Object) null)
      return;
    this.originalScale = this.m_tkAni.scale;
  }

  public void setActiveRecursively(bool bActive)
  {
    // Needs a bound sprite, since getGO returns null otherwise.
    this.getGO().SetActiveRecursively(bActive);
  }

  public bool IsAnimName(string str)
  {
    if (this.m_aniFlug == str)
      return true;
    return false;
  }

  public GameObject getGO()
  {
    if ((Object) this.m_tkAni != (Object) null)
      return this.m_tkAni.gameObject;
    return (GameObject) null;
  }

  public void StopAll()
  {
    this.lastDir.Set(-1f, -1f, -1f);
    this.DirectionIndex = -1;
    this.m_aniFlug = string.Empty;
    if ((Object) this.m_tkAni != (Object) null)
    {
      // previousFrame -1 makes a later PlayFromFrame(previousFrame + 1) start at frame 0.
      this.m_tkAni.previousFrame = -1;
      this.m_tkAni.Stop();
    }
    this.m_bLock = false;
  }

  /// <summary>
  /// Turns the attack clip toward the agent's current move direction; the target only gates the
  /// call. Returns false for a missing or static target, an unchanged facing, or a missing clip.
  /// Returns true once a new facing was applied, even with no sprite bound.
  /// </summary>
  public bool CrossFade(IsoObject target)
  {
    string clipName = "atk";
    if ((Object) target == (Object) null)
      return false;
    if (target.isStatic())
      return false;
    bool bFlip = false;
    int num = MyUtil.getFaceDirection((this.m_io as AIMan).Agent.MoveDir, ref bFlip);
    if (this.DirectionIndex == num && bFlip == this.IsFlipped)
      return false;
    bool forceRestart = true;
    bool forceStepFromLastAnimationFrame = false;
    // An attack clip that is already running is continued rather than restarted when only the
    // facing changes.
    if (this.m_aniFlug == "atk")
      forceRestart = false;
    this.m_aniFlug = "atk";
    if ((Object) this.m_tkAni != (Object) null)
    {
      (this.m_io as AIMan).Agent.MoveDir.Normalize();
      this.lastDir = (this.m_io as AIMan).Agent.MoveDir;
      // E.g. face index 2 gives clip atk2.
      clipName += num;
      if (this.DirectionIndex != num)
        forceStepFromLastAnimationFrame = true;
      this.DirectionIndex = num;
      this.IsFlipped = bFlip;
      // -1 when the sprite has no animation library or no clip of that name; DirectionIndex and
      // IsFlipped are already updated by then.
      int clipIdByName = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(clipName);
      if (clipIdByName == -1)
        return false;
      // FlipX is applied only from the unmirrored scale, so repeated flipped plays don't toggle
      // the mirror back; an unflipped play restores originalScale.
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      // Same clip, new facing: e.g. run was at frame 4 facing 2 and now faces 3, so run3 starts at
      // frame 5, keeping the step cycle going.
      if (!forceRestart && forceStepFromLastAnimationFrame)
        this.m_tkAni.PlayFromFrame(clipIdByName, this.m_tkAni.previousFrame + 1);
      else
        this.m_tkAni.Play(clipIdByName);
    }
    return true;
  }

  /// <summary>
  /// Reports whether the move direction would now give another face index or flip than the one
  /// shown, without touching the sprite. Null or static targets give false.
  /// </summary>
  public bool IsLookTargetChanged(IsoObject target)
  {
    if ((Object) target == (Object) null)
      return false;
    if (target.isStatic())
      return false;
    bool bFlip = false;
    int num = MyUtil.getFaceDirection((this.m_io as AIMan).Agent.MoveDir, ref bFlip);
    if (this.DirectionIndex != num || bFlip != this.IsFlipped)
      return true;
    return false;
  }

  /// <summary>
  /// Points the agent's move direction from this unit to the target on the ground plane (y cleared)
  /// and reports whether that changes the facing; it plays nothing.
  /// </summary>
  public bool playUnitPosDir(IsoObject target)
  {
    if ((Object) target == (Object) null)
      return false;
    AIMan aiMan = this.m_io as AIMan;
    aiMan.Agent.MoveDir = target.m_CurrentMapLoc - aiMan.m_IO.m_CurrentMapLoc;
    aiMan.Agent.MoveDir.y = 0.0f;
    bool bFlip = false;
    int num = MyUtil.getFaceDirection(aiMan.Agent.MoveDir, ref bFlip);
    if (this.DirectionIndex != num || bFlip != this.IsFlipped)
      return true;
    return false;
  }

  // True when the clip exists and plays.
  public bool Play(string clipName)
  {
    bool forceRestart = true;
    bool forceStepFromLastAnimationFrame = false;
    // Repeating the current name keeps playback continuous. A new name is stored even when no
    // sprite is bound.
    if (this.m_aniFlug == clipName)
      forceRestart = false;
    else
      this.m_aniFlug = clipName;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (clipName == "atk" || clipName == "run" || (clipName == "die" || clipName == "walk") || clipName == "work")
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        int num = this.DirectionIndex;
        aiMan.Agent.MoveDir.Normalize();
        // The facing is recomputed only when the normalized move direction changed since the last
        // computation; otherwise the stored index and flip are reused.
        if ((Vector3) aiMan.Agent.MoveDir != this.lastDir)
        {
          this.lastDir = aiMan.Agent.MoveDir;
          num = MyUtil.getFaceDirection(aiMan.Agent.MoveDir, ref bFlip);
        }
        clipName += num;
        if (this.DirectionIndex != num)
          forceStepFromLastAnimationFrame = true;
        this.DirectionIndex = num;
        this.IsFlipped = bFlip;
      }
      int num1 = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(clipName);
      if (num1 == -1)
        return false;
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      if (!forceRestart && forceStepFromLastAnimationFrame)
        this.m_tkAni.PlayFromFrame(num1, this.m_tkAni.previousFrame + 1);
      else
        this.m_tkAni.Play(num1);
      return true;
    }
    return false;
  }

  /// <summary>
  /// Like Play(string), but the facing comes from dir and is always recomputed, lastDir is left
  /// alone, and social is also directional. A missing clip returns silently.
  /// </summary>
  public void Play(string clipName, Vector3 dir)
  {
    bool forceRestart = true;
    bool forceStepFromLastAnimationFrame = false;
    if (this.m_aniFlug == clipName)
      forceRestart = false;
    else
      this.m_aniFlug = clipName;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (clipName == "atk" || clipName == "run" || (clipName == "die" || clipName == "walk") || (clipName == "work" || clipName == "social"))
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        int faceDirection = MyUtil.getFaceDirection(dir, ref bFlip);
        clipName += faceDirection;
        if (this.DirectionIndex != faceDirection)
          forceStepFromLastAnimationFrame = true;
        this.DirectionIndex = faceDirection;
        this.IsFlipped = bFlip;
      }
      int num = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(clipName);
      if (num == -1)
        return;
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      if (!forceRestart && forceStepFromLastAnimationFrame)
        this.m_tkAni.PlayFromFrame(num, this.m_tkAni.previousFrame + 1);
      else
        this.m_tkAni.Play(num);
    }
  }

  /// <summary>
  /// Same as the Vector3 overload, with the facing taken from a direction number through the int
  /// overload of getFaceDirection.
  /// </summary>
  public void Play(string clipName, int dir)
  {
    bool forceRestart = true;
    bool forceStepFromLastAnimationFrame = false;
    if (this.m_aniFlug == clipName)
      forceRestart = false;
    else
      this.m_aniFlug = clipName;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (clipName == "atk" || clipName == "run" || (clipName == "die" || clipName == "walk") || (clipName == "work" || clipName == "social"))
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        int faceDirection = MyUtil.getFaceDirection(dir, ref bFlip);
        clipName += faceDirection;
        if (this.DirectionIndex != faceDirection)
          forceStepFromLastAnimationFrame = true;
        this.DirectionIndex = faceDirection;
        this.IsFlipped = bFlip;
      }
      int num = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(clipName);
      if (num == -1)
        return;
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      if (!forceRestart && forceStepFromLastAnimationFrame)
        this.m_tkAni.PlayFromFrame(num, this.m_tkAni.previousFrame + 1);
      else
        this.m_tkAni.Play(num);
    }
  }

  /// <summary>
  /// Adjusts mirroring for atk or run and plays only when the face index changed; the new
  /// directional clip then continues from the frame after previousFrame. With an unchanged facing,
  /// or any other name, it only updates the mirroring and m_aniFlug.
  /// </summary>
  public void play_atkOnly(string clipName)
  {
    bool flag1 = false;
    bool flag2 = false;
    int clipId;
    if (this.m_aniFlug == clipName)
      flag1 = false;
    else
      this.m_aniFlug = clipName;
    int num1 = this.DirectionIndex;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (clipName == "atk" || clipName == "run")
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        aiMan.Agent.MoveDir.Normalize();
        if ((Vector3) aiMan.Agent.MoveDir != this.lastDir)
        {
          this.lastDir = aiMan.Agent.MoveDir;
          num1 = MyUtil.getFaceDirection(aiMan.Agent.MoveDir, ref bFlip);
        }
        if (this.DirectionIndex != num1)
          flag2 = true;
        this.DirectionIndex = num1;
        this.IsFlipped = bFlip;
      }
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      if (!flag1 && flag2)
      {
        clipName += num1;
        if ((bool) ((Object) this.m_tkAni.anim))
          clipId = this.m_tkAni.anim.GetClipIdByName(clipName);
        else
          clipId = -1;
        int num3 = clipId;
        if (num3 == -1)
          return;
        this.m_tkAni.PlayFromFrame(num3, this.m_tkAni.previousFrame + 1);
      }
    }
  }

  /// <summary>
  /// Plays by library id with no facing, mirroring or m_aniFlug update.
  /// </summary>
  public void Play(int clipId)
  {
    if ((Object) this.m_tkAni != (Object) null)
    {
      this.m_tkAni.Play(clipId);
    }
  }

  /// <summary>
  /// Makes the same directional choice as Play(string), then shows the chosen frame and pauses.
  /// </summary>
  public void PlayOneFrame(string str, int frame)
  {
    bool forceRestart = true;
    bool forceStepFromLastAnimationFrame = false;
    if (this.m_aniFlug == str)
      forceRestart = false;
    else
      this.m_aniFlug = str;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (str == "atk" || str == "run" || (str == "die" || str == "walk") || str == "work")
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        int num = this.DirectionIndex;
        aiMan.Agent.MoveDir.Normalize();
        if ((Vector3) aiMan.Agent.MoveDir != this.lastDir)
        {
          this.lastDir = aiMan.Agent.MoveDir;
          num = MyUtil.getFaceDirection(aiMan.Agent.MoveDir, ref bFlip);
        }
        str += num;
        if (this.DirectionIndex != num)
          forceStepFromLastAnimationFrame = true;
        this.DirectionIndex = num;
        this.IsFlipped = bFlip;
      }
      int num1 = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(str);
      if (num1 == -1)
        return;
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      // Shows a single frame and holds it. Call ResumeAni to continue.
      this.m_tkAni.PlayFromFrame(num1, frame);
      this.m_tkAni.Pause();
    }
  }

  /// <summary>
  /// Like PlayOneFrame, with the facing taken from a direction number instead of the move
  /// direction; lastDir is not touched.
  /// </summary>
  public void PlayOneFrameIndex(string str, int frame, int index)
  {
    bool flag1 = false;
    bool flag2 = false;
    if (this.m_aniFlug == str)
      flag1 = false;
    else
      this.m_aniFlug = str;
    if ((Object) this.m_tkAni != (Object) null)
    {
      bool bFlip = false;
      if (str == "atk" || str == "run" || (str == "die" || str == "walk") || str == "work")
      {
        bFlip = this.IsFlipped;
        AIMan aiMan = this.m_io as AIMan;
        int faceDirection = MyUtil.getFaceDirection(index, ref bFlip);
        str += faceDirection;
        if (this.DirectionIndex != faceDirection)
          flag2 = true;
        this.DirectionIndex = faceDirection;
        this.IsFlipped = bFlip;
      }
      int num = !(bool) ((Object) this.m_tkAni.anim) ? -1 : this.m_tkAni.anim.GetClipIdByName(str);
      if (num == -1)
        return;
      if (bFlip)
      {
        if (this.m_tkAni.scale == this.originalScale)
          this.m_tkAni.FlipX();
      }
      else if (this.originalScale != this.m_tkAni.scale)
        this.m_tkAni.scale = this.originalScale;
      this.m_bLock = false;
      this.m_tkAni.PlayFromFrame(num, frame);
      this.m_tkAni.Pause();
    }
  }

  public void ResumeAni()
  {
    if ((Object) this.m_tkAni == (Object) null)
      return;
    this.m_tkAni.Resume();
    this.DirectionIndex = -1;
  }

  public void SetAlpha(float alpha)
  {
    if ((Object) this.m_tkAni == (Object) null)
      return;
    Color color = this.m_tkAni.color;
    color.a = alpha;
    this.m_tkAni.color = color;
  }

  public float getAlpha()
  {
    // Reports fully opaque (1) when no sprite is bound.
    if ((Object) this.m_tkAni != (Object) null)
      return this.m_tkAni.color.a;
    return 1f;
  }

  /// <summary>
  /// Length in seconds of the current clip: frame count over fps, e.g. 12 frames at 8 fps gives 1.5
  /// s. Returns 0 when unbound.
  /// </summary>
  public float GetCurrentAnimationLength()
  {
    if ((Object) this.m_tkAni == (Object) null)
      return 0.0f;
    float num1 = (float) this.m_tkAni.anim.clips[this.m_tkAni.clipId].frames.Length;
    return num1 / this.m_tkAni.anim.clips[this.m_tkAni.clipId].fps;
  }

  /// <summary>
  /// Maps the facing to a slot from 0 to 5. Unmirrored faces 1, 2, 3 give 0, 1, 2, and mirrored
  /// ones give 5, 4, 3. Any other index, such as -1, gives 0.
  /// </summary>
  public int getAniIndex()
  {
    int num = 0;
    if (!this.IsFlipped)
    {
      switch (this.DirectionIndex)
      {
        case 1:
          num = 0;
          break;
        case 2:
          num = 1;
          break;
        case 3:
          num = 2;
          break;
      }
    }
    else
    {
      switch (this.DirectionIndex)
      {
        case 1:
          num = 5;
          break;
        case 2:
          num = 4;
          break;
        case 3:
          num = 3;
          break;
      }
    }
    return num;
  }

  // Counts fixed steps while a state waits on the current clip (Caught and Spawn states count it
  // up to DelayMax).
  public int DelayCounter;
  // Set false while a unit flies (sphere move), when its depth is no longer offset from the ground.
  public bool SetDepthBias = true;
  private Vector3 lastVelocityPos;

  // Frames of the current clip: a wait of one step per frame lasts as long as the clip.
  public int DelayMax
  {
    get
    {
      // Returns 0 when unbound, without a library, or when clipId falls outside the clip array.
      if ((Object) this.m_tkAni == (Object) null || !(bool) ((Object) this.m_tkAni.anim) || this.m_tkAni.clipId < 0 || this.m_tkAni.clipId >= this.m_tkAni.anim.clips.Length)
        return 0;
      return this.m_tkAni.anim.clips[this.m_tkAni.clipId].frames.Length;
    }
  }

  public bool HaveIdleAni
  {
    // True when the bound sprite's library holds a clip named idle_battle.
    get { return (bool) ((Object) this.m_tkAni) && (bool) ((Object) this.m_tkAni.anim) && this.m_tkAni.anim.GetClipIdByName("idle_battle") != -1; }
  }

  public tk2dAnimatedSprite m_AnimFromGroup
  {
    get { return this.m_tkAni; }
  }

  public Transform transform
  {
    // Null when no sprite is bound.
    get { return this.getGO()?.transform; }
  }

  // The sprite is (re)taken from the object's children, e.g. when its render object is added.
  public void InitAnimation(AIObject io) { this.resetIO(io); }
  public void OnSetStartupAnime(AIObject io) { this.resetIO(io); }
  public void get_mm_Ani(AIObject io) { this.resetIO(io); }
  public void SetTextureParam(AIObject io) { this.resetIO(io); }
  public void SetAnimInfo(AIObject io) { this.resetIO(io); }

  // Forgets the clip and the facing, so the next Play starts from the first frame.
  public void ResetState() { this.StopAll(); }
  public void ResetAnimation() { this.StopAll(); }
  public void StopMove() { this.StopAll(); }

  // Restarts clipName from its first frame with the current facing (callers use it when
  // clipName already plays).
  public void ResetState(string clipName)
  {
    // Clearing m_aniFlug makes Play treat the name as new, so it goes through Play(clipId) rather
    // than continuing from previousFrame.
    this.m_aniFlug = string.Empty;
    this.Play(clipName);
  }
  public void ResetCrossFade(string clipName) { this.ResetState(clipName); }
  public void StopCallAni(string clipName) { this.ResetState(clipName); }
  public void RestoreAni2(string clipName = "run") { this.ResetState(clipName); }
  public void Rewind(string clipName) { this.ResetState(clipName); }

  // The next Play recomputes the facing from the move direction.
  public void ResetBlends() { this.lastDir.Set(-1f, -1f, -1f); }
  public void ResetMoveDir() { this.lastDir.Set(-1f, -1f, -1f); }

  // The next Play of the same clip restarts it, facing the new target.
  public void ResetAniTarget() { this.m_aniFlug = string.Empty; }

  public bool AnimWaitRequestTestFromTarget(IsoObject target) { return this.IsLookTargetChanged(target); }

  /// <summary>
  /// Compares with the last requested base name only; it does not search the clip library.
  /// </summary>
  public bool IsClipExist(string clipName) { return this.IsAnimName(clipName); }

  public bool IsPlaying(string clipName)
  {
    // True when clipName is the last requested base name and the sprite reports its current clip
    // as playing.
    return (Object) this.m_tkAni != (Object) null && this.IsAnimName(clipName) && this.m_tkAni.IsPlaying(this.m_tkAni.anim.clips[this.m_tkAni.clipId].name);
  }

  public void EnableCrossFade(string clipName) { this.Play(clipName); }
  public void SetAniSetting(string clipName) { this.Play(clipName); }
  public void PlayOneFrameEventOneTime(string clipName) { this.Play(clipName); }
  public void PlayDieAnimation() { this.Play("die"); }
  public void SetIdleAni() { this.Play("stand"); }
  public void Stand() { this.Play("stand"); }

  // Turns the worker's social clip toward its move direction.
  public void FaceAgentForward() { this.Play("social", (this.m_io as AIMan).Agent.MoveDir); }

  public void EnableAutomaticAnimation()
  {
    this.m_bLock = false;
    if ((Object) this.m_tkAni != (Object) null)
      this.m_tkAni.Resume();
  }

  public void RestoreAni() { this.EnableAutomaticAnimation(); }
  public void ReleaseAni() { this.ResumeAni(); }

  // Holds the first frame of clipName until ReleaseAni.
  public void FreezeAni(string clipName) { this.PlayOneFrame(clipName, 0); }

  /// <summary>
  /// true also forgets name and facing through StopAll; false only stops the sprite.
  /// </summary>
  public void StopAni(bool bAll)
  {
    if (bAll)
      this.StopAll();
    else if ((Object) this.m_tkAni != (Object) null)
      this.m_tkAni.Stop();
  }

  // false holds the running clip where it is (a death in a quick session), true lets it run on.
  public void SetLoop(bool bLoop)
  {
    if ((Object) this.m_tkAni == (Object) null)
      return;
    if (bLoop)
      this.m_tkAni.Resume();
    else
      this.m_tkAni.Pause();
  }

  // Playback speed of the current clip: 0 holds it, 1 is the clip's own fps, 2 twice as fast.
  public void SetLoop(float speed)
  {
    if ((Object) this.m_tkAni == (Object) null || !(bool) ((Object) this.m_tkAni.anim) || this.m_tkAni.clipId < 0 || this.m_tkAni.clipId >= this.m_tkAni.anim.clips.Length)
      return;
    // E.g. a 10 fps clip at speed 0.5 runs at 5 fps.
    this.m_tkAni.ClipFps = this.m_tkAni.anim.clips[this.m_tkAni.clipId].fps * speed;
  }

  public void Set_m_fAniSpeed(float speed) { this.SetLoop(speed); }

  /// <summary>
  /// Jumps the current clip to frame and holds it there until resumed.
  /// </summary>
  public void SetAnimFrame(int frame)
  {
    if ((Object) this.m_tkAni == (Object) null)
      return;
    this.m_tkAni.PlayFromFrame(this.m_tkAni.clipId, frame);
    this.m_tkAni.Pause();
  }

  // Tints the sprite: 1 is its own colour, 0.5 half dark, 0 black; alpha is kept.
  public void ChangeColor(float c)
  {
    if ((Object) this.m_tkAni == (Object) null)
      return;
    this.m_tkAni.color = new Color(c, c, c, this.m_tkAni.color.a);
  }

  public void ResetAlpha() { this.SetAlpha(1f); }

  // Dissolve amount of the sprite: 0 shows it whole, 1 dissolves it away (as alpha).
  public void SetTextureDissolveNoise(float amount) { this.SetAlpha(1f - amount); }

  // Stops the unit's jump scale-up/down.
  public void StopProceedUpDown()
  {
    if ((Object) this.m_io != (Object) null && (Object) this.m_io.m_IO != (Object) null)
      this.m_io.m_IO.StopCoroutine("UnitScaleUpDown");
  }

  public float GetAniTime() { return this.GetCurrentAnimationLength(); }
  public float mpq() { return this.GetCurrentAnimationLength(); }
  public int mpo() { return this.getAniIndex(); }

  // Velocity of the sprite (world units per second, x and y) since the previous call.
  public Vector2 GetVlocity()
  {
    // The first call measures from the origin, since lastVelocityPos starts at zero. A zero or
    // negative frame time gives zero.
    if ((Object) this.m_tkAni == (Object) null || Time.deltaTime <= 0f)
      return Vector2.zero;
    Vector3 pos = this.m_tkAni.transform.position;
    // E.g. a 0.5 unit move in x over 0.02 s gives 25 units per second.
    Vector3 v = (pos - this.lastVelocityPos) / Time.deltaTime;
    this.lastVelocityPos = pos;
    return new Vector2(v.x, v.y);
  }

  public void PlaySound(Sound_Index sound, float volume)
  {
    if (!UIStaticData.m_bSoundOn || (Object) this.m_tkAni == (Object) null)
      return;
    // The clip is fetched through ABundleLoader from the sound bundle under the lower-case enum
    // name. PlayClipAtPoint then plays it once at the sprite's position.
    AudioClip clip = (AudioClip) ABundleLoader.Load("sound", sound.ToString().ToLower(), typeof (AudioClip));
    if ((Object) clip != (Object) null)
      AudioSource.PlayClipAtPoint(clip, this.m_tkAni.transform.position, volume);
  }
}
