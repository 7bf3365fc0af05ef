using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ObraRo;

public partial class AIMan : AIObject
{
      private void LongAttack_ExitState()
        {
        }

      /// <summary>
      /// The loop is held at 0 for 0.3 seconds. Then it ramps from 0.1 at a rate of 2 per second
      /// and stops at 1, which takes about 0.45 seconds.
      /// </summary>
      IEnumerator SimDead_EnterState()
      {
            m_Ani.SetLoop(0.0f);
            yield return new WaitForSeconds(0.3f);
            TryCreateShadow();
            float st = 0.1f, et = Time.time, diff, target;
            while(true)
            {
                  diff = Time.time - et;
                  target = diff * (2f);
                  target += st;
                  if( target > 1f ) target = 1f;
                  m_Ani.SetLoop( target );
                  // The ramp is clamped to exactly 1f above, so this equality test is reliable.
                  if (target == 1f) break;
                  yield return null;
            }
      }

      #region DeadEffect

      public override bool IsDeadEffectState()
      {
            if (_AIstate.cyv == null) return false;
            if (_AIstate.cyv.Equals(AIManStates.Dead) || _AIstate.cyv.Equals(AIManStates.ObserverDead))
            {
                  return true;
            }
            else
            {
                  return false;
            }
      }

      #endregion

      public override bool IsIdleState()
        {
            if (currentState.Equals(AIManStates.Idle)) return true;
            if (currentState.Equals(AIManStates.SimIdle)) return true;
            return false;
        }

        private IEnumerator Dead_EnterState()
        {
            if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
                m_Ani.SetLoop(false);
            else
                m_Ani.Play("die");

            yield return null;
        }

        private void CreateCharEffect()
        {
            MyAudioManager.PlaySoundType(m_AIRecord.m_Sound2);

            GameObject prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.BUILDINGDESTRUCT_EFFECT);
            if (prefab == null) return;

            Vector3 shotpoint = m_IO.gameObject.transform.position;
            shotpoint.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);

            GameObject effectinstance =
                                PoolManager.efq["p"].Spawn(
                                    prefab,
                                    shotpoint,
                                    prefab.transform.localRotation);
        }

#if false // repeat of DeadInner in AIMan.AttackAndDead.cs, whose callers (Dead/DeadByStateCommand) fit that one
        /// <summary>
        /// Handles the end of a death. real picks the full path: a wait, a quest arrow, a result
        /// broadcast and a possible respawn. If real is false, only the body, the effect and the
        /// removal are handled.
        /// </summary>
        private IEnumerator DeadInner(bool real, ulong targetguid, AIManStates returnstate)
        {
            if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
            {
                if (real)
                {
                    MyUIManager.instance.m_tkOverlayManager.DespawnMe();
                }
            }

            // In a real kill with a target guid, the body is destroyed only when that target
            // resolves to an AIMan other than the active player. That AIMan must also have no buff
            // with a DEATH attach effect. Otherwise the body stays.
            if (real &&
                targetguid > 0 &&
                MyGameManager.instance.m_ActivePlayer.czx.fqh() == false &&
                MyGameManager.instance.m_ActivePlayer.czx.fqi() == false)
            {
                AIMan victimman = null;
                // The guid is cut to 32 bits so it can be compared with the player's unit index. A
                // zero index skips the lookup.
                uint uguid = (uint)targetguid;
                if (uguid != 0 && uguid != IMSystem.Unit.GuidToIndex(MyGameManager.instance.m_ActivePlayer.czx.PlayerGuid))
                    victimman = IMSystem.Unit.GetPlayer(targetguid).CBz.Controller as AIMan;
                if (victimman != null)
                {
                    if (victimman.m_BuffSkillList == null || victimman.m_BuffSkillList.Count == 0 ||
                        victimman.m_BuffSkillList.FindIndex(x => x.m_AttachEffectLevelEnum == AttachEffectLevelEnum.DEATH) == -1)
                        m_IO.Body.Destroy();
                }
            }
            else
            {
                m_IO.Body.Destroy();
            }
            this.CreateCharEffect();
            if (null != MyUIManager.instance.m_NewTutorialMgr)
            {
                if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
                {
                	// 튜토리얼에서 유닛이 죽는 액션
                    MyUIManager.instance.m_NewTutorialMgr.ExecuteAction("G2_DESTORY_UNIT.END", this.gameObject.name);
                    MyUIManager.instance.m_NewTutorialMgr.ExecuteAction("G2_DEMOLITION_BOMB.END", this.gameObject.name);
                }
            }

            if (real)
            {
                // This 0.4 second wait leaves the destruction effect time to play before the arrow
                // and any removal.
                yield return new WaitForSeconds(0.4f);

                // The turret branch and the dlq branch do the same steps. An enemy gets arrow kind
                // 1 and anything else gets kind 0. The arrow effect sits 2 units above the object
                // layer height and is despawned after 10 seconds.
                if (IsTurretGroup())
                {
                    if (m_Relation == Relation.Enemy)
                        AddArrow(this.gameObject, 1);
                    else
                        AddArrow(this.gameObject, 0);

                    MyAudioManager.PlaySoundType(66);
                    GameObject prefab = Resources.Load("Prefabs/Effect/QuestArrowEffect") as GameObject;
                    if (prefab != null)
                    {
                        Vector3 pt = transform.position;
                        pt.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer) + 2f;
                        GameObject go = PoolManager.efq["p"].Spawn(prefab, pt, Quaternion.identity);
                        PoolManager.efq["p"].Despawn(go, 10.0f);
                    }
                }
                else if (IsoObjectHelper.dlq(m_AIRecord.m_ObjectTypeEnum))
                {
                    if (m_Relation == Relation.Enemy)
                        AddArrow(this.gameObject, 1);
                    else
                        AddArrow(this.gameObject, 0);

                    MyAudioManager.PlaySoundType(66);
                    GameObject prefab = Resources.Load("Prefabs/Effect/QuestArrowEffect") as GameObject;
                    if (prefab != null)
                    {
                        Vector3 pt = transform.position;
                        pt.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer) + 2f;
                        GameObject go = PoolManager.efq["p"].Spawn(prefab, pt, Quaternion.identity);
                        PoolManager.efq["p"].Despawn(go, 10.0f);
                    }
                }

                if (MyGameManager.instance.m_ActivePlayer.czx.fqi() == false)
                {
                    if (MyUIManager.instance.m_PopUpQuestResultTrigger != null)
                    {
                        MyUIManager.instance.m_PopUpQuestResultTrigger.BroadcastAIObject(this);
                    }

                    if (MyGameManager.instance.m_ActivePlayer.czx.fqh() == false
                        )
                    {
                        int critX = (int)m_IO.m_CurrentMapLocIndex.x;
                        int critY = (int)m_IO.m_CurrentMapLocIndex.y;
                        int crit1 = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x;
                        int crit2 = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y;
                        int crit3 = (int)((Vector2)IsoMapManager.instance.m_IsoObjectManager.GetCampCenterPosition(m_ParentCampId)).x;
                        int crit4 = (int)((Vector2)IsoMapManager.instance.m_IsoObjectManager.GetCampCenterPosition(m_ParentCampId)).y;
                        bool crit5 = m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.TRAIN_CAMP_GROUP &&
                        critX < 0 || critY < 0 || critX >= crit1 || critY >= crit2 ||
                        critX == crit3 && critY == crit4;
                        bool crit6 = m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.TRAIN_CAMP_GROUP;
                        // crit5 is parsed as (TRAIN_CAMP_GROUP && critX < 0) || critY < 0 || critX
                        // >= width || critY >= height || (critX == camp center x && critY == camp
                        // center y), because && binds tighter than ||. Only the first bound test
                        // is tied to the group check.
                        bool crit7 = MyGameManager.instance.m_ActivePlayer.czx.fqh() == false ||
                                    MyGameManager.instance.m_ActivePlayer.czx.fqi() == false;

                        // A unit outside the train camp group is respawned and removed. A train
                        // camp unit is only removed, and only when crit5 holds.
                        if ((crit5 || crit6) && crit7)
                        {
                            if (crit6 && crit7)
                            {
                                if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
                                {
                                    // Here fqh() is true, but the enclosing branch required it to
                                    // be false, so this branch cannot run as the code stands.
                                    if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.ASSASSIN_2_GENERAL && m_TempInt > 0)
                                    {
                                        IsoMapManager.instance.m_IsoObjectManager.RetrySpawn(m_ParentCampId,
                                                                                                new IsoObjectCreator
                                                                                                (m_AIRecord.m_ObjectTypeEnum, false, true, true), m_TempInt);
                                    }
                                }
                                else
                                {
                                    // A respawn is queued at the parent camp with m_ParentCereal.
                                    // An ASSASSIN_2_GENERAL with a positive m_TempInt queues a
                                    // second respawn with that value.
                                    IsoMapManager.instance.m_IsoObjectManager.RetrySpawn(m_ParentCampId,
                                                                                            new IsoObjectCreator
                                                                                            (m_AIRecord.m_ObjectTypeEnum, false, true, true), m_ParentCereal);
                                    if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.ASSASSIN_2_GENERAL && m_TempInt > 0)
                                    {
                                        IsoMapManager.instance.m_IsoObjectManager.RetrySpawn(m_ParentCampId,
                                                                                                new IsoObjectCreator
                                                                                                (m_AIRecord.m_ObjectTypeEnum, false, true, true), m_TempInt);
                                    }
                                }
                            }

                            // The map object is removed from the manager with false passed, the
                            // same value SetForceDisappear calls removeoriground.
                            IsoMapManager.instance.m_IsoObjectManager.dml(m_IO, false);
                        }
                    }
                }
            }
            else
            {
                // When the death is not real, the object is removed at once, with no arrow, quest
                // broadcast or respawn.
                IsoMapManager.instance.m_IsoObjectManager.dml(m_IO, false);
            }
            yield return null;
        }
#endif

        /// <summary>
        /// Each frame the animator velocity is checked, and a train camp ground unit is sent to
        /// DeadInner when the velocity matches one of the listed cases. A unit in any other group
        /// or a flying unit loops here until the coroutine is stopped.
        /// </summary>
        private IEnumerator WaitForFlyingExtinguish()
        {
            while (true)
            {
                Vector2 v = m_Ani.GetVlocity();
                if (v.x <= -8 || v.y <= -8)
                {
                    // Once the velocity is at or below -8 on either axis, the agent is shifted so
                    // its offset from the transform matches the map location.
                    Agent.SetFPos(transform.position + (m_IO.m_CurrentMapLoc - Agent.GetFPos()));
                    if ((int)m_AIRecord.m_ObjectGroupEnum == (int) ObjectGroupEnum.TRAIN_CAMP_GROUP && m_AIRecord.m_MoveTypeEnum != MOVETYPE.FLY)
                    {
                        yield return new WaitForSeconds(2f);
                        yield break;
                    }
                }
                if ((v.x <= 0 && v.x >= -8 && v.y <= 0 && v.y >= -8) || v.x == -90 || v.y == -10)
                {
                    if ((int)m_AIRecord.m_ObjectGroupEnum == (int)ObjectGroupEnum.TRAIN_CAMP_GROUP && m_AIRecord.m_MoveTypeEnum != MOVETYPE.FLY)
                    {
                        yield return new WaitForSeconds(2f);
                        yield break;
                    }
                }
                yield return null;
            }
        }

        private IEnumerator WaitForDieTween(Vector3 diff)
        {
            while (true)
            {
                // This is an exact Vector3 equality, so the wait ends only when the agent reaches
                // transform.position plus diff within Unity's vector tolerance.
                if (Agent.TryGetFPos() == transform.position + diff)
                {
                    if ((int)m_AIRecord.m_ObjectGroupEnum == (int)ObjectGroupEnum.TRAIN_CAMP_GROUP && m_AIRecord.m_MoveTypeEnum != MOVETYPE.FLY)
                    {
                        yield return new WaitForSeconds(2f);
                        yield break;
                    }
                }
                yield return null;
            }
        }

        /// <summary>
        /// ShowHitTimer counts down every 0.2 seconds, so 3 ticks keep the bar up for about 0.6
        /// seconds after the last hit or heal before it is unregistered.
        /// </summary>
        private IEnumerator ShowHit()
        {
            ShowHitFlag = true;
            while (ShowHitTimer > 0)
            {
                yield return new WaitForSeconds(0.2f);
                --ShowHitTimer;
            }
            OverlayKind kind = OverlayKind.Green;
            if (m_Relation == Relation.Enemy) kind = OverlayKind.Red;
            MyUIManager.instance.m_tkOverlayManager.UnRegister(kind, this.m_IO);
            ShowHitFlag = false;
            yield return null;
        }

        private void ResetShowHitTimer()
        {
            ShowHitTimer = 3;
        }

        public override void SetDead()
        {
            // Health is set from its maximum before Dead is entered, the same way as in
            // SetFlyingExtinguish.
            m_Health.SetDamagedHp(m_Health.GetBaseHealth());
            ChangeState(AIManStates.Dead);
        }

        #region hit

        /// <summary>
        /// Pushes an idle unit one world unit directly away from the attacker, on the ground plane
        /// only. The push is skipped when it would leave the tile grid or land on a dkr() cell.
        /// </summary>
        private void TryHitMove(AIObject src)
        {
            if (currentState == null) return;

            bool move = false;
            if (currentState.Equals(AIManStates.Idle)) move = true;
            if (currentState.Equals(AIManStates.SimIdle)) move = true;
            if (move == false) return;

            Vector3 diff =
                m_IO.m_CurrentMapLoc - src.m_IO.m_CurrentMapLoc;
            diff.y = 0;
            // If the attacker and the target share a map location, Normalize returns zero and the
            // unit does not move.
            diff.Normalize();

            float typemul = 1f;
            if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            {
                //서로조금뒤로밀린다
                typemul = 1f;
            }

            diff *= typemul;


            Vector3 hitpos = m_IO.m_CurrentMapLoc + diff;
            Vector2 newpos = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(hitpos);

            if (newpos.x < 0 || newpos.y < 0 ||
                newpos.x >= IsoMapManager.m_ObjectLayer.TILE_COUNT.x || newpos.y >= IsoMapManager.m_ObjectLayer.TILE_COUNT.y) return;

            if (IsoMapManager.m_ObjectLayer.GetCell((int)newpos.x, (int)newpos.y).dkr()) return;

            Agent.SetFPos(hitpos);
        }

        public override void TakeDamage(AIObject src, int point)
        {
            if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL) return;
            if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT) return;

            bool OneKillType = IsOneKillSkill(src.m_AIRecord.m_ObjectTypeEnum);

            // A zero-point hit is ignored unless the source is a one-kill skill. That kind of
            // skill can kill with a stated damage of 0.
            if (OneKillType == false)
            {
                if (point == 0) return;
            }

            if (IsDead() == true) return;
            if (m_Invinsible) return;

            if (MyGameManager.instance.m_ActivePlayer.czx.mrj())
            {
                AISkill skill = TryRunPassiveSkill(AISkillConditionType.ON_HP_INCREASE, true);
                if (skill)
                {
                    // While the HIDE passive skill is active, the hit is dropped completely and no
                    // health or UI change follows.
                    if (skill.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.HIDE)
                        return;
                    else if (skill.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.ICESKIN_SKILL)
                    {
                        int totalpoint = point;
                        // ICESKIN scales the damage by m_AbnormalValue2. It shows the full hit
                        // along with the absorbed part as a negative number. For example, 100
                        // damage with a factor of 0.3 leaves 30, and shows 100 with -70.
                        point = (int)(point * skill.m_ObjectLevelRecord.m_AbnormalValue2);
                        skill.m_TempInt = point;
                        MyUIManager.instance.m_DamageManager.Register(m_IO, totalpoint, -(totalpoint - point));
                    }
                }
            }

            if (null != MyUIManager.instance.m_NewTutorialMgr)
            {
                if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
                {

                    // During the attacked-town tutorial, every hit counts double, and this happens
                    // before the skill and buff adjustments.
                    point *= 2;
                }
            }

            // maxpoint keeps the damage from before the skill and buff adjustments. Some branches
            // below overwrite it to split the number that is shown.
            int maxpoint = point;

            point = TrySkillAdjust(src, point);
            point = TryBuffAdjust(src, point);

            m_Health.DecreaseDamagedHp(point);
            TryHitEffect(src.m_IO, m_IO);

            TryHitMove(src);
            ResetShowHitTimer();

            if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL ||
                src.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CATAPULT ||
                src.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.BALLISTAR)
                CreateSkillDamagedEffect();


            if (AttackHelper.bzn(src))
            {
                MyUIManager.instance.m_DamageManager.RegisterHpMinus(m_IO, point);
            }
            else
            {
                if (OneKillType == false)
                {
                    if (src.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.ASSASSIN_1_HERO &&
                    m_AIRecord.m_MoveTypeEnum != MOVETYPE.FLY)
                    {
                        // Against a ground unit, ASSASSIN_1_HERO damage is shown as two numbers.
                        // For 25 points this is 12 and 13, and integer division puts the odd point
                        // in the second number.
                        maxpoint = point / 2;
                        if (maxpoint != 0)
                            MyUIManager.instance.m_DamageManager.Register(m_IO, maxpoint, point - maxpoint);
                    }

                    if (src.m_AIRecord.m_ObjectTypeEnum ==
                                    ObjectTypeEnum.MAKEDAMGEINCREASEONALL_SKILL ||
                        src.m_AIRecord.m_ObjectTypeEnum ==
                                    ObjectTypeEnum.PIERCING_TOWER_SKILL)
                    {
                        maxpoint = point / 2;
                    }

                    // A skill source registers maxpoint and point minus maxpoint. Without the
                    // halving above, maxpoint still holds the damage from before the adjustments,
                    // so the second number can be negative or zero.
                    if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
                    {
                        if (maxpoint != 0)
                            MyUIManager.instance.m_DamageManager.Register(m_IO, maxpoint, point - maxpoint);
                    }
                    else if (src.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LANCER_1_HERO &&
                        src.m_PassiveInfluenceMultiPlier > 1)
                    {
                        // A LANCER_1_HERO hit with a multiplier above 1 is split as point divided
                        // by the multiplier. For example, 90 points with a multiplier of 3 shows
                        // 30 and 60. The multiplier is cut to an int first, so 2.5 divides by 2.
                        maxpoint = point / (int)src.m_PassiveInfluenceMultiPlier;
                        if (maxpoint != 0)
                            MyUIManager.instance.m_DamageManager.Register(m_IO, maxpoint, point - maxpoint);
                    }
                }
            }
            
            int maxHp = m_Health.GetMaxHp();
            int nowHp = m_Health.GetCurrentHp();
            OverlayKind kind = OverlayKind.Green;
            if (m_Relation == Relation.Enemy) kind = OverlayKind.Red;

            // The bar is registered and the ShowHit countdown is started only once. Later hits in
            // that time only update the bar, and ResetShowHitTimer keeps it shown.
            if (!ShowHitFlag)
            {
                MyUIManager.instance.m_tkOverlayManager.RegisterOverlayBar(kind, m_IO, 0);
                // The bar fill is the current health over the maximum health. It is computed in
                // float, so a maximum of 0 gives infinity or NaN instead of throwing.
                MyUIManager.instance.m_tkOverlayManager.UpdateMe(kind, m_IO, (float)nowHp / maxHp);

                Coroutine showhit = StartCoroutine(ShowHit());
            }
            else
            {
                MyUIManager.instance.m_tkOverlayManager.UpdateMe(kind, m_IO, (float)nowHp / maxHp);
            }

            // Reaching zero health hides the bar. The Dead state is entered only in the tutorial
            // or when mrj() is true, so otherwise the unit stays in its current state at zero
            // health.
            if (nowHp <= 0)
            {
                MyUIManager.instance.m_tkOverlayManager.UnRegister(kind, m_IO);
                if (null != MyUIManager.instance.m_NewTutorialMgr)
                {
                    if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
                    {
                        m_WhoKillMe = src;
                        ChangeState(AIManStates.Dead);
                    }
                }
                if (MyGameManager.instance.m_ActivePlayer.czx.mrj())
                {
                    m_WhoKillMe = src;
                    ChangeState(AIManStates.Dead);
                }
            }

            // Knockback has already been tried. Now a unit on a dkr() cell, in a jump, or
            // polymorphed does not counterattack.
            if (IsoMapManager.m_ObjectLayer.GetCell((int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y).dkr() == true)
                return;
            if (GetAgent().m_JumpState != JumpState.Normal)
                return;
            if (IsPolymorphed() == true) return;

            if (MyGameManager.instance.m_ActivePlayer.czx.mrj())
            {
                if (IsoObjectHelper.IsHero(m_AIRecord.m_ObjectTypeEnum) ||
                m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
                {
                    if (IsoObjectHelper.IsHero(src.m_AIRecord.m_ObjectTypeEnum) ||
                    src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
                    {
                        // A unit counterattacks only when it is an idle or searching fighter with
                        // a nonzero attack range. The attacker must also be a fighter and must
                        // pass bzj.
                        if (m_AIRecord.m_AttackRangeValidTile == 0) return;
                        if (currentState.Equals(AIManStates.Idle) == false &&
                        currentState.Equals(AIManStates.SearchEnemy) == false)
                            return;

                        if (AttackHelper.bzj(m_IO, src.m_IO))
                        {
                            SetAttackForce(src);
                        }
                    }
                }
            }
        }

        // 체력 회복
        public override void TakeHeal(AIObject src, int point)
        {
            if (IsDead() == true) return;

            MemorizeHealer(src);

            m_Health.IncreaseDamagedHp(point);
            if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL ||
                src.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.DISPELTOWER)
            {
                if(point > 0)
                    MyUIManager.instance.m_DamageManager.RegisterHpAddBonus(m_IO, point);
            }

            TryHealEffect();

            ResetShowHitTimer();

            int maxHp = m_Health.GetMaxHp();
            int nowHp = m_Health.GetCurrentHp();
            OverlayKind kind = OverlayKind.Green;
            if (m_Relation == Relation.Enemy) kind = OverlayKind.Red;

            if (!ShowHitFlag)
            {
                MyUIManager.instance.m_tkOverlayManager.RegisterOverlayBar(kind, m_IO, 0);
                MyUIManager.instance.m_tkOverlayManager.UpdateMe(kind, m_IO, (float)nowHp / maxHp);

                Coroutine showhit = StartCoroutine(ShowHit());
            }
            else
            {
                MyUIManager.instance.m_tkOverlayManager.UpdateMe(kind, m_IO, (float)nowHp / maxHp);
            }
        }

        #endregion

        /// <summary>
        /// Marks the unit for despawn and removes it from the map at once, without a death effect.
        /// </summary>
        public override void SetForceDisappear()
        {
            WantToDespawn = true;
            bool removeoriground = false;
            IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeoriground);
        }

        public override void SetDisappear(bool removeground)
        {
            ChangeState(AIManStates.Disappear);
        }

        IEnumerator Disappear_EnterState()
        {
            m_Ani.SetLoop(2f);
            yield return new WaitForSeconds(0.3f);
            SetForceDisappear();
        }

        public void CallPathImmCallback(bool success)
        {
            ChangeState(AIManStates.MoveForceAfterCalPath);
        }

        #region equip buff

        public override void OnChangeEquipBuffSkill(List<BuffSkillXml> list)
        {
        }

        #endregion

        public void Sleep()
        {
            ChangeState(AIManStates.Sleep);
        }

        public void WakeUp()
        {
            ChangeState(AIManStates.WakeUp);
        }

        IEnumerator WakeUp_EnterState()
        {
            m_Ani.Play("wakeup");
            yield return null;
        }

        private void TryWaterFallEffect()
        {
            GameObject prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.WATERFALL_EFFECT);
            if (prefab == null) return;

            Vector3 shotpoint = m_IO.gameObject.transform.position;
            shotpoint.z += 50f;
            shotpoint.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);

            GameObject effectinstance =
                                PoolManager.efq["p"].Spawn(
                                    prefab,
                                    shotpoint,
                                    prefab.transform.localRotation);
        }

        IEnumerator Sleep_EnterState()
        {
            m_Ani.SetLoop(false);
            yield return null;
                
            // Range(0, 100) gives 0 to 99, so values from 91 to 99 pick "add", about a 9 percent
            // chance.
            int a = UnityEngine.Random.Range(0, 100);
            if (a > 90)
            {
                m_Ani.Play("add");
            }
            else
            {
                m_Ani.Play("stand");
            }

            TryCreateZZEffect();
        }

        public void TryCreateZZEffect()
        {
            // In an mrk() session no sleep effect is created.
            if (MyGameManager.instance.m_ActivePlayer.czx.mrk())
                return;

            if (m_ZZEffect != null) return;

            GameObject prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.ZZ_EFFECT);
            if (prefab == null) return;

            Vector3 shotpoint = m_IO.gameObject.transform.position;
            shotpoint.z += 25f;
            shotpoint.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);

            m_ZZEffect =
                                PoolManager.efq["p"].Spawn(
                                    prefab,
                                    shotpoint,
                                    prefab.transform.localRotation);
            // Parenting makes the effect follow the unit. TryDeleteZZEffect must unparent it
            // before it is despawned back to the pool.
            m_ZZEffect.transform.parent = this.gameObject.transform;
        }

        public void TryDeleteZZEffect()
        {
            if (m_ZZEffect == null) return;
            m_ZZEffect.transform.parent = null;
            // An effect that is already inactive is only dropped, not despawned a second time.
            if (m_ZZEffect.activeSelf)
                PoolManager.efq["p"].Despawn(m_ZZEffect);
            m_ZZEffect = null;
        }

        public override void SetEndWar()
        {
            ChangeState(AIManStates.EndWar);
        }

        IEnumerator EndWar_EnterState()
        {
            m_Ani.SetLoop(1f);
            // In an fqh() session, the unit despawns right away when the war ends.
            if (MyGameManager.instance.m_ActivePlayer.czx.fqh()) Despawn();
            else yield return null;
        }

        #region Polymorpted


        IEnumerator Polymorphed_EnterState()
        {
            m_Ani.SetLoop(0.1f);
            yield return new WaitForSeconds(0.1f);
            m_Ani.Play("social");
        }

        public override bool IsPolymorphed()
        {
            return m_Polymorphed;
        }

        /// <summary>
        /// Leaving Polymorphed clears the flag before the normal image is restored.
        /// </summary>
        private void Polymorphed_ExitState()
        {
            m_Polymorphed = false;
            ReturnFromLambImage();
        }

        #endregion

        protected IEnumerator WaitFor()
        {
            yield return new WaitForSeconds(0.1f);
            m_Ani.Play("social");
            // 130 - 220 %
            ulong i1 = (((ulong)(31 + (int)MyGameManager.instance.m_ActivePlayer.czx.Caliber)) % (ulong)91);
            ulong i2 = (ulong)i1 + 129;
            float f = (float)i2 / 100f;

            yield return StartCoroutine(Waiting(f));
            ChangeState(AIManStates.Idle);
        }

        #region Shelter

        public override void SetGotoShelter()
        {
            if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.TRAIN) return;

            AIObject buildingai = MyGameManager.instance.m_ActivePlayer.czx.__ne8546cc76760ca144478fd5a(m_IO);
            // A worker that finds no shelter building is removed from the map at once instead of
            // walking.
            if (buildingai == null)
            {
                SetForceDisappear();
                return;
            }

            IsoObject building = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
            if (building != null)
            {
                AIBuilding ab = building.m_AIO as AIBuilding;
                if (ab)
                    ab.SetWorkerNull();
            }

            TargetGuid = buildingai.m_IO.m_UniqueId;

            // State index 43 is set by number and not by enum name, so it must stay in line with
            // the AIManStates order.
            int stateindex = 43;
            SetCurrentStateFromInt(stateindex);
        }

        IEnumerator GotoShelter_EnterState()
        {
            m_Ani.Play("move");

            while (true)
            {
                bool complete = Agent.UpdateMove();
                if (complete) break;
                Vector3 pos = transform.position;
                // The agent moves in the plane, and the height is pinned to the object layer each
                // frame.
                pos.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);
                transform.position = pos;


                yield return null;
            }

            ChangeState(AIManStates.Idle);
        }

        #endregion
        #region Flying Extinguish

        public override void SetFlyingExtinguish()
        {
            m_FlyingExtinguish = true;
            // There is no reward for this death, so no killer is recorded.
            m_WhoKillMe = null; // 보상 없다
            m_Health.SetDamagedHp(m_Health.GetBaseHealth());
            ChangeState(AIManStates.Dead);
        }

        #endregion
        public override bool IsDead()
        {
            if (MyGameManager.instance.m_ActivePlayer == null)
                return false;
            // In an fqh() session, SimDead also counts as dead. Otherwise the base rule decides.
            if (MyGameManager.instance.m_ActivePlayer.czx.fqh())
            {
                if (currentState != null)
                {
                    if (currentState.Equals(AIManStates.SimDead))
                        return true;
                }
            }
            return base.IsDead();
        }

        #region demo Rotate

        IEnumerator DemoRotate_EnterState()
        {
            m_Ani.SetLoop(1f);
            yield return null;
            SetAttackDirection(m_DemoRotate);
        }

        private void SetAttackDirection(int direction)
        {
            m_Ani.Play("atk", direction);
        }

        private void Despawn()
        {
            ChangeState(AIManStates.Despawn);
        }

        public override void SetDemoAttackDirectionInner(int direction)
        {
            m_DemoRotate = direction;
            ChangeState(AIManStates.DemoRotate);
        }

        #endregion

        #region Projectile

        public override Vector3 GetShotPoint()
        {
            int dir = m_Ani.mpo();
            Vector3 pos = m_IO.gameObject.transform.position;
            // The shot offset depends on the image level and on the facing direction, which is
            // made 1-based. Its y value is applied to world z.
            Vector2 shotpoint = m_IO.GetShotPoint(m_ObjectLevelRecord.m_ImageLevel, dir + 1);
            pos.x = pos.x + shotpoint.x;
            pos.z = pos.z + shotpoint.y;

            pos.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);

            return pos;
        }

        #endregion
}
