#region USING

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#endregion // USING

// 기본적인 몬스터의 AI.

public partial class AIMan : AIObject
{
    #region INIT_FUNCTION

    public enum AIManStates
    {
        // Spawn Wait.
        SpawnWaitFromServer = 0,

        // 스폰.
        Spawn = 1,

        // 조종중.
        Cursor = 2,

        // IDLE.. Delay 후 주변탐색후 이동.
        Idle = 3,

        // 이동중이다. 목표가없다.
        Move = 4,

        // IDLE, MOVE 중이나. 적을 찾고있는상태.
        SearchEnemy = 5,

        // 공격중. 
        ShortAttack = 6,

        // 원거리 공격중.
        LongAttack = 7,

        // 죽었다.
        Dead = 8,

        // 디스폰.
        Despawn = 9,

        // 가만히 서있다가, 조금 이동하는 상태.
        IdleMove = 10,

        // 포획된 상태. 아무일도 못한다. 대기!
        Caught = 11,

        // 시뮬레이션 버젼...
        SimIdle = 12,
        SimMove = 13,

        // CLIENT형 유닛용. 근거리 공격중.
        SimShortAttack = 14,
        SimLongAttack = 15,
        SimDead = 16,

        IdleFly = 17,
        Fly = 18,
        SimFly = 19,

        WaitBoss = 20,  // 보스의 세레모니를 볼 동안 기다림.

        WorkerDo = 21,
        MoveToWork = 22,
        WorkEnd = 23,
        // Worker 가 일정시간 방구석에 쳐박혀 있으면 에너미도 사라짐.
        Disappear = 24,

        // 이 유닛만의 기능을 수행중. 명시적인 Stop 명령이 날아오기전까지 다른상태로 변하지않음.
        ManualOrdered = 25,
        ReturnToBase = 26,

        SkillExecute = 27,
        SkillRun,

        // 유저들간 사교중... 
        Social = 29,

        // Server deley / lagging.
        Frozen = 30,

        SimSkillExecute = 31,
        SimReturnToBase = 32,

        // On Wall
        IdleMoveOnWall = 33,
        MoveOnWall = 34,
        SimMoveOnWall = 35,
        SimIdleMoveOnWall = 36,

        SkillDelayDie = 37,

        MoveForceAfterCalPath = 38,

        TutorialIdle = 39,
        Sleep = 40,
        EndWar = 41,

        WakeUp = 42,

        GotoShelter = 43,
        Polymorphed = 44,

        // Salute
        MoveToSalute = 45,
        Salute = 46,

        // Train
        MoveToTrain = 47,
        FlyToTrain = 48,
        Train = 49,

        DemoRotate = 50,

        // Worker reactions to events, and a death seen by an observer; AIWorker counts the first
        // four as idle.
        Fear = 51,
        EventOccuredRunAway = 52,
        NaturalCalamityOccuredRunAway = 53,
        GachaMachineRevolve = 54,
        ObserverDead = 55,
    };

    #endregion // INIT_FUNCTION

    #region Effect Anim

    // 화면 중앙을 향해 회전하며 포물선으로 날아간다.
    public IEnumerator ThrowToScreenCenter()
    {
        // Flight is planned on the ground plane: both ends are pinned to the object layer height
        // so distance and travel time ignore height.
        Vector3 goal_pos = MyScreen.ins.GetCenterWorldPos(100f);
        float ground_height = IsoMapManager.instance.m_IsoObjectManager.GetLayerHeight(IsoMapManager.m_ObjectLayer);
        goal_pos.y = ground_height;

        Vector3 start_pos = transform.position;
        start_pos.y = goal_pos.y;
        transform.position = start_pos;

        Vector3 diff = goal_pos - transform.position;
        diff.y = 0f;

        float speed = 800f;
        float distance = diff.magnitude;
        // At 800 units per second, a 1600-unit ground distance gives a 2 second flight, so 1
        // second up and 1 second down.
        float fly_time = distance / speed;

        float half_time = fly_time / 2f;
        float gravity = 6f;
        float max_scale = 2f;
        float scale = 1f;
        // Initial upward speed is gravity times half the flight time, so the jump peaks at
        // mid-flight and returns to zero height at the goal, e.g. 6 * 1 = 6 for a 2 second flight.
        float velocity = half_time * gravity;
        float offset_z = 0f;
        float jump_height = 0f;
        Vector3 cur_pos = transform.position;
        float height_scale = 1020f;
        bool loop = true;
        float angle = 0f;

        while (loop)
        {
            Vector3 target_pos = goal_pos;
            // The position written last frame includes the drawn height offset; the ground track
            // is restored here before steering and moving.
            transform.position = cur_pos;
            transform.LookAt(target_pos);

            Vector3 remain = cur_pos - target_pos;
            remain.y = 0f;
            float remain_distance = remain.magnitude;

            velocity = velocity - gravity * Time.deltaTime;
            jump_height = jump_height + velocity * Time.deltaTime;

            scale = scale + Time.deltaTime;
            if (scale > max_scale)
            {
                scale = max_scale;
            }
            transform.localScale = new Vector3(scale, scale, scale);

            offset_z = jump_height * height_scale * 0.7f;

            // The step is clamped to the remaining distance so the object never overshoots the
            // goal.
            transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, remain_distance));
            cur_pos = transform.position;

            Vector3 offset = new Vector3(0f, 0f, offset_z);
            Vector3 draw_pos = transform.position;
            draw_pos = draw_pos + offset;
            // The jump height is drawn as a z offset on top of the ground track, and the next
            // frame starts again from cur_pos.
            transform.position = draw_pos;
            // LookAt was only used to aim Translate; rotation is cleared so the sprite stays
            // unrotated and the spin comes from SetSpinAngle.
            transform.eulerAngles = Vector3.zero;

            remain = cur_pos - target_pos;
            remain.y = 0f;
            remain_distance = remain.magnitude;
            // The loop only ends on reaching the goal, so a zero distance still runs one frame.
            if (remain_distance < 1f)
            {
                loop = false;
            }

            angle = angle + 3000f * Time.deltaTime;
            MyUtil.SetSpinAngle(gameObject, angle);
            TryUpdateShadow(offset_z);

            yield return new WaitForEndOfFrame();
        }

        yield return null;
    }

    public IEnumerator BallExplosionsAnim(Vector3 fromManDir)
    {
        Vector3 ew_vector = fromManDir.normalized;
        // Pushes the unit two grid cells away from fromManDir. A zero vector normalizes to zero
        // and leaves the unit in place.
        ew_vector = (IsoMapManager.m_ObjectLayer.GRID_SIZEX * 2f) * ew_vector;
        ew_vector.y = 0f;
        ew_vector = ew_vector + m_IO.transform.position;

        Vector3 end_scale = new Vector3(1.2f, 1.2f, 1.2f);
        LeanTween.scale(m_IO.gameObject, end_scale, 0.5f).setEase(LeanTweenType.easeOutExpo);
        LeanTween.move(m_IO.gameObject, ew_vector, 1f).setEase(LeanTweenType.easeOutExpo);

        yield return new WaitForSeconds(0.3f);

        Vector3 shrink_scale = new Vector3(0.6f, 0.6f, 0.6f);
        LeanTween.scale(m_IO.gameObject, shrink_scale, 1f).setEase(LeanTweenType.easeOutExpo);

        float alpha = 1f;
        // This draws the number of fade steps. Each step lowers alpha by 0.3, so the unit does not
        // fully vanish before the loop ends.
        int count = ObraRo.DRandom.Instance.Random(2, 4);

        // The die effect is created after the 0.3 second expansion, while the shrink is starting.
        TryCreateUnitDieEffect();

        for (; count > 0; --count)
        {
            yield return new WaitForSeconds(0.1f);

            alpha = alpha - 0.3f;
            if (alpha < 0f)
            {
                alpha = 0f;
            }

            m_Ani.SetAlpha(alpha);
        }
    }

    #endregion // Effect Anim

    #region Simulation_Effect

    public IEnumerator ShowHitEffect()
    {        
        ShowHitFlag = true;

        ShowHitTimer = 3;
        // The check happens before the decrement, so this waits about 3 seconds. Another writer of
        // ShowHitTimer can lengthen or shorten it.
        while (ShowHitTimer-- > 0)
        {
            yield return new WaitForSeconds(1.0f);
        }

        if (m_Relation == Relation.ENEMIES)
        {
            // The overlay kind must match the one the unit was registered under, so it follows the
            // unit's relation.
            MyUIManager.instance.m_tkOverlayManager.UnRegister(OverlayKind.ENEMY_INFO, this.m_IO);
        }
        else
        {
            MyUIManager.instance.m_tkOverlayManager.UnRegister(OverlayKind.ALLY_INFO, this.m_IO);
        }

        ShowHitFlag = false;
    }

    #endregion // Simulation_Effect

    #region DIE

    public IEnumerator SetWantToDespawnORGetOut()
    {
        WantToDespawn = true;
        bool destroy_object = false;
        // The object is only unregistered, not destroyed, so whoever owns the GameObject must
        // dispose of it later.
        IsoMapManager.instance.m_IsoObjectManager.DisRegist(m_IO, destroy_object);

        yield break;
    }

    #endregion // DIE

    #region GOTO_SHELTER

    public IEnumerator GotoShelter()
    {
        yield return new WaitForSeconds(0.2f);

        TryWaterFallEffect();

        yield return new WaitForSeconds(2.0f);

        TryDeleteZZEffect();
        // The state changes before the altar effect is created. The target may have gone during
        // the waits, so it is looked up again and null-checked.
        ChangeState(AIManStates.Social);

        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if (target != null)
        {
            AIHeroAltar hero_altar = target.m_AIO as AIHeroAltar;
            if (hero_altar != null)
            {
                hero_altar.TryCreateHeroAltarEffect();
            }
        }
    }    

    #endregion // GOTO_SHELTER

    #region STATE : Wait

#if false // repeat of Sleep(): callers (AIHeroAltar) fit the void Sleep() in AIMan.Damage.cs
    public IEnumerator Sleep()
    {
        bool loop = true;
        m_Ani.StateChange("sleep");
        TryCreateZZEffect();

        while (loop)
        {
            // The loop stops once the state is cleared or is no longer Sleep. Checks run once a
            // second, so waking can lag by up to a second.
            if (_AIstate._StateInfo == null)
            {
                loop = false;
            }
            else if ((AIManStates)_AIstate._StateInfo != AIManStates.Sleep)
            {
                loop = false;
            }

            yield return new WaitForSeconds(1.0f);
        }
    }
#endif

    IEnumerator IdleWait()
    {
        m_Ani.Play("stand");

        while (true)
        {
            yield return null;
        }
    }

    IEnumerator IdleMoveWaitStart()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            // The range is assumed to be 1..5: values 1 to 3 pick "run1".."run3", and the rest
            // stand, about 3 in 5 ticks.
            int random = ObraRo.DRandom.Instance.Random(1, 6);

            if (random <= 3)
            {
                string ani_name = "run";            
                ani_name += random.ToString();

                m_Ani.Play(ani_name);
            }
            else
            {
                m_Ani.Play("stand");
            }
        }
    }

    #endregion // STATE : Wait

    #region STATE : HOURGLASS
    // 몬스터화
    public IEnumerator Polimorphed()
    {
        ChangeToLambImage();        

        m_Polymorphed = true;
        m_Ani.Play("stand");

        yield return WaitFor();
    }
    #endregion

    #region STATE : Move

    public IEnumerator Move()
    {
        // Move is only valid in the zero-state epic arena and fails hard anywhere else.
        if (MyGameManager.instance.m_ActivePlayer.m_Character.IsZeroStateEpicArena() == false)
        {
            throw new Exception();
        }

        GetAgent().speed = GetMoveSpeed();

        Vector2 my_pos = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());

        IsoObject target_io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if (target_io == null)
        {
            throw new Exception();
        }

        // 건물 center에 가까운 셀을 찾는다.
        AIBuilding ai_building = target_io.m_AIO as AIBuilding;        
        // The target is expected to be an AIBuilding. Any other AI type makes ai_building null
        // here.
        Vector2 npc_move_pos = ai_building.GetShelterPoint(target_io);

        // A blocked shelter cell, a blocked cell under the unit, or a failed goal setup all remove
        // the unit instead of walking.
        if (IsoMapManager.m_ObjectLayer.GetCell((int)npc_move_pos.x, (int)npc_move_pos.y).IsCollision())
        {
            SetForceDisappear();

            yield break;
        }
        // 나랑 문이 같은 위치에 있으면 그냥 디스 어피얼해버린다.
        if (IsoMapManager.m_ObjectLayer.GetCell((int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y).IsCollision())
        {
            SetForceDisappear();

            yield break;
        }

        // 초기 이동 목표지점 설정
        if (Agent.SetGoalPosIndex((int)npc_move_pos.x, (int)npc_move_pos.y, AttackHelper.GetHero(), null) == false)
        {
            SetForceDisappear();

            yield break;
        }

        // Path calculation finishes asynchronously, so the loop polls every frame until it
        // succeeds. If it never succeeds, this waits forever.
        while (true)
        {
            if (Agent.m_PathCalSuccess)
            {
                m_Ani.ResetAlpha();
                m_Ani.Play("run");

                yield return Agent.Run();
                break;
            }

            yield return new WaitForEndOfFrame();
        }
    }
    #endregion // STATE : Move

    #region STATE : ATTACK

    public IEnumerator StartAttack()
    {
        while (true)
        {
            m_Ani.Play("atk", m_DemoRotate);

            // 공격 이펙트가 나오기 전까지의 딜래이
            float startdelay = m_IO.Def.m_EffectStartDelay;
            if (startdelay > 0.0f)
            {
                yield return new WaitForSeconds(startdelay);
            }

            IsoObjectCursor.TryCreateShotPointEffect();

            float AI_ANIMATION_END_TIME = m_Ani.GetCurrentAnimationLength();
            if (m_AIRecord.AttackTempo > AI_ANIMATION_END_TIME)
            {
                AI_ANIMATION_END_TIME = m_AIRecord.AttackTempo;
            }

            // startdelay was already waited this cycle, so only the rest of the longer of
            // animation length and attack tempo is waited.
            float endtime = AI_ANIMATION_END_TIME - startdelay;

            // 마지막 프레임
            if (endtime > 0.0f)
            {
                yield return new WaitForSeconds(endtime);
            }
        }
    }

    #endregion
}
