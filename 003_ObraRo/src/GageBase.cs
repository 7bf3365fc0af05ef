/*
 * Holds the settings that gauge subclasses share: a gauge type, a minimum value to show, a target
 * AI record and two change flags. Reset clears only the record and flags.
 */
using UnityEngine;

public class GageBase : MonoBehaviour {
	
	[System.NonSerialized]
	public InfoGageType m_type;
	
	public float m_fMinShowValue = 0.1f;

	[System.NonSerialized]
	public AIRecordXml m_targetAIRecord;

	[System.NonSerialized]
	public bool m_bHeroChangeGage = false;

	[System.NonSerialized]
	public bool m_bBuildingChangeGage = false;
	#region MonoBehaviour
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	#endregion

	public virtual void Reset() {
		m_targetAIRecord = null;
		m_bHeroChangeGage = false;
		m_bBuildingChangeGage = false;
	}
}
