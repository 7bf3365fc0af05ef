using UnityEngine;

/// <summary>
/// Shows a number on the UILabel of its object, between sprefix and spostfix. SetNumberText with
/// immediately = false counts from the number shown to the new one over fdur seconds, starting
/// fstartDelay seconds after the call.
/// </summary>
public class UILabelNumber : MonoBehaviour
{
	public float fstartDelay = 0f;
	public float fdur = 1f;
	public string sprefix = string.Empty;
	public string spostfix = string.Empty;
	public Color color = Color.white;

	private UILabel m_Label;
	private int m_From;
	private int m_To;
	private int m_Shown;
	private float m_Elapsed;
	private bool m_Counting;

	void Awake()
	{
		m_Label = GetComponent<UILabel>();
		if (m_Label != null)
			color = m_Label.color;
	}

	public void SetNumberText(int value, bool immediately)
	{
		if (immediately)
		{
			m_Counting = false;
			Show(value);
			return;
		}

		m_From = m_Shown;
		m_To = value;
		m_Elapsed = 0f;
		m_Counting = true;
	}

	void Update()
	{
		if (!m_Counting)
			return;

		m_Elapsed += Time.deltaTime;
		float t = m_Elapsed - fstartDelay;
		if (t < 0f)
			return;

		if (fdur <= 0f || t >= fdur)
		{
			m_Counting = false;
			Show(m_To);
			return;
		}

		Show(Mathf.RoundToInt(Mathf.Lerp(m_From, m_To, t / fdur)));
	}

	private void Show(int value)
	{
		m_Shown = value;
		if (m_Label == null)
			m_Label = GetComponent<UILabel>();
		m_Label.text = sprefix + value + spostfix;
		m_Label.color = color;
	}
}
