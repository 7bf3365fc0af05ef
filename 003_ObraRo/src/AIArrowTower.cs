/*
 * Drives a multi-archer defense tower as a set of state coroutines, each named after a building
 * state and handing control on through ChangeState. The idle state polls AttackHelper.bzj for a
 * target and moves to BAttack. BAttack stores a replay entry and runs the shared attack loop,
 * which cycles through the tower's animated sprites, fires one projectile per sprite and can
 * divert to BSkillExecute. The Sim states run the same loop without recording, and the demo state
 * fires placeholder shots. m_AniList is filled when the render object arrives, and m_AniCounter is
 * shared by the loops and GetShotPoint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using ObraRo;

public class AIArrowTower : AIDefenseTower
{
    /// <summary>
    /// One wrapper per tk2dAnimatedSprite under this transform, in the order
    /// GetComponentsInChildren returns them, which is also the firing order; the attack states
    /// index it, so it must be non-empty before they run.
    /// </summary>
    [NonSerialized] private List<MyAni> m_AniList = new List<MyAni>();
    /// <summary>
    /// Index of the sprite that fires next; GetShotPoint reads it, so it must stay below
    /// m_AniList.Count while a shot is being made.
    /// </summary>
    private int m_AniCounter;
    protected int m_DemoRotate;

    private void Update()
    {
        TryLateInit();
    }

    public override void OnDespawned()
    {
        // SetAniList only appends, so without clearing here a reused tower would hold stale and
        // duplicate wrappers after its next OnAddRenderObject.
        m_AniList.Clear();
        base.OnDespawned();
    }

    public override void OnSpawned()
    {
        base.OnSpawned();
    }

    public override void OnAddRenderObject(GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);
        SetAniList();
    }

    public override void OnSelected()
    {
        base.OnSelected();
        // Only an idle tower reacts to selection, so selecting it mid-attack does not interrupt
        // the attack.
        if (currentState.Equals(AIBuildingStates.BIdle))
        {
            ChangeState(AIBuildingStates.BSocial);
        }
    }

    private void SetAniList()
    {
        tk2dAnimatedSprite[] componentsInChildren = transform.GetComponentsInChildren<tk2dAnimatedSprite>();
        if (componentsInChildren == null)
        {
            throw new Exception();
        }
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            MyAni item = new MyAni(componentsInChildren[i], this);
            m_AniList.Add(item);
        }
    }

    private IEnumerator BSocial_EnterState()
    {
        yield return new WaitForSeconds(0.2f);
        foreach (MyAni item in m_AniList)
        {
            item.Play("social");
        }
        // Social pose is held for dpg(1f, 2f) seconds before returning to idle.
        float seconds = DRandom.dpf.dpg(1f, 2f);
        yield return new WaitForSeconds(seconds);
        ChangeState(AIBuildingStates.BIdle);
    }

    private IEnumerator BSimIdle_EnterState()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            SetWatcherIdleAni();
        }
    }

    private IEnumerator BIdle_EnterState()
    {
        // Checks for a target once before the first idle animation, so a tower entering idle with
        // a target already in range attacks without waiting.
        AIObject aio = AttackHelper.bzj(m_IO, IsoMapManager.m_ObjectLayer, m_AIRecord.m_AttackRangeValidTile, true);
        if ((bool)aio)
        {
            TargetGuid = aio.m_IO.m_UniqueId;
            ChangeState(AIBuildingStates.BAttack);
            yield break;
        }
        SetWatcherIdleAni();
        while (true)
        {
            // Rechecks for a target after each pause of dpg(0.8f, 1.4f) seconds.
            float seconds = DRandom.dpf.dpg(0.8f, 1.4f);
            yield return new WaitForSeconds(seconds);
            aio = AttackHelper.bzj(m_IO, IsoMapManager.m_ObjectLayer, m_AIRecord.m_AttackRangeValidTile, true);
            if ((bool)aio)
            {
                TargetGuid = aio.m_IO.m_UniqueId;
                currentState = AIBuildingStates.BAttack;
                yield break;
            }
            SetWatcherIdleAni();
        }
    }

    private void SetWatcherIdleAni()
    {
        foreach (MyAni ani in m_AniList)
        {
            ani.Play("stand");
            // "idle" is played over "stand" only for sprites where dpg(0, 4) returns 1.
            if (DRandom.dpf.dpg(0, 4) == 1)
            {
                ani.Play("idle");
            }
        }
    }

    private IEnumerator BSimAttack_EnterState()
    {
        bool isReal = false;
        // Simulated attack takes its target from m_TempStateCommand and passes real = false, so
        // the loop skips the range test and skill checks and returns to BSimIdle.
        yield return ArrowTower_BAttackInner(isReal, m_TempStateCommand.__n084fed08b978af4d7d196a74,
            AIBuildingStates.BSimIdle);
    }

    private IEnumerator BAttack_EnterState()
    {
        // With attacks disabled the tower goes back to idle without recording anything.
        if (!m_BuildingAttackEnableFlag)
        {
            ChangeState(AIBuildingStates.BIdle);
            yield break;
        }
        // Replay entry with code 3, tower id and target id; the uint casts keep only the low 32
        // bits of each id.
        __n14c85afd45ee6028313acea4 val = new __n14c85afd45ee6028313acea4();
        val.__ndbc1b4c900ffe48d575b5da5 = 3;
        val.__n051e035252be9931151b6eb5 = (uint) m_IO.m_UniqueId;
        val.__n084fed08b978af4d7d196a74 = (uint) TargetGuid;
        bool b = ReplayManager.Instance.Add(val);
        bool isReal = true;
        yield return ArrowTower_BAttackInner(isReal, TargetGuid, AIBuildingStates.BIdle);
    }

    public override IEnumerator SkillBuilding_SkillExecuteInner(bool real, ulong targetguid,
        AIBuildingStates returnstate)
    {
        // -1 means no skill was chosen; the attack loop sets the index before switching to
        // BSkillExecute, and this method resets it on exit.
        if (TempSkillIndex == -1)
        {
            yield break;
        }
        var targetGeo = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
        if (targetGeo == null || targetGeo.m_AIO.IsDead())
        {
            ChangeState(returnstate);
            TempSkillIndex = -1;
            yield break;
        }

        var targetLocation = targetGeo.m_CurrentMapLoc;

        var skillXml = GetSkillLevelXml(TempSkillIndex);
        var skillRecord = GetSkillXml(TempSkillIndex);
        // Only IN_RADIUS skills are handled here; any other action type throws.
        if (skillRecord.m_SkillActionType != AISkillActionType.IN_RADIUS)
        {
            var _type = (int) m_AIRecord.m_ObjectTypeEnum;
            throw new Exception();
        }

        if (real)
        {
            // Skill use is recorded with code 10 and the skill index only for real runs when mri()
            // is false.
            if (!MyGameManager.instance.m_ActivePlayer.czx.mri())
            {
                __n14c85afd45ee6028313acea4 val2 = new __n14c85afd45ee6028313acea4();
                        val2.__ndbc1b4c900ffe48d575b5da5 = 10;
                val2.__n051e035252be9931151b6eb5 = (uint) m_IO.m_UniqueId;
                val2.__n084fed08b978af4d7d196a74 = (uint) targetguid;
                val2.__ne52d9c508c502347344d8c07 = (uint) TempSkillIndex;
                bool b = ReplayManager.Instance.Add(val2);
            }
        }

        float waittime = m_IO.Def.m_EffectStartDelay;

        IsoObject io = null;
        io = CreateSkill(TempSkillIndex, GetSkillType(TempSkillIndex), targetguid, skillRecord, targetLocation);
        if (io == null)
            throw new Exception();
        AISkill aiSkill = io.m_AIO as AISkill;
        aiSkill.m_SkillParentId = m_IO.m_UniqueId;
        aiSkill.m_SkillTargetId = targetguid;
        aiSkill.SetSkillToRun();

        Vector3 dir = targetLocation - m_IO.m_CurrentMapLoc;
        dir.y = 0.0f;
        // The skill still plays one "atk" shot from the current sprite toward the target,
        // flattened to the ground plane.
        yield return ShootOne(m_AniList[m_AniCounter], m_AniCounter, targetguid, dir);

        // The wait is the larger of the effect delay and AttackTempo, e.g. delay 0.3 and tempo 1.5
        // wait 1.5 seconds.
        if (m_AIRecord.AttackTempo > waittime)
        {
            waittime = m_AIRecord.AttackTempo;
        }
        yield return new WaitForSeconds(waittime);

        ChangeState(returnstate);
        TempSkillIndex = -1;
    }

    private IEnumerator ArrowTower_BAttackInner(bool real, ulong targetguid, AIBuildingStates returnstate)
    {
        hiteffecttime = Time.time;
        hitduration = DRandom.dpf.dpg(0f, 1.2f);
        // Each attack run starts from the first sprite.
        m_AniCounter = 0;
        while (m_BuildingAttackEnableFlag)
        {
            IsoObject targetGeo = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            // Continues only while the target exists and is alive, and, for real attacks, passes
            // bzj from the tower's tile; otherwise control falls to ChangeState(returnstate).
            if (!((bool) targetGeo && !targetGeo.m_AIO.IsDead() &&
                (!real || AttackHelper.bzj(m_IO.m_CurrentMapLocIndex, this, targetGeo.m_AIO))))
            {
                break;
            }
            if (real)
            {
                // Skills are tried in index order, and the first one CanAutoTriggerSkill accepts
                // ends this loop in favour of BSkillExecute.
                for (int i = 0; i < m_SkillMax; i++)
                {
                    ObjectTypeEnum skillType = GetSkillType(i);
                    if (skillType != ObjectTypeEnum.NONE)
                    {
                        ObjectLevelXml skillLevelXml = GetSkillLevelXml(i);
                        AIRecordXml skillXml = GetSkillXml(i);
                        if (skillType != ObjectTypeEnum.NONE && CanAutoTriggerSkill(i,
                            GetAttackSkillCondition(targetGeo.m_AIO), skillLevelXml, skillXml, real, targetGeo,
                            AISkillActionType.IN_RADIUS))
                        {
                            TempSkillIndex = i;
                            ChangeState(AIBuildingStates.BSkillExecute);
                            yield break;
                        }
                    }
                }
            }
            Vector3 dir = targetGeo.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            dir.y = 0.0f;

            if (m_AniCounter == 0)
            {
                // Sound plays once per volley, when the first sprite fires.
                MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);
            }
            yield return ShootOne(m_AniList[m_AniCounter], m_AniCounter, targetguid, dir);
            m_AniCounter++;
            // After the last sprite fires, the volley pauses before restarting at sprite 0.
            if (m_AniCounter == m_AniList.Count)
            {
                float aniTime = m_AniList[m_AniCounter - 1].mpq();
                m_AniCounter = 0;
                if (m_AIRecord.AttackTempo > aniTime)
                {
                    aniTime = m_AIRecord.AttackTempo;
                }
                // Each ShootOne already waited one effect delay, so those are subtracted. For
                // example, 3 sprites, tempo 2.0 above mpq() and delay 0.3 give a 2.0 − 0.9 = 1.1
                // second pause; zero or less skips the wait.
                aniTime -= m_AniList.Count * m_IO.Def.m_EffectStartDelay;
                if (aniTime > 0.0f)
                {
                    yield return new WaitForSeconds(aniTime);
                }
            }
        }
        ChangeState(returnstate);
    }

    private IEnumerator ShootOne(MyAni ani, int counter, ulong targetguid, Vector3 dir)
    {
        ani.Play("atk", dir);
        if (m_IO.Def.m_EffectStartDelay > 0.0f)
        {
            yield return new WaitForSeconds(m_IO.Def.m_EffectStartDelay);
        }
        IsoObject targetObj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
        // The target is looked up again after the delay because it may have died or been removed
        // meanwhile.
        if (!(targetObj == null) && !targetObj.m_AIO.IsDead())
        {
            Vector3 shotPoint = GetShotPoint();
            if (counter == 0)
            {
                // Only the first sprite's shot point is shifted by 4 on x and z.
                shotPoint.x += 4.0f;
                shotPoint.z += 4.0f;
            }
            MyProjectile myProjectile = ProjectileManager.instance.egh(m_ObjectLevelRecord.m_PrjEffect, shotPoint,
                m_IO.gameObject.transform.rotation, this, targetObj.m_AIO);
            // Waits one frame after the projectile is created.
            yield return null;
        }
    }

    private IEnumerator ShootOneDemo(MyAni ani)
    {
        // Demo shots use the stored m_DemoRotate value instead of a target direction and spawn no
        // projectile.
        ani.Play("atk", m_DemoRotate);
        if (m_IO.Def.m_EffectStartDelay > 0.0f)
        {
            yield return new WaitForSeconds(m_IO.Def.m_EffectStartDelay);
        }
        IsoObjectCursor.TryCreateShotPointEffect();
        TryCreateTestHit();
        yield return null;
    }

    public override Vector3 GetShotPoint()
    {
        // Shot point index is the current sprite's mpo() plus one, offset from the tower's world
        // position in x and z.
        int selectedAni = m_AniList[m_AniCounter].mpo();
        Vector3 p = m_IO.gameObject.transform.position;
        Vector2 ShotPoint = m_IO.GetShotPoint(m_ObjectLevelRecord.m_ImageLevel, selectedAni + 1);
        p.x += ShotPoint.x;
        p.z += ShotPoint.y;
        // Height comes from the object layer's dmp value rather than the tower's own y.
        p.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);
        return p;
    }

    public override void SetDemoAttackDirectionInner(int direction)
    {
        m_DemoRotate = direction;
        ChangeState(AIBuildingStates.BDemoRotate);
    }

    private IEnumerator BDemoRotate_EnterState()
    {
        m_AniCounter = 0;
        while (true)
        {
            yield return ShootOneDemo(m_AniList[m_AniCounter]);
            m_AniCounter++;
            if (m_AniCounter != m_AniList.Count)
            {
                continue;
            }
            float aniTime = m_AniList[m_AniCounter - 1].mpq();
            m_AniCounter = 0;
            if (m_AIRecord.AttackTempo > aniTime)
            {
                aniTime = m_AIRecord.AttackTempo;
            }
            // Demo volleys always pause a fixed 1.5 seconds; the computed aniTime does not affect
            // the wait.
            yield return new WaitForSeconds(1.5f);
        }
    }
}
