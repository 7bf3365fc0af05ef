/*
 * Building AI that, once AI is enabled and it was just spawned, enters the BIdle state a single
 * time from Update. BIdle does nothing.
 */
using ObraRo;
using GameProtocol;
using UnityEngine;

public class AIUnitTemplate : AIBuilding
{
    void Update()
    {
        TryLateInit();
    }

    public override void TryLateInit()
    {
        if (AIEnable == false)
            return;
        if (FromSpawnStartFlag)
        {
            FromSpawnStartFlag = false;
            ChangeState(AIBuildingStates.BIdle);
        }
    }


    void BIdle_EnterState()
    {
    }



}
