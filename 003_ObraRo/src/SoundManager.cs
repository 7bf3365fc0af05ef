using UnityEngine;

/// <summary>
/// Plays sounds named by their asset name, such as the commander's spoken lines. Clips load from
/// the "sound" bundle (like MyAudioManager's) and play on MyAudioManager's sources.
/// </summary>
public class SoundManager
{
	static SoundManager m_Instance;
	public static SoundManager Instance
	{
		get
		{
			if (m_Instance == null)
				m_Instance = new SoundManager();
			return m_Instance;
		}
	}

	public void PlayCommanderSound(string name)
	{
		// With sound off nothing plays, as in MyAudioManager.
		if (false == UIStaticData.m_bSoundOn)
			return;

		AudioClip clip = (AudioClip)ABundleLoader.Load("sound", name.ToLower(), typeof(AudioClip));
		if (clip != null)
			MyAudioManager.PlaySound(clip);
	}
}
