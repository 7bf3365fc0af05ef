/*
 * Popup that ends a building's timed work at once in exchange for gems taken from the player's
 * cash. SetInfo and then every Update turn the target's remaining time into a gem price, so the
 * shown cost falls as the timer runs. The confirm button picks a request by the target's current
 * state and sends it. For most states it then zeroes the timer and takes the gems locally before
 * closing.
 */
using UnityEngine;

public class CompleteBuildWindow : BasePopupWindow 
{
    public GameObject m_CashLabel;
	int m_iCurNeedCache = 0;

    AIObject m_CurrentTarget;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // The price is recomputed every frame, so the amount charged on a click matches what is
        // shown at that moment.
        if (m_CurrentTarget != null)
        {
			int iRemainTime = m_CurrentTarget.GetRealRemainedTime();
			int iNewNeedCache = MyUIManager.instance.CalcNeedGemForTime(iRemainTime);
			m_iCurNeedCache = iNewNeedCache;

            UILabel cash = m_CashLabel.GetComponent<UILabel>();
            if (cash)
            {
                cash.text = MyUIManager.GetHundredNumberString(iNewNeedCache);
            }
        }
	}

    public void SetInfo(AIObject io)
    {
        m_CurrentTarget = io;

		// io must not be null.
		int iRemainTime = m_CurrentTarget.GetRealRemainedTime();
		int iNewNeedCache = MyUIManager.instance.CalcNeedGemForTime(iRemainTime);
		m_iCurNeedCache = iNewNeedCache;
		UILabel cash = m_CashLabel.GetComponent<UILabel>();
		if (cash)
		{
			cash.text = MyUIManager.GetHundredNumberString(iNewNeedCache);
		}
    }

    public void OnCompleteBuildBtn(GameObject sender)
    {
		// Too little cash, or no target state, returns without closing, so the player can retry.
		if (MyGameManager.instance.m_ActivePlayer.cash < m_iCurNeedCache)
        {
            return;
        }
        
        if(m_CurrentTarget==null || m_CurrentTarget.currentState==null)
        {
            return;
        }        

		int iRemainTime = m_CurrentTarget.GetRealRemainedTime();
        // With no time left nothing is sent and the window stays open.
        if (iRemainTime > 0)
        {
			{
				bool bEndTimeUpgradingImmediaely = false;
				bool bEndTimeProducingimmediately = false;
				bool bEndSellingImmediately = false;
				bool bEndBuffProducingimmediately = false;
				bool bEndUpgradeBonusActionImmediately = false;
				// Each state sets one flag; any other state sends nothing but still closes the
				// window.
				if (m_CurrentTarget._AIstate.currentStateType == AIObjectStateEnum.UPGRADING)
				{
					bEndTimeUpgradingImmediaely = true;
				}
				else if (m_CurrentTarget._AIstate.currentStateType == AIObjectStateEnum.STUDYING)
				{
					bEndTimeProducingimmediately = true;
				}
				else if (m_CurrentTarget._AIstate.currentStateType == AIObjectStateEnum.SELLING)
				{
					bEndSellingImmediately = true;
				}
				else if (m_CurrentTarget._AIstate.currentStateType == AIObjectStateEnum.BUFFPRODUCING)
				{
					bEndBuffProducingimmediately = true;
				}
                else if (m_CurrentTarget._AIstate.currentStateType == AIObjectStateEnum.UPGARDEBONUSACTION_TIME)
                {
					bEndUpgradeBonusActionImmediately = true;
                }

                //시간을 감소시키는 패킷을 보내야 한다.
                if (bEndTimeUpgradingImmediaely || bEndTimeProducingimmediately || bEndSellingImmediately || bEndBuffProducingimmediately)
				{
					// Buff production is ended by the building's working item id. Selling sends
					// the object and the cost. Upgrading or studying sends the id, type and cost,
					// with a flag that is true only for studying.
					if (bEndBuffProducingimmediately)
					{
						AIBuilding aib = m_CurrentTarget as AIBuilding;
						if (aib != null && null != aib.m_WorkingItem)
						{
							GamePacketSend.instance.WriteBuffProduceTimeRequest(m_CurrentTarget, (int)aib.m_WorkingItem.m_UniqueID, m_iCurNeedCache);
						}
					}					
					else if (bEndSellingImmediately)
					{
						GamePacketSend.instance.WriteTimeRequest(m_CurrentTarget, m_iCurNeedCache);
					}
					else
					{
						AIBuilding aib = m_CurrentTarget as AIBuilding;
						if(null != aib)
						{
							aib.m_bEndTimeworkImmediately = true;
						}

						GamePacketSend.instance.WriteTimeRequest(m_CurrentTarget.m_IO.m_UniqueId, (int)m_CurrentTarget.m_AIRecord.m_ObjectTypeEnum, m_iCurNeedCache, bEndTimeProducingimmediately);
					}

					// The timer and cash change locally right after sending, without waiting for a
					// reply.
					m_CurrentTarget.SetRemainedTime(0);
                    
                    bool bRet = MyGameManager.instance.m_ActivePlayer.SubCashActivePlayerOnly(m_iCurNeedCache);
                    MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
                    
				}
				else if (bEndUpgradeBonusActionImmediately)
				{
					// The bonus action path only sends its request and clears the selection; the
					// timer and cash are not changed locally here.
					AIBuilding aib = m_CurrentTarget as AIBuilding;
					if (aib.m_WorkingItem == null)
					{
						return;
					}

					GamePacketSend.instance.WriteBonusActionTimeRequest(m_CurrentTarget, (int)aib.m_WorkingItem.m_UniqueID, m_iCurNeedCache);
					MyUIManager.instance.m_SelectManager.RegisterSelected(null);
				}
            }

            CloseWindow();
        }
    }
}
