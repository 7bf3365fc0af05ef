/// <summary>
/// The rest of AIState: currentState as the building and game-stage states, the names some callers
/// compare with (null when the state is of another kind). Kept apart because these types belong to
/// the client's main cycle of files.
/// </summary>
public partial class AIState {
	public AIBuilding.AIBuildingStates? m_AIManState { get { return currentState as AIBuilding.AIBuildingStates?; } }
	public GameStageFsm.GameStageState? enumState { get { return currentState as GameStageFsm.GameStageState?; } }
}
