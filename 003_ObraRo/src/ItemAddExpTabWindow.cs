/*
 * Runs the item tab where the player feeds material items into a target item to raise its
 * experience. Picking candidates fills up to four material slots, and each change recomputes the
 * added experience, the resource cost, the preview gauge and the action button. The action
 * coroutine checks level and resources, deducts costs locally, sends the request, removes the
 * materials, and then raises experience through an AddExpComponent if one is attached or directly
 * otherwise. While m_bAddingExp is set, Update polls the target's level to fire level-up handling.
 * Material fly-out animations run alongside, and input is released only when both the experience
 * scene and every animation have finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;

public class ItemAddExpTabWindow : ItemTabWindowBase
{

	public GameObject m_CostUIGO;
	public GameObject m_EnableAddExpButton;
	public GameObject m_DisableAddExpButton;
	public GameObject m_TargetAddExpSlider;

	/// <summary>
	/// Shown while material animations play; only ReleaseInputLock hides it, once every animation
	/// is counted and no experience is being added.
	/// </summary>
	public GameObject m_BCForAction;

	public GameObject m_expUpEffectEmitterGO;
	public GameObject m_levelUpEffEmitterGO;

	public GameObject m_EnchantItemTargetDescGO;
	public GameObject m_EnchantItemTargeLbl01;
	public GameObject m_EnchantItemTargeLbl02;

	// upgrade exp process
	[System.NonSerialized]
	protected bool m_bAddingExp = false;
	[System.NonSerialized]
	protected bool m_bNeedInitAddGage = true;
	
	[System.NonSerialized]
	private int m_iCurTargetItemLevel;

	public List<GameObject> m_listMatSlots = new List<GameObject>();
	/// <summary>
	/// Unique IDs of the materials consumed by the last action, in selection order; the animation
	/// coroutines and OnFinishLevelUpAction index into it.
	/// </summary>
	private List<ulong> m_matItemUniqueList = new List<ulong>();
	/// <summary>
	/// Number of material animations finished since PlayLevelUpAction reset it; compared with
	/// m_matItemUniqueList.Count to detect the last one.
	/// </summary>
	private int		m_actionCnt = 0;


	private void Awake()
	{
		m_TabType = ItemWinTabType.UPGRADEEXP;
	}

	// Use this for initialization
	void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	void Update ()
	{
		base.Update();
		
		// Only during an add-exp scene: the gauge is refreshed every frame, and a level change
		// seen mid-animation gets its UI refresh and level-up message at once, possibly once per
		// level gained.
		if( m_bAddingExp )
		{
			UpdateTargetExp();
			
			GachaItem Target = this.GetTargetItem();
			if( Target != null )
			{
				if( m_iCurTargetItemLevel != Target.m_Level )
				{
					m_iCurTargetItemLevel = Target.m_Level;

					UpdateTargetItemUI();
					
					SetAfterItemIconAsNextLevel();
					
					UpdateCompareUI();
					
					UpdateItemInfo();

					OnLevelUp(m_iCurTargetItemLevel);
				}
			}
		}
	}

	private void OnLevelUp(int ilevel)
	{
		GachaItem TargetItem = this.GetTargetItem();
		if( TargetItem == null )
			return;
		
		// Levels up every live object of the target's type that belongs to the same parent camp,
		// but only when the target item is equipped; a zero camp ID never matches.
		Dictionary<ulong, IsoObject> listData = MyGameManager.instance.m_ActivePlayer.GetListIsoObject(TargetItem.m_ObjectType);
		if( listData != null )
		{
			foreach( KeyValuePair<ulong, IsoObject> kvp in listData )
			{
				IsoObject isoObj = kvp.Value as IsoObject;
				if (isoObj != null)
				{
					AIObject aio = isoObj.m_AIO;
					if( aio.m_ParentCampId != 0 && aio.m_ParentCampId == TargetItem.m_ParentAIO && TargetItem.m_bEquipped == true )
					{
						aio.LevelUp(ilevel);
					}
				}
			}
		}

		// Level data is read for the new level, so the upgrade experience granted to the player is
		// the value for the level just reached.
		ObjectLevelXml dataLevel = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(TargetItem.m_ObjectType, TargetItem.m_Level);
		if(dataLevel != null)
		{
			MyGameManager.instance.m_ActivePlayer.AddUpgradeExp(dataLevel.m_UpgradeExp);
		}
			
		PlayLevelUpEffect();
		
		// level up text
		string lvup_string = Localization.instance.Get("ItemLevelUpMsg");
		string msg = string.Format(lvup_string, Localization.instance.Get(TargetItem.m_ObjectType.ToString()), ilevel.ToString());						
		MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.ITEM_UPDATE);
	}

	public override void OnActiveTabWindow()
	{
		// State is reset before base activation so the base class and the refresh calls below see
		// empty slots and no selection.
		this.ClearMatSlots();

		m_bNeedInitAddGage = true;
		m_bAddingExp = false;
		m_iCurTargetItemLevel = 0;
		GachaItem targetGachaItem = this.GetTargetItem();
		if( targetGachaItem != null )
			m_iCurTargetItemLevel = targetGachaItem.m_Level;


		ClearCandidateItems();
		
		base.OnActiveTabWindow();
		
		if( m_BCForAction )
			NGUITools.SetActive(m_BCForAction, false);

		if( m_EnchantItemTargetDescGO )
			NGUITools.SetActive(m_EnchantItemTargetDescGO, false);

		SetAfterItemIconAsNextLevel();
		
		// m_bNeedInitAddGage was just set, so this call snaps the preview gauge instead of
		// animating it from the previous target's value.
		UpdateTargetExp();

		UpdateCompareUI();
		
		UpdateItemInfo();
		
		UpdateCandidateDragPanel();
		
		OnChangeAddExpMaterial();
		
		UpdateEnchantTargetDesc();
	}
	
	public override void OnDeactiveTabWindow()
	{
		// Finishes the pending scene bookkeeping; OnEndAddExpScene does nothing once the object is
		// no longer active.
		if( m_bAddingExp )
			OnEndAddExpScene();

		base.OnDeactiveTabWindow();
	}

	/// <summary>
	/// The main slider shows current experience; the separate preview slider shows current plus all
	/// selected materials. Example: Exp 30, max 100, materials worth 50 gives value 0.3, preview
	/// 0.8 and label "30 + 50 / 100"; materials worth 90 clamp the preview to 1.
	/// </summary>
	protected override void UpdateTargetExp()
	{
		float value = 0.0f;
		string expLabel = string.Empty;
		
		int maxExp = 0;
		
		bool bMax = false;
		
		int nowExp = 0;
		
		GachaItem Target = this.GetTargetItem();
		if( Target != null )
		{
			// At max level the bar is shown full with the max label, and the preview gauge is not
			// updated.
			if( Target.m_Level == Target.GetMaxLevel() )
			{
				bMax = true;
				
				value = 1.0f;
				
				expLabel = Localization.instance.Get("MaxExp");
			}
			else
			{
				maxExp = GetItemMaxExp(Target);
				
				nowExp = Target.m_Exp;
				
				// A zero max would divide by zero, so the ratio stays 0.
				if( maxExp != 0 )
					value = (float)Target.m_Exp / (float)maxExp;
				
				value = Mathf.Clamp01(value);
				
				expLabel = Target.m_Exp.ToString() + "/" + maxExp.ToString();
			}
		}
		
		// This branch also runs with no target: max and current stay 0, so the preview is 0 and
		// the label reads "0 + N / 0".
		if( !bMax )
		{
			int addTotalExp = 0;
			
			int tempValue = 0;
			
			for( int i = 0; i < this.m_SelectedCandidateItems.Count; ++i )
			{
				GachaItem dataGachaItem = this.m_SelectedCandidateItems[i].m_DataItem;
				if( dataGachaItem != null )
				{
					addTotalExp += MyUIManager.instance.GetAddExpValue(dataGachaItem.m_ObjectType, dataGachaItem.m_Level, dataGachaItem.m_ObjectGroup, out tempValue);
				}
			}

			float destValue = (float)nowExp + (float)addTotalExp;
		
			float targetV = 0.0f;
			if( maxExp != 0 )
				targetV = destValue / (float)maxExp;
			targetV = Mathf.Clamp01(targetV);

			// Replaces the plain "exp/max" label built above whenever the target is not at max
			// level.
			expLabel = nowExp.ToString() + " + " + addTotalExp + " / " + maxExp.ToString();

			if( null != m_TargetAddExpSlider )
			{
				GradualSlider gs = m_TargetAddExpSlider.GetComponent<GradualSlider>();
				if( null != gs )
				{
					if( m_bNeedInitAddGage )
					{
						gs.SetStartValue(targetV);
						m_bNeedInitAddGage = false;
					}
					else
					{
						gs.SetDstValue(targetV);
					}
				}
			}	
		}
		
		if( null != m_TargetExpLabel )
		{
			UILabel lable = m_TargetExpLabel.GetComponent<UILabel>();
			if(lable)
			{
				lable.text = expLabel;
			}
		}

		if( null != m_TargetExpSlider )
		{
			UISlider slider = m_TargetExpSlider.GetComponent<UISlider>();
			if(slider)
			{
				slider.value = value;
			}
		}
	}
	
	private void UpdateCompareUI()
	{
		// Comparison gauges and stats are always hidden on this tab.
		if( m_CompareGages )
			NGUITools.SetActive(m_CompareGages, false);
		
		if( m_CompareStatInfos )
			NGUITools.SetActive(m_CompareStatInfos, false);
	}
	
	/// <summary>
	/// Toggles a candidate: if its item is already in a material slot it is released, otherwise it
	/// takes the first empty slot.
	/// </summary>
	protected override void OnSelectCandidate(ItemIcon item)
	{
		if( item != null)
		{
			MyAudioManager.PlaySoundType(ObjectTypeEnum.TOUCHCARD_SOUND);

			// Matched by unique ID, so the slot is found even though the slot icon is a different
			// object from the candidate icon.
			ItemIcon foundMatItem = GetMatSlotItem(item.m_DataItem.m_UniqueID);
			if( null != foundMatItem )
			{	// alread selected
				foundMatItem.SetState(GachaIconState.BLANK);
				foundMatItem.m_DataItem = null;
				
				bool bRemoved = this.m_SelectedCandidateItems.Remove(item);
				
				item.SetSelected(false);
			}
			else
			{
				// 최대 개수 제한
				if (m_SelectedCandidateItems.Count >= 4)
					return;

				// If all slots are full the item is still added to the selection below, just
				// without a slot icon.
				foreach( GameObject o in m_listMatSlots )
				{
					ItemIcon c = o.GetComponent<ItemIcon>();
					if( null != c &&
							c.m_DataItem == null)
					{	// found a slot
						c.SetState(GachaIconState.NORMAL);
						
						c.SetItemIcon(item.m_DataItem);
						
						c.m_DataItem = item.m_DataItem;
						// Clicking a filled slot calls OnReleaseMat, giving a second way to
						// deselect.
						c.SetEventMsg(this.gameObject, "OnReleaseMat");
						
						break;
					}
				}

				// selected mark
				m_SelectedCandidateItems.Add(item);
				
				item.SetSelected(true);
			}
			
			// change selection state
			OnChangeAddExpMaterial();

			UpdateTargetExp();
			
			// Here should be the last line because this might destroy the 'item' object
			base.OnSelectCandidate(item);
		}
	}

	// does not lock
	private int GetCurSelectedItemsAddExp()
	{
		// check if it can add exp or not
		int numSelectedItems = m_SelectedCandidateItems.Count;
		int totalAddExp = 0;
		for (int i = 0; i < numSelectedItems; ++i)
		{
			int addExp = 0;
			int valueType = 0;
			
			if( m_SelectedCandidateItems[i].m_DataItem != null )
			{
				
				GachaItem dataGachaItem = m_SelectedCandidateItems[i].m_DataItem;
				
				addExp = MyUIManager.instance.GetAddExpValue(dataGachaItem.m_ObjectType, dataGachaItem.m_Level, dataGachaItem.m_ObjectGroup, out valueType );
				
				totalAddExp += addExp;
			}
		}	
		
		return totalAddExp;	
	}
	
	private void	OnChangeAddExpMaterial()
	{
		// No target gives ObjectTypeEnum.NONE, and the cost is still computed and shown for it.
		int totalAddExp = GetCurSelectedItemsAddExp();
		// base cost for upgrade exp
		RscTypeEnum addExpCostRsc = RscTypeEnum.RSC_GOLD;
		int addExpCostNumber = 0;
		
		ObjectTypeEnum itemType = ObjectTypeEnum.NONE;
		GachaItem targetGachaItem = GetTargetItem();
		if( targetGachaItem != null )
			itemType = targetGachaItem.m_ObjectType;
		
		bool bCalcOK = MyUIManager.instance.CalcAddExpCost(itemType, totalAddExp, out addExpCostRsc, out addExpCostNumber);
		
		if( m_CostUIGO != null )
		{
			ResourceCostUI resCost = m_CostUIGO.GetComponent<ResourceCostUI>();
			if(resCost)
			{
				resCost.SetCost(addExpCostRsc, addExpCostNumber);
			}
		}

		UpdateAddExpButton();
	}
	
	private void	UpdateAddExpButton()
	{
		// The button is enabled only when a target exists, is below its max level,
		// LevelUpBuffSkill returns false for its current level, and at least one material is
		// selected; every other case shows the disabled button.
		bool bActiveButton = true;
		
		GachaItem Target = this.GetTargetItem();
		if( Target == null )
		{
			bActiveButton = false;
		}
		else if( Target.GetMaxLevel() <= Target.m_Level )
		{	// max level
			bActiveButton = false;
		}
		else if( Target.LevelUpBuffSkill(Target.m_ObjectType, Target.m_Level ))
		{
			bActiveButton = false;
		}
					
		if(bActiveButton)
		{
			if( this.m_SelectedCandidateItems.Count > 0 )
			{
				if( m_EnableAddExpButton != null)
				{
					NGUITools.SetActive(m_EnableAddExpButton, true);
				}
				
				if( m_DisableAddExpButton != null)
				{
					NGUITools.SetActive(m_DisableAddExpButton, false);
				}
			}
			else
			{	// no selected material
				if( m_EnableAddExpButton != null)
				{
					NGUITools.SetActive(m_EnableAddExpButton, false);
				}
				
				if( m_DisableAddExpButton != null)
				{
					NGUITools.SetActive(m_DisableAddExpButton, true);
				}
			}
		}
		else // can't add exp
		{
			if( m_EnableAddExpButton != null)
			{
				NGUITools.SetActive(m_EnableAddExpButton, false);
			}
			
			if( m_DisableAddExpButton != null)
			{
				NGUITools.SetActive(m_DisableAddExpButton, true);
			}
		}
	}

	private List<GachaItem> GetGoodMatItems()
	{
		List<GachaItem> matItems = new List<GachaItem>();
		
		// check if it can add exp or not
		int numSelectedItems = m_SelectedCandidateItems.Count;
		
		for (int i = 0; i < numSelectedItems; ++i)
		{
			GachaItem candidateItem = m_SelectedCandidateItems[i].m_DataItem;
		}
		
		return matItems;
	}
	
	/// <summary>
	/// Needs at least one material and a target. If GetGoodMatItems returns any items, a
	/// confirmation opens and ConfirmOkUseGoodItem starts the action; otherwise it starts at once.
	/// </summary>
	private void OnAddExpActionBtn(GameObject sender)
	{
		if( m_SelectedCandidateItems.Count < 1)
			return;

		// check target
		GachaItem TargetItem = this.GetTargetItem();
		if( TargetItem == null )
			return;
		
		List<GachaItem> matItems = this.GetGoodMatItems();

		if( 0 < matItems.Count )
		{
			MyUIManager.instance.OpenConfirmUseMatItem(null, matItems, this.gameObject, "ConfirmOkUseGoodItem", string.Empty);
		}
		else
		{
			StartCoroutine(AddExpAction ());
		}
	}
	
	void ConfirmOkUseGoodItem()
	{
		StartCoroutine(AddExpAction ());
	}

	IEnumerator AddExpAction()
	{
		GachaItem TargetItem = this.GetTargetItem();
		if( TargetItem == null )
			yield break;

		// Experience and cost are recomputed here instead of reusing the displayed values, so they
		// reflect the selection at the time of the click.
		int totalAddExp     = GetCurSelectedItemsAddExp();
		
		// check if cost is enough
		// base cost for upgrade exp
		RscTypeEnum operateRscType = RscTypeEnum.RSC_GOLD;
		int operateRscNumber = 0;
		
		ObjectTypeEnum itemType = TargetItem.m_ObjectType;
		
		bool bCalcOK = MyUIManager.instance.CalcAddExpCost(itemType, totalAddExp, out operateRscType, out operateRscNumber);
		
		
		// 업그레이드 작업 전에 레벨 제한 것에 대해
		if(MyUIManager.instance.CheckLevelForUpgrade(TargetItem.m_ObjectType, TargetItem.m_Level, true ) == false)
		{	// 당장은 업그레이드 안됨
			yield break;
		}
		
		// Only one of the three cost variables gets the computed amount, picked by the resource
		// type CalcAddExpCost returned.
		int costCash = 0;
		if(operateRscType == RscTypeEnum.RSC_CASH)
			costCash = operateRscNumber;
		
		int costGold = 0;
		if(operateRscType == RscTypeEnum.RSC_GOLD)
			costGold = operateRscNumber;

		int costLumber = 0;
		if(operateRscType == RscTypeEnum.RSC_LUMBER)
			costLumber = operateRscNumber;
		
		// 부족하면 예약 상점 확인 메시지 호출
		yield return StartCoroutine(TemptationManager.CheckRsc(null, costCash, costGold, costLumber));
		
		if( TemptationManager.m_bRet == false )
		{
			yield break;
		}
		
		// CheckRsc can change the amounts, so the values it leaves behind are what get deducted
		// and sent.
		costCash = TemptationManager.m_iCash;
		costGold = TemptationManager.m_iGold;
		costLumber = TemptationManager.m_iLumber;

		// selected items
		List<GachaItem> selectedGachaItems = new List<GachaItem>();
		
		// check if it can add exp or not
		int numSelectedItems = m_SelectedCandidateItems.Count;
		
		for (int i = 0; i < numSelectedItems; ++i)
		{
			if( m_SelectedCandidateItems[i].m_DataItem != null)
			{
				selectedGachaItems.Add(m_SelectedCandidateItems[i].m_DataItem);
			}
		}

		// Another request in flight ends the action quietly; the resources were only checked, not
		// yet deducted.
		if( MyUIManager.instance.m_bNetLock )
		{
			yield break;
		}

		MyAudioManager.PlaySoundType(ObjectTypeEnum.FEEDCARDEXP_SOUND);
			
		MyUIManager.instance.m_bNetLock = true;

		bool isOk = MyGameManager.instance.m_ActivePlayer.DecreaseCash(costCash);

		bool isOk2 = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(costGold, costLumber, 0);

		// 원래 오류 체크를 한 다음에 지워야 하지만 서버 시간과 클라이언트 시간이 격차가 있을 수 있으므로 미리 OK라고 가정하고 지워줌
		// 지워주고 오류체크시 다시 넣어줌 위에서는 바로 리턴......

		GamePacketSend.instance.SendToSvrAddExp(TargetItem, costCash > 0,
		                               selectedGachaItems, costCash, costGold, costLumber,
		                               MyUIManager.instance.GetAllSilos() );

		// Filled before PlayLevelUpAction starts, which reads this list to know which slots to
		// animate.
		m_matItemUniqueList.Clear();
		
		// Local Effect to User
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

		for( int i = 0; i < numSelectedItems; ++i)
		{
			if( m_SelectedCandidateItems[i].m_DataItem != null)
			{
				m_matItemUniqueList.Add(m_SelectedCandidateItems[i].m_DataItem.m_UniqueID);
			
				bool bRemoved = MyGameManager.instance.m_ActivePlayer.siloItemManager.DecItem( m_SelectedCandidateItems[i].m_DataItem.m_UniqueID, false );
			}
		}
		
		// Destroys the consumed candidate icons; the material slots still hold their data items,
		// so GetMatSlotItem keeps finding them for the animations.
		RemoveUsedCandidateItems();

		AddExpComponent addExpCom = this.gameObject.GetComponent<AddExpComponent>();
		m_bAddingExp = true;
		// The baseline level is set before experience is added, so Update or OnEndAddExpScene
		// detects any level gained.
		m_iCurTargetItemLevel = TargetItem.m_Level;
		if( addExpCom )
		{
			addExpCom.AddExp(TargetItem, totalAddExp, this.gameObject, "OnEndAddExpScene");
		}
		else
		{
			// Without the component, experience is applied at once and OnEndAddExpScene runs now;
			// item groups other than buff skill and item get no experience on this path.
			if (TargetItem.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
			{
				TargetItem.AddEXPForBuffskill(totalAddExp);
			}
			else if (TargetItem.m_ObjectGroup == ObjectGroupEnum.ITEM)
			{
				TargetItem.AddEXPForItem(totalAddExp);
			}
			
			OnEndAddExpScene();
		}

		// VFX
		StartCoroutine(PlayLevelUpAction());
	}

	/// <summary>
	/// For each selected icon, destroys the first candidate with the same unique ID, removes it
	/// from the list and stops searching; the selection is then emptied.
	/// </summary>
	void	RemoveUsedCandidateItems()
	{
		int count = m_SelectedCandidateItems.Count;
		for (int i = 0; i < count; ++i)
		{
			ItemIcon selectedCandidateIcon = m_SelectedCandidateItems[i];
			int numCandidateItems = m_CandidateItems.Count;
			for (int j = 0; j < numCandidateItems; ++j)
			{
				ItemIcon candidateItemIcon = m_CandidateItems[j];
				if (selectedCandidateIcon.m_DataItem.m_UniqueID == candidateItemIcon.m_DataItem.m_UniqueID)
				{
					MyUIManager.instance.DestroyUIObject(m_CandidateItems[j].gameObject);
					m_CandidateItems.RemoveAt(j);
					break;
				}
			}
		}
		
		m_SelectedCandidateItems.Clear();
		
		// release drag panel
		UIGrid dragPanelGrid = NGUITools.AddMissingComponent<UIGrid>(m_CandidateItemDragPanelItem);
		// Repositions the grid so the remaining candidates close the gaps left by destroyed icons.
		dragPanelGrid.Reposition();
	}
	
	/// <summary>
	/// Called when the experience scene ends, by AddExpComponent or directly. It clears the adding
	/// flag, refreshes the whole tab and notifies listeners.
	/// </summary>
	void	OnEndAddExpScene()
	{
		if( NGUITools.GetActive(this.gameObject) == false )
			return;

		m_bNeedInitAddGage = true;
		m_bAddingExp = false;

		GachaItem targetGachaItem = this.GetTargetItem();
		// Catches a level gained that Update did not see, such as on the direct path where no
		// frame passes between adding experience and this call.
		if( targetGachaItem != null && m_iCurTargetItemLevel != targetGachaItem.m_Level )
		{
			m_iCurTargetItemLevel = targetGachaItem.m_Level;
			
			// 레벨업 이펙트 넣기...
			OnLevelUp(m_iCurTargetItemLevel);
			UpdateTargetItemUI();
		}
		
		SetAfterItemIconAsNextLevel();
		
		UpdateCompareUI();
		
		UpdateItemInfo();

		OnChangeAddExpMaterial();
		
		UpdateEnchantTargetDesc();

		RUIEventMgr.instance.SendEvent("OnChangeGachaItem" ,targetGachaItem);

		// Buff Revision이 변경 되었을 수 있다.
		MyUIManager.instance.mHeroPopupWin.OnRecvHeroBuffChange();

		AIObject parAI = GetParentAI();
		if( null != parAI )
		{
			MyUIManager.instance.m_SelectManager.UpdateTargetMenu(parAI);
			AIBuilding bld = parAI as AIBuilding;
			if( null != bld )
				bld.UpdateUnUseEnchantItemMark();
		}

		// May still keep the blocker shown if material animations are unfinished; the last
		// OnFinishLevelUpAction then releases it.
		ReleaseInputLock();
	}

	/// <summary>
	/// Called both when the scene ends and when the last animation finishes, so whichever comes
	/// later hides the blocker. With no consumed materials, 0 &lt;= 0 passes at once.
	/// </summary>
	private void	ReleaseInputLock()
	{
		if(m_matItemUniqueList.Count <= m_actionCnt)
		{
			if( false == m_bAddingExp)
			{
				if( m_BCForAction)
					NGUITools.SetActive(m_BCForAction, false);				
			}
		}
	}

    private void ClearMatSlots()
    {
	    // Every slot goes back to blank and empty, and its click handler is set to OnReleaseMat
	    // again.
	    foreach( GameObject o in m_listMatSlots )
	    {
		    ItemIcon c = o.GetComponent<ItemIcon>();
		    if( null != c)
			{
				c.SetState(GachaIconState.BLANK);
				c.m_DataItem = null;
				c.SetEventMsg(this.gameObject, "OnReleaseMat");
		    }
	    }
    }

	/// <summary>
	/// Releases a material slot clicked by the player and deselects the matching candidate, found
	/// by data item reference.
	/// </summary>
	private void	OnReleaseMat(GachaItemIcon matitemicon)
	{
		ItemIcon itemIcon = matitemicon as ItemIcon;
		// find item
		ItemIcon mateIcon = null;
		
		int numSelected = m_SelectedCandidateItems.Count;
		
		if( itemIcon != null )
		{
			if( itemIcon.m_DataItem != null )
			{
				for( int i = 0; i < numSelected; ++i)
				{
					if(m_SelectedCandidateItems[i].m_DataItem == itemIcon.m_DataItem)
					{
						mateIcon = m_SelectedCandidateItems[i];
						break;
					}
				}
			}
		}
		
		if( null != mateIcon)
		{
			// List.Remove drops only the first occurrence, so the candidate stays marked selected
			// only if another reference to it is still in the list.
			bool bRemoved = m_SelectedCandidateItems.Remove(mateIcon);
			
			bool bResult = false;
			for (int i = 0; i < m_SelectedCandidateItems.Count; ++i)
			{
				if(m_SelectedCandidateItems[i] == mateIcon)
				{
					bResult = true;
					break;
				}
			}
			
			mateIcon.SetSelected(bResult);
		}
		
		itemIcon.SetState(GachaIconState.BLANK);
		itemIcon.m_DataItem = null;
		
		// change selection state
		OnChangeAddExpMaterial();
		
		UpdateTargetExp();
	}


	/// <summary>
	/// Resets the finish counter, shows the blocker and starts one fly-out per consumed material,
	/// 0.2 seconds apart; four materials start at 0, 0.2, 0.4 and 0.6 seconds.
	/// </summary>
	IEnumerator PlayLevelUpAction()
	{
		m_actionCnt = 0;

		// 경험치 올리기 VFX
		int totalEffMat = m_matItemUniqueList.Count;
		if (0 < totalEffMat)
		{
			if (m_BCForAction)
				NGUITools.SetActive(m_BCForAction, true);

			// 소진 VFX
			for (int p = 0; p < totalEffMat; ++p)
			{
				ItemIcon foundMatItem = GetMatSlotItem(m_matItemUniqueList[p]);
				StartCoroutine(PlayMaterialAction(foundMatItem));
				yield return new WaitForSeconds(0.2f); 
			}
		}
	}

	/// <summary>
	/// Waits for the longest tween in the slot's controller, measured as delay plus duration.
	/// Example: tweens with delay 0 and duration 0.5, and delay 0.1 and duration 0.3, give 0.5
	/// seconds; then one finish is reported.
	/// </summary>
	IEnumerator PlayMaterialAction(ItemIcon matSlotItem)
	{
		if (null == matSlotItem)
			yield break;

		float waitTime = 0.0f;

		// 날아가는 Action
		UITweenController toolTweenCtrl = matSlotItem.m_ItemAreaGO.GetComponent<UITweenController>();
		int numTweener = toolTweenCtrl.TweenerList.Length;
		for (int i = 0; i < numTweener; ++i)
		{
			UITweener tween = toolTweenCtrl.TweenerList[i];
			waitTime = Mathf.Max( waitTime, tween.delay + tween.duration );
		}
		
		if( toolTweenCtrl)
			toolTweenCtrl.PlayTween();

		UIEffectEmitter emitter = matSlotItem.gameObject.GetComponentInChildren<UIEffectEmitter>();
		if( emitter )
			emitter.PlayEffect();

		yield return new WaitForSeconds( waitTime );

		OnFinishLevelUpAction();
	}

	/// <summary>
	/// Finishes are handled in list order by the counter, not by which slot's coroutine called.
	/// </summary>
	public void OnFinishLevelUpAction()
	{
		// Hides the slot's item area, so each material looks consumed after its fly-out.
		ulong matItemUniqueId = m_matItemUniqueList[m_actionCnt];
		ItemIcon matSlotItem = GetMatSlotItem(matItemUniqueId);
		if (matSlotItem)
			NGUITools.SetActive(matSlotItem.m_ItemAreaGO, false);

		// The shared experience-up effect plays only on the first finish, not once per material.
		if (0 == m_actionCnt)
			PlayExpUpEffect();

		++m_actionCnt;

		if (m_matItemUniqueList.Count <= m_actionCnt)
		{
			// Slots are cleared only after the last material, because GetMatSlotItem needs their
			// data items until then.
			ClearMatSlots();
			ReleaseInputLock();
		}
	}

	/// <summary>
	/// Returns the first slot whose data item has the given unique ID, or null when no slot holds
	/// it.
	/// </summary>
	private ItemIcon GetMatSlotItem(ulong uniqueId)
	{
		foreach (GameObject o in m_listMatSlots)
		{
			ItemIcon c = o.GetComponent<ItemIcon>();
			if (null != c)
			{
				if (c.m_DataItem != null && uniqueId == c.m_DataItem.m_UniqueID)
				{
					return c;
				}
			}
		}

		return null;
	}

	public void PlayExpUpEffect()
	{
		if( null == m_expUpEffectEmitterGO )
			return;
		
		UIEffectEmitter emitter = m_expUpEffectEmitterGO.GetComponent<UIEffectEmitter>();
		if( emitter)
			emitter.PlayEffect();
	}
	
	public void PlayLevelUpEffect()
	{
		if( null == m_levelUpEffEmitterGO )
			return;
		
		UIEffectEmitter emitter = m_levelUpEffEmitterGO.GetComponent<UIEffectEmitter>();
		if( emitter)
			emitter.PlayEffect();
	}

	private void	UpdateItemInfo()
	{
		// Window types other than BUFF and ENCHANT leave the description area unchanged.
		ItemWinType windowType = GetWinType();
		switch(windowType )
		{
		case ItemWinType.BUFF:
			UpdateBuffItemInfo();
			break;
		case ItemWinType.ENCHANT:
			UpdateEnchantItemInfo();
			break;
		}
	}
	
	private void UpdateBuffItemInfo()
	{
		ItemWinType windowType = GetWinType();
		if( windowType != ItemWinType.BUFF)
			return;
		
		// Shows the buff for the current level beside the buff for the next level, both read from
		// the buff skill table.
		GachaItem TargetItem = GetTargetItem();
		
		string curDesc = string.Empty;
		string curVal = string.Empty;
		
		string postDesc = string.Empty;
		string postVal = string.Empty;
		
		BuffSkillXml curBuffSkillXml = null;
		BuffSkillXml postBuffSkillXml = null;
		if( TargetItem != null )
		{
			
			curBuffSkillXml = 
					MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(
							TargetItem.m_ObjectType, TargetItem.m_Level );
			if( curBuffSkillXml != null )
			{
				curDesc = Localization.instance.Get(curBuffSkillXml.m_bufftype.ToString());
				
				// Plus-type buffs show a flat value such as "+5"; other types show a percentage
				// such as "+5%".
				if( MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(curBuffSkillXml.m_bufftype) )
				{
					curVal = "+" + curBuffSkillXml.m_EffectValue.ToString();	
				}
				else
				{
					curVal = "+" + curBuffSkillXml.m_EffectValue.ToString() + "%";
				}
			}
			
		}
		
		SetCurDescription(curDesc, curVal);
		
		// post buff description
		if( TargetItem != null )
		{
			postBuffSkillXml = 
					MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(
							TargetItem.m_ObjectType, TargetItem.m_Level+1 );
			if( postBuffSkillXml != null )
			{
				postDesc = Localization.instance.Get(postBuffSkillXml.m_bufftype.ToString());
				
				if( MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(postBuffSkillXml.m_bufftype) )
				{
					postVal = "+" + postBuffSkillXml.m_EffectValue.ToString();	
				}
				else
				{
					postVal = "+" + postBuffSkillXml.m_EffectValue.ToString() + "%";
				}
			}
		}
		
		SetPostDescription(postDesc, postVal);
		
		// The arrow appears only when both levels have table entries, so it is hidden if the table
		// has no row for the next level.
		bool bVisibleArrow = (curBuffSkillXml != null && postBuffSkillXml != null);
		
		SetVisibleItemDescArrow(bVisibleArrow);
	}
	
	private void	UpdateEnchantItemInfo()
	{
		ItemWinType windowType = GetWinType();
		if( windowType != ItemWinType.ENCHANT)
			return;
		
		// Enchant items use no current or next description here; the target description below is
		// used instead.
		SetCurDescription(string.Empty, string.Empty);
		SetPostDescription(string.Empty, string.Empty);
		
		SetVisibleItemDescArrow(false);
	}
	
	/// <summary>
	/// Only for enchant windows with a target: shows the target's level and the time reduction
	/// text, formatted by GetTimeString from GetReduceTime for the target's type and level.
	/// </summary>
	private void UpdateEnchantTargetDesc()
	{
		ItemWinType windowType = GetWinType();
		if( windowType != ItemWinType.ENCHANT)
			return;

		GachaItem targetGachaItem = GetTargetItem();
		if( targetGachaItem != null )
		{
			if( m_EnchantItemTargetDescGO)
				NGUITools.SetActive(m_EnchantItemTargetDescGO, true);

			string strFormat = Localization.instance.Get("RequireLevelDescription_1");
			string strUpgradeTarget = string.Format(strFormat, targetGachaItem.m_Level.ToString() );
			if(m_EnchantItemTargeLbl01)
			{
				UILabel lbl = m_EnchantItemTargeLbl01.GetComponent<UILabel>();
				if( null != lbl)
					lbl.text = strUpgradeTarget;
			}

			int reduceTime = MyUIManager.instance.GetReduceTime(targetGachaItem.m_ObjectType, targetGachaItem.m_Level); 
			strFormat = Localization.instance.Get("ReduceTimeMatDescription_1");
			string strReducTarget = string.Format(strFormat, MyUIManager.GetTimeString(reduceTime) );
			if(m_EnchantItemTargeLbl02)
			{
				UILabel lbl = m_EnchantItemTargeLbl02.GetComponent<UILabel>();
				if( null != lbl)
					lbl.text = strReducTarget;
			}
		}
	}
	
}
