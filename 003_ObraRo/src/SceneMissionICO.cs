/// <summary>
/// A scene mission's progress: the level reached (iCurrentLevel) and the level it asks for
/// (iLevel).
/// </summary>
public class SceneMissionICO
{
	public int iCurrentLevel;
	public int iLevel;
}
