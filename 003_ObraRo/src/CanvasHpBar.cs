using UnityEngine;

/// <summary>
/// A unit's HP bar drawn on a canvas under the unit. While the unit is moved by others (a forced
/// move) its bar can be shown in the haphazard style; MeBecomeUphazzardHpBar switches that style.
/// </summary>
public class CanvasHpBar : MonoBehaviour
{
	public GameObject m_NormalBar;
	public GameObject m_UphazzardBar;

	[System.NonSerialized]
	public bool m_bUphazzard = false;

	public void MeBecomeUphazzardHpBar(bool bUphazzard)
	{
		m_bUphazzard = bUphazzard;
		if (m_NormalBar != null)
			NGUITools.SetActive(m_NormalBar, !bUphazzard);
		if (m_UphazzardBar != null)
			NGUITools.SetActive(m_UphazzardBar, bUphazzard);
	}
}
