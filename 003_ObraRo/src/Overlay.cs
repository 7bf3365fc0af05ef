/*
 * Keeps one slider-based overlay widget per IsoObject, cloned from a template and placed at the
 * object's world position plus a shared offset. Overlay owns the IsoObject-to-OverlayComponent
 * dictionary and creates and destroys clones through OverlayManager, while OverlayComponent wraps
 * one clone's slider, labels and optional state-mark arranger and does the positioning and
 * progress display. Add must run before the per-object calls, since those look the object up and
 * mostly return quietly when it is absent. A shared scale and offset apply to every clone, and
 * arrange or zone-edit mode passes the clones to msp with false.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// State for one clone: m_Slider is both the progress bar and the root whose transform is moved,
/// and its thumb may carry a ChangeRemainedTimeComponent that gates the remaining-time updates.
/// </summary>
public class OverlayComponent
{
	/// <summary>
	/// Full duration stored by OnRegister and used as the denominator when turning remaining time
	/// into slider progress.
	/// </summary>
	public int m_iMaxTime;
	public int m_iExtraValue;
	public UISlider m_Slider;
	public UILabel m_TimeLabel;
	public UILabel m_BuffLabel;
	public ArrangeNguiWidget m_StateMarkArranger;
	public GameObject m_OverlayObject;

	public OverlayComponent()
	{
	}

	/// <summary>
	/// A value of -1 means move only and keep the current progress; MultiplyScale and
	/// UpdateAllPositions pass it.
	/// </summary>
	public void SetPosition( Vector3 worldPos, float fValue )
	{
		Vector3 uiPos = MyUtil.fjg( worldPos );
		this.m_Slider.transform.position = uiPos;

		if ( fValue != -1f )
		{
			this.m_Slider.sliderValue = fValue;
		}
	}

	public void SetPosition( Vector3 worldPos )
	{
		Vector3 uiPos = MyUtil.fjg( worldPos );
		this.m_Slider.transform.position = uiPos;
	}

	public void SetProgress( Vector3 worldPos, float fValue, int iRemainedTime )
	{
		Vector3 uiPos = MyUtil.fjg( worldPos );
		this.m_Slider.transform.position = uiPos;
		// Clamped so progress outside 0..1, for example 1.3, fills the bar at 1 instead.
		fValue = Mathf.Clamp( fValue, 0f, 1f );
		this.m_Slider.sliderValue = fValue;

		if ( this.m_TimeLabel )
		{
			this.m_TimeLabel.text = MyUIManager.GetTimeString( iRemainedTime );
		}
	}

	/// <summary>
	/// The buff label is cleared on each call and refilled only while the stage's _AIstate.cyv
	/// equals PauseGameInMyWorld and the active player's HERO_SLEEP_REDUCE value is above zero;
	/// ArrangeTargetChildren then runs in either case, but only when a buff label exists.
	/// </summary>
	public void UpdateStateMark()
	{
		if ( this.m_StateMarkArranger == null )
		{
			return;
		}

		if ( this.m_BuffLabel != null )
		{
			this.m_BuffLabel.text = string.Empty;

			if( MyGameManager.instance.GameStage != null )
			{
				if( MyGameManager.instance.GameStage._AIstate != null )
				{
					if( (int)MyGameManager.instance.GameStage._AIstate.cyv == (int)GameStageFsm.GameStageState.PauseGameInMyWorld )
					{
						int iSleepRedurePercent = MyGameManager.instance.m_ActivePlayer.czn.GetBuffSkillValue( 
							BuffSkillTypeEnum.HERO_SLEEP_REDUCE, false );

						if( iSleepRedurePercent > 0 )
						{
							this.m_BuffLabel.text = MyUIManager.instance.GetBuffTypeValueString( BuffSkillTypeEnum.HERO_SLEEP_REDUCE, true, false, BuffSkillTypeEnum.NONE, false, false );
						}
					}
				}
			}

			this.m_StateMarkArranger.ArrangeTargetChildren( false );
		}
	}

	/// <summary>
	/// Forwards to the ChangeRemainedTimeComponent on the slider's thumb, doing nothing if the
	/// slider, thumb or component is missing.
	/// </summary>
	public void StartChangeRemainedTime( AIObject aiObject, int iTime )
	{
		if ( m_Slider == null )
		{
			return;
		}

		if ( m_Slider.thumb == null )
		{
			return;
		}

		ChangeRemainedTimeComponent changeComp = m_Slider.thumb.GetComponent<ChangeRemainedTimeComponent>();

		if ( changeComp == null )
		{
			return;
		}

		changeComp.OnStartChangeRemainedTime( aiObject, iTime );
	}

	public void UpdateRemainedTime( IsoObject isoObject )
	{
		if ( m_Slider == null )
		{
			return;
		}

		if ( m_Slider.thumb == null )
		{
			return;
		}

		int iRemainedTime = isoObject.m_AIO.GetRealRemainedTime();
		ChangeRemainedTimeComponent changeComp = m_Slider.thumb.GetComponent<ChangeRemainedTimeComponent>();

		if ( changeComp == null )
		{
			return;
		}

		if ( !changeComp.enabled )
		{
			return;
		}

		// Progress is the elapsed fraction of m_iMaxTime: with max 600 and 150 remaining, 450 /
		// 600 gives 0.75. The float casts avoid integer division, which would give 0. Updates only
		// happen while the thumb component is enabled.
		int iPassedTime = m_iMaxTime - iRemainedTime;
		float fValue = (float) iPassedTime / (float) m_iMaxTime;
		m_Slider.sliderValue = fValue;

		if ( m_TimeLabel )
		{
			m_TimeLabel.text = MyUIManager.GetTimeString( iRemainedTime );
		}
	}

	public void OnRegister( int iMaxTime )
	{
		// Stored before the early returns, so the duration is kept even when the slider, thumb or
		// change component is missing.
		m_iMaxTime = iMaxTime;

		if ( m_Slider == null )
		{
			return;
		}

		if ( m_Slider.thumb == null )
		{
			return;
		}

		ChangeRemainedTimeComponent changeComp = m_Slider.thumb.GetComponent<ChangeRemainedTimeComponent>();

		if ( changeComp == null )
		{
			return;
		}

		if ( changeComp.m_Effect == null )
		{
			return;
		}

		NGUITools.msp( changeComp.m_Effect, false );
	}
}

public class Overlay
{
	private Camera m_Camera;
	private GameObject m_Template;
	private OverlayManager m_OverlayManager;
	/// <summary>
	/// One component per IsoObject; Add replaces an existing entry, so an object never has two
	/// clones.
	/// </summary>
	private Dictionary<IsoObject, OverlayComponent> m_Components = new Dictionary<IsoObject, OverlayComponent>();
	/// <summary>
	/// Added to the object's transform position before every placement.
	/// </summary>
	public Vector3 m_Offset = Vector3.zero;
	/// <summary>
	/// Multiplier applied to each new clone in Add; SetScale does not touch existing clones, but
	/// MultiplyScale does.
	/// </summary>
	private float m_fScale = 1f;

	public Overlay( OverlayManager overlayManager, Camera camera, GameObject template )
	{
		m_OverlayManager = overlayManager;
		m_Camera = camera;
		m_Template = template;
	}

	public void SetOffset( Vector3 offset )
	{
		m_Offset = offset;
	}

	public void SetScale( float fScale )
	{
		m_fScale = fScale;
	}

	/// <summary>
	/// Scales the stored factor and each existing clone by the same amount: after SetScale(2), a
	/// clone made at 2x becomes 1x with MultiplyScale(0.5), matching new clones. Positions are
	/// recomputed with -1 so progress is kept.
	/// </summary>
	public void MultiplyScale( float fFactor )
	{
		m_fScale *= fFactor;

		foreach ( KeyValuePair<IsoObject, OverlayComponent> item in m_Components )
		{
			Vector3 scale = item.Value.m_Slider.transform.localScale;
			scale *= fFactor;
			item.Value.m_Slider.transform.localScale = scale;
			Vector3 pos = item.Key.transform.position;
			pos += this.m_Offset;
			item.Value.SetPosition( pos, -1f );
		}
	}

	public void AddWithMark( IsoObject isoObject, bool bShowTime, ObjectTypeEnum markType, int iMarkId, int iMaxTime )
	{
		Add( isoObject, bShowTime, iMaxTime );

		// Add always inserts, so this only guards the lookup. The marksprite child, which Add
		// passes to msp with false, is passed true here only for a mark type other than NONE, and
		// its GachaItemIcon gets the type and id.
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		if ( markType != ObjectTypeEnum.NONE )
		{
			Transform mark = m_Components[ isoObject ].m_Slider.transform;
			mark = mark.FindChild( "marksprite" );

			if ( (bool) mark )
			{
				NGUITools.msp( mark.gameObject, true );
				GachaItemIcon icon = mark.gameObject.GetComponent< GachaItemIcon>();

				if ( icon )
				{
					icon.SetItem( markType, iMarkId, true );
				}
			}
		}
	}

	public void Add( IsoObject isoObject, bool bShowTime, int iMaxTime )
	{
		// Re-adding an object first removes and destroys its old clone, so the dictionary Add
		// below never meets a duplicate key.
		if ( m_Components.ContainsKey( isoObject ) )
		{
			Remove( isoObject );
		}

		OverlayComponent comp = new OverlayComponent();
		GameObject go = m_OverlayManager.NewObject( m_Template );
		go.transform.parent = m_Template.transform.parent;
		// The clone takes the template's parent and scale, then the shared multiplier: template
		// scale 1 with m_fScale 0.8 gives 0.8.
		go.transform.localScale = m_Template.transform.localScale;
		Vector3 scale = go.transform.localScale;
		scale *= m_fScale;
		go.transform.localScale = scale;
		go.SetActiveRecursively( true );
		comp.m_Slider = go.GetComponent< UISlider>();

		if ( comp.m_Slider != null )
		{
			comp.m_Slider.sliderValue = 0f;
		}

		if ( bShowTime )
		{
			// With time shown, the first UILabel found under the clone becomes the time label;
			// AddWithStateMark may replace it.
			comp.m_TimeLabel = go.GetComponentInChildren< UILabel>();
		}
		else
		{
			comp.m_TimeLabel = null;
		}

		comp.m_StateMarkArranger = null;
		Transform mark = go.transform.FindChild( "marksprite" );

		if ( (bool) mark )
		{
			NGUITools.msp( mark.gameObject, false );
		}

		Vector3 pos = isoObject.transform.position;
		pos += this.m_Offset;
		// Placed with progress 0 before it is stored; OnRegister runs after the insert and records
		// iMaxTime.
		comp.SetPosition( pos, 0f );
		comp.m_OverlayObject = go;
		m_Components.Add( isoObject, comp );
		comp.OnRegister( iMaxTime );
		// Clones made while the select manager is in arrange mode are passed to msp with false
		// straight away.
		if ( MyUIManager.instance.m_SelectManager.m_bArrangeMode == true )
		{
			NGUITools.msp( comp.m_OverlayObject, false );
		}
	}

	public void AddWithStateMark( IsoObject isoObject, bool bShowTime, int iMaxTime )
	{
		Add( isoObject, bShowTime, iMaxTime );

		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		OverlayComponent comp = m_Components[ isoObject ];
		Transform stateMark = comp.m_OverlayObject.transform.FindChild( "HeroStateMark" );

		if ( (bool) stateMark )
		{
			comp.m_StateMarkArranger = stateMark.GetComponent< ArrangeNguiWidget>();

			if ( comp.m_StateMarkArranger != null )
			{
				// Needs at least two arranged items: the first becomes the time label, replacing
				// the one Add picked, and the second the buff label, cleared until UpdateStateMark
				// fills it. With fewer items the arranger is still kept, and UpdateStateMark
				// returns early on the null buff label.
				if ( comp.m_StateMarkArranger.m_ArrangeTargetItems.Count > 1 )
				{
					comp.m_TimeLabel = comp.m_StateMarkArranger.m_ArrangeTargetItems[ 0].GetComponent< UILabel>();
					comp.m_BuffLabel = comp.m_StateMarkArranger.m_ArrangeTargetItems[ 1].GetComponent< UILabel>();

					if ( comp.m_BuffLabel )
					{
						comp.m_BuffLabel.text = string.Empty;
					}
				}
			}
		}
	}

	// Production info: the produced type's mark with its level.
	public void SetProduceData_Production( IsoObject isoObject, bool bShowTime, ObjectTypeEnum markType, int iMarkId, int iMaxTime )
	{
		AddWithMark( isoObject, bShowTime, markType, iMarkId, iMaxTime );
	}

	// A unit that already has its bar needs no new one.
	public bool SetOverlayDataAndShow_SkillBar( IsoObject isoObject )
	{
		// Returns true only for an object already added; nothing is created or shown here.
		return Contains( isoObject );
	}

	public bool Contains( IsoObject isoObject )
	{
		return this.m_Components.ContainsKey( isoObject );
	}

	/// <summary>
	/// fValue goes straight to SetPosition, so passing -1 only moves the widget.
	/// </summary>
	public void SetValue( IsoObject isoObject, float fValue )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		Vector3 pos = isoObject.transform.position;
		pos += this.m_Offset;
		m_Components[ isoObject ].SetPosition( pos, fValue );
	}

	public void UpdatePosition( IsoObject isoObject )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		Vector3 pos = isoObject.transform.position;
		pos += this.m_Offset;
		m_Components[ isoObject ].SetPosition( pos );
	}

	public void SetProgress( IsoObject isoObject, float fValue, int iRemainedTime )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		Vector3 pos = isoObject.transform.position;
		pos += this.m_Offset;
		m_Components[ isoObject ].SetProgress( pos, fValue, iRemainedTime );
	}

	/// <summary>
	/// Positions and fills the bar first, then refreshes the buff label and layout for the same
	/// object.
	/// </summary>
	public void SetProgressWithStateMark( IsoObject isoObject, float fValue, int iRemainedTime )
	{
		this.SetProgress( isoObject, fValue, iRemainedTime );
		m_Components[ isoObject ].UpdateStateMark();
	}

	public void StartChangeRemainedTime( IsoObject isoObject, int iTime )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		m_Components[ isoObject ].StartChangeRemainedTime( isoObject.m_AIO, iTime );
	}

	public void UpdateRemainedTime( IsoObject isoObject )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		m_Components[ isoObject ].UpdateRemainedTime( isoObject );
	}

	public void Remove( IsoObject isoObject )
	{
		if ( !m_Components.ContainsKey( isoObject ) )
		{
			return;
		}

		// The slider sits on the clone root made in Add, so destroying its GameObject removes the
		// whole clone before the entry is dropped.
		m_OverlayManager.DestroyMe( m_Components[ isoObject ].m_Slider.gameObject );
		m_Components.Remove( isoObject );
	}

	/// <summary>
	/// Repositions every clone, passing -1 so each bar keeps its progress.
	/// </summary>
	public void UpdateAllPositions()
	{
		foreach ( KeyValuePair<IsoObject, OverlayComponent> item in m_Components )
		{
			Vector3 pos = item.Key.transform.position;
			pos += this.m_Offset;
			item.Value.SetPosition( pos, -1f );
		}
	}

	/// <summary>
	/// Entering edit mode passes every clone to msp with false and leaving passes true; the entries
	/// and their progress stay in the dictionary.
	/// </summary>
	public void OnZoneEditMode( bool bEditMode )
	{
		foreach ( KeyValuePair<IsoObject, OverlayComponent> item in m_Components )
		{
			NGUITools.msp( item.Value.m_OverlayObject, !bEditMode );
		}
	}
}
