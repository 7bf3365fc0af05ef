/*
 * A building whose only added behaviour is calling TryLateInit every frame.
 */
using UnityEngine;

public class AIGemLab : AIBuilding
{
    
	void Update()
	{
		TryLateInit();
	}

}
