/*
 * A hero tab where up to four candidate cards are fed as materials to a target card to raise its
 * experience. Selecting a candidate fills a material slot, and each change to the selection
 * recomputes the resource cost, the projected experience gauge and the add button state. The add
 * action charges resources, sends the upgrade request, takes the materials out of the repository
 * and animates the experience gain. Update and OnEndAddExpScene share m_bAddingExp and
 * m_iCurTargetItemLevel to detect level changes during that animation. The per-slot material
 * animations share m_matItemUniqueList and m_actionCnt, and input stays locked until both the
 * experience gain and every material animation have finished.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class HeroAddExpTabWindow : HeroTabWindowBase 
{	
	/// <summary>
	/// Holds the ResourceCostUI that shows the resource type and amount OnChangeAddExpMaterial
	/// computes for the current selection.
	/// </summary>
	public GameObject m_CostUIGO = null;
	
	/// <summary>
	/// Material slot objects, each expected to carry an ItemIcon; a slot is empty when its
	/// m_DataItem is null.
	/// </summary>
	public List<GameObject> m_listMatSlots = new List<GameObject>();
	/// <summary>
	/// Exactly one of these two buttons is shown at a time, as chosen by UpdateAddExpButton.
	/// </summary>
	public GameObject m_EnableAddExpButton = null;
	public GameObject m_DisableAddExpButton = null;	
	/// <summary>
	/// GradualSlider showing the projected ratio after the selected materials are added, drawn
	/// apart from the current-experience slider.
	/// </summary>
	public GameObject m_TargetAddExpSlider = null;	
	/// <summary>
	/// When true, the next UpdateTargetExp sets the projection gauge directly instead of animating
	/// toward the new value.
	/// </summary>
	[NonSerialized]
	protected bool m_bNeedInitAddGage = true;
	
	/// <summary>
	/// Activated in PlayLevelUpAction and deactivated only through ReleaseInputLock or window
	/// activation, so it marks the locked period of the add animation.
	/// </summary>
	public GameObject m_BCForAction = null;
	/// <summary>
	/// True from the start of the experience gain until OnEndAddExpScene; while set, Update polls
	/// the target for level changes.
	/// </summary>
	[NonSerialized]
	protected bool m_bAddingExp = false;
	/// <summary>
	/// Last target level already handled, so each new level fires OnLevelUp once instead of every
	/// frame.
	/// </summary>
	[NonSerialized]
	private int m_iCurTargetItemLevel = 0;
	
	/// <summary>
	/// Unique IDs of the materials consumed by the last add action, in selection order; the
	/// material animations and OnFinishLevelUpAction index into it.
	/// </summary>
	private List<UInt64> m_matItemUniqueList = new List<UInt64>();
	/// <summary>
	/// Number of material animations finished so far; reaching m_matItemUniqueList.Count ends the
	/// animation phase.
	/// </summary>
	private int m_actionCnt;
	
	public GameObject m_expUpEffectEmitterGO = null;
	public GameObject m_levelUpEffEmitterGO = null;
	private void Start()
	{
		base.Start();
	}
	
	// Update is called once per frame
	private void Update () {
		base.Update();
		// A level reached between two frames is handled once, so a jump of two levels in one frame
		// gives a single OnLevelUp call with the final level.
		if( m_bAddingExp )
		{
			UpdateTargetExp();
			if( m_iCurTargetItemLevel != m_TargetItem.m_Level )
			{
				m_iCurTargetItemLevel = m_TargetItem.m_Level;
				UpdateTargetItemUI();
				SetAfterItemIconAsNextLevel();
				UpdateCompareUI();
				
				OnLevelUp(m_iCurTargetItemLevel);
			}
		}
	}
	
	/// <summary>
	/// Pushes a new target level to the placed hero objects, grants hero points and shows a
	/// message; it is reached from Update while the gain animates and from OnEndAddExpScene for any
	/// change not yet seen.
	/// </summary>
	private void OnLevelUp(int ilevel)
	{
		if( m_TargetItem == null )
			return;
		
		Dictionary<ulong, IsoObject> curHeroDic = MyGameManager.instance.m_ActivePlayer.GetHeroAIDic(m_TargetItem.m_ObjectType);
		if( curHeroDic != null )
		{
			foreach( KeyValuePair<ulong, IsoObject> iter in curHeroDic )
			{
				IsoObject iso = iter.Value;
				AIObject ai = iso.m_AIO;
			
				// Only hero objects whose parent camp matches the card's parent, and only when the
				// card is equipped, are leveled; a camp id of zero never matches.
				if( ai.m_ParentCampId != 0 &&
					ai.m_ParentCampId == m_TargetItem.m_ParentAIO )
				{
					if( m_TargetItem.m_bEquipped == true )
					{
						ai.LevelUp(ilevel);
					}
				}
			}
		}
		
		// m_Level is already the new level here, so the points granted come from the data row of
		// the level just reached.
		ObjectLevelXml thisCardNextLvData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(
			m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
		if( thisCardNextLvData != null )
		{
			MyGameManager.instance.m_ActivePlayer.AddHeroPoint(thisCardNextLvData.m_UpgradeExp);
		}


		PlayLevelUpEffect();
		
		int iGrade = 0;
		int iLevel = 0;
		bool bRet = MyUIManager.instance.GetGachaGradeLevel(m_TargetItem.m_ObjectType, ilevel, out iGrade, out iLevel);
		
		string strGradeSymbol = string.Empty;
		// Builds the grade text as one star per grade followed by the level number, e.g. grade 3
		// and level 2 give "★★★2".
		for( int i = 0; i < iGrade; i++ )
		{
			strGradeSymbol += '★';
		}
		strGradeSymbol += iLevel.ToString();
		
		string strFormat = Localization.instance.Get("HeroLevelUpMsg_2");
		
		string szMsg = string.Format(strFormat, Localization.instance.Get(m_TargetItem.m_ObjectType.ToString()), strGradeSymbol);
		MyUIManager.instance.CreateMsgBox(szMsg, false/*bFold*/, false/*bNotify*/, NoticeMsgType.NTF_NORMAL);
	}
	
	/// <summary>
	/// Resets the selection and slot state before the base class loads the new target, then
	/// refreshes every panel from that target.
	/// </summary>
	public override void OnActiveTabWindow(HeroPopupWindowTab mode, AIObject parentAI, GachaItem  targetItem)
	{		
		ClearMatSlots();
		m_bNeedInitAddGage = true;
		m_bAddingExp = false;
		m_iCurTargetItemLevel = 0;
		if( targetItem != null )
		{
			// Seeds the cached level from the new target so Update does not treat the switch of
			// target as a level up.
			m_iCurTargetItemLevel = targetItem.m_Level;
		}
		
		ClearCandidateItems();
		base.OnActiveTabWindow(mode, parentAI, targetItem);
		
		SetAfterItemIconAsNextLevel();

		UpdateTargetExp();
		UpdateCompareUI();
		
		UpdateCandidateDragPanel();
		OnChangeAddExpMaterial();
		if( m_BCForAction )
            NGUITools.QuickSetActive(m_BCForAction, false);
	}
	
	/// <summary>
	/// Called both when the experience gain ends and when each material animation ends, so the lock
	/// is released by whichever of the two finishes last.
	/// </summary>
	private void ReleaseInputLock()
	{
		if( m_bAddingExp == false )
		{
			// With no recorded materials the count check passes at once, so the lock depends only
			// on the experience gain.
			if( m_matItemUniqueList.Count <= m_actionCnt )
			{
				if( m_BCForAction )
                    NGUITools.QuickSetActive(m_BCForAction, false);
			}
		}
	}
	
	/// <summary>
	/// Spawns and immediately despawns each emitter's effect prefab once in the "p" pool, so the
	/// first real play draws from an already created instance.
	/// </summary>
	protected override void PrecacheCardEffect()
	{
		GameObject PrefabObj = null;
		GameObject ClonedObj = null;
		
		UIEffectEmitter effectEmitter = null;
		
		effectEmitter = this.m_expUpEffectEmitterGO.GetComponent<UIEffectEmitter>();
		if( null != effectEmitter )
		{
			if( effectEmitter.m_effectEnum != ObjectTypeEnum.NONE )
			{
				PrefabObj = IsoMapManager.instance.db.GetEffectObject(effectEmitter.m_effectEnum);
				ClonedObj = PoolManager.Pools["p"].Spawn(PrefabObj, Vector3.zero, Quaternion.identity);
				PoolManager.Pools["p"].Despawn(ClonedObj);
			}
		}
		
		
		effectEmitter = this.m_levelUpEffEmitterGO.GetComponent<UIEffectEmitter>();
		if( null != effectEmitter )
		{
			if( effectEmitter.m_effectEnum != ObjectTypeEnum.NONE )
			{
				PrefabObj = IsoMapManager.instance.db.GetEffectObject(effectEmitter.m_effectEnum);
				ClonedObj = PoolManager.Pools["p"].Spawn(PrefabObj, Vector3.zero, Quaternion.identity);
				PoolManager.Pools["p"].Despawn(ClonedObj);
			}
		}
	}
	
	/// <summary>
	/// Drives two gauges: the current slider shows experience over the amount needed for the next
	/// level, and the add slider shows the same ratio after all selected materials are counted.
	/// </summary>
	protected override void UpdateTargetExp()
	{		
		float fSliderValue = 0.0f;
		string szText = string.Empty;
		
		int curTargetItemNextLevelExp = 0;
		bool bMaxLevel = false;
		int iTargetItemCurExp = 0;
		if( m_TargetItem != null )
		{
			// A true result from LevelUpBuffSkill is handled like maximum level, so the gauge is
			// filled and no projection is drawn.
			bMaxLevel = m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
			if( bMaxLevel || ( m_TargetItem.m_Level == m_TargetItem.GetMaxLevel() ) )
			{
				fSliderValue = 1.0f;
				szText = Localization.instance.Get("MaxExp");
				bMaxLevel = true;
			}
			else
			{
				ObjectLevelXml curLevelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(
					m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
				if( curLevelData != null )
				{
					curTargetItemNextLevelExp = curLevelData.m_ExpForLevelUp;
				}
				iTargetItemCurExp = m_TargetItem.m_Exp;
				if( curTargetItemNextLevelExp != 0 )
				{
					// E.g. 30 experience with 120 needed gives 0.25; with no level data the
					// divisor stays 0 and the ratio stays 0.
					fSliderValue = (float)m_TargetItem.m_Exp/(float)curTargetItemNextLevelExp;
				}
				fSliderValue = Mathf.Clamp01(fSliderValue);
				szText = m_TargetItem.m_Exp.ToString() + "/" + curTargetItemNextLevelExp.ToString();
			}
		}

		
		// Without a target this still runs with zero current and needed experience, so the label
		// shows only the material total.
		if( !bMaxLevel )
		{
			int iWholeExp = 0;
			int iAddExp = 0;
			for( int i = 0; i < m_SelectedCandidateItemss.Count; i++ )
			{
				GachaItem item = m_SelectedCandidateItemss[i].m_DataItem;
				if( item != null )
				{
					// Sums the value GetAddExpValue returns for each selected material, the same
					// total GetCurSelectedItemsAddExp computes.
					iWholeExp += MyUIManager.instance.GetAddExpValue(item.m_ObjectType, item.m_Level, item.m_ObjectGroup, out iAddExp);
				}
			}
			
			float dstWholeExpRatio = iTargetItemCurExp + iWholeExp;			

			
			float fAddSliderVal = 0.0f;
			if( curTargetItemNextLevelExp != 0 )
			{
				// E.g. 30 current plus 60 from materials over 120 needed gives 0.75; 150 from
				// materials gives 1.5, which is then clamped to 1.
				fAddSliderVal = dstWholeExpRatio/curTargetItemNextLevelExp;
			}
			fAddSliderVal = Mathf.Clamp01(fAddSliderVal);
			
			string szBuff = string.Empty;
			bool bSeparator = true;
			bool bSymbolBr = true;
			szBuff = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.HERO_EXP_UP, bSeparator, bSymbolBr, BuffSkillTypeEnum.NONE, false, false);
			// Replaces the plain "cur/needed" text set above with the "current + added, buff, /
			// needed" form.
			szText = iTargetItemCurExp.ToString() + " + " + iWholeExp + szBuff + " / " + curTargetItemNextLevelExp.ToString();
			
			if( m_TargetAddExpSlider != null )
			{
				GradualSlider gs = m_TargetAddExpSlider.GetComponent<GradualSlider>();
				if( gs != null )
				{
					if( this.m_bNeedInitAddGage == true )
					{
						// SetStartValue is used right after activation or an add so the gauge
						// jumps to the new projection; later selection changes animate with
						// SetDstValue.
						gs.SetStartValue(fAddSliderVal);
						m_bNeedInitAddGage = false;
					}
					else
					{
						gs.SetDstValue(fAddSliderVal);
					}
				}
			}
		}
		
		if( m_TargetExpLabel != null )
		{
			UILabel uilabel = m_TargetExpLabel.GetComponent<UILabel>();
			if( uilabel )
			{
				uilabel.text = szText;
			}
		}
		if( m_TargetExpSlider != null )
		{
			UISlider uislider = m_TargetExpSlider.GetComponent<UISlider>();
			if( uislider )
			{
				uislider.value = fSliderValue;
			}
		}
	}
	
	/// <summary>
	/// Feeds the stat comparison widgets with the current level and the next level; when no level
	/// up is possible, the next level equals the current one and nextLevelData stays null.
	/// </summary>
	private void UpdateCompareUI()
	{
		if( m_TargetItem == null )
		{
			if( m_CompareGages != null )
				NGUITools.QuickSetActive(m_CompareGages, false);
			if( m_CompareStatInfos != null )
				NGUITools.QuickSetActive(m_CompareStatInfos, false);
			
			return;
		}
			
		if( m_CompareGages != null )
			NGUITools.QuickSetActive(m_CompareGages, true);
		if( m_CompareStatInfos != null )
			NGUITools.QuickSetActive(m_CompareStatInfos, true);

		AIRecordXml curTargetAIXmlData = null;
		AIRecordXml nextAIXmlData = null;
		ObjectLevelXml nowLevelData = null;
		ObjectLevelXml nextLevelData = null;		

		bool bCan = true;
		if( m_TargetItem.m_Level == m_TargetItem.GetMaxLevel() )
		{
			bCan = false;
		}
		if( m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level) )
		{
			bCan = false;
		}
		
		ObjectTypeEnum targetCurType = ObjectTypeEnum.NONE;
		int targetCurLevel = 0;
		if( m_TargetItem != null )
		{
			targetCurType = m_TargetItem.m_ObjectType;
			targetCurLevel = m_TargetItem.m_Level;
			curTargetAIXmlData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetCurType);
			nowLevelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetCurType, targetCurLevel);
		}
		
		// Leveling does not change the object type, so the same AI record serves both sides of the
		// comparison.
		nextAIXmlData = curTargetAIXmlData;
		int nextTargetLevel = targetCurLevel;
		if( bCan )
		{
			nextTargetLevel = targetCurLevel + 1;

			nextLevelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetCurType, nextTargetLevel);
		}		
		
		if( m_CompareGages != null )
		{
			InfoGages infoGages = m_CompareGages.GetComponent<InfoGages>();
			if( infoGages )
			{
				infoGages.SetHeroCompareGages(targetCurType, targetCurLevel, targetCurType,
					nextTargetLevel, false);
			}
		}
		if( m_CompareStatInfos != null )
		{
			CompareStatInfo csi = m_CompareStatInfos.GetComponent<CompareStatInfo>();
			if( csi )
			{
				csi.UpdateCompareStatInfos(curTargetAIXmlData,		           nowLevelData, 
										   nextAIXmlData,		               nextLevelData);
			}
		}
	}

	/// <summary>
	/// Toggles a candidate: if one of the material slots already holds its unique ID the slot is
	/// emptied and the candidate deselected, otherwise it fills the first empty slot.
	/// </summary>
	protected override void OnSelectCandidate(ItemIcon item)
	{
		if(item != null)
		{
			MyAudioManager.PlaySoundType(ObjectTypeEnum.TOUCHCARD_SOUND, false);

			ItemIcon _itemmatslot = GetMatSlotItem(item.m_DataItem.m_UniqueID);
			if( null != _itemmatslot )
			{
				_itemmatslot.SetState(GachaIconState.EMPTY);
				_itemmatslot.m_DataItem = null;
				bool bRemove = m_SelectedCandidateItemss.Remove(item);
				item.SetSelected(false);
			}
			else
			{
				// Caps the selection at four materials regardless of how many slots are
				// configured.
				if( 4 <= m_SelectedCandidateItemss.Count )
					return;
				
				for(int i = 0; i < this.m_listMatSlots.Count; i++)
				{
					ItemIcon _matslotitem = (ItemIcon)this.m_listMatSlots[i].GetComponent<ItemIcon>();
					if( null != _matslotitem )
					{
						if( null == _matslotitem.m_DataItem )
						{
							 _matslotitem.SetState(GachaIconState.NORMAL);
							_matslotitem.SetItemIcon(item.m_DataItem);
							_matslotitem.m_DataItem = item.m_DataItem;
							// Registers OnReleaseMat so tapping the filled slot returns the
							// material.
							_matslotitem.SetEventMsg(this.gameObject, "OnReleaseMat");
							break;
						}
					}
				}

				m_SelectedCandidateItemss.Add(item);
				item.SetSelected(true);
			}

			// The cost must be recalculated before the gauge, and both before the base handler
			// sees the changed selection.
			OnChangeAddExpMaterial();
			UpdateTargetExp();
			
			base.OnSelectCandidate(item);
		}
	}

	/// <summary>
	/// Total experience the selected materials would add; icons whose m_DataItem is null add
	/// nothing.
	/// </summary>
	private int GetCurSelectedItemsAddExp()
	{
		int iWholeExp = 0;
		int iAddExp = 0;
		int iWillAddExp = 0;
		for( int i = 0; i < m_SelectedCandidateItemss.Count; i++ )
		{
			iWholeExp = 0;
			iAddExp = 0;
			if( m_SelectedCandidateItemss[i].m_DataItem != null )
			{
				GachaItem item = m_SelectedCandidateItemss[i].m_DataItem;
				iWholeExp = MyUIManager.instance.GetAddExpValue(item.m_ObjectType, item.m_Level, item.m_ObjectGroup, out iAddExp);
				
				iWillAddExp += iWholeExp;
			}
		} 	
		
		return iWillAddExp;
	}
	
	/// <summary>
	/// Computes the cost for the total experience selected and refreshes the cost display and add
	/// button; with no target it passes ObjectTypeEnum.NONE to CalcAddExpCost.
	/// </summary>
	private void OnChangeAddExpMaterial()
	{
		int iWillAddExp = GetCurSelectedItemsAddExp();
		
		RscTypeEnum rscType = RscTypeEnum.RSC_GOLD;
		int iRscAmount = 0;
		
		ObjectTypeEnum targetObjType = ObjectTypeEnum.NONE;
		if( m_TargetItem != null)
		{
			targetObjType = m_TargetItem.m_ObjectType;	
		}
		bool bret = MyUIManager.instance.CalcAddExpCost(targetObjType, iWillAddExp, out rscType, out iRscAmount);
				
		if( m_CostUIGO != null )
		{
			ResourceCostUI scriptRescCost = m_CostUIGO.GetComponent<ResourceCostUI>();
			if( scriptRescCost )
			{
				scriptRescCost.SetCost(rscType, iRscAmount);
			}
		}
		
		UpdateAddExpButton();
	}
	
	/// <summary>
	/// The enabled button shows only when a target exists, can still gain experience, and at least
	/// one material is selected; every other case falls through to the disabled button.
	/// </summary>
	private void UpdateAddExpButton()
	{
		bool btargetCanAddExp = true;
		if( m_TargetItem == null )
		{
			btargetCanAddExp = false;
		}
		else if( m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level) )
		{
			btargetCanAddExp = false;
		}
		else if( m_TargetItem.m_Level == m_TargetItem.GetMaxLevel() )
		{
			btargetCanAddExp = false;
		}
		
		if( btargetCanAddExp == true )
		{
			if( m_SelectedCandidateItemss.Count > 0 )
			{
				if( m_EnableAddExpButton != null )
                    NGUITools.QuickSetActive(m_EnableAddExpButton, true);
				if( m_DisableAddExpButton != null )
                    NGUITools.QuickSetActive(m_DisableAddExpButton, false);
				
				return;
			}
		}
		
		
		if( m_EnableAddExpButton != null )
            NGUITools.QuickSetActive(m_EnableAddExpButton, false);
		if( m_DisableAddExpButton != null )
            NGUITools.QuickSetActive(m_DisableAddExpButton, true);
	}
	
	private List<GachaItem> GetGoodMatItems()
	{
		List<GachaItem> listGoodItem = new List<GachaItem>();
		
		return listGoodItem;
	}
	
	/// <summary>
	/// Needs at least one material and a target; a non-empty list from GetGoodMatItems goes through
	/// a confirmation dialog that calls ConfirmOkUseGoodItem, otherwise the add starts at once.
	/// </summary>
	private void OnAddExpActionBtn(GameObject sender)
	{
		if( m_SelectedCandidateItemss.Count < 1 )
			return;
		
		if( m_TargetItem == null )
			return;
		
		List<GachaItem> listGoodItem = GetGoodMatItems();
		if( listGoodItem.Count > 0 )
		{
			MyUIManager.instance.OpenConfirmUseMatItem(null, listGoodItem, this.gameObject, "ConfirmOkUseGoodItem", string.Empty);
		}
		else
		{
			StartCoroutine(AddExpAction());
		}
	}

	private void ConfirmOkUseGoodItem()
	{
		StartCoroutine(AddExpAction());
	}

	/// <summary>
	/// Performs one add: checks eligibility and resources, deducts locally, sends the request,
	/// consumes the materials, then runs the experience animation and the material animations in
	/// parallel.
	/// </summary>
	private IEnumerator AddExpAction()
	{	
		int iWillAddExp = GetCurSelectedItemsAddExp();
		
		RscTypeEnum rscType = RscTypeEnum.RSC_GOLD;
		int iRscAmount = 0;
		ObjectTypeEnum targetObjType = m_TargetItem.m_ObjectType;
		
		bool bret = MyUIManager.instance.CalcAddExpCost(targetObjType, iWillAddExp, out rscType, out iRscAmount);

		if( MyUIManager.instance.CheckLevelForUpgrade(
			m_TargetItem.m_ObjectType, m_TargetItem.m_Level, true) == false )
		{
			yield break;
		}
		

		// Only the amount for the returned resource type is charged, e.g. gold 500 becomes cash 0,
		// gold 500, lumber 0.
		int _nCash = (rscType == RscTypeEnum.RSC_CASH ? iRscAmount : 0);
		int _nGold = (rscType == RscTypeEnum.RSC_GOLD ? iRscAmount : 0);
		int _nLumber = (rscType == RscTypeEnum.RSC_LUMBER ? iRscAmount : 0);

		// CheckRsc may abort or change the amounts, so the charged values are read back from
		// TemptationManager after it finishes.
		yield return StartCoroutine(TemptationManager.CheckRsc(null, _nCash, _nGold, _nLumber));

		if( !TemptationManager.m_bRet ) yield break;

		_nCash = TemptationManager.m_iCash;
		_nGold = TemptationManager.m_iGold;
		_nLumber = TemptationManager.m_iLumber;

		List<GachaItem> listAdditionalItems = new List<GachaItem>();
		for( int i = 0; i < m_SelectedCandidateItemss.Count; i++ )
		{
			if( null != m_SelectedCandidateItemss[i].m_DataItem)
				listAdditionalItems.Add(m_SelectedCandidateItemss[i].m_DataItem);
		}
		
		// A request already in flight stops this add before anything is deducted or sent.
		if( MyUIManager.instance.m_bNetLock == true )
		{
			yield break;
		}
		
		MyUIManager.instance.m_bNetLock = true;
		
		MyGameManager.instance.m_ActivePlayer.DecHaveHeroPoint( _nCash );
		MyUIManager.instance.m_GameMenuManager.DecreaseRsc((int)_nGold, (int)_nLumber, 0);
		
		GamePacketSend.UpgradeCardPoint.Request(m_TargetItem,
			true, listAdditionalItems, _nCash, _nGold, _nLumber, MyUIManager.instance.GetAllSilos());
		MyAudioManager.PlaySoundType(ObjectTypeEnum.FEEDCARDEXP_SOUND, false);
		
		// IDs are recorded before RemoveUsedCandidateItems clears the selection; the slots keep
		// their data until ClearMatSlots, so the animations can still find them.
		m_matItemUniqueList.Clear();
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		
		
		for( int i = 0; i < m_SelectedCandidateItemss.Count; i++ )
		{
			if( m_SelectedCandidateItemss[i].m_DataItem != null )
			{
				m_matItemUniqueList.Add(m_SelectedCandidateItemss[i].m_DataItem.m_UniqueID);
				
				
				bool bRemove = MyGameManager.instance.m_ActivePlayer.AdventureRepository.DecItem(
					m_SelectedCandidateItemss[i].m_DataItem.m_UniqueID, false);
			}
		}			
		

			
		RemoveUsedCandidateItems();
		

		AddExpComponent addExpComponent = gameObject.GetComponent(typeof(AddExpComponent)) as AddExpComponent;
		// Set before the gain starts so Update tracks levels reached during the animation, with
		// the cached level taken from the level before the gain.
		m_bAddingExp = true;
		m_iCurTargetItemLevel = m_TargetItem.m_Level;		
		if( addExpComponent )
		{
			addExpComponent.AddExp(m_TargetItem, iWillAddExp, gameObject, "OnEndAddExpScene");
		}
		else
		{
			// Without an AddExpComponent the experience is applied and the end handler runs at
			// once, and OnEndAddExpScene picks up any level change.
			m_TargetItem.AddEXP(iWillAddExp);
			OnEndAddExpScene();
		}

		StartCoroutine(this.PlayLevelUpAction());
	}
	
	/// <summary>
	/// Removes each selected candidate from the candidate list by unique ID, destroys its icon,
	/// then clears the selection and re-lays out the grid so no gap remains.
	/// </summary>
	private void RemoveUsedCandidateItems()
	{
		int iSelectedCount = m_SelectedCandidateItemss.Count;
		for(int selectedIndex = 0; selectedIndex < iSelectedCount; selectedIndex++)
		{
			ItemIcon selectedItem = m_SelectedCandidateItemss[selectedIndex];
			int iCandidateCount = m_CandidateItems.Count;
			for( int candidIndex = 0; candidIndex < iCandidateCount; candidIndex++ )
			{
				ItemIcon candidateItem = m_CandidateItems[candidIndex];
				if( selectedItem.m_DataItem.m_UniqueID == candidateItem.m_DataItem.m_UniqueID )
				{
					MyUIManager.instance.DestroyUIObject(m_CandidateItems[candidIndex].gameObject);
					m_CandidateItems.RemoveAt(candidIndex);
					break;
				}
			}
		}
		m_SelectedCandidateItemss.Clear();
		
		UIGrid uiGrid = NGUITools.FindInParents<UIGrid>(m_CandidateItemDragPanelItem);
		uiGrid.Reposition();
	}
	
	
	/// <summary>
	/// Runs once the experience gain ends, only while this window is active: it ends the adding
	/// state, handles a remaining level change, refreshes all panels and tries to release the input
	/// lock.
	/// </summary>
	private void OnEndAddExpScene()
	{
		if( NGUITools.GetActive(this.gameObject) == false ) 
		{
			return;
		}
		
		m_bNeedInitAddGage = true;

		m_bAddingExp = false;
		if( m_TargetItem != null &&
			m_iCurTargetItemLevel != m_TargetItem.m_Level )
		{
			m_iCurTargetItemLevel = m_TargetItem.m_Level;
			
			OnLevelUp(m_iCurTargetItemLevel);
			
			UpdateTargetItemUI();
		}
		
		if( m_TargetItem.m_ObjectGroup == ObjectGroupEnum.HERO )
		{
			if( m_ParentAI )
			{
				// For hero cards the parent AI is cast to AIHeroAltar so its mark reflects the new
				// level.
				AIHeroAltar altar = (AIHeroAltar)m_ParentAI;
				if( altar )
				{
					altar.UpdateHeroMark();
				}
			}
		}

		SetAfterItemIconAsNextLevel();
		UpdateCompareUI();

		OnChangeAddExpMaterial();

		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(m_ParentAI);
		ReleaseInputLock();
	}

	/// <summary>
	/// Empties every material slot and re-registers its release handler; the selection list is
	/// cleared, but candidate icons keep their own selected state.
	/// </summary>
	private void ClearMatSlots()
	{
		for( int i = 0; i < m_listMatSlots.Count; i++ )
		{
			ItemIcon  matDecoItem = m_listMatSlots[i].GetComponent<ItemIcon>();
			if( matDecoItem )
			{
				matDecoItem.SetState(GachaIconState.EMPTY);
				matDecoItem.m_DataItem = null;
				matDecoItem.SetEventMsg(this.gameObject, "OnReleaseMat");
            }			
		}
		
		m_SelectedCandidateItemss.Clear();
	}
	

	/// <summary>
	/// Returns a material from its slot: the matching selected candidate is found by data item
	/// reference and removed from the selection, then the slot is emptied.
	/// </summary>
	private void OnReleaseMat(GachaItemIcon matitemicon)
	{
		ItemIcon gachaItemIcon = matitemicon as ItemIcon;
		ItemIcon candidateItemRef = null;
		if( gachaItemIcon != null )
		{
			if( gachaItemIcon.m_DataItem != null )
			{
				int iSelectedCount = m_SelectedCandidateItemss.Count;
				for( int i = 0; i < iSelectedCount; i++ )
				{
					if( m_SelectedCandidateItemss[i].m_DataItem == gachaItemIcon.m_DataItem )
					{
						candidateItemRef = m_SelectedCandidateItemss[i];
						break;
					}
				}
			}
		}
		
		
		if(candidateItemRef != null)
		{
			bool bRemove = m_SelectedCandidateItemss.Remove(candidateItemRef);
			bool bRet = false;
			// List.Remove drops only the first match, so the candidate stays marked as selected if
			// another entry for it is still in the list.
			int iSelectedCount = m_SelectedCandidateItemss.Count;
			for(int i = 0; i < iSelectedCount; i++)
			{
				if( m_SelectedCandidateItemss[i] == candidateItemRef )
				{
					bRet = true;
					break;
				}
			}
			candidateItemRef.SetSelected( bRet );
		}
		
		gachaItemIcon.SetState(GachaIconState.EMPTY);
		gachaItemIcon.m_DataItem = null;
		
		OnChangeAddExpMaterial();
		UpdateTargetExp();
	}
	
	
	
	/// <summary>
	/// After the base handling, resets materials, gauges and candidates as on activation and
	/// rebuilds the candidate panel.
	/// </summary>
	public override void OnRecvHeroBuffChange()
	{
		base.OnRecvHeroBuffChange();
		
		ClearMatSlots();
		m_bNeedInitAddGage = true;
		m_bAddingExp = false;
		ClearCandidateItems();
		
		UpdateTargetExp();
		UpdateCandidateDragPanel();
		OnChangeAddExpMaterial();
	}
	
	/// <summary>
	/// Locks input and starts one animation per consumed material, 0.2 seconds apart, e.g. three
	/// materials start at 0, 0.2 and 0.4 seconds.
	/// </summary>
	private IEnumerator PlayLevelUpAction()
	{
		if( m_BCForAction )
            NGUITools.QuickSetActive(m_BCForAction, true);
		
		m_actionCnt = 0;
		int count = m_matItemUniqueList.Count;
		for( int i = 0; i < count; i++ )
		{
			ItemIcon matSlotItem = GetMatSlotItem(m_matItemUniqueList[i]);
			StartCoroutine(this.PlayMaterialAction(matSlotItem));
			yield return new WaitForSeconds(0.2f);
		}

	}
	
	/// <summary>
	/// Plays the slot's tweens and card effect, waits for the longest tween, then reports
	/// completion; a null slot ends without reporting.
	/// </summary>
	private IEnumerator PlayMaterialAction(ItemIcon matSlotItem)
	{
		if( null == matSlotItem )
			yield break;
		
		float fWaitTime = 0.0f;
		
		UITweenController uiTweenCont = matSlotItem.m_ItemAreaGO.GetComponent<UITweenController>();
		UITweener tweener = null;
		if( uiTweenCont )
		{
			int _length = uiTweenCont.TweenerList.Length;
			for(int i = 0; i < _length; i++)
			{
				tweener = uiTweenCont.TweenerList[i];
				// The wait is the latest tween end, e.g. tweens with delay 0.1, duration 0.5 and
				// delay 0.3, duration 0.4 give 0.7 seconds.
				fWaitTime = Mathf.Max(tweener.delay + tweener.duration, fWaitTime);
			}
		}
		
		if( uiTweenCont )
		{
			uiTweenCont.PlayTween();
		}
		
		// card effect
		UIEffectEmitter cardEffect = matSlotItem.gameObject.GetComponentInChildren<UIEffectEmitter>();
		if(cardEffect)
		{
            cardEffect.PlayEffect();
		}
		
		yield return new WaitForSeconds(fWaitTime);
		OnFinishLevelUpAction();
	}
	
	
	/// <summary>
	/// Linear search for the first slot holding the given unique ID; returns null when no slot
	/// does.
	/// </summary>
	private ItemIcon GetMatSlotItem(UInt64 uniqueId)
	{
		int iSlotCount = m_listMatSlots.Count;
		for( int i = 0; i < iSlotCount; i++ )
		{
			ItemIcon matSlotItem = m_listMatSlots[i].GetComponent<ItemIcon>();
			if( matSlotItem )
			{
				if( matSlotItem.m_DataItem != null )
				{
					if( uniqueId == matSlotItem.m_DataItem.m_UniqueID )
					{
						return matSlotItem;
					}				
				}
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Counts finished material animations: it hides the item area of the slot at the current
	/// count, plays the experience effect on the first completion, and after the last it clears the
	/// slots and tries to release the lock.
	/// </summary>
	public void OnFinishLevelUpAction()
	{
		// m_actionCnt is used as the index, so completions are mapped to materials in the order
		// they were recorded.
		UInt64 finishedCardID = m_matItemUniqueList[m_actionCnt];
		ItemIcon matSlotItem = GetMatSlotItem(finishedCardID);
		if( matSlotItem )
            NGUITools.QuickSetActive(matSlotItem.m_ItemAreaGO, false);
		
		// 경험치 상승 파티클 추가
		if(m_actionCnt == 0)
			PlayExpUpEffect();
		
		m_actionCnt++;
		// After the last material, clearing the slots resets the UI and lets ReleaseInputLock pass
		// its count check.
		if( m_matItemUniqueList.Count <= m_actionCnt )
		{
			ClearMatSlots();
			
			ReleaseInputLock();
		}
	}
	
	/// <summary>
	/// Plays the experience effect at most once per add, called for the first material completion.
	/// </summary>
	public void PlayExpUpEffect()
	{
		if( null == this.m_expUpEffectEmitterGO )
			return;
		
		UIEffectEmitter expUpEffectEmitter = this.m_expUpEffectEmitterGO.GetComponent<UIEffectEmitter>();
		if( expUpEffectEmitter )
		{
			expUpEffectEmitter.PlayEffect();
		}
	}
	
	/// <summary>
	/// Called from OnLevelUp, so it plays once for each level change handled.
	/// </summary>
	public void PlayLevelUpEffect()
	{
		if( null == this.m_levelUpEffEmitterGO )
			return;
		
		UIEffectEmitter expUpEffectEmitter = this.m_levelUpEffEmitterGO.GetComponent<UIEffectEmitter>();
		if( expUpEffectEmitter )
		{
			expUpEffectEmitter.PlayEffect();
		}
	}
}
