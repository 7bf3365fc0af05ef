/*
 * Sends a unit to a target as part of a formation. FormManager supplies the slot position, the
 * target is stored, and the unit enters SimMove, or SimFly if it is not a walker.
 */
using UnityEngine;
using ObraRo;
using GameProtocol;

public partial class AIMan : AIObject
{
	public override void SetAttackForce (AIObject target)
	{
		bool left = true;
		bool changeboss = false;
		Vector3 targetpos = FormManager.instance.Add (m_IO, target.m_IO.m_UniqueId, target.m_IO.m_CurrentMapLoc, ref left, 
		                                                                changeboss);
		SetAttackTarget (target.m_IO, targetpos);
		
		int nextstate = (int)AIManStates.SimMove;
		if (m_AIRecord.m_MoveTypeEnum != MOVETYPE.MOVE) {
			nextstate = (int)AIManStates.SimFly;
		}
		
		this.SetCurrentStateFromInt (nextstate);
	}
}
