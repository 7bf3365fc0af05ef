/*
 * Manages a resource silo whose m_Counter holds the stored amount, capped by the current level's
 * m_SiloCapacity. Receiving resource, a level upgrade and OnDecreaseRsc each refresh a four-step
 * fill sprite. While idle it loops a random glitter animation on its top sprite. Under attack,
 * each hit asks the war info manager how much resource it frees and throttles a collect particle
 * effect. Before an upgrade or demolish, the stored amount is poured into other silos of the same
 * class type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ObraRo;

public class RscSilo : AIBuilding
{

    int m_AniIndex;
    bool m_FirstBIdle = true;
    float createeffecttime;

    public RscSilo()
    {
        
    }

    private void Update()
    {
        TryLateInit();
    }

    public override void OnDespawned()
    {
        // Restores per-spawn state, so the next spawn starts with the first-idle visual refresh
        // and no pending effect timer.
        m_AniIndex = 0;
        m_FirstBIdle = true;
        createeffecttime= 0;

        base.OnDespawned();

        if(MyUIManager.instance!=null)
        {
            // The player info panel is refreshed only when both the UI manager and an active
            // player exist.
            if(MyGameManager.instance.m_ActivePlayer!=null)
                MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        }
    }

    IEnumerator BIdle_EnterState()
    {
        if(m_FirstBIdle)
        {
            m_FirstBIdle = false;
            TryUpdateSiloVisual();
        }
        // During the zone's first init, waits one frame before handing over to the glitter loop.
        if (MyGameManager.instance.m_ActivePlayer.m_Zone.CheckFirstInit())
        {
            yield return null;
        }
        yield return TryRandomGlitterDollars();
    }

    public IEnumerator TryRandomGlitterDollars()
    {
        while (true)
        {
            // Each cycle waits a random time between 5 and 10 seconds, plays top2 once and then
            // returns to top1; the loop ends only when the top child or its sprite is missing.
            float randomwaittime = DRandom.Instance.Next(5, 10);
            yield return new WaitForSeconds(randomwaittime);
            GameObject arrowobj = MyUtil.FindChildGameObject(gameObject, "top");
            if (arrowobj == null)
            {
                yield break;
            }

            tk2dAnimatedSprite visualcomp = arrowobj.GetComponent<tk2dAnimatedSprite>();
            if (visualcomp == null)
            {
                yield break;
            }

            string strAni = "top2";
            visualcomp.Play(strAni);

            // Only lumber silos add the mushroom effect to each glitter.
            if(m_AIRecord.m_ObjectTypeEnum==ObjectTypeEnum.RSC_SILO_LUMBER)
                TryCreateMushroomEffect();

            while(visualcomp.IsPlaying(strAni))
                yield return null;

            visualcomp.Play("top1");
            yield return null;
        }
    }

    public void TryCreateMushroomEffect()
    {
        GameObject effectobj = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.MUSHROOM_EFFECT);
        if (effectobj == null)
        {
            return;
        }

        //offset a little bit and has height
        Vector3 pos = m_IO.m_CurrentMapLoc;
        pos.x -= 10;
        pos.z -= 10;

        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetTileObjectHeight(IsoMapManager.m_ObjectLayer);

        GameObject go = PoolManager.Pools["p"].Spawn(effectobj, pos, effectobj.transform.rotation);
    }

    public override void OnBuildingUpgrade(int newlevel)
    {
        TryUpdateSiloVisual();
    }

    public void OnDecreaseRsc()
    {
        TryUpdateSiloVisual();
    }

    public void TryUpdateSiloVisual()
    {
        // The fill ratio picks the sprite: 30 stored of 100 gives 0.3, so base2, and ratios above
        // 1 clamp to base4. With capacity 0, a positive counter becomes infinity and clamps, while
        // 0/0 is NaN, fails every test and keeps the previous m_AniIndex.
        float percent = (float)m_Counter / (m_ObjectLevelRecord.m_SiloCapacity);
        if (percent > 1)
            percent = 1.0f;

        if (percent < 0.25f) m_AniIndex = 1;
        else if (percent < 0.5f) m_AniIndex = 2;
        else if (percent < 0.75f) m_AniIndex = 3;
        else if (percent <= 1.0f) m_AniIndex = 4;

        GameObject child = MyUtil.FindChildGameObject(gameObject, "silo");
        if(child == null)
            return;

        tk2dAnimatedSprite spriteAnimation = child.GetComponent<tk2dAnimatedSprite>();
        if(spriteAnimation == null)
            return;

        string strAni = "base";
        strAni += m_AniIndex.ToString();

        spriteAnimation.Play(strAni);
    }

    int GetCurrentRscSiloLevel()
    {
        return Level;
    }

    /// <summary>
    /// Checks only that the silo is not full; the amount argument does not affect the answer.
    /// </summary>
    public bool CanRecvRscAndSet(int amount)
    {
        if (m_Counter >= m_ObjectLevelRecord.m_SiloCapacity)
            return false;

        return true;
    }

    /// <summary>
    /// Adds as much of amount as fits and lowers amount by what was taken. Returns false only when
    /// the silo is full, upgrading, or refining an item of another class type.
    /// </summary>
    public bool RecvRscAndSet(ref int amount)
    {
        if (m_Counter >= m_ObjectLevelRecord.m_SiloCapacity)
            return false;

        //building under construction or upgrade
        if (currentState.Equals(AIBuildingStates.BUpgrade))
            return false;

        //check if rsc type match the refine task
        if (currentState.Equals(AIBuildingStates.BUpgradeGachaItem))
        {
            if (m_WorkingItem != null)
            {
                AIRecordXml xmldata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_WorkingItem.xmlid);
                if (xmldata != null)
                {
                    if (m_AIRecord.m_ObjectClassType != xmldata.m_ObjectClassType)
                        return false;
                }
            }
        }

        // Example: capacity 100, counter 80 and amount 50 add 20, leaving the counter at 100 and
        // amount at 30.
        int room = m_ObjectLevelRecord.m_SiloCapacity - m_Counter;
        int toadd = System.Math.Min(room, amount);

        m_Counter += toadd;
        amount -= toadd;

        TryUpdateSiloVisual();

        return true;
    }

    public override void ResetRewardCount()
    {
        m_Counter = 0;
    }

    public override void ChangeRscFromServer(int CollectRsc, int TotalRsc)
    {
        //in case of server error, ignore it
        if (CollectRsc == 0)
        {
            // Only a reply with both values 0 is treated as a server error and opens the close
            // window; otherwise TotalRsc becomes the zone's house resource for this silo's type.
            if (TotalRsc == 0)
            {
                Debug.Log(" gold catch server error");
                MyUIManager.instance.OpenAppCloseWindowWithLocalMsg(null, "ERR_SILO_RSC_SERVER");
                return;
            }
        }

        MyGameManager.instance.m_ActivePlayer.m_Zone.DoHouseResourceChange(AIHelper.TargetRsrcType(this), TotalRsc);
    }

    void CreateCollectEffect(float size, bool combat)
    {
        ObjectTypeEnum effecttype;
        // Banks and every class other than lumber houses use the coin effect.
        if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.BANK)
            effecttype = ObjectTypeEnum.COINCOLLECT_EFFECT;
        else if(m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.LUMBERHOUSE)
            effecttype = ObjectTypeEnum.LUMBERCOLLECT_EFFECT;
        else
            effecttype = ObjectTypeEnum.COINCOLLECT_EFFECT;

        GameObject effectobj = IsoMapManager.instance.db.GetEffectObject(effecttype);
        if (effectobj == null)
        {
            return;
        }

        //offset a little bit and has height
        Vector3 pos = AttackHelper.GetRandomPosForRscCounter(m_IO, 2.0f);
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetTileObjectHeight(IsoMapManager.m_ObjectLayer);

        GameObject go = PoolManager.Pools["p"].Spawn(effectobj, pos, effectobj.transform.rotation);

        MyParticleControl particleEffect = go.GetComponent<MyParticleControl>();
        if (particleEffect)
        {
            // The burst size comes from the resource amount and the combat flag passed in.
            particleEffect.SetStartBurst(CalRscEmissionRate(size, combat));
        }
    }

    public override void TakeDamage(AIObject src, int point)
    {
        //catch error, when damage = 1 show two numbers, hp1 and hp0
        if(point == 0)
            return;

        if (IsDead())
            return;

        base.TakeDamage(src, point);

        //total rsc from silo
        float leftsiloforsrc = 0.0f;
        // Without a war info manager the freed amount stays 0, and that 0 is still what drives the
        // effect below.
        if (MyGameManager.instance.m_ActivePlayer.m_WarInfoManager != null)
        {
            //get available rsc, data
            leftsiloforsrc = MyGameManager.instance.m_ActivePlayer.m_WarInfoManager.GetAvailableSiloRsc(this, point);
            //rsc available
            MyUIManager.instance.m_AttackMenuManager.UpdateWarRscChange();
        }

        // Throttles the collect effect: a hit at t=10 spawns it and stores 10, and a hit at 10.5
        // spawns nothing. A hit at 11.2 sees 1.2 > 1 and clears the timer, so the next hit spawns
        // again.
        if (createeffecttime == 0)
        {
            CreateCollectEffect(leftsiloforsrc, true);
            createeffecttime = Time.timeSinceLevelLoad;
        }

        float totaldamagetime = Time.timeSinceLevelLoad - createeffecttime;
        if (totaldamagetime > 1.0f)
        {
            createeffecttime = 0;
        }


    }

    //used when upgrade or demolish, because server data will change, but client data can not change
    protected override bool MoveRscToOthers()
    {
        ObjectClassTypeEnum ObjectClassType = m_AIRecord.m_ObjectClassType;
        int MoveAmount = m_Counter;

        Dictionary<ulong, IsoObject> mydict = MyGameManager.instance.m_ActivePlayer.m_Zone.MyBF().GetClassTypeList(ObjectClassType);
        // Returns false only when no building of this class type is listed; otherwise true, even
        // if some resource found no room.
        if (mydict == null || mydict.Count == 0)
            return false;

        List<AIObject> listsilos = MyGameManager.instance.m_ActivePlayer.m_Zone.GetListAIObjFromDict(mydict);
        foreach(var otherT in listsilos)
        {
            if(otherT == this)
                continue;

            RscSilo other = otherT as RscSilo;
            // m_Counter itself is passed by ref, so each receiving silo drains this silo directly
            // and the loop stops once it reaches 0.
            if (other.RecvRscAndSet(ref m_Counter))
            {
            }

            if (m_Counter == 0)
                break;
        }

        return true;
    }

    public override bool TryChangeBuilding(GachaItem item)
    {
        // Rejects the change if the building cannot change, the item is null or the item is an
        // upgrade task, and only then defers to the base rule.
        if (!CheckCanChangeBuilding())
            return false;

        if(item == null)
            return false;

        if(ItemManager.IsUpgradeTask(item.xmlid))
            return false;

        return base.TryChangeBuilding(item);
    }

}
