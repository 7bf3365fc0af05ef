using System;
using UnityEngine;

public class BattlePreData
{
    public UInt64 status_unique_id = 0;
    public ObjectTypeEnum status_type;
    public UInt16 status_level = 0;

    /// <summary>
    /// The unit is raised by status_level through LevelUp before battle.
    /// </summary>
    public void SetupPreData(AIObject kObject)
    {
        kObject.LevelUp(this.status_level);
    }
}
