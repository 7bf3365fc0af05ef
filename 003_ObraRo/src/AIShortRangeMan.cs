/*
 * Short-range AIMan unit that adds only a per-frame TryLateInit call.
 */
using UnityEngine;

public class AIShortRangeMan : AIMan
{
	public AIShortRangeMan():base(){}

	void Update()
	{
		TryLateInit();
	}
}
