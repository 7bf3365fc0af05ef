/*
 * Runs a bomb building whose behaviour lives in state-named coroutines that ChangeState starts.
 * Entering idle gathers candidate targets, picks the closest one and calls OnBombImpact on it
 * after a random delay. If there is no target, the bomb calls OnBombImpact on itself. Selecting an
 * idle bomb plays a social animation and then returns to idle, which runs the targeting again. The
 * mine-explode state fades the render object in, spawns a class-specific effect and then hides the
 * object. The dead states remove the object from the object manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ObraRo;

public class AIBomb : AIBuilding
{
    /// <summary>
    /// Set by OnAddRenderObject and cleared by OnRemoveRenderObject. ChangeAlphaOn uses it without
    /// a null check, so the explode state needs a render object attached.
    /// </summary>
    private GameObject m_rendergameobject;

    public AIBomb()
    {
    }

    private void Update()
    {
        TryLateInit();
    }

    public override void ChangeToMineBombExplodeState()
    {
        ChangeState(AIBuildingStates.BSimMineBombExplode);
    }

    private IEnumerator BSimMineBombExplode_EnterState()
    {
        // The fade finishes first, taking about 0.5 s. The effect then appears 1 s later, and the
        // object is hidden 2 s after that.
        yield return StartCoroutine(ChangeAlphaOn());
        yield return new WaitForSeconds(1.0f);
        CreateDestructEffect();
        yield return new WaitForSeconds(2.0f);
        m_IO.Hide(false);

        yield return null;
    }

    public override void OnAddRenderObject(GameObject rendergameobject)
    {
        m_rendergameobject = rendergameobject;
        // When isNoFlame is true, the object stays invisible and the startup animation is not set.
        // ChangeAlphaOn does both later.
        if (MyGameManager.instance.m_ActivePlayer.m_UIRecordInstance.isNoFlame() == true)
        {
            m_rendergameobject.SetActive(false);
        }
        else
        {
            m_rendergameobject.SetActive(true);
            m_Ani.OnSetStartupAnime(this);
        }
    }

    public override void OnRemoveRenderObject()
    {
        m_rendergameobject = null;
    }

    private IEnumerator ChangeAlphaOn()
    {
        float amount = 0;
        float StartTime = Time.time;
        float Timecount;
        m_rendergameobject.SetActive(true);
        yield return new WaitForEndOfFrame();
        m_Ani.OnSetStartupAnime(this);
        m_Ani.Play("idle");
        while (true)
        {
            Timecount = Time.time - StartTime;
            // Alpha grows at twice the elapsed time, so it reaches 1 after 0.5 s. For example, 0.3
            // s gives 0.6. Clamping to exactly 1.0 is what lets the equality test end the loop.
            Timecount = Timecount * 2.0f;
            amount = Timecount + 0;
            if (amount > 1.0f)
                amount = 1.0f;
            MyUtil.UpdateAlpha(this.gameObject, amount);
            if (amount == 1.0f)
                break;
            else
                yield return null;
        }
    }

    public override void OnSelected()
    {
        base.OnSelected();
        // Only idle bombs react. BSocial returns to BIdle after 2 to 3 s, which repeats the target
        // search.
        if (currentState.Equals(AIBuildingStates.BIdle))
        {
            Debug.Log("bomb selected");
            ChangeState(AIBuildingStates.BSocial);
        }
    }

    private IEnumerator BSocial_EnterState()
    {
        yield return new WaitForSeconds(0.2f);
        m_Ani.Play("social");
        float TimeCount = DRandom.Instance.Range(2.0f, 3.0f);
        yield return new WaitForSeconds(TimeCount);
        ChangeState(AIBuildingStates.BIdle);

    }

    private IEnumerator BIdle_EnterState()
    {
        int i;
        int count;
        float disdelta;
        AIObject keyobj;
        IsoObject io;
        BetterList<AIObject> neighbourlist;
        neighbourlist = new BetterList<AIObject>();
        // Collects the unique ids of zone objects whose map-index difference from this bomb has
        // length no greater than m_InfluencedRange.
        List<ulong> list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(MyGameManager.instance.m_ActivePlayer.m_Zone.GetAllZoneObjects().Values, o => (o.m_CurrentMapLocIndex - m_IO.m_CurrentMapLocIndex).magnitude <= m_AIRecord.m_InfluencedRange), o => o.m_UniqueId));
        foreach (AIObject val in IsoMapManager.instance.m_IsoObjectManager.IsoObjectUpdateList())
        {
            // Stores are added whatever their distance, and non-field towers are added by the next
            // test. An object that passes both tests appears twice, which does not change the
            // nearest choice.
            if (list.Contains(val.m_IO.m_UniqueId) || val.m_IO.m_ObjectType.Equals(ObjectTypeEnum.STORE))
            {
                neighbourlist.Add(val);
            }
            io = val.m_IO;
            if (!io.m_FieldObj && (io.m_ObjectType.Equals(ObjectTypeEnum.NEWBIE_TOWER) || io.m_ObjectType.Equals(ObjectTypeEnum.TOP_TOWER1) || io.m_ObjectType.Equals(ObjectTypeEnum.TOP_TOWER2)))
            {
                neighbourlist.Add(val);
            }
        }
        count = neighbourlist.size;
        keyobj = null;
        for (i = 0; i < count; i += 1)
        {
            // Skips objects with this bomb's type string, including the bomb itself.
            if (neighbourlist[i].m_IO.m_TypeString.Equals(this.m_IO.m_TypeString)) continue;
            if (keyobj == null)
            {
                keyobj = neighbourlist[i];
                continue;
            }
            // The result is positive when the candidate is closer than keyobj. For example,
            // squared distances of 9 and 4 give 5, so the candidate wins. On a tie, the larger
            // unique id wins, so list order never decides.
            disdelta = (this.transform.localPosition - keyobj.transform.localPosition).sqrMagnitude -
                       (this.transform.localPosition - neighbourlist[i].transform.localPosition).sqrMagnitude;
            if (disdelta > 0 || (disdelta == 0 && neighbourlist[i].m_IO.m_UniqueId > keyobj.m_IO.m_UniqueId))
                keyobj = neighbourlist[i];
        }

        if (keyobj != null)
        {
            // Waits a random 0 to 2.6 s before the impact. The self-impact in the else branch
            // happens immediately.
            yield return new WaitForSeconds(DRandom.Instance.Range(0, 2.6f));
            keyobj.OnBombImpact(AIBuilding.BombNoitceType.MINE, 1);
        }
        else
        {
            OnBombImpact(AIBuilding.BombNoitceType.MINE, 1);
        }
    }

    public override void CreateDestructEffect()
    {
        GameObject obj = null;
        // Only these two classes have their own effect. Any other class, or a missing effect,
        // falls back to the base effect alone.
        if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.MINE_FAN)
        {
            obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.WHIRL_EFFECT);
        }
        else if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.MINE_CIRCLE_LIGHTING)
        {
            obj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.LIGHTNING_EFFECT);
        }

        if (obj == null)
        {
            base.CreateDestructEffect();
            return;
        }

        Vector3 pos = m_IO.gameObject.transform.position;
        // The effect sits at the object's position but at the object layer's height.
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetZByLayer(IsoMapManager.m_ObjectLayer);

        GameObject ret = PoolManager.pools["p"].Spawn(obj, pos, obj.transform.localRotation);
        base.CreateDestructEffect();
    }

    private IEnumerator BBroken_EnterState()
    {
        Debug.Log("bomb broken");
        m_Ani.Play("ruin");
        yield break;
    }

    private IEnumerator BSimDead_EnterState()
    {
        // Removes the object without the replay record that BDead writes.
        WantToDespawn = true;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, false);
        yield break;
    }

    private IEnumerator BDead_EnterState()
    {
        // Outside a replay scene, adds a replay event holding 4 and the object's unique id cast to
        // uint.
        if(!MyGameManager.instance.m_ActivePlayer.m_UIRecordInstance.isReplayV2Scene())
        {
            var ev = new GameProtocol.__n14c85afd45ee6028313acea4
                        {
                            __ndbc1b4c900ffe48d575b5da5 = 4,
                            __n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId
                        };

            bool AddResult = ReplayManager.Instance.Add(ev);
        }

        WantToDespawn = true;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, false);
        yield return null;
    }

}
