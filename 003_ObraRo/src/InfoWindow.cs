/*
 * Shows a popup describing one game object (a building, hero or unit) or a gacha item. It has an
 * info tab of stat gauges and attribute rows, and an upgrade tab that compares the current level
 * with the next. Callers first call OpenWindow, which picks the tab, then one SetInfo overload,
 * which stores the object's type, level, live AI and equipped enchant item in fields that every
 * later redraw reads. UpdateCurAIInfoTabWindow and UpdateUpgradeAIInfo rebuild the visible tab
 * from those fields and the XML level tables, while Update polls the AI each frame to move between
 * the ready and in-progress upgrade views. Other handlers send equip-change, upgrade cancel,
 * finish-now and reduce-time packets for the current AI.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

/// <summary>
/// Display mode for the window: SetInfo(GachaItem) picks Equip when the item is being used, and
/// Reset restores Default.
/// </summary>
public enum InfoWindowMode
{
	infoWindow_Default,
	infoWindow_Equip,
}

/// <summary>
/// Which tab is showing. UpgradeReady and Upgrade both show the upgrade tab; Upgrade means the AI
/// is currently in the BUpgrade state, which Update and UpdateUpgradeAIInfo detect and switch to.
/// </summary>
public enum InfoTabState
{
	InfoTab_Info,
	InfoTab_UpgradeReady,
	InfoTab_Upgrade,
}

public class InfoWindow : BasePopupWindow 
{
	/// <summary>
	/// Current tab. OpenWindow and the tab buttons set it, Update and UpdateUpgradeAIInfo move it
	/// between UpgradeReady and Upgrade, and SetInfo(AIObject) and SetObjectImg branch on it, so
	/// OpenWindow has to run before SetInfo.
	/// </summary>
	private InfoTabState 	m_curstate;
	public GameObject		m_NameLabel;
	public GameObject		m_LevelLabel;

	public GameObject		m_DescriptionLabel;
	public GameObject		m_DescriptionLabel2;

	/// <summary>
	/// Info-tab gauge rows, filled front to back by a running index in UpdateCurAIInfoTabWindow;
	/// that index can reach 5 (one skipped slot plus four earlier gauges), so six entries are
	/// needed.
	/// </summary>
	public List<GameObject> m_Gages = new List<GameObject>();

	/// <summary>
	/// Info-tab attribute rows, filled the same way; the sixth attribute call can read index 5, so
	/// six entries are needed.
	/// </summary>
	public List<GameObject> m_Attributes = new List<GameObject>();

	/// <summary>
	/// Only index 0 is used: it is the enchant item slot, and its UIButtonMessage keeps the bound
	/// item in m_refUserData, which SetEnchantItem reads back as the previous item.
	/// </summary>
	public List<GameObject> m_Slots = new List<GameObject>();
	/// <summary>
	/// Effect rows for the bound enchant item; SetEnchantItem hides them all and then lets
	/// SetEnchantItemEffects fill them for the new item.
	/// </summary>
	public List<GameObject>	m_ItemEffectLabels = new List<GameObject>();

	/// <summary>
	/// Type and level together key every level-table lookup, the localized name and the icons; they
	/// start at NONE and 1 after Reset.
	/// </summary>
	private ObjectTypeEnum m_CurObjType = ObjectTypeEnum.NONE;
	private int				m_iObjLevel = 1;

	/// <summary>
	/// Unique id of the shown object; when there is no AI, the gauges use it to find the equipped
	/// enchant item by its parent.
	/// </summary>
	private ulong			m_CurInfoObjID = 0;
	private ulong			m_EquipItemID = 0;

	/// <summary>
	/// True for object type values 2400 to 2599 inclusive. It selects the hero area and portrait,
	/// blocks the upgrade tab, and changes how an unequip is applied.
	/// </summary>
	private bool			m_bHero = false;
	/// <summary>
	/// Unit view: hides the enchant slot and shows a 2D image in place of the 3D model.
	/// </summary>
	private bool			m_bUnitInfo = false;
	private InfoWindowMode	m_CurMode = InfoWindowMode.infoWindow_Default;

	/// <summary>
	/// 3D model built by CreateIsoGameObj; Reset, OnDeactivate and SetObjectImg hand it back
	/// through ReleaseGameObjImg before dropping the reference.
	/// </summary>
	private GameObject		m_CurGO = null;
	/// <summary>
	/// Live AI of the shown object; it stays null for gacha items and outside the home world, and
	/// many methods below read it without a check.
	/// </summary>
	private AIObject		m_CurAI = null;

	private GachaItem		m_CurItem = null;

	private bool			m_bUsingItem = false;
	private Vector3			m_OriginalTargetScale;

	public GameObject		m_GameModelImg;
	public GameObject		m_ModelImgSprite;
	
	public  GameObject		m_InfoTabWindow;

	public	GameObject		m_HeroArea;
	public	GameObject		m_BuildingArea;	
	public	GameObject		m_UnitInfoArea;

	public	GameObject		m_HeroImgObj;
	public	GameObject		m_UnitImgObj;
	
	public	GameObject		m_HeroSkillIconObj;

	public	GameObject		m_EnchantItemBtn;


	public	GameObject		m_UpgradeTabWindow;

	public	GameObject		m_UpgradeBtnLayer;
	public	GameObject		m_UpgradeInProgressLayer;
	
	public	GameObject		m_InfoActiveTabBtn;
	public	GameObject		m_InfoDeactiveTabBtn;
	public	GameObject		m_UpgradeActiveBtn;
	public	GameObject		m_UpgradeDeactiveBtn;

	public	GameObject		m_InUpgradeNameLabel;
	public	GameObject		m_InUpgradeLevelLabel;
	public GameObject		m_InUpgradeGameModelImg;
	public GameObject		m_inUpgradeUIModelImg;

	public	GameObject		m_UpgradeTime;
	public	GameObject		m_UpgradeCostTypeIcon;
	public	GameObject		m_UpgradePriceLabel;
	public GameObject		m_UpgradeBtn;


	public	GameObject		m_UpgradeDescriptionObj;
	public	GameObject		m_UnlockIconSprite;


	// 파랑탭일 경우
	public	List<GameObject> m_UpgradeGages = new List<GameObject>();
	
	public	GameObject		m_UpgradeDisableLabel;	// 업그레이드 할 수 없는 상황일 때

	// 빨강탭일 경우
	public	GameObject		m_InProgressRemainedTimeLabel;
	public	GameObject		m_InProgressCancelBtn;
	public	GameObject		m_InProgressFinishNowLabel;

	// 초기화
	private void Start()
	{

	}

	public void Init()
	{
	}

	/// <summary>
	/// Runs every frame but only acts while an AI is set and the upgrade tab is showing.
	/// </summary>
	private void Update()
	{
		if(m_CurAI == null)
			return;

		// An upgrade that has just started moves the ready view to the in-progress view and
		// redraws it.
		if(m_curstate == InfoTabState.InfoTab_UpgradeReady)
		{
			if(m_CurAI.currentState != null
				&& m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
			{
				m_curstate = InfoTabState.InfoTab_Upgrade;
				UpdateUpgradeAIInfo(m_CurAI);
			}
		}
		else if(m_curstate == InfoTabState.InfoTab_Upgrade)
		{
			// When BUpgrade ends, whether finished or cancelled, the view drops back to ready and
			// is redrawn; while the upgrade runs, only the remaining-time label is refreshed each
			// frame.
			if(m_CurAI.currentState != null)
			{
				if(!m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
				{
					m_curstate = InfoTabState.InfoTab_UpgradeReady;
					UpdateUpgradeAIInfo(m_CurAI);
				}
				else
				{
					UILabel Label = m_InProgressRemainedTimeLabel.GetComponent<UILabel>();
					if(Label)
						Label.text = MyUIManager.GetTimeString(m_CurAI.GetRealRemainedTime());
				}
			}
		}
	}
	
	
	/// <summary>
	/// Clears all per-object state so the next SetInfo starts clean. It releases the 3D model,
	/// blanks the name and level, hides every image and area, and unbinds slot 0's item so a later
	/// SetEnchantItem does not treat the old item as the one to remove. The id-based SetInfo
	/// overload does not call it, so fields it leaves unset, such as m_CurItem, keep their earlier
	/// values there.
	/// </summary>
	private		void			Reset()
	{
		m_CurInfoObjID = 0;
		m_CurObjType = ObjectTypeEnum.NONE;

		m_iObjLevel = 1;

		m_EquipItemID = 0;
		m_bHero = false;
		m_bUnitInfo = false;
		m_CurAI = null;
		m_CurItem = null;
		m_bUsingItem = false;
		m_CurMode = InfoWindowMode.infoWindow_Default;

		if(m_CurGO != null)
        {
			MyUIManager.instance.ReleaseGameObjImg(m_CurGO);
			m_CurGO = null;
		}

		UILabel Label = null;

		if(m_NameLabel != null)
        {
			Label = m_NameLabel.GetComponent<UILabel>();
			Label.text = string.Empty;
		}
		if(m_LevelLabel != null)
        {
			Label = m_LevelLabel.GetComponent<UILabel>();
			Label.text = string.Empty;
		}

		NGUITools.SetActive( m_UnitImgObj, false );
		NGUITools.SetActive( m_ModelImgSprite, false );
		NGUITools.SetActive( m_GameModelImg, false );

		// Slot 0 must exist; the slot's item binding is cleared here even though the slot itself
		// stays as it was.
		UIButtonMessage bm = m_Slots[0].GetComponent<UIButtonMessage>();
		if(bm != null)
			bm.m_refUserData		= null;

		
		NGUITools.SetActive( m_HeroArea, false );
        NGUITools.SetActive( m_BuildingArea, false );
        NGUITools.SetActive( m_UnitInfoArea, false );


    }

	/// <summary>
	/// Called by the base window when it closes. It clears the ids, type and level and releases the
	/// model, but leaves m_CurAI, m_CurItem and the tab state as they were.
	/// </summary>
	protected override void OnDeactivate()
	{
		m_CurInfoObjID = 0;
		m_CurObjType = ObjectTypeEnum.NONE;

		m_iObjLevel = 1;

		m_EquipItemID = 0;
		m_bHero = false;
		m_bUnitInfo = false;
		
		if(m_CurGO)
        {
			MyUIManager.instance.ReleaseGameObjImg(m_CurGO);
			m_CurGO = null;
		}


	}

	protected override void OnOpenWindow()
	{
	}

	/// <summary>
	/// Entry point for showing the window; call it before SetInfo, because SetInfo reads the tab
	/// state stored here.
	/// </summary>
	public		void			OpenWindow(
							BasePopupWindow		prev
							, InfoTabState		tabstate
							)

	{
		base.OpenWindow(prev);

		m_curstate = tabstate;

		// Both tab windows are hidden first so that only the one matching the requested state ends
		// up visible.
		NGUITools.SetActive(m_InfoTabWindow, false);
		NGUITools.SetActive(m_UpgradeTabWindow, false);

		if(m_curstate == InfoTabState.InfoTab_Info)
        {
			NGUITools.SetActive(m_InfoTabWindow, true);
		}
		else if(m_curstate == InfoTabState.InfoTab_UpgradeReady
			|| m_curstate == InfoTabState.InfoTab_Upgrade)
        {
			NGUITools.SetActive(m_UpgradeTabWindow, true);
		}

	}

	/// <summary>
	/// Shared by the info tab and the upgrade tab with different label objects. The name is the
	/// localized text for the enum name, and the level reads as the localized "Level" plus ":" plus
	/// the number, e.g. "Level:3" for level 3.
	/// </summary>
	private void		SetNameLevel(GameObject nameobj, GameObject levelobj)
	{
		string objname = Localization.instance.Get(m_CurObjType.ToString());

		UILabel Label = nameobj.GetComponent<UILabel>();
		if (Label)
		{
			Label.text = objname;
		}

		Label = levelobj.GetComponent<UILabel>();
		Label.text = Localization.instance.Get("Level") + ":" + m_iObjLevel.ToString();
	}

	/// <summary>
	/// Preview of a gacha item with no live AI. After Reset, m_CurAI is null, so every gauge and
	/// attribute is drawn from the XML tables by the item's type and level. The enchant slot and
	/// enchant button are hidden, and the info tab is redrawn at the end.
	/// </summary>
	public void SetInfo(GachaItem item, bool bUsingItem)
	{
		Reset();

		m_CurItem = item;

		m_CurObjType = (ObjectTypeEnum)item.m_ObjectType;
		m_iObjLevel  = item.m_Level;


		if(bUsingItem)
		{
			m_CurMode = InfoWindowMode.infoWindow_Equip;
		}
		else
		{
			m_CurMode = InfoWindowMode.infoWindow_Default;
		}

		// Items have no equip slot of their own, so the slot and the enchant button are hidden
		// before the redraw.
		NGUITools.SetActive(m_Slots[0], false);
		NGUITools.SetActive(m_EnchantItemBtn, false);

		if (item.m_ObjectGroup == ObjectGroupEnum.BUILDING)
		{
			NGUITools.SetActive(m_HeroArea, false);
			NGUITools.SetActive(m_BuildingArea, true);
			NGUITools.SetActive(m_UnitInfoArea, false);

		}
		else
		{
			NGUITools.SetActive(m_HeroArea, false);
			NGUITools.SetActive(m_BuildingArea, true);
			NGUITools.SetActive(m_UnitInfoArea, false);
		}

		int i;
		// Effect rows left over from an earlier object are hidden, because no enchant item is
		// bound here.
		for (i = 0; i < m_ItemEffectLabels.Count; i++)
		{
			NGUITools.SetActive(m_ItemEffectLabels[i], false);
		}

		UpdateCurAIInfoTabWindow();
	}
	
	/// <summary>
	/// Fills the window from ids and values rather than from a live AI. The bHero argument is
	/// ignored and worked out again from the type range, and the AI is looked up only when the
	/// active player's home world land type is 0. Everywhere else m_CurAI stays null and the gauges
	/// use the XML tables and the item list.
	/// </summary>
	public		void		SetInfo(
							ulong				id
							, ObjectTypeEnum	objtype
							, int 				ilevel
							, ulong 			nEquipItemID
							, bool				bHero
							, bool				bUnit
							)
	{
		int curobjtype = (int)objtype;
		
		if(curobjtype >= 2400
		&& curobjtype <= 2599)
		{
			bHero = true;
		}
		else
			bHero = false;

		m_CurInfoObjID = id;
		m_CurObjType = objtype;

		m_iObjLevel = ilevel;
		m_bHero = bHero;
		m_bUnitInfo = bUnit;
		m_EquipItemID = nEquipItemID;
		m_CurAI = null;

		if(MyGameManager.instance.m_ActivePlayer.m_HomeWorldLandPlayer.type == 0)
		{
			IsoObject iso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(id);
			if(iso != null)
			{
				m_CurAI = (AIObject)iso.m_AIO;
			}
		}

		
		if(bUnit) NGUITools.SetActive(m_Slots[0], false);
		else NGUITools.SetActive(m_Slots[0], true);

		if (bUnit)
        {
			NGUITools.SetActive(m_EnchantItemBtn, false);
		}
        else
        {
			NGUITools.SetActive(m_EnchantItemBtn, true);
		}

		// Area precedence is unit first, then hero, then building.
		if (bUnit)
        {
			NGUITools.SetActive(m_HeroArea, false);
			NGUITools.SetActive(m_BuildingArea, false);
			NGUITools.SetActive(m_UnitInfoArea, true);
		}
		else if(bHero)
		{
			NGUITools.SetActive(m_HeroArea, true);
			NGUITools.SetActive(m_BuildingArea, false);
			NGUITools.SetActive(m_UnitInfoArea, false);
		}
		else
		{
			NGUITools.SetActive(m_HeroArea, false);
			NGUITools.SetActive(m_BuildingArea, true);
			NGUITools.SetActive(m_UnitInfoArea, false);
		}


		// The equipped item is looked up by id; a missing item or one that is not an
		// EnchantResultItem becomes null, so the slot shows empty. SetEnchantItem then redraws the
		// info tab.
		EnchantResultItem equipitem = null;
		if(nEquipItemID != 0)
		{
			Item item = MyGameManager.instance.m_ActivePlayer.m_ItemList.FindRegistedItem(nEquipItemID);
			equipitem = item as EnchantResultItem;
		}

		SetEnchantItem(m_Slots[0], equipitem, false);
	}

	/// <summary>
	/// Fills the window from a live AI. It reads m_curstate, so OpenWindow must run first. In the
	/// info tab it binds the AI's enchant item, which also redraws the tab; in either upgrade state
	/// it redraws the upgrade tab directly, and that needs a non-null AI with a state.
	/// </summary>
	public		void		SetInfo(
							AIObject io
							, bool bUnit
							)
	{
		Reset();

		m_CurAI = io;
		m_bUnitInfo = bUnit;


		// Uses the type's implicit bool conversion, so a null AI takes the else branch and leaves
		// the ids at their Reset values.
		if(io)
		{
			ObjectClassTypeEnum objclass = io.m_AIRecord.m_ObjectClassType;
			ObjectTypeEnum objtype = io.m_AIRecord.m_ObjectTypeEnum;

			m_CurInfoObjID = io.m_IO.m_UniqueId;
			m_CurObjType = io.m_AIRecord.m_ObjectTypeEnum;

			m_iObjLevel = io.Level;

			// Same hero range test as the id-based overload: type values 2400 to 2599 inclusive.
			int iObjType = (int)objtype;
			if(iObjType >= 2400
			&& iObjType <= 2599)
			{
				m_bHero = true;
			}
			else
				m_bHero = false;

			
			m_bUnitInfo = bUnit;
			// The equip id is set only when the AI has an enchant item; otherwise it stays 0 from
			// Reset.
			if(io.m_EnchantRetItem != null)
			{
				m_EquipItemID = io.m_EnchantRetItem.m_UniqueID;
			}

			if(m_curstate == InfoTabState.InfoTab_Info)
			{
				// Facility-class objects get no enchant slot; every other class shows it.
				if(IsoObjectHelper.IsFacilityClass(objclass)) NGUITools.SetActive(m_Slots[0], false);
                else NGUITools.SetActive(m_Slots[0], true);

				if (m_bHero)
				{
					NGUITools.SetActive(m_HeroArea, true);
					NGUITools.SetActive(m_BuildingArea, false);
				}
				else
				{
					NGUITools.SetActive(m_HeroArea, false);
					NGUITools.SetActive(m_BuildingArea, true);
				}
			}
		
				
		}
		else
		{
			if(m_curstate == InfoTabState.InfoTab_Info)
				NGUITools.SetActive(m_Slots[0], false);
		}

		if(m_curstate == InfoTabState.InfoTab_Info)
		{					
			SetEnchantItem(m_Slots[0], io ? io.m_EnchantRetItem : null, false);
		}
		else if(m_curstate == InfoTabState.InfoTab_UpgradeReady
				|| m_curstate == InfoTabState.InfoTab_Upgrade)
        {
			UpdateUpgradeAIInfo(m_CurAI);
		}

	}

	/// <summary>
	/// Chooses the picture for the current tab. The argument only signals whether a scene object
	/// exists and whether it has changed: the model itself is always built from the stored type and
	/// level. Because m_CurGO holds the built model and not the argument, the two usually differ,
	/// so each call releases the model and builds it again.
	/// </summary>
	private		void		SetObjectImg(GameObject go)
	{
		//3D Model 띄워 놓은 거 지우고
		if(m_CurGO != null)
		{
			if(m_CurGO != go)
			{
				MyUIManager.instance.ReleaseGameObjImg(m_CurGO);
				NGUITools.SetActive(m_GameModelImg, false);
				m_CurGO = null;
			}
		}


		//카툰 3D Model Set
		if(m_CurGO == null && !m_bUnitInfo)
		{
			if(go != null)
			{
				m_CurGO = MyUIManager.instance.CreateIsoGameObj(
					(ObjectTypeEnum)m_CurObjType,
					m_iObjLevel,
					0.0065f
					);
			}
		}

		// Gacha building items have no scene object, so their model is built here from the item's
		// type and level. The first block releases any model when the argument is null, so each
		// redraw of such an item rebuilds it.
		if(go == null && m_CurItem != null && m_CurItem.m_ObjectGroup == ObjectGroupEnum.BUILDING)
        {
			m_CurGO = MyUIManager.instance.CreateIsoGameObj(
					(ObjectTypeEnum)m_CurObjType,
					m_iObjLevel,
					0.0065f
			);
		}


		// The info tab shows either the 3D model or, for units, a large texture looked up by type;
		// an empty image name leaves the previous texture in place.
		if(m_curstate == InfoTabState.InfoTab_Info)
		{
			NGUITools.SetActive(m_GameModelImg, !m_bUnitInfo);
			NGUITools.SetActive(m_UnitImgObj, m_bUnitInfo);

			if(m_bUnitInfo)
			{
				UITexture CurrentTexture = m_UnitImgObj.GetComponent<UITexture>();

				if(CurrentTexture != null)
				{
					string realImageName = MyUIManager.GetBigHeroTypeIconName(m_CurObjType);

					if(realImageName.Length > 0)
						CurrentTexture.mainTexture = MyUIManager.instance.LoadTexRes("UI/imgs/" + realImageName);
				}
			}
		}
		else if(m_curstate == InfoTabState.InfoTab_UpgradeReady
				|| m_curstate == InfoTabState.InfoTab_Upgrade)
		{
			// The upgrade tab shows the model or a sprite icon; the sprite path reads m_CurAI, so
			// a unit view in this tab needs a live AI.
			NGUITools.SetActive(m_InUpgradeGameModelImg, !m_bUnitInfo);
			NGUITools.SetActive(m_inUpgradeUIModelImg, m_bUnitInfo);

			if (m_bUnitInfo)
			{
				UISprite sp = m_inUpgradeUIModelImg.GetComponent<UISprite>();
				if (sp)
				{
					sp.spriteName = MyUIManager.GetObjectTypeIconName((int)m_CurAI.m_AIRecord.m_ObjectTypeEnum);
				}
			}
		}

	}

	/// <summary>
	/// Only clicks on slot 0 are handled. The equipped item comes from the AI, or, for a hero shown
	/// outside the home world, from the item list by parent id. The method returns early while the
	/// gacha inventory window is open.
	/// </summary>
	private void OnItemSlotBtn(GameObject sender)
    {
		if (sender != m_Slots[0])
		{
			return;
		}

		bool bHero = false;
		if (MyGameManager.instance.m_ActivePlayer.m_HomeWorldLandPlayer.type != 0)
		{
			if (m_bHero)
			{
				bHero = true;
			}
		}

		EnchantResultItem curiso = null;
		if (m_CurAI != null)
        {
			curiso = m_CurAI.m_EnchantRetItem;
		}

		else if (bHero)
        {
			curiso = MyGameManager.instance.m_ActivePlayer.m_ItemList.FindResolugeItemByParent(m_CurInfoObjID);
		}

		if (MyUIManager.instance.m_CInvenForGachaSelect.gameObject.activeSelf)
		{
			return;
		}
	}

	/// <summary>
	/// Sends an equip change with no new item and the currently equipped item's id as the bag id.
	/// Nothing is sent when there is no AI or no equipped item, so the later read of m_CurAI is
	/// only reached with an AI set.
	/// </summary>
	private void TryUnequip()
	{
		EnchantResultItem equipiso = null;

		if (m_CurAI != null)
		{
			equipiso = m_CurAI.m_EnchantRetItem;
		}

		UsingGachaItem useritem = null;
		if (equipiso != null)
			useritem = equipiso;

		if (useritem == null)
			return;
		// The item's unique id is narrowed to int to fit the packet argument.
		int bag_id = (int)useritem.m_UniqueID;

		GamePacketSend.instance.SendEquipChangePacket(0, m_CurAI.m_IO.m_UniqueId, m_CurAI.m_AIRecord.m_ObjectTypeEnum, 0, bag_id);
	}

	/// <summary>
	/// Sends an equip change that puts the new item on the current AI and names the replaced item
	/// as the bag id, or 0 when nothing is equipped. m_CurAI must be set, because the packet reads
	/// its id and type.
	/// </summary>
	private void TryEquip(GachaItem newitem)
	{
        if (newitem == null)
        {
			return;
        }

		EnchantResultItem equipiso = null;
		if (m_CurAI != null)
		{
			equipiso = m_CurAI.m_EnchantRetItem;
		}

		UsingGachaItem useritem = null;
		if (equipiso != null)
			useritem = equipiso;


		int bag_id = 0;
		if (useritem != null)
			bag_id = (int)useritem.m_UniqueID;

		GamePacketSend.instance.SendEquipChangePacket((int)newitem.m_UniqueID, m_CurAI.m_IO.m_UniqueId, m_CurAI.m_AIRecord.m_ObjectTypeEnum, 0, bag_id);

	}

	/// <summary>
	/// Display-only refresh of slot 0 after a gem change; it does nothing while this window's game
	/// object is inactive, and an item that is not an enchant item shows as empty.
	/// </summary>
	public void EquipGemChange(UsingGachaItem usingitem)
    {
        if (!NGUITools.GetActive(gameObject))
        {
            return;
        }

		EnchantResultItem item = null;
		if(usingitem != null)
        {
			item = usingitem as EnchantResultItem;
        }
		SetEnchantItem(m_Slots[0], item, false);
	}


	/// <summary>
	/// Same display-only refresh as EquipGemChange but without the active check, so it also updates
	/// a hidden window.
	/// </summary>
	public		void			OnItemEquipChange(Item temp)
	{
		EnchantResultItem item = null;
		if (temp != null)
		{
			item = temp as EnchantResultItem;
		}

		SetEnchantItem(m_Slots[0], item, false);
	}

	private void OnEnchantButton(GameObject sender)
    {
		if (m_CurAI.m_EnchantRetItem == null)
        {
			return;
        }
	}

	/// <summary>
	/// Redraws the info tab so stats include the new enchant bonus.
	/// </summary>
	private void OnEnchantItem()
    {
        UpdateCurAIInfoTabWindow();
	}

	/// <summary>
	/// Binds only enchant-type items; anything else, or null, clears the slot while still passing
	/// the apply flag through.
	/// </summary>
	public void SetItem(GameObject slot, Item item, bool bApplyToIsoObject)
	{
		if (item != null && ItemManager.IsItemEnchantType(item.m_ObjectType) == true)
        {
			SetEnchantItem(slot, (EnchantResultItem)item, bApplyToIsoObject);
		}
        else
        {
			SetEnchantItem(slot, null, bApplyToIsoObject);
        }
	}


	/// <summary>
	/// Binds an enchant item to a slot. A null item or one with no owner counts as empty. With
	/// bApplyToIsoObject the equip or unequip is also applied to the current AI through the item
	/// list. The info tab is redrawn at the end.
	/// </summary>
	public void SetEnchantItem(GameObject slot, EnchantResultItem objitem, bool bApplyToIsoObject)
	{
		if (slot == null)
			return;


		bool bEmpty = true;

		if(objitem != null)		
			bEmpty = false;

		// An item with no parent object is not attached to anything, so it is treated as empty and
		// dropped, and later steps never read it.
		if (objitem != null && objitem.m_ParentAIO == 0)
        {
			bEmpty = true;
			objitem = null;
        }

		// The enchant button is tinted enabled only while an item is bound.
		if (m_EnchantItemBtn != null)
        {
			UIButtonMessage er = m_EnchantItemBtn.GetComponent<UIButtonMessage>();
			if (er)
			{
				er.SetEnableColor(!bEmpty);
			}
		}

		UIButtonMessage bm = slot.GetComponent<UIButtonMessage>();

		EnchantResultItem oldobj = null;
		// The previous binding is read before the slot is overwritten, because the slot's
		// m_refUserData is the only place it is kept; this path needs the slot to carry a
		// UIButtonMessage.
		if (bApplyToIsoObject)
		{
			oldobj = (EnchantResultItem)bm.m_refUserData;
		}

		// In unit views the slot is hidden, but the binding and the apply step below still run.
		if (m_bUnitInfo)
		{
			NGUITools.SetActive(slot, false);
		}
		else
		{
			NGUITools.SetActive(slot, true);

			Transform child = null;

			// The icon child is shown only when an item is bound, and its sprite is the icon for
			// the item's object type.
			child = slot.transform.FindChild("icon_sprite");
			if (child)
			{
				NGUITools.SetActive(child.gameObject, !bEmpty);

				if (!bEmpty)
				{
					UISprite sprite = child.gameObject.GetComponent<UISprite>();
					if (sprite)
					{
						sprite.spriteName = MyUIManager.GetObjectTypeIconName((int)objitem.m_ObjectType);
					}
				}
			}
		}
		if (bm)
		{
			// An empty slot stores the value 8 and no reference; a filled slot stores the item's
			// object type and the item itself, so clicks and later calls can find it.
			if (bEmpty)
			{
				bm.m_iUserData = 8;
				bm.m_refUserData = null;
			}
			else
			{
				bm.m_iUserData = (int)objitem.m_ObjectType;
				bm.m_refUserData = objitem;
			}
		}
		// With the apply flag, the change is also made in the player's item list: a bound item is
		// set on the current AI, and an empty slot removes the item it had before.
		if (bApplyToIsoObject)
		{
			if (bEmpty)
			{
				if (oldobj != null)
				{
					// The removal is skipped for a hero shown without a live AI.
					if (!(m_bHero && m_CurAI == null))
					{
						MyGameManager.instance.m_ActivePlayer.m_ItemList.RemoveEnchantItem(m_CurAI, oldobj);
					}
				}
			}
			else
			{
				bool bEquip = MyGameManager.instance.m_ActivePlayer.m_ItemList.SetEnchantItem(m_CurAI, objitem);
			}
		}


		int i;

		// All effect rows are hidden first so effects of a previous item do not stay on screen;
		// they are refilled only for a bound item.
		for (i = 0; i < m_ItemEffectLabels.Count; i++)
		{
			NGUITools.SetActive(m_ItemEffectLabels[i], false);
		}

		if (!bEmpty)
		{
			if (objitem != null)
			{
				MyUIManager.instance.SetEnchantItemEffects(
					objitem.m_dicEffect,
					m_ItemEffectLabels
					);
			}
		}


		// Every binding ends in a full info-tab redraw, so HP and damage bonuses reflect the new
		// item.
		UpdateCurAIInfoTabWindow();
	}

	/// <summary>
	/// Switches back to the info tab and rebuilds it from the current fields.
	/// </summary>
	private void OnInfoTabBtn(GameObject sender)
	{
		m_curstate = InfoTabState.InfoTab_Info;
		
		NGUITools.SetActive(m_UpgradeTabWindow, false);
		NGUITools.SetActive(m_InfoTabWindow, true);

		UpdateCurAIInfoTabWindow();
	}

	private void OnUpgradeTabBtn(GameObject sender)
	{
		// Heroes, and objects with no AI, have no upgrade tab.
		if(m_bHero == true) return;
		if(m_CurAI == null) return;
		
		// The state starts as ready; UpdateUpgradeAIInfo moves it to in-progress if the AI is
		// already upgrading, and Update keeps it in step afterwards.
		m_curstate = InfoTabState.InfoTab_UpgradeReady;

		NGUITools.SetActive(m_UpgradeTabWindow, true);
		NGUITools.SetActive(m_InfoTabWindow, false);

		UpdateUpgradeAIInfo(m_CurAI);

	}

	/// <summary>
	/// Opens the cash shop and passes this window to it.
	/// </summary>
	public	void		OpenShopForCash()
	{
		MyUIManager.instance.OpenCashShopWindow(this);
	}

	public	void		ContinueUpgradeWithCash()
    {
	}

	private		void	OnUpgradeBtn(GameObject sender)
	{

	}

	/// <summary>
	/// Fills the HP gauge. Current and max HP come from the AI's health component; an AI without
	/// one, or no AI at all, uses the level record's hit points for both. The enchant HP bonus is
	/// added to the max, e.g. 300 of 400 with +50 reads "300/450" followed by "(+50)" in yellow.
	/// </summary>
	private		bool	UpdateHPGage(GameObject gage)
	{

		NGUITools.SetActive(gage, true);

		ObjectLevelXml curlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, m_iObjLevel);
		// Without a level record for this type and level the method returns false, and the caller
		// leaves this gauge index for the next gauge.
		if(curlevelinfo == null) return false;



		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("HP");

		int CurHP = 0;
		int MaxHP = 0;

		string HPstr = string.Empty;
		string addstr = string.Empty;

		EnchantResultItem curitem = null;
		if(m_CurAI != null)
		{
			curitem = m_CurAI.m_EnchantRetItem;
			if(m_CurAI.m_Health != null)
			{
				CurHP = m_CurAI.m_Health.GetCurrentHp();
				MaxHP 		= m_CurAI.m_Health.GetMaxHp();
			}
			else
			{
				CurHP = curlevelinfo.m_HitPoints;
				MaxHP = CurHP;
			}
		}
		else
		{
			
			// With no AI, the equipped item is found through the item list by the shown object's
			// id as parent.
			curitem = MyGameManager.instance.m_ActivePlayer.m_ItemList.FindResolugeItemByParent(m_CurInfoObjID);
			
			CurHP = curlevelinfo.m_HitPoints;
			MaxHP = CurHP;


		}

		HPstr = CurHP.ToString();

		int WorldAdd = 0;
		if(curitem != null)
			WorldAdd = curitem.GetValueByEnchantType(ObjectTypeEnum.ADDHP);

		if(WorldAdd > 0)
			addstr = "[FFFF00](+" + WorldAdd.ToString() + ")";

		MaxHP += WorldAdd;
		// Clamped so the displayed max is never below 1.
		MaxHP = Mathf.Max(MaxHP, 1);

		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = HPstr + "/" + MaxHP.ToString() + addstr;
		
		// The slider is measured against max-level HP plus the bonus, e.g. 300 / (1000 + 50) ≈
		// 0.29. A max-level value below 0.999, or no max-level record, becomes 1 so the division
		// never uses zero.
		float fRelativeHP = 1.0f;
		AIRecordXml curairecord = null;

        if (m_CurAI != null)
		{
			curairecord = m_CurAI.m_AIRecord;
        }
        else
        {
			curairecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_CurObjType);
		}

		// The AI record must exist for this type, because its max level is read without a check.
		int MaxLevel = curairecord.m_MaxLevel;
		ObjectLevelXml MaxLevelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, MaxLevel);

		if(MaxLevelData != null)
			fRelativeHP = (float)MaxLevelData.m_HitPoints;

		if(fRelativeHP < 0.999f)
			fRelativeHP = 1f;

		fRelativeHP += WorldAdd;


		float sliderval = (float)CurHP/(float)fRelativeHP;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		return true;
	}
	/// <summary>
	/// Fills the unit damage gauge and returns false without showing it when the level deals under
	/// 1 unit damage. Text and slider add the enchant damage bonus: 40 damage with +10 reads
	/// "40/50" followed by "(+10)", and with a max-level value of 100 the slider is 50 / 110 ≈
	/// 0.45.
	/// </summary>
	private		bool	UpdatePowerGage(GameObject gage)
	{
		ObjectLevelXml curlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, m_iObjLevel);
		if(curlevelinfo == null) return false;

		int CurUnitDamage = curlevelinfo.m_UnitDamagePerHit;
		if(CurUnitDamage < 1)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoUnitPower");

		string valuestr = CurUnitDamage.ToString();
		string addstr = string.Empty;

		EnchantResultItem curitem = null;
		if(m_CurAI != null)
		{
			curitem = m_CurAI.m_EnchantRetItem;
		}
		else
		{
			curitem = MyGameManager.instance.m_ActivePlayer.m_ItemList.FindResolugeItemByParent(m_CurInfoObjID);
		}

		int WorldAdd = 0;	
		if(curitem != null)
			WorldAdd = curitem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

		if(WorldAdd > 0)
			addstr = "[FFFF00](+" + WorldAdd.ToString() + ")";

		int MaxUnitDamage = CurUnitDamage + WorldAdd;
		MaxUnitDamage = Mathf.Max(MaxUnitDamage, 1);
		

		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = valuestr + "/" + MaxUnitDamage.ToString() + addstr;

		float fRelativeUnitDamage = 1.0f;
		AIRecordXml curairecord = null;
		if(m_CurAI != null)
		{
			curairecord = m_CurAI.m_AIRecord;
		}
		else
		{
			curairecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_CurObjType);
		}

		int maxlevel = curairecord.m_MaxLevel;
		ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, maxlevel);
		if(maxleveldata != null)
			fRelativeUnitDamage = maxleveldata.m_UnitDamagePerHit;

		if(fRelativeUnitDamage < 0.999f)
			fRelativeUnitDamage = 1.0f;
		
		fRelativeUnitDamage += WorldAdd;
		
		float sliderval = (float)(CurUnitDamage+WorldAdd)/(float)fRelativeUnitDamage;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		return true;
	}	
	/// <summary>
	/// Building damage version of UpdatePowerGage that takes its records from the caller; a null
	/// current record or under 1 building damage returns false without showing the gauge.
	/// </summary>
	private		bool	UpdateBuildingPowerGage(GameObject gage, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml)
	{
		if(levelxml == null) return false;

		int CurBuildingDamage = levelxml.m_BuildingDamagePerHit;
		if(CurBuildingDamage < 1)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoBuildingPower");

		string valuestr = CurBuildingDamage.ToString();
		string addstr = string.Empty;

		EnchantResultItem curitem = null;
		if(m_CurAI != null)
		{
			curitem = m_CurAI.m_EnchantRetItem;
		}
		else
		{
			curitem = MyGameManager.instance.m_ActivePlayer.m_ItemList.FindResolugeItemByParent(m_CurInfoObjID);
		}

		int WorldAdd = 0;	
		if(curitem != null)
			WorldAdd = curitem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

		
		if(WorldAdd > 0)
			addstr = "[FFFF00](+" + WorldAdd.ToString() + ")";

		int MaxBuildingDamage = CurBuildingDamage + WorldAdd;
		MaxBuildingDamage = Mathf.Max(MaxBuildingDamage, 1);
		
		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = valuestr + "/" + MaxBuildingDamage.ToString() + addstr;

		float fRelativeBuildingDamage = 1.0f;
		if(maxlevelxml != null)
			fRelativeBuildingDamage = maxlevelxml.m_BuildingDamagePerHit;

		if(fRelativeBuildingDamage < 0.999f)
			fRelativeBuildingDamage = 1.0f;

		fRelativeBuildingDamage += WorldAdd;

		// Same ratio as the unit gauge: (current + bonus) / (max-level value + bonus), where a
		// missing or sub-1 max-level value counts as 1.
		float sliderval = (float)(CurBuildingDamage+WorldAdd)/(float)fRelativeBuildingDamage;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		return true;
	}
	/// <summary>
	/// Fills the storage gauge. Silo types read silo capacity and every other type reads mine
	/// capacity, so levelxml must not be null. It needs a live AI, because the stored amount is the
	/// AI's counter: 500 stored with capacity 2000 reads "500/2000".
	/// </summary>
	private		bool	UpdateCapacityGage(GameObject gage, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml)
	{
		bool bResource = false;
		int CurCapacity = 0;
		switch(m_CurObjType)
		{
		case ObjectTypeEnum.RSC_SILO_FOOD:
		case ObjectTypeEnum.RSC_SILO_GOLD:
		case ObjectTypeEnum.RSC_SILO_LUMBER:
			CurCapacity = levelxml.m_SiloCapacity;
			bResource = true;
			break;
		default:
			CurCapacity = levelxml.m_MineCapacity;
			break;
		}

		if(CurCapacity < 1)
			return false;

		if(m_CurAI == null)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoCapacity");

		//현재 창고에 저장되어 있는 재료의 양
		int CurSaveVal = m_CurAI.m_Counter;
		


		string valstr = CurSaveVal.ToString();

		int MaxCapacity = CurCapacity;
		MaxCapacity = Mathf.Max(MaxCapacity, 1);
		
		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = valstr + "/" + MaxCapacity.ToString();

		float fRelativeCapacity = 1.0f;
		// The else belongs to the inner bResource test, so both assignments need the AI and a
		// max-level record; the slider is then stored amount / max-level capacity, e.g. 500 / 5000
		// = 0.1.
		if(m_CurAI != null && maxlevelxml != null)
			if(bResource)
				fRelativeCapacity = maxlevelxml.m_SiloCapacity;
			else
				fRelativeCapacity = maxlevelxml.m_MineCapacity;

		if(fRelativeCapacity < 0.999f)
			fRelativeCapacity = 1.0f;

        float sliderval = (float)(CurSaveVal)/(float)fRelativeCapacity;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		return true;
	}

	/// <summary>
	/// Fills the production gauge from the AI's own level record, so it needs an AI. The per-minute
	/// reward is cut to an int, so a rate below 1 hides the gauge. The slider is the current rate
	/// over the max-level rate, e.g. 12 / 30 = 0.4, and the label text ends in the literal suffix
	/// "per a second".
	/// </summary>
	private		bool	UpdateRscProduceGage(GameObject gage, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml)
	{
		if(m_CurAI == null)
			return false;

		int CurProductionVal = (int)m_CurAI.m_ObjectLevelRecord.GetRewardCountPerMinute();
		if(CurProductionVal < 1)
			return false;
		
		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoRscProduce");
		
		string valstr = CurProductionVal.ToString();
		
		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = valstr + "per a second";

		float fRelativeProductionVal = 1.0f;
		if(m_CurAI != null)
		{
			if(maxlevelxml != null)
				fRelativeProductionVal = maxlevelxml.GetRewardCountPerMinute();
		}

		if(fRelativeProductionVal < 0.999f)
			fRelativeProductionVal = 1.0f;

		float sliderval = (float)CurProductionVal/(float)fRelativeProductionVal;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		return true;
	}
	/// <summary>
	/// Shows attack range in tiles and is skipped when the range is under 1.
	/// </summary>
	private		bool	UpdateRangeAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{
		int RangeVal = aixml.m_AttackRangeValidTile;
		if(RangeVal < 1)
			return false;

		NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("AttackRange");
		// The stored range is halved with integer division before display, e.g. 7 shows as 3
		// tiles.
		RangeVal/=2;

		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = RangeVal.ToString() + Localization.instance.Get("Tile");

		return true;
	}
	/// <summary>
	/// Shows the damage area type from the level record. Single-target damage shows only its label;
	/// position and target ranges also show the influence range, halved the same way as the attack
	/// range.
	/// </summary>
	private		bool	UpdateAttackTypeAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{		
		AIDamageRangeType DamageType = levelxml.m_DamageOrHealTypeEnum;
		if(DamageType == AIDamageRangeType.INVALID)
			return false;

		NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("AttackDamageType");
		
		string actualdamageattrkey = string.Empty;
		string actualdamageattrval = string.Empty;

		if(DamageType == AIDamageRangeType.ONE)
		{
			// 대상 1명
			actualdamageattrkey = "OneUnit";
		}
		else if(DamageType == AIDamageRangeType.POSITION_RANGE
		|| DamageType == AIDamageRangeType.POSITION_RANGE_ANIMATION)
		{
			// 자신 주변 일정 거리
			actualdamageattrkey = "PosRangeDamage";
			int dist = aixml.m_InfluencedRange;
			dist /= 2;

			actualdamageattrval = dist.ToString() + Localization.instance.Get("Tile");
		}
		else if(DamageType == AIDamageRangeType.TARGET_RANGE)
		{
			// 대상 주변 일정 거리
			actualdamageattrkey = "TargetRangeDamage";
			
			int dist = aixml.m_InfluencedRange;
			dist /= 2;

			actualdamageattrval = dist.ToString() + Localization.instance.Get("Tile");
		}

		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = Localization.instance.Get(actualdamageattrkey) + actualdamageattrval;

		return true;
	}
	/// <summary>
	/// Shown only when the level deals unit or building damage. ALL and GROUND have their own
	/// labels, and every other value shows the air label.
	/// </summary>
	private		bool	UpdateTargetAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{
		int CurUnitDamage = levelxml.m_UnitDamagePerHit;
		int CurBuildingDamage = levelxml.m_BuildingDamagePerHit;

		if(CurUnitDamage <= 0 && CurBuildingDamage <= 0)
			return false;

		NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();
		Label.text = Localization.instance.Get("TargetType");
		
		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();

		if(aixml.m_AttackAirGround == AIAttackAirGroundType.ALL)
		{
			Label.text = Localization.instance.Get("Attack_BothGroundAir");
		}
		else if(aixml.m_AttackAirGround == AIAttackAirGroundType.GROUND)
		{
			Label.text = Localization.instance.Get("Attack_Ground");
		}
		else
		{
			Label.text = Localization.instance.Get("Attack_Air");
		}

		return true;
	}
	/// <summary>
	/// Same damage gate as the target row; wall breakers and thieves get their own favourite-target
	/// text and every other type shows the none text.
	/// </summary>
	private		bool	UpdateFirstTargetAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{
		int CurUnitDamage = levelxml.m_UnitDamagePerHit;
		int CurBuildingDamage = levelxml.m_BuildingDamagePerHit;
		
		if(CurUnitDamage <= 0 && CurBuildingDamage <= 0)
			return false;
		
		ObjectTypeEnum type = (ObjectTypeEnum)m_CurObjType;
        NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();
        Label.text = Localization.instance.Get("FavoriteTarget");

		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();

        if (type == ObjectTypeEnum.WALLBREAKER)
        {
            Label.text = Localization.instance.Get("FavoriteTarget_Wall");
        }
        else if(type == ObjectTypeEnum.THIEF)
        {
            Label.text = Localization.instance.Get("FavoriteTarget_Resources");
        }
        else
        {
            Label.text = Localization.instance.Get("FavoriteTarget_None");
        }

		return true;
	}
	/// <summary>
	/// Move speed from the AI record, skipped when it is under 1.
	/// </summary>
	private		bool	UpdateMoveSpeedAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{
		int Val = aixml.m_MoveSpeed;
		if(Val < 1)
			return false;

		NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("MoveSpeed");
		
		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		
		Label.text = Val.ToString();

		return true;
	}	
	/// <summary>
	/// Camp space the unit takes, followed by the localized "Person" suffix; skipped when it is
	/// under 1.
	/// </summary>
	private		bool	UpdatePopulationAttr(GameObject attr, AIRecordXml aixml, ObjectLevelXml levelxml)
	{
		int Val = aixml.m_CampNeedRoomCount;
		if(Val < 1)
			return false;

		NGUITools.SetActive(attr, true);

		Transform child = attr.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("BuildUnitSpace");
		
		child = attr.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = Val.ToString() + Localization.instance.Get("Person");

		return true;
	}

	/// <summary>
	/// Counts the gauges the stored type and level would show: 1 for HP plus one for each positive
	/// damage, capacity or production value. HP with unit damage only gives 2, and the caller uses
	/// that count to start filling at the second row. A missing record gives 0.
	/// </summary>
	private int GetNumCurObjGageInfo()
	{
		ObjectLevelXml curlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, m_iObjLevel);
		if(curlevelinfo == null) return 0;
		

		int gages = 1;


		if (curlevelinfo.m_UnitDamagePerHit > 0)

			gages++;




		if (curlevelinfo.m_BuildingDamagePerHit > 0)
			gages++;

		if (curlevelinfo.m_SiloCapacity > 0)
			gages++;

		if (curlevelinfo.m_MineCapacity > 0)
			gages++;

		if (curlevelinfo.GetRewardCountPerMinute() > 0.0f)
			gages++;

		return gages;
	}	

	/// <summary>
	/// Same count taken from a live AI's own level record; null input, or an AI without a level
	/// record, gives 0.
	/// </summary>
	private int GetNumGageInfo(AIObject io)
    {
		if(io == null || io.m_ObjectLevelRecord == null)
		{
			return 0;
		}



		int gages = 1;
		

		if(io.m_ObjectLevelRecord.m_UnitDamagePerHit > 0)

			gages++;




		if(io.m_ObjectLevelRecord.m_BuildingDamagePerHit > 0)
			gages++;

		if(io.m_ObjectLevelRecord.m_SiloCapacity > 0)
			gages++;

		if(io.m_ObjectLevelRecord.m_MineCapacity > 0)
			gages++;

		if(io.m_ObjectLevelRecord.GetRewardCountPerMinute() > 0.0f)
			gages++;

		return gages;
	}

	/// <summary>
	/// Rebuilds the info tab from the stored type, level and AI. The AI record comes from the live
	/// AI or from the XML table by type, and it must exist because its max level is read below. The
	/// max-level record it leads to is passed to the building gauges as their slider scale.
	/// </summary>
	private void UpdateCurAIInfoTabWindow()
	{
		ObjectLevelXml curlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, m_iObjLevel);

		AIRecordXml aixml = null;


		if (m_CurAI != null)
        {
			aixml = m_CurAI.m_AIRecord;
		}
        else
        {
			aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_CurObjType);
		}

		//tab button for trigger mode
		NGUITools.SetActive(m_InfoActiveTabBtn, true);
		NGUITools.SetActive(m_InfoDeactiveTabBtn, false);
		NGUITools.SetActive(m_UpgradeDeactiveBtn, true);
		NGUITools.SetActive(m_UpgradeActiveBtn, false);

		SetNameLevel(m_NameLabel, m_LevelLabel);

		// Heroes show a portrait texture and the icon of the level's first skill, so their level
		// record needs at least one skill entry; other objects go through SetObjectImg.
		if(m_bHero)
		{
				UITexture CurrentTexture = m_HeroImgObj.GetComponent<UITexture>();

				if(CurrentTexture != null)
				{
					string realImageName = MyUIManager.GetBigHeroTypeIconName(m_CurObjType);

					if(realImageName.Length > 0)
						CurrentTexture.mainTexture = MyUIManager.instance.LoadTexRes("UI/imgs/" + realImageName);

				}

				UISprite heroskillsp = m_HeroSkillIconObj.GetComponent<UISprite>();
				if (heroskillsp)
				{
					heroskillsp.spriteName = MyUIManager.GetObjectTypeIconName((int)curlevelinfo.m_SkillType[0]);
				}
				
		}
        else
        {
			if (m_CurAI == null)
				SetObjectImg(null);
			else
				SetObjectImg(m_CurAI.m_IO.gameObject);
		}


		int AIMaxLevel = aixml.m_MaxLevel;
		ObjectLevelXml upgradecurlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_CurObjType, AIMaxLevel);

		
		
		UILabel descripton = m_DescriptionLabel.GetComponent<UILabel>();
		string descstr = m_CurObjType.ToString() + "_Description";

		descripton.text = Localization.instance.Get(descstr);


		NGUITools.SetActive(m_DescriptionLabel2, false);	

		// The second description is shown only when localization returns text that differs from
		// the key itself, so a result equal to the key counts as missing.
		string descstr2 = m_CurObjType.ToString() + "_Description2";
		string descstr2val = Localization.instance.Get(descstr2);

		if(descstr2val.Length > 0)
		{
            if (descstr2val != descstr2)
            {
				NGUITools.SetActive(m_DescriptionLabel2, true);
				descripton = m_DescriptionLabel2.GetComponent<UILabel>();
				if (descripton)
				{
					descripton.text = descstr2val;
				}
			}
		}


		int i;

		// Every row is hidden first; each Update method shows only the row it fills, so unused
		// rows stay hidden.
		for(i = 0; i < m_Gages.Count; i++)
		{
			NGUITools.SetActive(m_Gages[i], false);
		}

		for(i = 0; i < m_Attributes.Count; i++)
		{
			NGUITools.SetActive(m_Attributes[i], false);
		}


			//update Gages
		int curnumgages = 0;

		// When exactly two gauges apply, filling starts at index 1 and leaves the first row empty.
		if(GetNumCurObjGageInfo() == 2)
		{
				curnumgages++;
		}

		// Each gauge that reports true takes the current row and moves the index on, so the rows
		// stay packed: HP true, unit power false and building power true puts building power in
		// the row right after HP.
		if(UpdateHPGage(m_Gages[curnumgages])) {
			curnumgages++;
		}
		if(UpdatePowerGage(m_Gages[curnumgages])) {
			curnumgages++;

		}
		if(UpdateBuildingPowerGage(m_Gages[curnumgages], aixml, curlevelinfo, upgradecurlevelinfo)) {
			curnumgages++;
		}
		if(UpdateCapacityGage(m_Gages[curnumgages], aixml, curlevelinfo, upgradecurlevelinfo)) {
			curnumgages++;
		}
		if(UpdateRscProduceGage(m_Gages[curnumgages], aixml, curlevelinfo, upgradecurlevelinfo)) {
			curnumgages++;
		}

		int curattributes = 0;
		

		// Attributes are packed the same way, starting from index 0.
		if(UpdateRangeAttr(m_Attributes[curattributes], aixml, curlevelinfo)) {
			curattributes++;
		}
		if(UpdateAttackTypeAttr(m_Attributes[curattributes], aixml, curlevelinfo)) {
			curattributes++;
		}
		if(UpdateTargetAttr(m_Attributes[curattributes], aixml, curlevelinfo)) {
			curattributes++;

		}
		if (UpdateFirstTargetAttr(m_Attributes[curattributes], aixml, curlevelinfo))
        {
			curattributes++;
		}
		if(UpdateMoveSpeedAttr(m_Attributes[curattributes], aixml, curlevelinfo)) {
			curattributes++;

		}
		if(UpdatePopulationAttr(m_Attributes[curattributes], aixml, curlevelinfo)) {
			curattributes++;

		}
	}

	/// <summary>
	/// Lists the gem items that the gem lab unlocks at the next level. It scans every item list for
	/// GEMLAB-produced items at the current level and at the next one, and keeps next-level items
	/// whose type is not already made at the current level. Types A and B at level 3 and B and C at
	/// level 4 give [C]. The output list is cleared first.
	/// </summary>
	private void GetUpgradeUnlockGems(List<ItemXml> list, int icurlevel)
    {
		list.Clear();
		List<ItemXml> curitemlist = new List<ItemXml>();
		List<ItemXml> nextitemlist = new List<ItemXml>();

		int curlevel = icurlevel;

		Dictionary<ObjectTypeEnum, List<ItemXml>> dic = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.m_Dic;

		foreach (KeyValuePair<ObjectTypeEnum, List<ItemXml>> kvp in dic)
        {
			List<ItemXml> itemlist = kvp.Value;

			for (int i = 0; i < itemlist.Count; i++)
            {
                switch (itemlist[i].m_Producer)
                {
					case ObjectTypeEnum.GEMLAB:

						if (itemlist[i].m_ProducerLevel == curlevel)
						{
							curitemlist.Add(itemlist[i]);
						}
						else if (itemlist[i].m_ProducerLevel == curlevel + 1)
						{
							nextitemlist.Add(itemlist[i]);
						}

						break;
					default:

						break;
				}
            }
        }

		for (int i = 0; i < nextitemlist.Count; i++)
        {
			bool bignore = false;

			for (int j = 0; j < curitemlist.Count; j++)
            {
				if (nextitemlist[i].m_ObjectType == curitemlist[j].m_ObjectType)
                {
					bignore = true;
					break;
                }
            }

			if (!bignore)
            {
				list.Add(nextitemlist[i]);
            }
        }
	}
	private void UpdateUpgradeAIInfo(AIObject io)
	{
		// Tab buttons are set the opposite way from the info tab, marking the upgrade tab as
		// active.
		NGUITools.SetActive(m_InfoActiveTabBtn, false);
		NGUITools.SetActive(m_InfoDeactiveTabBtn, true);
		NGUITools.SetActive(m_UpgradeDeactiveBtn, false);
		NGUITools.SetActive(m_UpgradeActiveBtn, true);

		// currentState is dereferenced without a null check here, so this method needs m_CurAI set
		// with a non-null state; Update and the tab button check for null, but the SetInfo path
		// reaches this call directly.
		if (m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
		{
			m_curstate = InfoTabState.InfoTab_Upgrade;
		}


		SetNameLevel(m_InUpgradeNameLabel, m_InUpgradeLevelLabel);

		// Uses the io argument for the model but m_CurAI for everything else; the callers in this
		// class pass m_CurAI.
		SetObjectImg(io.m_IO.gameObject);


		int i;

		for(i = 0; i < m_UpgradeGages.Count; i++)
		{
			NGUITools.SetActive(m_UpgradeGages[i], false);
		}

		ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;
		ObjectLevelXml curlevelinfo = m_CurAI.m_ObjectLevelRecord;
		// At max level there is no next-level record; each upgrade gauge then falls back to the
		// current record, so its increase reads +0.
		ObjectLevelXml nextlevelinfo = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, m_CurAI.Level + 1);

		int curnumgages = 0;

		// The first three rows are indexed without a count check, so at least three upgrade rows
		// are needed; the last two calls check the count first.
		if(UpdateUpgradeHPGage(m_UpgradeGages[curnumgages], curlevelinfo, nextlevelinfo)) {
			curnumgages++;
		}
		if(UpdateUpgradePowerGage(m_UpgradeGages[curnumgages], curlevelinfo, nextlevelinfo)) {
			curnumgages++;

		}
		if(UpdateBuildingUpgradePowerGage(m_UpgradeGages[curnumgages], curlevelinfo, nextlevelinfo)) {
			curnumgages++;
		}
		if(curnumgages < m_UpgradeGages.Count) {
			if(UpdateUpgradeCapacityGage(m_UpgradeGages[curnumgages], curlevelinfo, nextlevelinfo)) {
				curnumgages++;
			}
		}
		if(curnumgages < m_UpgradeGages.Count) {
			if(UpdateUpgradeRscProduceGage(m_UpgradeGages[curnumgages], curlevelinfo, nextlevelinfo)) {
				curnumgages++;
			}
		}

		NGUITools.SetActive(m_UpgradeDescriptionObj, false);

		// The gem lab also shows the first gem its next level unlocks; the icon stays hidden when
		// nothing new unlocks.
		if (objtype == ObjectTypeEnum.GEMLAB)
        {
			NGUITools.SetActive(m_UpgradeDescriptionObj, true);
			NGUITools.SetActive(m_UnlockIconSprite, false);

			List<ItemXml> list = new List<ItemXml>();
			GetUpgradeUnlockGems(list, m_CurAI.Level);


			if(list.Count > 0)
            {
				NGUITools.SetActive(m_UnlockIconSprite, true);
				UISprite sp = m_UnlockIconSprite.GetComponent<UISprite>();
				if (sp)
				{
					sp.spriteName = MyUIManager.GetObjectTypeIconName((int)list[0].m_ObjectType);
				}
            }
		}



		// True while the upgrade is running: the in-progress layer shows the gem cost to finish
		// now and the remaining time. Otherwise the cost layer shows the upgrade time and the
		// price.
		bool bCurPurchase = true;
		if (m_curstate == InfoTabState.InfoTab_UpgradeReady)
        {
			bCurPurchase = false;
		}
		
		
		UILabel Label = null;

		if (m_UpgradeBtnLayer != null)
        {
			NGUITools.SetActive(m_UpgradeBtnLayer, !bCurPurchase);
		}
		NGUITools.SetActive(m_UpgradeInProgressLayer, bCurPurchase);



		if (bCurPurchase)
        {
			Label = m_InProgressFinishNowLabel.GetComponent<UILabel>();
			if(Label)
				Label.text = MyUIManager.instance.CalcNeedGemForTime(m_CurAI.GetRealRemainedTime()).ToString();

			Label = m_InProgressRemainedTimeLabel.GetComponent<UILabel>();
			if(Label)
				Label.text = MyUIManager.GetTimeString(m_CurAI.GetRealRemainedTime());
		}
		else
        {
			Label = m_UpgradeTime.GetComponent<UILabel>();
			if(Label)
				Label.text = MyUIManager.GetTimeString(curlevelinfo.m_UpgradeTime);

			UILabel Label2 = m_UpgradePriceLabel.GetComponent<UILabel>();
			if(Label2)
				Label2.text = "0";
			
			// Gold is applied first and lumber second, so when both costs are above 0 the lumber
			// icon and amount are the ones left showing.
			int goldneed = curlevelinfo.m_GoldForUpgrade;
			if(goldneed > 0)
			{
				SetPriceTypeIcon(m_UpgradeCostTypeIcon, RscTypeEnum.RSC_GOLD);
				if(Label2)
					Label2.text = MyUIManager.GetHundredNumberString(goldneed);
			}
			
			int woodneed = curlevelinfo.m_LumberForUpgrade;
			if (woodneed > 0)
			{
				SetPriceTypeIcon(m_UpgradeCostTypeIcon, RscTypeEnum.RSC_LUMBER);
				if (Label2)
					Label2.text = MyUIManager.GetHundredNumberString(woodneed);
			}


			Label = m_UpgradeDisableLabel.GetComponent<UILabel>();
			if(Label)
			{
					
				Label.text = string.Empty;

				UIButtonMessage m_UpgradeBtnMsg = m_UpgradeBtn.GetComponent<UIButtonMessage>();

				if (m_UpgradeBtnMsg)
                {
					m_UpgradeBtnMsg.SetEnableColor(true);
				}

				int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
				int castlelevel = MyUIManager.instance.GetCastleLevel(MyGameManager.instance.m_ActivePlayer);
				// The upgrade button is tinted disabled and the castle requirement text is shown
				// when the castle level is too low or the AI is already at its max level.
				if(curlevelinfo.m_CastleLevelRequired > castlelevel
					|| maxlevel <= m_CurAI.Level )
				{
					string reqtxt = 	"Require Castle Level " + curlevelinfo.m_CastleLevelRequired;

					Label.text = 		reqtxt;

					if (m_UpgradeBtnMsg)
                    {
						m_UpgradeBtnMsg.SetEnableColor(false);
					}
				}

				// With no free hut the button is also tinted disabled, with no message.
				AIHut hut = AIHut.GetFreeAIHut();
				if (hut == null)
                {
					if (m_UpgradeBtnMsg)
					{
						m_UpgradeBtnMsg.SetEnableColor(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps gold, lumber, food and cash to their sprite names; any other type, or a missing sprite,
	/// leaves the icon unchanged.
	/// </summary>
	private void SetPriceTypeIcon(GameObject sprite, RscTypeEnum rsctype)
    {
        if (sprite != null)
        {
	        UISprite UIsp = sprite.GetComponent<UISprite>();

			if (UIsp)
	        {
	            if (rsctype == RscTypeEnum.RSC_GOLD)
	            {
					UIsp.spriteName = "icon_gold";
				}
				else if (rsctype == RscTypeEnum.RSC_LUMBER)
	            {
					UIsp.spriteName = "icon_wood";
				}
				else if (rsctype == RscTypeEnum.RSC_FOOD)
	            {
					UIsp.spriteName = "icon_food";
				}
				else if (rsctype == RscTypeEnum.RSC_CASH)
	            {
					UIsp.spriteName = "icon_jam";
				}
			}
        }
	}

	/// <summary>
	/// Shows current HP with the next level's gain in cyan, added only when the gain is positive,
	/// and the enchant bonus in yellow. The slider is current over next-level HP, e.g. 400 to 500
	/// reads "400+100" and fills to 0.8; at max level the ratio is 1. It shows the row and returns
	/// true on every call.
	/// </summary>
	private		bool	UpdateUpgradeHPGage(GameObject gage, ObjectLevelXml curlevelinfo, ObjectLevelXml nextlevelinfo)
	{
		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("HP");

		if(nextlevelinfo == null)
			nextlevelinfo = curlevelinfo;

		int CurHP = curlevelinfo.m_HitPoints;

		string HPstr = CurHP.ToString();

		int EquipAdd = 0;
		if(m_CurAI != null && m_CurAI.m_EnchantRetItem != null)
        {
			EquipAdd = m_CurAI.m_EnchantRetItem.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
		}

		int NextHP = nextlevelinfo.m_HitPoints;
		int UpgradeVal = NextHP - CurHP;

		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = HPstr;


		if(UpgradeVal > 0)
			Label.text += "[00FFFF]+" + UpgradeVal.ToString() + "[-]";

		if(EquipAdd > 0)
			Label.text += "[FFFF00](+" + EquipAdd.ToString() + ")[-]";

		NextHP = Mathf.Max(NextHP, 1);

		float sliderval = (float)CurHP/(float)NextHP;


		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		float fRelativeHP = 1.0f;
		if(m_CurAI != null)
		{
			ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;
			int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
			ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, maxlevel);
			if(maxleveldata != null)
				fRelativeHP = maxleveldata.m_HitPoints;
		}
		if(fRelativeHP < 0.999f)
			fRelativeHP = 1.0f;

		return true;
	}
	/// <summary>
	/// Skipped only when both levels deal under 1 unit damage. The gain is always printed, even
	/// when it is 0. The slider is (current + bonus) / next-level damage, e.g. (40 + 10) / 50 =
	/// 1.0. It reads m_CurAI's enchant item directly, so an AI must be set.
	/// </summary>
	private		bool	UpdateUpgradePowerGage(GameObject gage, ObjectLevelXml curlevelinfo, ObjectLevelXml nextlevelinfo)
	{
		if(nextlevelinfo == null)
			nextlevelinfo = curlevelinfo;

		int ilevelval = curlevelinfo.m_UnitDamagePerHit;
		int inextlevelall = nextlevelinfo.m_UnitDamagePerHit;
		if(ilevelval < 1 && inextlevelall < 1)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoUnitPower");

		string addstr = string.Empty;

		int EquipAdd = 0;
		if (m_CurAI.m_EnchantRetItem != null)
			EquipAdd = m_CurAI.m_EnchantRetItem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

		if (EquipAdd > 0)
			addstr = "[FFFF00](+" + EquipAdd.ToString() + ")";

		int NextUnitDamage = nextlevelinfo.m_UnitDamagePerHit;

		int UpgradeVal = NextUnitDamage - ilevelval;
		
		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = ilevelval.ToString() + "[00FFFF]+" + UpgradeVal.ToString() + "[-] " + addstr;
		
		NextUnitDamage = Mathf.Max(NextUnitDamage, 1);

		float sliderval = (float)(ilevelval+EquipAdd)/NextUnitDamage;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}


		float fRelativeUnitDamage = 1.0f;
		if(m_CurAI != null)
		{
			ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;
			int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
			ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, maxlevel);
			if(maxleveldata != null)
				fRelativeUnitDamage = maxleveldata.m_UnitDamagePerHit;
		}
		if(fRelativeUnitDamage < 0.999f)
			fRelativeUnitDamage = 1.0f;

		return true;
	}	
	/// <summary>
	/// Building damage version of the upgrade power row, with the same text layout, slider ratio
	/// and AI requirement.
	/// </summary>
	private		bool	UpdateBuildingUpgradePowerGage(GameObject gage, ObjectLevelXml curlevelinfo, ObjectLevelXml nextlevelinfo)
	{
		if(nextlevelinfo == null)
			nextlevelinfo = curlevelinfo;

		int ilevelval = curlevelinfo.m_BuildingDamagePerHit;
		int inextlevelall = 0;
		inextlevelall = nextlevelinfo.m_BuildingDamagePerHit;
		if(ilevelval < 1 && inextlevelall < 1)
			return false;


		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoBuildingPower");

		string addstr = string.Empty;

		int EquipAdd = 0;
		if (m_CurAI.m_EnchantRetItem != null)
			EquipAdd = m_CurAI.m_EnchantRetItem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

		if (EquipAdd > 0)
			addstr = "[FFFF00](+" + EquipAdd.ToString() + ")";

		int NextBuildingDamage = nextlevelinfo.m_BuildingDamagePerHit;

		int UpgradeVal = NextBuildingDamage - ilevelval;

		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = ilevelval.ToString() + "[00FFFF]+" + UpgradeVal.ToString() + "[-] " + addstr;



		NextBuildingDamage = Mathf.Max(NextBuildingDamage, 1);

		float sliderval = (float)(ilevelval+EquipAdd)/NextBuildingDamage;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		float fRelativeBuildingDamage = 1.0f;
		if(m_CurAI != null)
		{
			ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;
			int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
			ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, maxlevel);
			if(maxleveldata != null)
				fRelativeBuildingDamage = maxleveldata.m_BuildingDamagePerHit;
		}
		if(fRelativeBuildingDamage < 0.999f)
			fRelativeBuildingDamage = 1.0f;
		return true;
	}
	/// <summary>
	/// Silo types compare silo capacity between the two levels and every other type compares mine
	/// capacity; the slider is current over next, e.g. 1000 to 1500 fills to about 0.67. The type
	/// is read from m_CurAI, so an AI must be set.
	/// </summary>
	private		bool	UpdateUpgradeCapacityGage(GameObject gage, ObjectLevelXml curlevelinfo, ObjectLevelXml nextlevelinfo)
	{
		if(nextlevelinfo == null)
			nextlevelinfo = curlevelinfo;

		bool bResource = false;
		int curval = 0;
		int nextval = 0;
		switch((ObjectTypeEnum)m_CurAI.m_AIRecord.m_ObjectTypeEnum)
		{
		case ObjectTypeEnum.RSC_SILO_FOOD:
		case ObjectTypeEnum.RSC_SILO_GOLD:
		case ObjectTypeEnum.RSC_SILO_LUMBER:
			bResource = true;
			curval = curlevelinfo.m_SiloCapacity;
			nextval = nextlevelinfo.m_SiloCapacity;
			break;
		default:
			curval = curlevelinfo.m_MineCapacity;
			nextval = nextlevelinfo.m_MineCapacity;
			break;
		}
		
		if(curval < 1 && nextval < 1)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoCapacity");

		int UpgradeVal = nextval - curval;

		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = curval.ToString() + "[00FFFF]+" + UpgradeVal.ToString() + "[-] ";
		
		
		int maxval = nextval;

		maxval = Mathf.Max(maxval, 1);
				
		float sliderval = (float)curval/maxval;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}

		float fRelativeCapcity = 1.0f;
		if(m_CurAI != null)
		{
			ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;
			int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
			ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, maxlevel);
			if(maxleveldata != null)
				if(bResource)
					fRelativeCapcity = maxleveldata.m_SiloCapacity;
				else
					fRelativeCapcity = maxleveldata.m_MineCapacity;
		}
		if(fRelativeCapcity < 0.999f)
			fRelativeCapcity = 1.0f;

		return true;
	}

	/// <summary>
	/// Compares the per-minute reward of the two levels, both cut to int, so rates under 1 at both
	/// levels hide the row; e.g. 12 to 15 reads "12+3" and fills to 0.8.
	/// </summary>
	private		bool	UpdateUpgradeRscProduceGage(GameObject gage, ObjectLevelXml curlevelinfo, ObjectLevelXml nextlevelinfo)
	{
		if(nextlevelinfo == null)
			nextlevelinfo = curlevelinfo;

		int curval = 0;
		int maxval = 0;
		ObjectTypeEnum objtype = m_CurAI.m_AIRecord.m_ObjectTypeEnum;

		curval = (int)curlevelinfo.GetRewardCountPerMinute();
		maxval = (int)nextlevelinfo.GetRewardCountPerMinute();

		if(curval < 1 && maxval < 1)
			return false;

		NGUITools.SetActive(gage, true);

		Transform child = gage.transform.FindChild("type");
		UILabel Label = child.gameObject.GetComponent<UILabel>();

		Label.text = Localization.instance.Get("infoRscProduce");

		int UpgradeVal = maxval - curval;


		string valstr = curval.ToString();


		child = gage.transform.FindChild("value");
		Label = child.gameObject.GetComponent<UILabel>();
		Label.text = valstr + "[00FFFF]+" + UpgradeVal.ToString() + "[-] ";

		maxval = Mathf.Max(maxval, 1);
				
		float sliderval = (float)curval/maxval;
		UISlider slider = gage.GetComponentInChildren<UISlider>();
		if(slider)
		{
			slider.sliderValue = sliderval;
		}


		float fRelativeProductionVal = 1.0f;
		if(m_CurAI != null)
		{
			int maxlevel = m_CurAI.m_AIRecord.m_MaxLevel;
			ObjectLevelXml maxleveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, maxlevel);
			if(maxleveldata != null)
				fRelativeProductionVal = maxleveldata.GetRewardCountPerMinute();
		}
		if(fRelativeProductionVal < 0.999f)
			fRelativeProductionVal = 1.0f;
		return true;
	}

	/// <summary>
	/// Works only while the AI is upgrading. It marks the building AI as stopped, then sends the
	/// cancel packet for its id and type; Update sees the state change and returns the view to
	/// ready.
	/// </summary>
	private		void		OnUpgradeCancelBtn(GameObject sender)
	{
		if (m_CurAI == null) {
			return;
		}
		if (!m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade)) {
			return;
		}

		AIBuilding ai = m_CurAI as AIBuilding;
		if (ai != null) {
			ai.m_bUpgradeStop = true;
		}

		GamePacketSend.instance.SendUpgradeCancelPacket(ai.m_IO.m_UniqueId, (int)ai.m_AIRecord.m_ObjectTypeEnum, RscTypeEnum.RSC_GOLD, 0, true, null);
	}

	/// <summary>
	/// The gem cost comes from the remaining time, and the method returns without any message when
	/// the player has too little cash. In order, it sends the finish packet, zeroes the local
	/// timer, spends the gems and refreshes the player info display.
	/// </summary>
	private		void		OnUpgradeFinishNowBtn(GameObject sender)
	{		
		if(m_CurAI == null)
			return;

		int gem = MyUIManager.instance.CalcNeedGemForTime(m_CurAI.GetRealRemainedTime());
		if(MyGameManager.instance.m_ActivePlayer.GetCash() < gem) return;

		if(m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
		{
			GamePacketSend.instance.SendUpgradeFinishNowPacket(m_CurAI.m_IO.m_UniqueId, (int)m_CurAI.m_AIRecord.m_ObjectTypeEnum, gem, true);

			m_CurAI.SetRemainedTime(0);

			bool buyres = MyGameManager.instance.m_ActivePlayer.UseCash(gem);
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		}
	}

	/// <summary>
	/// Allowed only while upgrading and only in the player's own world (land type 0); outside it a
	/// message box explains why and the method returns false.
	/// </summary>
	private bool IsCanUpgradeReduceTime(bool bShowMsg)
    {
        if (!m_CurAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
        {
            return false;
        }
        
        if (MyGameManager.instance.m_ActivePlayer.m_HomeWorldLandPlayer.type != 0)
        {
            string msg = "You have to be in your world.";
			MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.MSG_DEFAULT);
			return false;
        }

		return true;
    }

	private		void		OnUpgradeReduceTimeBtn(GameObject sender)
	{
		if (!IsCanUpgradeReduceTime(true))
        {
			return;
        }

		// Opens the gacha inventory in reduce-time mode and registers this window's game object as
		// the receiver of its events.
		MyUIManager.instance.m_CInvenForGachaSelect.OpenWindow(this, InvenMode.INVEN_REDUCETIME);
		MyUIManager.instance.m_CInvenForGachaSelect.SetEventReceiver(gameObject);
	}

	/// <summary>
	/// Gets the price and currency for the chosen item from its type and level, then sends the
	/// reduce-time packet with the current AI, the item id and that price.
	/// </summary>
	private void OnSelectedReduceTimeItem(GachaItem item)
    {
		if (item == null || m_CurAI == null)
		{
			return;
		}

		RscTypeEnum pricetype = RscTypeEnum.RSC_NONE;
		int price = 0;
		MyUIManager.instance.GetReduceTimePrice(item.m_ObjectType, item.m_Level, out pricetype, out price);

		GamePacketSend.instance.SendReduceTimeWithItemPacket(m_CurAI, (int)item.m_UniqueID, price, pricetype, 0);
	}
}
