/*
 * Records the command packets of a play session, timed from its start, and replays them later as a
 * coroutine. StartRecording must run before Add or EndRecording, since it creates both
 * m_ReplayData and m_Dic; in challenge mode these three return at once and nothing is recorded.
 * Each packet goes into the ordered list in m_ReplayData, which Play walks, and into a
 * per-stateKey list in m_Dic. IsLastQueueMove and IsLastQueueFly read that per-key list to check
 * one object's latest command. Play drives Time.timeScale and the PeldeRixTime speed from m_Speed,
 * and Stop sets both back to 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class StateCommandQueue : MonoBehaviour {

    /// <summary>
    /// The next list position Play will run. Start sets it to 0 and Play does not reset it, so a
    /// second Play resumes where the previous one stopped.
    /// </summary>
    int m_CurrentIndex;
    /// <summary>
    /// Time.time when recording began; GetCurETime measures from this value.
    /// </summary>
    float m_StartTime;
    public ReplayData m_ReplayData;
    Dictionary<UInt64, List<CommandPacket>> m_Dic;
    public float m_fCurPlayElapsedTime; 

    [NonSerialized]
    public float m_fReplayStartTime;

    public bool m_bPlayPause = false;
    public float m_Speed = 1.0f;

    // Use this for initialization
    public void Start ()
    {
        m_Speed = 1.0f;
        m_CurrentIndex = 0;
    }

    /// <summary>
    /// Clamps to the range 1 to 4, so 0.5 becomes 1 and 6 becomes 4. A running Play applies the new
    /// value after its next command.
    /// </summary>
    public void SetSpeed(float speed)
    {
        if (speed < 1.0f)
            speed = 1.0f;

        if (speed > 4.0f)
            speed = 4.0f;

        m_Speed = speed;
    }

    public void StartRecording()
    {
        // 리플레이 방지
        if (MyGameManager.instance.m_ActivePlayer.user.isChallenge())
            return;

        m_Dic = new Dictionary<UInt64, List<CommandPacket>>();

        m_ReplayData = new ReplayData();
        m_StartTime = (float)Time.time;
        CommandPacket packet = new CommandPacket();
        packet.command = 12;
        ReplayManager.Instance.Add(packet);
    }

    public void EndRecording()
    {
        // 리플레이 방지
        if (MyGameManager.instance.m_ActivePlayer.user.isChallenge())
            return;

        // Total length of the session, which Play waits out after the last command.
        m_ReplayData.time = GetCurETime();
    }

    public void Add(CommandPacket sc)
    {
        // 리플레이 방지
        if (MyGameManager.instance.m_ActivePlayer.user.isChallenge())
            return;

        // A time of zero counts as unset and is stamped with the time elapsed since
        // StartRecording.
        if (sc.time == 0.0f)
        {
            sc.time = GetCurETime();
        }

        m_ReplayData.list.Add(sc);

        if (m_Dic.ContainsKey(sc.stateKey) == false)
        {
            List<CommandPacket> list = new List<CommandPacket>();
            list.Add(sc);
            m_Dic.Add(sc.stateKey, list);
        }
        else
        {
            List<CommandPacket> list;
            m_Dic.TryGetValue(sc.stateKey, out list);
            list.Add(sc);
        }

    }

    /// <summary>
    /// Removes the packet from the ordered list only. It stays in its m_Dic list, so the
    /// last-command checks still see it.
    /// </summary>
    public bool Remove(CommandPacket sc)
    {
        return m_ReplayData.list.Remove(sc);
    }

    public float GetCurETime()
    {
        float curTime = (float)Time.time - m_StartTime;
        return curTime;
    }

    /// <summary>
    /// Stopping the coroutines ends any running Play, which would otherwise leave its speeds in
    /// place.
    /// </summary>
    public void Stop()
    {
        StopAllCoroutines();
        Time.timeScale = 1.0f;
        PeldeRixTime.instance.m_Speed = 1.0f;
    }

    public int GetCount()
    {
        return (int)m_ReplayData.list.Count;
    }

    public List<CommandPacket> GetList()
    {
        return m_ReplayData.list;
    }

    /// <summary>
    /// True only when the latest command recorded for id is MOVE. Returns false when nothing is
    /// recorded for id or in challenge mode.
    /// </summary>
    public bool IsLastQueueMove(UInt64 id)
    {
        if (MyGameManager.instance.m_ActivePlayer.user.isChallenge())
            return false;

        if (m_ReplayData.list.Count == 0)
            return false;

        if (m_Dic.ContainsKey(id) == false)
        {
            return false;
        }

        List<CommandPacket> list;
        m_Dic.TryGetValue(id, out list);

        if (list.Count == 0)
        {
            return false;
        }

        CommandPacket sc = list[list.Count - 1];

        StateCommandEnum type = (StateCommandEnum)sc.command;
        if (type == StateCommandEnum.MOVE)
            return true;

        return false;
    }


    public bool IsLastQueueFly(UInt64 id)
    {
        if (m_ReplayData.list.Count == 0)
            return false;

        if (m_Dic.ContainsKey(id) == false)
        {
            return false;
        }

        List<CommandPacket> list;
        m_Dic.TryGetValue(id, out list);

        if (list.Count == 0)
        {
            return false;
        }

        CommandPacket sc = list[list.Count - 1];

        StateCommandEnum type = (StateCommandEnum)sc.command;
        if (type == StateCommandEnum.FLY)
            return true;

        return false;
    }

    /// <summary>
    /// Always returns false, so Play never holds after a command.
    /// </summary>
    bool MustWait(CommandPacket command)
    {
        return false;
    }

    /// <summary>
    /// Plays commands in list order from m_CurrentIndex, timed by PeldeRixTime rather than
    /// Time.time, and sets both speeds to m_Speed.
    /// </summary>
    public IEnumerator Play()
    {
        m_fCurPlayElapsedTime = 0;

        PeldeRixTime.instance.m_Speed = m_Speed;
        Time.timeScale = m_Speed;

        float tot_curTime = PeldeRixTime.instance.m_Time;
        m_fReplayStartTime = tot_curTime;

        float add = 0;
        while (m_CurrentIndex < m_ReplayData.list.Count)
        {
            // While paused, whether by this queue or by PeldeRixTime, the current command is
            // neither timed nor run.
            if (m_bPlayPause || PeldeRixTime.instance.m_bPause == true)
            {
                yield return new WaitForEndOfFrame();
                continue;
            }

            CommandPacket command = m_ReplayData.list[m_CurrentIndex];

            float elapsed = PeldeRixTime.instance.m_Time - tot_curTime;
            m_fCurPlayElapsedTime = elapsed;

            // Commands with a time of 0 or less run at once, without waiting.
            if (command.time > 0.0f)
            {
                // For example, a command at 3.0 waits until 3.0 seconds of PeldeRixTime have passed
                // since the start.
                while (elapsed + add < command.time)
                {
                    yield return null;
                    elapsed = PeldeRixTime.instance.m_Time - tot_curTime;
                }
            }

            StateCommand.DoAction(command);

            while (MustWait(command))
                yield return null;

            m_CurrentIndex++;
            // Reapplies m_Speed when SetSpeed changed it during playback.
            if (PeldeRixTime.instance.m_Speed != m_Speed)
            {
                PeldeRixTime.instance.m_Speed = m_Speed;
                Time.timeScale = m_Speed;
            }
        }

        float curT = PeldeRixTime.instance.m_Time - tot_curTime;

        // For example, with a recorded length of 60 and the last command done at 55 seconds, the
        // coroutine waits 5 more seconds. WaitForSeconds counts scaled time.
        float t = m_ReplayData.time - curT;
        if (t > 0.0f)
        {
            yield return new WaitForSeconds(t);
        }

        PeldeRixTime.instance.m_Speed = 1.0f;
        Time.timeScale = 1.0f;

    }

    /// <summary>
    /// Walks the list like Play but ignores PeldeRixTime entirely: only m_bPlayPause pauses it and
    /// only Time.timeScale is set.
    /// </summary>
    public IEnumerator Play_old()
    {
        m_fCurPlayElapsedTime = 0;
        Time.timeScale = m_Speed;

        // PeldeRixTime 기준이 아니라 유니티 시간 기준으로 동작함 
        float tot_curTime =  (float)Time.time;
        m_fReplayStartTime = tot_curTime;

        float add = 0;
        while (m_CurrentIndex < m_ReplayData.list.Count)
        {
            if (m_bPlayPause == true)
            {
                yield return new WaitForEndOfFrame();
                continue;
            }

            CommandPacket command = m_ReplayData.list[m_CurrentIndex];

            float elapsed =  (float)Time.time - tot_curTime;
            m_fCurPlayElapsedTime = elapsed;

            if (command.time > 0.0f)
            {
                // Besides waiting for the command's time, this also waits while no time has passed
                // since the start, so no timed command runs on the first frame.
                while (elapsed + add < command.time || elapsed <= 0.0f)
                {
                    yield return null;
                    elapsed =  (float)Time.time - tot_curTime;
                }
            }

            StateCommand.DoAction(command);

            while (MustWait(command))
                yield return null;

            m_CurrentIndex++;
            if (Time.timeScale != m_Speed)
            {
                Time.timeScale = m_Speed;
            }
        }

        float curT = (float)Time.time - tot_curTime;

        float t = m_ReplayData.time - curT;
        if (t > 0.0f)
        {
            yield return new WaitForSeconds(t);
        }

        Time.timeScale = 1.0f;

    }
}
