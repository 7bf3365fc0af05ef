/*
 * Records an attack as a queue of state commands and plays such a queue back, through one
 * StateCommandQueue component kept on the game manager's object. To record, the enemy player
 * record is set first with SetSaveTempEnemyData. StartRecording then creates or reuses the queue
 * and stores that record in its replay data, and Add appends commands while not in replay mode. To
 * play back, SetData replaces the queue with a fresh one holding the given data, and Play and the
 * speed, pause and time accessors work on it. Most calls do nothing, or return zero or false, when
 * no queue exists.
 */
using System.Collections;
using GameProtocol;
// The enemy player record the replay data holds (__nc3cc23dd4a7202e19f344b6a.__ndbc1b4c900ffe48d575b5da5).
using __n907fc8ee5625eb4ce539e155 = GameProtocol.SNPlayer;
using UnityEngine;

public partial class ReplayManager : MonoBehaviour
{
  private const float m_Version = 1f;
  private StateCommandQueue m_Queue;
  // The enemy player of the next recording, set by SetSaveTempEnemyData and used once.
  private __n907fc8ee5625eb4ce539e155 m_TempEnemy;
  private static ReplayManager _Instance;
  public ulong m_AttackerId;
  public ulong m_DefenserId;
  private float m_CurVersion;

  /// <summary>
  /// Looked up on MyGameManager's object on first use and added there if absent; later calls reuse
  /// the cached component.
  /// </summary>
  public static ReplayManager Instance
  {
    get
    {
      if ((Object) ReplayManager._Instance == (Object) null)
      {
        ReplayManager._Instance = ((Component) MyGameManager.instance).gameObject.GetComponent<ReplayManager>();
        if ((Object) ReplayManager._Instance == (Object) null)
          ReplayManager._Instance = ((Component) MyGameManager.instance).gameObject.AddComponent<ReplayManager>();
      }
      return ReplayManager._Instance;
    }
  }

  public void Start()
  {
  }

  public void SetSaveTempEnemyData(__n907fc8ee5625eb4ce539e155 ddata)
  {
    this.m_TempEnemy = ddata;
  }

  /// <summary>
  /// Throws when no queue exists, unlike the accessors further down, which fall back to a default.
  /// </summary>
  public __n907fc8ee5625eb4ce539e155 GetEnemyData()
  {
    if ((Object) this.m_Queue == (Object) null)
      throw new System.Exception();
    return this.m_Queue.m_ReplayData.__ndbc1b4c900ffe48d575b5da5;
  }

  public __nc3cc23dd4a7202e19f344b6a GetReplayData()
  {
    if ((Object) this.m_Queue == (Object) null)
      throw new System.Exception();
    return this.m_Queue.m_ReplayData;
  }

  /// <summary>
  /// Only allowed in attack mode. SetSaveTempEnemyData must come first: the missing-enemy check
  /// runs after the queue has already started recording. The stored enemy is used up here, so the
  /// next recording needs a new one.
  /// </summary>
  public void StartRecording()
  {
    if (!MyGameManager.instance.m_ActivePlayer.m_UserBase.IsAttackMode())
      throw new System.Exception();
    if ((Object) this.m_Queue == (Object) null)
      this.m_Queue = ((Component) MyGameManager.instance).gameObject.AddComponent<StateCommandQueue>();
    this.m_Queue.StartRecording();
    if (this.m_TempEnemy == null)
      throw new System.Exception();
    this.m_Queue.m_ReplayData.__ndbc1b4c900ffe48d575b5da5 = this.m_TempEnemy;
    this.m_TempEnemy = (__n907fc8ee5625eb4ce539e155) null;
    this.m_AttackerId = MyGameManager.instance.m_ActivePlayer.m_UserBase.GetAttackerId();
    this.m_DefenserId = MyGameManager.instance.m_ActivePlayer.m_UserBase.GetDefenderId();
  }

  /// <summary>
  /// Destroying the queue discards whatever replay data it holds, recorded or loaded, and any
  /// pending enemy record is dropped as well.
  /// </summary>
  public void ClearRecordingData()
  {
    if ((Object) this.m_Queue != (Object) null)
    {
      Object.Destroy((Object) this.m_Queue);
      this.m_Queue = (StateCommandQueue) null;
    }
    this.m_TempEnemy = (__n907fc8ee5625eb4ce539e155) null;
  }

  /// <summary>
  /// Needs a queue from StartRecording or SetData, because there is no null check here.
  /// </summary>
  public void EndRecording()
  {
    this.m_Queue.EndRecording();
  }

  /// <summary>
  /// Commands are refused in replay mode, so the commands being played back are not added to the
  /// queue again.
  /// </summary>
  public bool Add(__n14c85afd45ee6028313acea4 command)
  {
    if (MyGameManager.instance.m_ActivePlayer.m_UserBase.IsReplayMode())
      return false;
    if ((Object) this.m_Queue == (Object) null)
      return false;
    this.m_Queue.Add(command);
    return true;
  }

  public bool Remove(__n14c85afd45ee6028313acea4 sc)
  {
    if ((Object) this.m_Queue == (Object) null)
      return false;
    return this.m_Queue.Remove(sc);
  }

  public bool IsLastQueueMove(ulong id)
  {
    if ((Object) this.m_Queue == (Object) null)
      return false;
    return this.m_Queue.IsLastQueueMove(id);
  }

  public bool IsLastQueueFly(ulong id)
  {
    if ((Object) this.m_Queue == (Object) null)
      return false;
    return this.m_Queue.IsLastQueueFly(id);
  }

  public float GetCurETime()
  {
    if ((Object) this.m_Queue == (Object) null)
      return 0.0f;
    return this.m_Queue.GetCurETime();
  }

  /// <summary>
  /// With no queue it yields a single null and ends, so a coroutine running it still finishes
  /// normally.
  /// </summary>
  public IEnumerator Play()
  {
    if ((Object) this.m_Queue == (Object) null)
    {
      yield return (object) null;
      yield break;
    }
    yield return (object) this.m_Queue.Play();
  }

  public float GetPlayElapsedTime()
  {
    if ((Object) this.m_Queue == (Object) null)
      return 0.0f;
    return this.m_Queue.m_fCurPlayElapsedTime;
  }

  public float GetReplayStartTime()
  {
    if ((Object) this.m_Queue == (Object) null)
      return 0.0f;
    return this.m_Queue.m_fReplayStartTime;
  }

  public void SetPlaySpeed(float fspeed)
  {
    if ((Object) this.m_Queue == (Object) null)
      return;
    this.m_Queue.m_Speed = fspeed;
  }

  public void SetPause(bool bPause)
  {
    if ((Object) this.m_Queue == (Object) null)
      return;
    this.m_Queue.m_bPlayPause = bPause;
  }

  /// <summary>
  /// Any existing queue is destroyed and a fresh component is added before the data is set, so the
  /// old queue's speed, pause and elapsed time are not carried over. Unity destroys the old
  /// component only at the end of the frame, so for that frame both sit on the object.
  /// </summary>
  public void SetData(__nc3cc23dd4a7202e19f344b6a data)
  {
    if ((Object) this.m_Queue != (Object) null)
    {
      Object.Destroy((Object) this.m_Queue);
      this.m_Queue = (StateCommandQueue) null;
    }
    if ((Object) this.m_Queue == (Object) null)
      this.m_Queue = ((Component) MyGameManager.instance).gameObject.AddComponent<StateCommandQueue>();
    this.m_Queue.m_ReplayData = data;
  }
}
