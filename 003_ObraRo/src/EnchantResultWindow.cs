/*
 * Shows the outcome of an enchant. SetBeforeItem stores a copy of the old item's effect values and
 * shows its name and icon. SetResultItem then shows the new item, switches between the success and
 * fail visuals, and calls SetEnchantItemEffects. That call fills paired stat rows in the fixed
 * order HP, Damage, ResourceProduce, coloring result values that changed. OnDeactivate hides
 * everything and drops both dictionaries, so SetBeforeItem must come before SetResultItem on each
 * showing.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnchantResultWindow : BasePopupWindow {
	
	// 성공화면 / 실패화면
	public GameObject		m_SuccessObj;
	public GameObject		m_SuccessObjBG;
	public GameObject		m_FailObj;
	public GameObject		m_FailBG;
	
	// 강화 전 아이템
	public GameObject		m_BeforeItemName;
	public GameObject		m_BeforeItemImg;
	/// <summary>
	/// Reusable stat rows, filled from index 0 upward; the rest are hidden by
	/// SetEnchantItemEffects.
	/// </summary>
	public List<GameObject>	m_BeforeEffects = new List<GameObject>();

	//강화 후 아이템
	public GameObject		m_ResultItemName;
	public GameObject		m_ResultItemImg;
	public List<GameObject>	m_ResultItemEffects = new List<GameObject>();

	private bool				m_bEnchantSuccess = false;
	private string				m_szBeforeItem;
	private ObjectTypeEnum		m_BeforeItemType;

	/// <summary>
	/// Both stay null until set. SetEnchantItemEffects shows no rows unless both are non-null.
	/// </summary>
	private Dictionary<ObjectTypeEnum, int>		m_BeforeEffectValues = null;
	private Dictionary<ObjectTypeEnum, int>		m_ResultEffectValues = null;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Hides both outcome visuals, icons and all stat rows, and blanks both names. The name objects
	/// are used without null checks, so each needs a UILabel.
	/// </summary>
	void InitWindow()
	{
		NGUITools.SetActive (m_SuccessObj, false);
		NGUITools.SetActive (m_FailObj, false);
		NGUITools.SetActive (m_SuccessObjBG, false);
		NGUITools.SetActive (m_FailBG, false);

		UILabel label = m_BeforeItemName.GetComponent<UILabel>();
		label.text = string.Empty;
		NGUITools.SetActive (m_BeforeItemImg, false);
		for (int i=0; i<m_BeforeEffects.Count; i++)
		{
			NGUITools.SetActive (m_BeforeEffects[i], false);
		}

		label = m_ResultItemName.GetComponent<UILabel>();
		label.text = string.Empty;
		NGUITools.SetActive (m_ResultItemImg, false);
		for (int i=0; i<m_ResultItemEffects.Count; i++)
		{
			NGUITools.SetActive (m_ResultItemEffects[i], false);
		}
	}

	protected override void OnDeactivate ()
	{
		InitWindow ();
		// Cleared so that a SetResultItem without a fresh SetBeforeItem shows no stat rows.
		m_BeforeEffectValues = null;
		m_ResultEffectValues = null;
	}

	protected override void OnOpenWindow() {
	}

	public void SetBeforeItem(string szItemName, ObjectTypeEnum objtype, Dictionary<ObjectTypeEnum, int> beforeEffect)
	{
		m_szBeforeItem = szItemName;
		m_BeforeItemType = objtype;
		// Copied with the Dictionary copy constructor, so later changes by the caller don't affect
		// this window; a null argument throws ArgumentNullException.
		m_BeforeEffectValues = new Dictionary<ObjectTypeEnum, int> (beforeEffect);

		// NONE hides the icon; any other type shows the sprite named by GetObjectTypeIconName.
		if (objtype == ObjectTypeEnum.NONE) 
		{
			NGUITools.SetActive (m_BeforeItemImg, false);
		}else 
		{
			NGUITools.SetActive (m_BeforeItemImg, true);
			UISprite spr = m_BeforeItemImg.GetComponent<UISprite>();
			if(spr)
			{
				spr.spriteName = MyUIManager.GetObjectTypeIconName ((int)objtype);
			}
		}

		UILabel label = m_BeforeItemName.GetComponent<UILabel>();
		if(label)
		{
			label.text = szItemName;
		}
	}

	public void SetResultItem(bool bSuccess, string szItemName, ObjectTypeEnum objtype, Dictionary<ObjectTypeEnum, int> resultEffect)
	{
		// Kept as the caller's own reference, unlike the before values.
		m_ResultEffectValues = resultEffect;

		if (objtype == ObjectTypeEnum.NONE) 
		{
			NGUITools.SetActive (m_ResultItemImg, false);
		}else 
		{
			NGUITools.SetActive (m_ResultItemImg, true);
			UISprite spr = m_ResultItemImg.GetComponent<UISprite>();
			if(spr)
			{
				spr.spriteName = MyUIManager.GetObjectTypeIconName ((int)objtype);
			}
		}
		
		UILabel label = m_ResultItemName.GetComponent<UILabel>();
		if(label)
		{
			label.text = szItemName;
		}

		// Exactly one of the success pair and the fail pair ends up active.
		NGUITools.SetActive (m_SuccessObjBG, bSuccess);
		NGUITools.SetActive (m_SuccessObj, bSuccess);
		NGUITools.SetActive (m_FailBG, !bSuccess);
		NGUITools.SetActive (m_FailObj, !bSuccess);

		SetEnchantItemEffects ();
	}
	
	/// <summary>
	/// Activates one row and fills its "AttrType" child with the localized text for TypeString and
	/// its "Value" child with "+" and the number. When bEnchantColor is set, the NGUI color tag
	/// [FFFF00] is prefixed, so 25 shows as "[FFFF00]+25".
	/// </summary>
	void SetEnchantTypeValue(GameObject go, string TypeString, int ivalue, bool bEnchantColor)
	{
		NGUITools.SetActive (go, true);
		
		Transform tr = go.transform.FindChild("AttrType");
		if (tr) {
			UILabel label = tr.gameObject.GetComponent<UILabel>();
			if(label)
			{
				label.text = Localization.instance.Get(TypeString);
			}
		}
		
		tr = go.transform.FindChild("Value");
		if (tr) {
			UILabel label = tr.gameObject.GetComponent<UILabel>();
			if(label)
			{
				if (bEnchantColor) {
					label.text = "[FFFF00]+" + ivalue;
				}else
				{
					label.text = "+" + ivalue;
				}
			}
		}
	}

	void SetEnchantItemEffects()
	{
		// Separate counters for the two columns. A stat is shown when either dictionary has its
		// key, and a missing side shows 0.
		int iBeforeCount = 0, iResultCount = 0;
		if (null != m_BeforeEffectValues) 
		{
			if (null != m_ResultEffectValues) 
			{
				// With before ADDHP 100 and result ADDHP 120, the before row shows "+100"
				// uncolored and the result row "[FFFF00]+120"; equal values leave both uncolored.
				if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADDHP ) || m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADDHP ) )
				{
					int beforevalue = 0;
					if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADDHP ) ) {
						beforevalue = m_BeforeEffectValues [ObjectTypeEnum.ADDHP];
					}
					// When a column has no free row left, the stat is skipped only in that column.
					if (iBeforeCount < m_BeforeEffects.Count)
					{
						SetEnchantTypeValue (m_BeforeEffects[iBeforeCount++], "HP", beforevalue, false);
					}
					
					int resultvalue = 0;
					if ( m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADDHP ) ) {
						resultvalue = m_ResultEffectValues [ObjectTypeEnum.ADDHP];
					}
					if (iResultCount < m_ResultItemEffects.Count)
					{
						bool bEnchantColor = false;
						if (beforevalue != resultvalue) {
							bEnchantColor = true;
						}
						SetEnchantTypeValue (m_ResultItemEffects[iResultCount++], "HP", resultvalue, bEnchantColor);
					}
				}

				// Damage uses the same before/result pairing as HP, in the next free rows.
				if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADDDAMAGE ) || m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADDDAMAGE ))
				{
					int beforevalue = 0;
					if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADDDAMAGE ) ) {
						beforevalue = m_BeforeEffectValues [ObjectTypeEnum.ADDDAMAGE];
					}
					if (iBeforeCount < m_BeforeEffects.Count)
					{
						SetEnchantTypeValue (m_BeforeEffects[iBeforeCount++], "Damage", beforevalue, false);
					}

					int resultvalue = 0;
					if ( m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADDDAMAGE ) ) {
						resultvalue = m_ResultEffectValues [ObjectTypeEnum.ADDDAMAGE];
					}
					if (iResultCount < m_ResultItemEffects.Count)
					{
						bool bEnchantColor = false;
						if (beforevalue != resultvalue) {
							bEnchantColor = true;
						}
						SetEnchantTypeValue (m_ResultItemEffects[iResultCount++], "Damage", resultvalue, bEnchantColor);
					}
				}

				// ResourceProduce is filled last, after HP and Damage.
				if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY ) || m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY ))
				{
					int beforevalue = 0;
					if ( m_BeforeEffectValues.ContainsKey( ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY ) ) {
						beforevalue = m_BeforeEffectValues [ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY];
					}
					if (iBeforeCount < m_BeforeEffects.Count)
					{
						SetEnchantTypeValue (m_BeforeEffects[iBeforeCount++], "ResourceProduce", beforevalue, false);
					}
					
					int resultvalue = 0;
					if ( m_ResultEffectValues.ContainsKey( ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY ) ) {
						resultvalue = m_ResultEffectValues [ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY];
					}
					if (iResultCount < m_ResultItemEffects.Count)
					{
						bool bEnchantColor = false;
						if (beforevalue != resultvalue) {
							bEnchantColor = true;
						}
						SetEnchantTypeValue (m_ResultItemEffects[iResultCount++], "ResourceProduce", resultvalue, bEnchantColor);
					}
				}
			}
		}

		// Hides unused rows. When either dictionary is null, both counters stay 0 and every row is
		// hidden.
		for (int i=iBeforeCount; i<m_BeforeEffects.Count; i++)
		{
			NGUITools.SetActive (m_BeforeEffects[i], false);
		}
		for (int i=iResultCount; i<m_ResultItemEffects.Count; i++)
		{
			NGUITools.SetActive (m_ResultItemEffects[i], false);
		}
	}
}
