using System;
using UnityEngine;

public class BattlePreData
{
    public UInt64 uiID = 0;
    public ObjectTypeEnum kType;
    public UInt16 uiPreLevel = 0;

    /// <summary>
    /// The unit is raised by uiPreLevel through LevelUp before battle.
    /// </summary>
    public void SetupPreData(AIObject kObject)
    {
        kObject.LevelUp(this.uiPreLevel);
    }
}
