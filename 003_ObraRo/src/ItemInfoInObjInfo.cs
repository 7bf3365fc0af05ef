/*
 * Shows an item slot's current contents beside a scrollable list of enchant crystals from the
 * active player's registered items, and lets the player pick one to put into the slot or clear it.
 * SetInfo drives setup: Reset destroys the previous list clones, the slot panel is filled, and
 * InitInvenItems clones a hidden template per crystal and clears the selected panel. Clicking a
 * clone stores its unique ID and fills the selected panel, and the equip and unequip buttons hand
 * the result to an InfoWindow along with the remembered slot. With a scale tween, closing plays it
 * in reverse and deactivates the window when it finishes; without one, the window closes at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemInfoInObjInfo : MonoBehaviour
{
	public GameObject m_SlotItemName;
	public GameObject m_SlotItemImg;
	public GameObject m_SlotItemInfo;
	public GameObject m_SelectedItemImg;
	public GameObject m_SelectedItemName;
	public GameObject m_SelectedItemInfo;
	/// <summary>
	/// Guards Init so the tween lookups run once, whether Start or OpenWindow calls it first.
	/// </summary>
	bool m_bInited;

	public GameObject m_InfoWindow;
	GameObject m_ReturnSlot;

	[System.NonSerialized]
	public GameObject m_CurItemGO;

	/// <summary>
	/// Type of the last clicked entry as an int; Reset returns it to WEAPON and OnInvenItemClick
	/// overwrites it with the button's m_iUserData.
	/// </summary>
	int m_icuritem = (int)ItemSlotType.WEAPON;

	public GameObject m_InvenItemScrollPanel;
	public GameObject m_InvenItemTemplate;
	/// <summary>
	/// The "selectmarkininfo" child of each list clone, kept so a click can hide every marker
	/// before showing one.
	/// </summary>
	List<GameObject> m_SelectImgs = new List<GameObject>();

	public int m_iNumItem = (int)ItemSlotType.NUM;

	/// <summary>
	/// Set by InitInvenItems so Update resets the scroll view once more on the next frame, after
	/// the grid has been repositioned.
	/// </summary>
	bool m_bNeedResetDragPanel = false;

	List<GameObject> m_InvenItems = new List<GameObject>();

	TweenScale m_TweenScale;
	TweenAlpha m_TweenAlpha;

	/// <summary>
	/// Unique ID of the clicked item, looked up by OnEquipBtn; it stays 0 after SetInfo until an
	/// entry is clicked.
	/// </summary>
	ulong m_lCurItemID = 0;

	void Start()
	{
		Init();
	}

	public void Init()
	{
		if ( m_bInited )
			return;
		m_bInited = true;

		m_TweenScale = gameObject.GetComponent<TweenScale>();
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}

	void Update()
	{
		if( m_bNeedResetDragPanel )
		{
			UIScrollView scrollView =  m_InvenItemScrollPanel.GetComponent<UIScrollView>();
			if( scrollView ){
				scrollView.ResetPosition();
			}
			m_bNeedResetDragPanel = false;
		}
	}

	/// <summary>
	/// Both lists refer to clones from the previous SetInfo; the clones go through
	/// MyUIManager.DestroyUIObject, while m_SelectImgs is just cleared, since its entries are
	/// children of those clones.
	/// </summary>
	void Reset()
	{
		m_lCurItemID = 0;
		m_icuritem = (int)ItemSlotType.WEAPON;

		m_SelectImgs.Clear();

		for ( int i = 0; i < m_InvenItems.Count; ++i )
			MyUIManager.instance.DestroyUIObject( m_InvenItems[i] );
		m_InvenItems.Clear();
	}
	
	/// <summary>
	/// With a TweenScale the window plays backward with EaseInOut and stays active until
	/// OnScaleFinish sees the Reverse direction.
	/// </summary>
	public void CloseWindow(GameObject sender)
	{
		// tween
		if( m_TweenScale )
		{
			m_TweenScale.method = UITweener.Method.EaseInOut;
			m_TweenScale.Play( false );
			if( m_TweenAlpha )
				m_TweenAlpha.Play( false );
		}
		else
		{
			DoCloseWindow();
		}
	}

	void DoCloseWindow()
	{
		NGUITools.SetActiveSelf(gameObject, false );
		float fclosedelay = MyUIManager.instance.ActivatePopupUI(false, null);
	}

	/// <summary>
	/// Init runs here as well as in Start, and the m_bInited guard turns the second call into a
	/// no-op; the template is hidden so only its clones show.
	/// </summary>
	public void OpenWindow()
	{
		float fopendelay = MyUIManager.instance.ActivatePopupUI(true, null);
		NGUITools.SetActiveSelf(gameObject, true );
		Init();
		NGUITools.SetActiveSelf(m_InvenItemTemplate, false );

		// tween
		if ( m_TweenScale )
		{
			m_TweenScale.method = UITweener.Method.BounceIn;
			m_TweenScale.Play( true );
			if( m_TweenAlpha )
				m_TweenAlpha.Play( true );
		}
	}

	/// <summary>
	/// A null item shows the empty dotted-line icon with blank labels; otherwise the slot shows the
	/// type name, stats and type icon. The crystal list is rebuilt afterwards.
	/// </summary>
	public void SetInfo( GameObject slot, EnchantResultItem item )
	{
		Reset();
		m_ReturnSlot = slot;
		// slotitem
		UILabel slotitemname = m_SlotItemName.GetComponent<UILabel>();
		UILabel slotiteminfo = m_SlotItemInfo.GetComponent<UILabel>();
		UISprite slotitemprite = m_SlotItemImg.GetComponent<UISprite>();

		if( item == null )
		{
			slotitemname.text = string.Empty;
			slotiteminfo.text = string.Empty;
			slotitemprite.spriteName = "icon_empty_dotline";
		}
		else
		{
			slotitemname.text = item.m_ObjectType.ToString();
			SetItemInfo( slotiteminfo, item );
			slotitemprite.spriteName = MyUIManager.GetObjectTypeIconName( (int)item.m_ObjectType );
		}

		InitInvenItems();
	}

	void SetSelectedItemInfo( EnchantResultItem curitem )
	{
		// selected item
		UILabel selectedname = m_SelectedItemName.GetComponent<UILabel>();
		UILabel selectediteminfo = m_SelectedItemInfo.GetComponent<UILabel>();
		UISprite selecteditemprite = m_SelectedItemImg.GetComponent<UISprite>();

		// clear if empty item;
		if( curitem == null )
		{
			selectedname.text = string.Empty;
			selectediteminfo.text = string.Empty;
			selecteditemprite.spriteName = "icon_empty_dotline";
		}
		else
		{
			selectedname.text = curitem.m_ObjectType.ToString();
			SetItemInfo( selectediteminfo, curitem );
			selecteditemprite.spriteName = MyUIManager.GetObjectTypeIconName( (int)curitem.m_ObjectType );
		}
	}

	/// <summary>
	/// The template is active only while cloning. Only registered items with m_UniqueID 0 and type
	/// ITEM_ENCHANTCRYSTAL get a clone, whose button carries the type in m_iUserData and the Item
	/// in m_refUserData for OnInvenItemClick, and whose marker starts hidden. The selected panel is
	/// cleared last, so no entry starts chosen.
	/// </summary>
	void InitInvenItems()
	{
		m_bNeedResetDragPanel = true;
		UIScrollView scrollView =  m_InvenItemScrollPanel.GetComponent<UIScrollView>();
		if( scrollView ){
			scrollView.ResetPosition();
		}
		NGUITools.SetActiveSelf(m_InvenItemTemplate, true );

		ItemManager itemmanager = MyGameManager.instance.m_ActivePlayer.ItemManager;
		for ( int i = 0; i < itemmanager.m_registeredItems.Count; ++i )
		{
			Item item = itemmanager.m_registeredItems[i];
			if ( item.m_UniqueID != 0 )
				continue;

			ObjectTypeEnum type = item.m_ObjectType;
			if ( type != ObjectTypeEnum.ITEM_ENCHANTCRYSTAL )
				continue;

			GameObject tempgo = null;
			tempgo = MyUIManager.instance.NewUIObject( m_InvenItemTemplate );
			tempgo.transform.localPosition = m_InvenItemTemplate.transform.localPosition;
			tempgo.transform.localScale = m_InvenItemTemplate.transform.localScale;

			Transform spriteT = tempgo.transform.FindChild( "itemsprite");
			if ( spriteT )
			{
				UISprite sprite = spriteT.GetComponent<UISprite>();
				if ( sprite )
					sprite.spriteName = MyUIManager.GetObjectTypeIconName( (int)type );
			}
			UIButtonMessage button = tempgo.GetComponent<UIButtonMessage>();
			if ( button )
			{
				button.m_iUserData = (int)type;
				button.m_refUserData = item;
			}

			m_InvenItems.Add( tempgo );

			// image selected
			Transform img = tempgo.transform.FindChild( "selectmarkininfo" );
			if ( img ) {
				m_SelectImgs.Add( img.gameObject );
				NGUITools.SetActiveSelf(img.gameObject, false );
			}
		}

		// The grid is looked up under the template object and repositioned after the template is
		// hidden again.
		UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_InvenItemTemplate);
		NGUITools.SetActiveSelf(m_InvenItemTemplate, false );
		if( grid != null )
			grid.Reposition();

		if( scrollView )
		{
			scrollView.ResetPosition();
		}

		UIPanel panel = m_InvenItemScrollPanel.GetComponent<UIPanel>();
		if( panel ) 
			panel.Refresh();

		SetSelectedItemInfo( null );
	}

	/// <summary>
	/// After the forward opening tween this only disables the tween; after CloseWindow's reverse
	/// play it also deactivates the window.
	/// </summary>
	void OnScaleFinish()
	{
		m_TweenScale.enabled = false;

		if (m_TweenScale.direction == AnimationOrTween.Direction.Reverse)
		{
			DoCloseWindow();
		}
	}

	/// <summary>
	/// Markers are hidden on all entries, then shown only on the clone that matches sender. The
	/// button data from InitInvenItems gives the type and Item, and the Item's unique ID is kept
	/// for OnEquipBtn.
	/// </summary>
	void OnInvenItemClick(GameObject sender)
	{
		// reset images 
		for ( int i = 0; i < m_SelectImgs.Count; ++i )
			NGUITools.SetActiveSelf(m_SelectImgs[i], false );
		for ( int i = 0; i < m_InvenItems.Count; ++i )
		{
			if ( sender == m_InvenItems[i] )
			{
				Transform img = sender.transform.FindChild("selectmarkininfo");
				if ( img ) {
					NGUITools.SetActiveSelf(img.gameObject, true );
				}
				break;
			}
		}

		int curitem = (int)ItemSlotType.WEAPON;


		UIButtonMessage msg = sender.GetComponent<UIButtonMessage>();
		curitem = msg.m_iUserData;
		Item item = (Item)msg.m_refUserData;
		m_lCurItemID = item.m_UniqueID;
		m_icuritem = curitem;
		SetSelectedItemInfo( (EnchantResultItem)item );
	}

	/// <summary>
	/// Resolves m_lCurItemID through FindRegistedItem and passes that item, with the slot given to
	/// SetInfo, to InfoWindow.SetItem before closing; with no InfoWindow set it returns without
	/// closing.
	/// </summary>
	public void OnEquipBtn(GameObject sender)
	{
		if ( m_InfoWindow == null )
			return;

		InfoWindow infowin = m_InfoWindow.GetComponent<InfoWindow>();
		if( infowin )
		{
			Item newslotitem = MyGameManager.instance.m_ActivePlayer.ItemManager.FindRegistedItem( m_lCurItemID );
			infowin.SetItem( m_ReturnSlot, newslotitem, true );
		}

		CloseWindow( null );
	}
	/// <summary>
	/// Same path as OnEquipBtn, but passes a null item, which empties the slot.
	/// </summary>
	public void OnUnEquipBtn(GameObject sender)
	{
		if ( m_InfoWindow == null )
			return;

		InfoWindow infowin = m_InfoWindow.GetComponent<InfoWindow>();
		infowin.SetItem( m_ReturnSlot, null, true );

		CloseWindow( null );
	}
	public void OnSellBtn(GameObject sender)
	{
		CloseWindow( null );
	}

	/// <summary>
	/// Sums every value whose parallel effect type matches: types [ADDHP, ADDDAMAGE, ADDHP] with
	/// values [5, 3, 2] give 7 for ADDHP. Returns 0 when none match.
	/// </summary>
	int GetItemEffect(ItemXml itemxml, ObjectTypeEnum eEffect )
	{
		int iEffect = 0;
		for ( int i = 0; i < itemxml.m_EffectType.Length; ++i )
		{
			ObjectTypeEnum type = itemxml.m_EffectType[i];
			if ( type == eEffect )
			{
				iEffect += itemxml.m_EffectValue[i];
			}
		}
		return iEffect;
	}

	/// <summary>
	/// Writes both lines even for zero values, in NGUI's yellow [FFFF00]...[-] markup: HP 10 and
	/// damage 0 give "HP: [FFFF00]+10[-]", a newline, then "Damage: [FFFF00]+0[-]". bInfoText keeps
	/// the newline off the first line.
	/// </summary>
	void SetItemInfo( UILabel l, EnchantResultItem item )
	{
		l.text = string.Empty;

		if( item == null )
			return;

		bool bInfoText = false;
		// hp
		string strHp = "HP: ";
		string strHpValue = string.Empty;
		int ihp = item.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
		strHpValue = "[FFFF00]+" + ihp.ToString() + "[-]";

		if ( bInfoText )
			l.text += "\n";
		l.text += strHp + strHpValue;
		bInfoText = true;

		// damage
		string strDamage = "Damage: ";
		string strDamageValue = string.Empty;
		int iDamage = item.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);
		strDamageValue = "[FFFF00]+" + iDamage.ToString() + "[-]";

		if ( bInfoText )
			l.text += "\n";
		l.text += strDamage + strDamageValue;
		bInfoText = true;
	}

	/// <summary>
	/// Reads effects from the XML item table instead and leaves out any line whose total is 0 or
	/// less, so HP 0 with damage 5 gives just "Damage: [FFFF00]+5[-]". NONE, or a type missing from
	/// the table, leaves the label empty.
	/// </summary>
	void SetItemInfo( UILabel l, ObjectTypeEnum objtype )
	{
		l.text = string.Empty;

		if( objtype == ObjectTypeEnum.NONE )
			return;

		ItemXml itemxml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData( objtype );
		if( itemxml == null )
		{
			return;
		}

		bool bInfoText = false;
		// hp
		string strHp = "HP: ";
		string strHpValue = string.Empty;
		int ihp = GetItemEffect( itemxml, ObjectTypeEnum.ADDHP );

		if( ihp > 0 ) {
			strHpValue = "[FFFF00]+" + ihp.ToString() + "[-]";
			if ( bInfoText )
				l.text += "\n";
			l.text += strHp + strHpValue;
			bInfoText = true;
		}

		// damage
		string strDamage = "Damage: ";
		string strDamageValue = string.Empty;
		int iDamage = GetItemEffect( itemxml, ObjectTypeEnum.ADDDAMAGE );

		if ( iDamage > 0 ) {
			strDamageValue = "[FFFF00]+" + iDamage.ToString() + "[-]";
			if ( bInfoText )
				l.text += "\n";
			l.text += strDamage + strDamageValue;
			bInfoText = true;
		}

	}
}
