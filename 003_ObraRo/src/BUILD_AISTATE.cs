public enum BUILD_AISTATE
{
	// A hero altar whose hero sleeps (AIHeroAltar.AIHeroAltarStates.ETIMEWORK).
	HEROALTAR_SLEEP = AIBuilding.AIBuildingStates.BHeroSleep,
}
