using System;
using UnityEngine;

/// <summary>
/// Full-screen colour fade. StartAlphaFade fades the colour out of (bFadeIn) or into view over
/// fFadeTime seconds after fDelay seconds, then calls onFaded. With bManuallyDie the colour stays
/// on screen after the fade until FadeManuallDie is called (e.g. after a scene load); otherwise
/// it goes away by itself.
/// </summary>
public class FadeInOut : MonoBehaviour
{
	private static FadeInOut s_Instance;

	private Color m_Color;
	private bool m_bFadeIn;
	private float m_FadeTime;
	private float m_Delay;
	private bool m_bManuallyDie;
	private Action m_OnFaded;
	private float m_Elapsed;
	private float m_Alpha;
	private bool m_bDone;

	public static void StartAlphaFade(Color color, bool bFadeIn, float fFadeTime, float fDelay, bool bManuallyDie, Action onFaded)
	{
		if (s_Instance == null)
		{
			GameObject go = new GameObject("FadeInOut");
			DontDestroyOnLoad(go);
			s_Instance = go.AddComponent<FadeInOut>();
		}

		s_Instance.m_Color = color;
		s_Instance.m_bFadeIn = bFadeIn;
		s_Instance.m_FadeTime = fFadeTime;
		s_Instance.m_Delay = fDelay;
		s_Instance.m_bManuallyDie = bManuallyDie;
		s_Instance.m_OnFaded = onFaded;
		s_Instance.m_Elapsed = 0f;
		s_Instance.m_Alpha = bFadeIn ? 1f : 0f;
		s_Instance.m_bDone = false;
	}

	public static void FadeManuallDie()
	{
		if (s_Instance != null)
		{
			Destroy(s_Instance.gameObject);
			s_Instance = null;
		}
	}

	void Update()
	{
		if (m_bDone)
			return;

		m_Elapsed += Time.deltaTime;
		float t = m_Elapsed - m_Delay;
		if (t < 0f)
			return;

		float k = m_FadeTime > 0f ? Mathf.Clamp01(t / m_FadeTime) : 1f;
		m_Alpha = m_bFadeIn ? 1f - k : k;
		if (k < 1f)
			return;

		m_bDone = true;
		Action onFaded = m_OnFaded;
		m_OnFaded = null;
		if (onFaded != null)
			onFaded();
		if (!m_bManuallyDie && s_Instance == this)
			FadeManuallDie();
	}

	void OnGUI()
	{
		GUI.depth = -1000;
		GUI.color = new Color(m_Color.r, m_Color.g, m_Color.b, m_Alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
