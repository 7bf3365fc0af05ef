using UnityEngine;
using ObraRo;
using GameProtocol;

public partial class AIMan : AIObject
{
	/// <summary>
	/// Finishing the queued move commands on exit keeps them from running in the next state.
	/// </summary>
	void Move_ExitState()
	{
		this.FinalizeMoveCommandQueue();
	}
}
