/*
 * Displays a price as a resource icon plus label, in several layouts: hidden, real-money text,
 * plain cost, a free or arbitrary string, a discount with the original struck through, and a
 * changed cost shown struck through or as the original plus a "+" delta. Each layout runs SetCost
 * first to hide the extra labels, then shows what it needs. The last resource layout is
 * remembered, so an "OnChangeSiloRsc" event replays it and recolours the cost against current
 * resources via CheckRscToUse.
 */
using UnityEngine;



public class ResourceCostUI : MonoBehaviour
{
	public GameObject 	m_SpriteRsc;
	public GameObject	m_LabelCost;
	
	public GameObject	m_LabelPreDcCost;	//for discounted cost, original cost(to be shown red line) 
	public GameObject	m_LabelPostDcCost;	// discounted cost show
	public GameObject	m_LabelPlusCost;	// not discounted show, change continuously, show only plus value
	public GameObject	m_SpriteRedLine;
	/// <summary>
	/// Added to the original-cost label's printed size; only x is used, for the red line's width.
	/// </summary>
	public Vector2		m_vRedLineExSize;	//extended comparing to m_LabelPreDcCost
	
	/// <summary>
	/// When set, the icon comes from GetRscFont as text inside the label, with NGUI colour tags,
	/// instead of from m_SpriteRsc.
	/// </summary>
	public bool			m_bUseBitmapFont	= false;

	[System.NonSerialized]
	private bool		m_bHaveValidSetting = false;
	
	[System.NonSerialized]
	private bool		m_bLastSetIsChangeCost = false;
	[System.NonSerialized]
	private RscTypeEnum	m_LastRscType = RscTypeEnum.RSC_NONE;
	[System.NonSerialized]
	private int			m_LastOriginalCost = 0;
	[System.NonSerialized]
	private int			m_LastChangedCost = 0;
	[System.NonSerialized]
	private string		m_LastPostString = string.Empty;
	[System.NonSerialized]
	private bool		m_bLastPlusShow = false;
	[System.NonSerialized]
	private int			m_LastDcRate = -1;	// SetDcCost's rate, -1 after a plain SetCost
	
	/// <summary>
	/// Also gates UpdateCostUI: when false, resource changes never trigger a redraw.
	/// </summary>
	[System.NonSerialized]
	public bool			m_bShowNotEnoughCost = true;
	
    // Use this for initialization
    void Start()
    {
		// Registers for the resource-change event that OnRUIEvent handles.
		RUIEventMgr.instance.AddReceiver("OnChangeSiloRsc", gameObject);
    }
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void SetFreeCost()
	{
		string FreeStr = Localization.instance.Get("PriceFree");
		SetCostString(RscTypeEnum.RSC_NONE, FreeStr);
	}
	public void SetCost(RscTypeEnum rsctype, int icost, bool bCheckEnoughtMoney)
	{
		// Kept in the field, because UpdateCostUI replays with the field rather than an argument.
		m_bShowNotEnoughCost = bCheckEnoughtMoney;
		SetCost(rsctype, icost);
	}
	public void SetCost(RscTypeEnum rsctype, int icost)
	{
		// Cleared first, so RSC_NONE and RSC_REAL_MONEY leave nothing to replay.
		m_bHaveValidSetting = false;
		
		if(null != m_LabelPreDcCost)
		{
			NGUITools.SetActive(m_LabelPreDcCost, false);
		}
		if(null != m_LabelPostDcCost)
		{
			NGUITools.SetActive(m_LabelPostDcCost, false);
		}
		if(null != m_SpriteRedLine)
		{
			NGUITools.SetActive(m_SpriteRedLine, false);
		}
		if(null != m_LabelPlusCost)
		{
			NGUITools.SetActive(m_LabelPlusCost, false);
		}
		
		if(rsctype == RscTypeEnum.RSC_NONE)
		{
			if(null != m_SpriteRsc)
			{
				NGUITools.SetActive(m_SpriteRsc, false);
			}
			if(null != m_LabelCost)
			{
				NGUITools.SetActive(m_LabelCost, false);
			}
		}
		else if(rsctype == RscTypeEnum.RSC_REAL_MONEY)
		{
			// For real money the label is shown, but its text is not set here and keeps whatever
			// was last written.
			if(null != m_SpriteRsc)
			{
				NGUITools.SetActive(m_SpriteRsc, false);
			}
			if(null != m_LabelCost)
			{
				NGUITools.SetActive(m_LabelCost, true);
			}
		}
		else
		{
			// Any other type is recorded for replay; m_LastDcRate of -1 marks a plain cost, which
			// SetDcCost overwrites.
			m_bHaveValidSetting = true;
			m_bLastSetIsChangeCost = false;
			m_LastRscType = rsctype;
			m_LastOriginalCost = icost;
			m_LastDcRate = -1;
			
			if(false == m_bUseBitmapFont)
			{
				if(null != m_SpriteRsc)
				{
					NGUITools.SetActive(m_SpriteRsc, true);
					MyUIManager.SetRscTypeIcon(m_SpriteRsc, rsctype);
				}
				if(null != m_LabelCost)
				{
					NGUITools.SetActive(m_LabelCost, true);
					UILabel label = m_LabelCost.GetComponent<UILabel>();
					if(label)
					{
						label.color = Color.white;
						if(m_bShowNotEnoughCost)
						{
							// Red when CheckRscToUse reports that icost cannot be paid.
							if (false == MyUIManager.instance.CheckRscToUse(rsctype, icost, false))
							{
								label.color = Color.red;
							}
						}
						label.text = MyUIManager.GetHundredNumberString(icost);
					}
				}
			}
			else
			{
				if(m_LabelCost)
				{
					NGUITools.SetActive( m_LabelCost, true );
					UILabel label = m_LabelCost.GetComponent<UILabel>();
					if(label)
					{
						string Color = " [ffffff]";
						if(m_bShowNotEnoughCost)
						{
							if (false == MyUIManager.instance.CheckRscToUse(rsctype, icost, false))
							{
								Color = " [ff0000]";
							}
						}
						label.text = MyUIManager.instance.GetRscFont(rsctype) + Color + MyUIManager.GetHundredNumberString(icost) + "[-]";
					}
				}
			}
		}
	}

	public void SetCostString(RscTypeEnum rsctype, string strCost)
	{
		// Resets every part of the display first, then overwrites the label text; the string has no
		// cost for UpdateCostUI to replay.
		SetCost(rsctype, 0);
		m_bHaveValidSetting = false;

        if (null != m_LabelCost)
		{
			NGUITools.SetActive(m_LabelCost, true);
			UILabel label = m_LabelCost.GetComponent<UILabel>();
			label.color = Color.white;
			label.text = strCost;
		}
	}
	
	public void SetDcCost(RscTypeEnum rsctype, int icost, int iDcRate)
	{
		// SetCost hides the discount labels and records a plain cost; the rate is stored
		// afterward, so replay takes the SetDcCost path.
		SetCost(rsctype, icost);
		m_LastDcRate = iDcRate;
        
        if(null != m_LabelCost)
		{
			NGUITools.SetActive(m_LabelCost, false);
		}
		
		if(null != m_LabelPreDcCost)
		{
			NGUITools.SetActive(m_LabelPreDcCost, true);
			UILabel label = m_LabelPreDcCost.GetComponent<UILabel>();
			if(null != label)
			{
				label.text = MyUIManager.GetHundredNumberString(icost);
			}
		}
		
		if(null != m_LabelPostDcCost)
		{
			NGUITools.SetActive(m_LabelPostDcCost, true);
			UILabel label = m_LabelPostDcCost.GetComponent<UILabel>();
			if(null != label)
			{
				// The result truncates toward zero: 1000 at rate 30 gives 700, and 999 at rate 15
				// gives 849.15, shown as 849.
				label.text = MyUIManager.GetHundredNumberString((int)(icost * ((100-iDcRate)/100.0f)));
			}
		}
	}
	
	public void SetChangedCost(RscTypeEnum rsctype, int iOriginCost, int iChangedCost, string szPostAdd, bool bCheckEnoughMoney = true, bool bPlusShow = false)
	{
		m_bHaveValidSetting = false;
		
		// With nothing to compare, a plain cost of iChangedCost is shown, and replay follows the
		// SetCost path.
		if( ( iChangedCost == iOriginCost ) || (0==iChangedCost) )
		{
			SetCost(rsctype, iChangedCost, bCheckEnoughMoney);
			return;
		}
		m_bHaveValidSetting = true;
		m_bLastSetIsChangeCost = true;
		m_LastRscType = rsctype;
		m_LastOriginalCost = iOriginCost;
		m_LastChangedCost = iChangedCost;
		m_LastPostString = szPostAdd;
		m_bLastPlusShow = bPlusShow;
		
        if(null != m_SpriteRsc)
		{
			// Hidden first; only sprite-icon mode turns it back on, because bitmap mode puts the
			// icon into the label text.
			NGUITools.SetActive(m_SpriteRsc, false);
    	}
		if(false == m_bUseBitmapFont)
		{
			if(null != m_SpriteRsc)
			{
				NGUITools.SetActive(m_SpriteRsc, true);
				MyUIManager.SetRscTypeIcon(m_SpriteRsc, rsctype);
			}
		}
		
		// Plus layout: the original cost goes in m_LabelCost and the increase in m_LabelPlusCost,
		// so 100 changed to 150 shows 100 and +50.
		if(true == bPlusShow)
		{
			if(m_LabelPreDcCost)
			{
				NGUITools.SetActive(m_LabelPreDcCost, false);
			}
			
			if(m_LabelPostDcCost)
			{
				NGUITools.SetActive(m_LabelPostDcCost, false);
			}
			
			
			if(null != m_LabelCost)
			{
				NGUITools.SetActive(m_LabelCost, true);
				UILabel label = m_LabelCost.GetComponent<UILabel>();
				label.color = Color.white;
				label.text = MyUIManager.GetHundredNumberString(iOriginCost);
			}
			
			if(null != m_LabelPlusCost)
			{
				NGUITools.SetActive(m_LabelPlusCost, true);
				UILabel label = m_LabelPlusCost.GetComponent<UILabel>();
				if(label)
				{
					// Text is written only for an increase.
					if( 0 < (iChangedCost-iOriginCost) )
						label.text = "+" + (iChangedCost-iOriginCost).ToString();
				}
			}
			
		}
		else
		{
			if(null != m_LabelCost)
			{
				NGUITools.SetActive(m_LabelCost, false);
			}
			if(null != m_LabelPlusCost)
			{
				NGUITools.SetActive(m_LabelPlusCost, false);
			}
			
			
			int realcostsize = 0;
			int realcosty = 0;
			if(null != m_LabelPreDcCost)
			{
				NGUITools.SetActive(m_LabelPreDcCost, true);
				UILabel label = m_LabelPreDcCost.GetComponent<UILabel>();
				if(null != label)
				{
					if(m_bUseBitmapFont == false)
					{
						label.text = MyUIManager.GetHundredNumberString(iOriginCost);
					}
					else
					{
						label.text = MyUIManager.instance.GetRscFont(rsctype)
							+ "[888888]" + MyUIManager.GetHundredNumberString(iOriginCost) + "[-]";
					}
					// The printed size is read right after the text is set, and sizes the red line
					// below.
					realcostsize = (int)(label.printedSize.x);
					realcosty = (int)(label.printedSize.y);
				}
			}
			
			if(null != m_SpriteRedLine)
			{
				NGUITools.SetActive(m_SpriteRedLine, true );
				UISprite sprite = m_SpriteRedLine.GetComponent<UISprite>();
				if(sprite)
				{
					sprite.width = realcostsize + (int)m_vRedLineExSize.x;
				}
			}
			
			
			if(null != m_LabelPostDcCost)
			{
				NGUITools.SetActive(m_LabelPostDcCost, true);
				UILabel label = m_LabelPostDcCost.GetComponent<UILabel>();
				if(null != label)
				{
					string text = string.Empty;
					
					#region bitmap font check
					string Color = "[ffffff]";
					if(m_bShowNotEnoughCost)
					{
						// Affordability is judged on the changed cost, not the original.
						if (false == MyUIManager.instance.CheckRscToUse(rsctype, iChangedCost, false))
						{
							Color = "[ff0000]";
						}
					}
					if(m_bUseBitmapFont == true)
					{
						text = MyUIManager.instance.GetRscFont(rsctype);
					}
					
					// szPostAdd comes after the closing [-] tag, so it keeps the label's own
					// colour.
					text += Color + MyUIManager.GetHundredNumberString(iChangedCost) + "[-]" + szPostAdd;
					
					label.text = text;
					#endregion
				}
			}
		}
	}
	
	public void OnRUIEvent(RUIEvent eventobj)
	{
		// Inactive instances skip the event and are redrawn only by their next Set call.
		if(false == NGUITools.GetActive(gameObject))
			return;
		
		if(eventobj.m_szEventName == "OnChangeSiloRsc")
		{
			UpdateCostUI();
		}
	}
	
	void UpdateCostUI()
	{
		if (false == m_bShowNotEnoughCost)
			return;
		
		if( false == m_bHaveValidSetting )
			return;
		
		// Order matters: a changed cost is checked first, then a stored discount rate, then the
		// plain cost.
		if( m_bLastSetIsChangeCost )
		{
			SetChangedCost(m_LastRscType, m_LastOriginalCost, m_LastChangedCost, m_LastPostString, m_bShowNotEnoughCost, m_bLastPlusShow);
		}
		else if( m_LastDcRate >= 0 )
		{
			SetDcCost(m_LastRscType, m_LastOriginalCost, m_LastDcRate);
		}
		else
		{
			SetCost(m_LastRscType, m_LastOriginalCost, m_bShowNotEnoughCost);
		}
	}
}
