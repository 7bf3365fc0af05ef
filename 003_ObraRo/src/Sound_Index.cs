public enum Sound_Index
{
	/// <summary>
	/// SI_VOICE_TOUCH is 0 and the default; SI_OBJECT_BATTLE is 1.
	/// </summary>
	SI_VOICE_TOUCH,
	SI_OBJECT_BATTLE,
}
