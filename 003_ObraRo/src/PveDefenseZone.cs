/*
 * Reuses the player-defense zone for stage defense, typed PVE_DEFENSE with relation MY.
 */
using UnityEngine;

public class PveDefenseZone : PvpDefenseZone
{
    public PveDefenseZone(GameClient client, CopiedPlayer copiedPlayer)
        : base(client, copiedPlayer)
    {
        m_ZoneType = ZoneType.PVE_DEFENSE;
        m_Relation = Relation.MY;
    }
}
