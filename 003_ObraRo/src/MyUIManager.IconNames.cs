/*
 * Partial MonoBehaviour helpers that turn game data into what UI panels show. They cover sell
 * prices read from the XML databases, sprite names for object, resource and slot types, localized
 * duration strings, comma-grouped numbers, and gem costs for skipping time or buying resources.
 * Other methods recompute the active player's storage and building capacity from the objects it
 * owns, or pass upgrade, buff and timer-change notices to whichever windows are active. The static
 * lookups need no instance, while instance methods read MyGameManager.instance and this manager's
 * own fields, such as the developer flag and the log list.
 */
using UnityEngine;
using System.Collections.Generic; 

public partial class MyUIManager : MonoBehaviour {
	
	/// <summary>
	/// Looks up the sell price of one object type at one level in the XML table for its category:
	/// gacha building items, buff skills, or the general object-level table. Within a record, gold
	/// is chosen first and lumber second, and the first positive field wins even if later ones are
	/// also set. If no record exists or every sell field is zero, the outputs stay RSC_NONE and 0,
	/// so a zero price means no sell value was found.
	/// </summary>
	public void GetSellPrice(ObjectTypeEnum objtype, int ilevel, out RscTypeEnum rsctype, out int iprice)
	{
		rsctype = RscTypeEnum.RSC_NONE;
		iprice = 0;
		if(ItemManager.IsBuildingGacha(objtype))
		{
			ItemXml itemxml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
			if(itemxml!=null)
			{
				if(itemxml.m_GoldForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_GOLD;
					iprice = itemxml.m_GoldForSell;
				}
				else if(itemxml.m_LumberForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_LUMBER;	
					iprice = itemxml.m_LumberForSell;
				}
			}
		}
		else if(IsoObjectHelper.IsBuffSkillType(objtype))
		{
			BuffSkillXml buffskillxml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
			if(buffskillxml!=null)
			{
				if(buffskillxml.m_GoldForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_GOLD;
					iprice = buffskillxml.m_GoldForSell;
				}
				else if(buffskillxml.m_LumberForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_LUMBER;	
					iprice = buffskillxml.m_LumberForSell;
				}
			}
		}
		else
		{
			// Every other type ends up here, and only this branch falls back to a cash price after
			// gold and lumber.
			ObjectLevelXml objectlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
			if(objectlevelxml!=null)
			{
				if(objectlevelxml.m_GoldForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_GOLD;
					iprice = objectlevelxml.m_GoldForSell;
				}
				else if(objectlevelxml.m_LumberForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_LUMBER;
					iprice = objectlevelxml.m_LumberForSell;
				}
				else if(objectlevelxml.m_CashForSell > 0)
				{
					rsctype = RscTypeEnum.RSC_CASH;
					iprice = objectlevelxml.m_CashForSell;
				}
			}
		}
	}
	
	// check need ui for no attack unit.
	public bool CheckContinueAttackWithoutUnit(GameObject receiver, string returnMsg, out int iMsgID)
	{
		// Returns true at once, with no dialog, when any camp holds an equipped item with a
		// positive stack. Otherwise it opens an INFO message box with the localized no-unit text
		// and returns false. iMsgID is set to 0 before either return.
		iMsgID = 0;
		if(CheckHaveAttackMoveUnit()) // do not message if have group to attack.
			return true;
		
		string szMsgBoxText = Localization.instance.Get("Confirm_SearchEnemy_NoUnit");
		string szYes = Localization.instance.Get("AGREE");
		string szNo = Localization.instance.Get("CANCEL");

		
		CreateMsgBox(szMsgBoxText, false, false, NoticeMsgType.INFO);		

		return false;		
	}	
	
	/// <summary>
	/// Asks the class-to-basic-type XML table which object type stands for a whole object class.
	/// </summary>
	public ObjectTypeEnum GetBaseObjectType(ObjectClassTypeEnum objclass)
	{
		return MyGameManager.instance.m_XmlDb.m_ClassTypeBasicObjTypeXmlDb.GetBasicObjType(objclass);	
	}
	
	/// <summary>
	/// Unlike SetObjectTypeSprite, this sets the atlas as well as the sprite name, and it passes
	/// the level to the lookup. spriteobj must carry a UISprite, since the GetComponent result is
	/// used without a check.
	/// </summary>
	public void SetObjTypeSpriteWithLevel(GameObject spriteobj, ObjectTypeEnum objtype, int ilevel)
	{
		UISprite sprite = spriteobj.GetComponent<UISprite>();
		UIAtlas atlas = null;
		string szname = string.Empty;
		bool bRes = instance.GetObjectTypeIconAndAtlas(objtype, ilevel, out atlas, out szname);		
		sprite.atlas = atlas;
		sprite.spriteName = szname;
	}
	/// <summary>
	/// Scans every CAMP building of the active player and asks the gacha inventory for the items
	/// equipped in it, keyed by the camp's object id. The first item with m_Stack above zero ends
	/// the search with true; no camps, or only empty stacks, give false.
	/// </summary>
	public bool CheckHaveAttackMoveUnit()
	{
		Dictionary<ulong, IsoObject> dicCamps = MyGameManager.instance.m_ActivePlayer.GetObjDicByClass(ObjectClassTypeEnum.CAMP);
		if(dicCamps!=null)
		{
			foreach(KeyValuePair<ulong, IsoObject> pair in dicCamps)
			{
				List<UsingGachaItem> listHero = MyGameManager.instance.m_ActivePlayer.gachaInven.GetEquipedObject(pair.Key);
				for(int j=0;j<listHero.Count;++j)
				{
					if(listHero[j].m_Stack > 0)
						return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Treats a building class as attacking if it is one of three listed classes, if
	/// AIHelper.IsAttackTower accepts it, or if it is WATCHTOWER or CANNON; everything else returns
	/// false.
	/// </summary>
	public static bool IsAttackBuilding(ObjectClassTypeEnum objclass) {
		if(objclass == ObjectClassTypeEnum.CATAPULT ||
			objclass == ObjectClassTypeEnum.LASERTOWER ||
			objclass == ObjectClassTypeEnum.STONETOWER) {
			return true;	
		}
		
		if(AIHelper.IsAttackTower(objclass) || 
			objclass == ObjectClassTypeEnum.WATCHTOWER ||
			objclass == ObjectClassTypeEnum.CANNON) {
			return true;	
		}
		return false;
	}
	
	/// <summary>
	/// Points a UISprite at the icon for a resource type. A null object, a missing UISprite, or a
	/// resource type not listed here leaves the sprite untouched.
	/// </summary>
	public static void SetRscTypeIcon(GameObject sprite, RscTypeEnum rsctype)
	{
		if(sprite!=null)
		{
			UISprite spriteicon = sprite.GetComponent<UISprite>();
			if(spriteicon)
			{
				if(rsctype==RscTypeEnum.RSC_GOLD)
					spriteicon.spriteName = "icon_gold";
				else if(rsctype==RscTypeEnum.RSC_LUMBER)
					spriteicon.spriteName = "icon_wood";
				else if(rsctype==RscTypeEnum.RSC_FOOD)
					spriteicon.spriteName = "icon_food";
				else if(rsctype==RscTypeEnum.RSC_CASH)
					spriteicon.spriteName = "icon_jam_n";
				else if(rsctype==RscTypeEnum.RSC_NORMAL_MEDAL)
					spriteicon.spriteName = "icon_hudsumon";
			}
		}	
	}
	
	/// <summary>
	/// Fills an icon slot. When bBtn is set, the UIButtonMessage stores the object type as its
	/// integer user data, so the type travels with the button's message. The children CountLabel
	/// and UnitSprite receive inum as text and the short icon name; FindChild returns null for a
	/// missing child, so each part is skipped when absent.
	/// </summary>
	public static void SetObjectTypeIcon(GameObject go, bool bBtn, ObjectTypeEnum objtype, int inum, int ilevel) {

		if(bBtn) {
			UIButtonMessage  bmsg = go.GetComponent<UIButtonMessage>();
			if(bmsg) {
				bmsg.m_iUserData = (int)objtype;
				bmsg.SetEnableColor(true);
			}
		}

		Transform t = go.transform.FindChild("CountLabel");
		if(t) {
			UILabel label = t.gameObject.GetComponent<UILabel>();
			if(label) {
				label.text = inum.ToString();
			}
		}
		
		Transform ts = go.transform.FindChild("UnitSprite");
		if(ts) {
			UISprite sprite = ts.gameObject.GetComponent<UISprite>();
			if(sprite) {
				sprite.spriteName = GetObjectTypeIconName((int)objtype);
			}
		}
	}

	/// <summary>
	/// Returns the large portrait sprite for a unit type; FROSTHERO and any unlisted type both get
	/// the frost hero portrait.
	/// </summary>
	public static string GetBigHeroTypeIconName(ObjectTypeEnum objtype) {
		if(objtype == ObjectTypeEnum.FROSTHERO) {
			return "hero__big_frost";	
		}		
		
		if (objtype == ObjectTypeEnum.ARROWMAN) {
			return "Unit_big_Archer";
		}
		if(objtype == ObjectTypeEnum.DRAGON) {
			return "Unit_big_Dragon";
		}
		if(objtype == ObjectTypeEnum.HEALER)	{
			return "Unit_big_Healer";
		}
		if(objtype == ObjectTypeEnum.KNIGHT)	{
			return "Unit_big_Knight";
		}
		if(objtype == ObjectTypeEnum.THIEF) {
			return "Unit_big_Thief";
		}
		if(objtype == ObjectTypeEnum.GOLREM)	{
			return "Unit_big_Golrem";
		}
			
		if(objtype == ObjectTypeEnum.WALLBREAKER) {
			return "Unit_big_Wallbreaker";
		}
		if(objtype == ObjectTypeEnum.MAGICIAN) {
			return "Unit_big_Magician";
		}
		return "hero__big_frost";
	}
	
	/// <summary>
	/// Long-form icon names, with the _gil suffix on units, champions and scrolls. Its cases mirror
	/// GetObjectTypeIconName, and the gem, currency and skill entries are the same in both, so a
	/// new type needs adding to both switches to keep them consistent. Unlisted types fall back to
	/// the first champion icon.
	/// </summary>
	public static string GetObjectTypeLongIconName(int objType) {
		switch(objType) {
		case (int)ObjectTypeEnum.ARROWMAN :
			return "icon_arch_gil";
		case (int)ObjectTypeEnum.DRAGON : 
			return "icon_dragon_gil";
		case (int)ObjectTypeEnum.HEALER : 
			return "icon_healer_gil";
		case (int)ObjectTypeEnum.KNIGHT : 
			return "icon_sol_gil";
		case (int)ObjectTypeEnum.THIEF : 
			return "icon_thief_gil";
		case (int)ObjectTypeEnum.GOLREM: 
			return "icon_  golrem_gil";
		case (int)ObjectTypeEnum.WALLBREAKER: 
			return "icon_wallbreaker_gil";
		case (int)ObjectTypeEnum.MAGICIAN: 
			return "icon_magician_gil";
		
		case (int)ObjectTypeEnum.EMERALD : 
			return "icon_emer";
		case (int)ObjectTypeEnum.EMERALD2 : 
			return "icon_emer";
		case (int)ObjectTypeEnum.RUBY : 
			return "icon_ruby";
		case (int)ObjectTypeEnum.SAPPHIRE : 
			return "icon_sapha";
		case (int)ObjectTypeEnum.DIAMOND : 
			return "icon_emer";
		case (int)ObjectTypeEnum.TOPAZ : 
			return "icon_topaz";
		case (int)ObjectTypeEnum.PEARL : 
			return "icon_pearl";
		// A raw integer case is matched alongside the enum cases and gets the same sprite as
		// PEARL.
		case 1600 : 
			return "icon_pearl";
		
		case (int)ObjectTypeEnum.GOLD_SMALL : 
			return "icon_gold100";
		case (int)ObjectTypeEnum.GOLD_BIG : 
			return "icon_gold1000";
		case (int)ObjectTypeEnum.GOLD_BAG : 
			return "icon_gold10000";
		case (int)ObjectTypeEnum.GOLD_CHEST : 
			return "icon_gold100000";
		case (int)ObjectTypeEnum.LUMBER_SMALL : 
			return "icon_wood100";
		case (int)ObjectTypeEnum.LUMBER_BIG : 
			return "icon_wood1000";
		case (int)ObjectTypeEnum.LUMBER_BAG : 
			return "icon_wood10000";
		case (int)ObjectTypeEnum.LUMBER_CHEST : 
			return "icon_wood100000";
		// Cash icons grow with pack size up to CASH_CHEST, and every later chest variant reuses
		// the largest icon.
		case (int)ObjectTypeEnum.CASH_SMALL : 
			return "icon_cashsize1";
		case (int)ObjectTypeEnum.CASH_BIG : 
			return "icon_cashsize3";	
		case (int)ObjectTypeEnum.CASH_BAG : 
			return "icon_cashsize5";	
		case (int)ObjectTypeEnum.CASH_CHEST : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST2 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST3 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST4 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST5 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST6 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST7 : 
			return "icon_cashsize10";	
		
		// The six champion types share only two hero icons between them.
		case (int)ObjectTypeEnum.CHAMPION1 :
			return "icon_hero1_gil";
		case (int)ObjectTypeEnum.CHAMPION2 :
			return "icon_hero2_gil";
		case (int)ObjectTypeEnum.CHAMPION3:
			return "icon_hero1_gil";
		case (int)ObjectTypeEnum.CHAMPION4 :
			return "icon_hero2_gil";
		case (int)ObjectTypeEnum.CHAMPION5 :
			return "icon_hero2_gil";
		case (int)ObjectTypeEnum.CHAMPION6:
			return "icon_hero2_gil";

		// All buff and skill types fall through to one shared skill icon.
		case (int)ObjectTypeEnum.SKILL :			
		case (int)ObjectTypeEnum.STEALTHBUFF :
		case (int)ObjectTypeEnum.POISON_ARROW :
		case (int)ObjectTypeEnum.MAGIC_ARROW :
		case (int)ObjectTypeEnum.WARSONG :
		case (int)ObjectTypeEnum.INHERIT :
		case (int)ObjectTypeEnum.ADVANCED_HEALING :
		case (int)ObjectTypeEnum.REGEN :			
		case (int)ObjectTypeEnum.KINGDOMREGEN :		
		case (int)ObjectTypeEnum.KINGSHIELD :			
			return "icon_skill";

		case (int)ObjectTypeEnum.LIGHTNING_SCROLL :
			return "icon_lighting_scroll_gil";	
		case (int)ObjectTypeEnum.GROUNDIMPACT_SCROLL :
			return "icon_groundimpack_scroll_gil";	
		case (int)ObjectTypeEnum.METEOR_SCROLL :
			return "icon_meteor_scroll_gil";	
		case (int)ObjectTypeEnum.DESPELL_SCROLL :
			return "icon_despell_scroll_gil";	
		case (int)ObjectTypeEnum.CURE_SCROLL :
			return "icon_cure_scroll_gil";	
		case (int)ObjectTypeEnum.CURESPELL_SCROLL :
			return "icon_curedespell_scroll_gil";	
		
		// PROFILE variants reuse the icon of their base unit.
		case (int)ObjectTypeEnum.ARROWMAN_PROFILE :
			return "icon_arch_gil";
		case (int)ObjectTypeEnum.DRAGON_PROFILE : 
			return "icon_dragon_gil";
		case (int)ObjectTypeEnum.HEALER_PROFILE : 
			return "icon_healer_gil";
		case (int)ObjectTypeEnum.KNIGHT_PROFILE : 
			return "icon_sol_gil";
		case (int)ObjectTypeEnum.THIEF_PROFILE : 
			return "icon_thief_gil";
		case (int)ObjectTypeEnum.GOLREM_PROFILE : 
			return "icon_  golrem_gil";
		case (int)ObjectTypeEnum.WALLBREAKER_PROFILE : 
			return "icon_wallbreaker_gil";
		case (int)ObjectTypeEnum.MAGICIAN_PROFILE : 
			return "icon_magician_gil";
		}
		
		return "icon_hero1_gil";
	}
	
	/// <summary>
	/// Short icon names used by SetObjectTypeIcon and SetObjectTypeSprite. The cases are the same
	/// as in the long version but without the _gil suffix, and unlisted types get icon_hero1.
	/// </summary>
	public static string GetObjectTypeIconName(int objType) {
		switch(objType) {
		case (int)ObjectTypeEnum.ARROWMAN :
			return "icon_arch";
		case (int)ObjectTypeEnum.DRAGON : 
			return "icon_dragon";
		case (int)ObjectTypeEnum.HEALER : 
			return "icon_healer";
		case (int)ObjectTypeEnum.KNIGHT : 
			return "icon_sol";
		case (int)ObjectTypeEnum.THIEF : 
			return "icon_thief";
		case (int)ObjectTypeEnum.GOLREM: 
			return "icon_  golrem";
		case (int)ObjectTypeEnum.WALLBREAKER: 
			return "icon_wallbreaker";
		case (int)ObjectTypeEnum.MAGICIAN: 
			return "icon_magician";
		
		case (int)ObjectTypeEnum.EMERALD : 
			return "icon_emer";
		case (int)ObjectTypeEnum.EMERALD2 : 
			return "icon_emer";
		case (int)ObjectTypeEnum.RUBY : 
			return "icon_ruby";
		case (int)ObjectTypeEnum.SAPPHIRE : 
			return "icon_sapha";
		case (int)ObjectTypeEnum.DIAMOND : 
			return "icon_emer";
		case (int)ObjectTypeEnum.TOPAZ : 
			return "icon_topaz";
		case (int)ObjectTypeEnum.PEARL : 
			return "icon_pearl";
		case 1600 : 
			return "icon_pearl";
		
		case (int)ObjectTypeEnum.GOLD_SMALL : 
			return "icon_gold100";
		case (int)ObjectTypeEnum.GOLD_BIG : 
			return "icon_gold1000";
		case (int)ObjectTypeEnum.GOLD_BAG : 
			return "icon_gold10000";
		case (int)ObjectTypeEnum.GOLD_CHEST : 
			return "icon_gold100000";
		case (int)ObjectTypeEnum.LUMBER_SMALL : 
			return "icon_wood100";
		case (int)ObjectTypeEnum.LUMBER_BIG : 
			return "icon_wood1000";
		case (int)ObjectTypeEnum.LUMBER_BAG : 
			return "icon_wood10000";
		case (int)ObjectTypeEnum.LUMBER_CHEST : 
			return "icon_wood100000";
		case (int)ObjectTypeEnum.CASH_SMALL : 
			return "icon_cashsize1";
		case (int)ObjectTypeEnum.CASH_BIG : 
			return "icon_cashsize3";	
		case (int)ObjectTypeEnum.CASH_BAG : 
			return "icon_cashsize5";	
		case (int)ObjectTypeEnum.CASH_CHEST : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST2 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST3 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST4 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST5 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST6 : 
			return "icon_cashsize10";	
		case (int)ObjectTypeEnum.CASH_CHEST7 : 
			return "icon_cashsize10";	
		
		case (int)ObjectTypeEnum.CHAMPION1 :
			return "icon_hero1";
		case (int)ObjectTypeEnum.CHAMPION2 :
			return "icon_hero2";
		case (int)ObjectTypeEnum.CHAMPION3:
			return "icon_hero1";
		case (int)ObjectTypeEnum.CHAMPION4 :
			return "icon_hero2";
		case (int)ObjectTypeEnum.CHAMPION5 :
			return "icon_hero2";
		case (int)ObjectTypeEnum.CHAMPION6:
			return "icon_hero2";

		case (int)ObjectTypeEnum.SKILL :			
		case (int)ObjectTypeEnum.STEALTHBUFF :
		case (int)ObjectTypeEnum.POISON_ARROW :
		case (int)ObjectTypeEnum.MAGIC_ARROW :
		case (int)ObjectTypeEnum.WARSONG :
		case (int)ObjectTypeEnum.INHERIT :
		case (int)ObjectTypeEnum.ADVANCED_HEALING :
		case (int)ObjectTypeEnum.REGEN :			
		case (int)ObjectTypeEnum.KINGDOMREGEN :		
		case (int)ObjectTypeEnum.KINGSHIELD :			
			return "icon_skill";

		case (int)ObjectTypeEnum.LIGHTNING_SCROLL :
			return "icon_lighting_scroll";	
		case (int)ObjectTypeEnum.GROUNDIMPACT_SCROLL :
			return "icon_groundimpack_scroll";	
		case (int)ObjectTypeEnum.METEOR_SCROLL :
			return "icon_meteor_scroll";	
		case (int)ObjectTypeEnum.DESPELL_SCROLL :
			return "icon_despell_scroll";	
		case (int)ObjectTypeEnum.CURE_SCROLL :
			return "icon_cure_scroll";	
		case (int)ObjectTypeEnum.CURESPELL_SCROLL :
			return "icon_curedespell_scroll";	
		
		case (int)ObjectTypeEnum.ARROWMAN_PROFILE :
			return "icon_arch";
		case (int)ObjectTypeEnum.DRAGON_PROFILE : 
			return "icon_dragon";
		case (int)ObjectTypeEnum.HEALER_PROFILE : 
			return "icon_healer";
		case (int)ObjectTypeEnum.KNIGHT_PROFILE : 
			return "icon_sol";
		case (int)ObjectTypeEnum.THIEF_PROFILE : 
			return "icon_thief";
		case (int)ObjectTypeEnum.GOLREM_PROFILE : 
			return "icon_  golrem";
		case (int)ObjectTypeEnum.WALLBREAKER_PROFILE : 
			return "icon_wallbreaker";
		case (int)ObjectTypeEnum.MAGICIAN_PROFILE : 
			return "icon_magician";
		}
		
		return "icon_hero1";
	}	

	/// <summary>
	/// Background sprite for an attack slot: the buff slot and the four champion slots share the
	/// scroll background, and unknown slots use the unit background.
	/// </summary>
	public static string GetAttackSlotTypeIconName(AttackUnitSlotType islot) {
		switch(islot) {
		case AttackUnitSlotType.UNIT :
			return "icon_unit_back";
		case AttackUnitSlotType.HERO :
			return "icon_hero_back";
		case AttackUnitSlotType.SCROLL :
			return "icon_scroll_back";
		case AttackUnitSlotType.FROSTHERO :
			return "icon_hero_f_back";
		case AttackUnitSlotType.BUFF :
			return "icon_scroll_back";
		case AttackUnitSlotType.CHAMPION1 :
		case AttackUnitSlotType.CHAMPION2 :
		case AttackUnitSlotType.CHAMPION3 :
		case AttackUnitSlotType.CHAMPION4 :
			return "icon_scroll_back";
		}

		return "icon_unit_back";
	}
	
	/// <summary>
	/// Formats a count of minutes as days, hours and minutes, using localized unit words that are
	/// reloaded into the shared static fields on every call. No spaces are inserted, zero parts are
	/// skipped, and minutes appear only when there are no whole days. For example, 1500 gives 1 day
	/// with 60 left, printed as 1 DAY 1 TIME with no minutes; 90 gives 1 TIME 30 MIN; 0 gives an
	/// empty string.
	/// </summary>
	public static string GetMinuteTimeString(int imin) {
		m_szDay = Localization.instance.Get("DAY");
		m_szTime = Localization.instance.Get("TIME");
		m_szMin = Localization.instance.Get("MIN");
		m_szSec = Localization.instance.Get("SEC");
		
		// Minutes in one day, 1440.
		int iday = 1 * 24 * 60;
		int iDayElpse = imin   / iday;
		int iTimeMod = imin % iday;

		int iHourElpse = iTimeMod / 60;
		int iMinElpse = iTimeMod % 60;
		
		string szTime = string.Empty;
		if(iDayElpse > 0)		
			szTime = iDayElpse.ToString() + m_szDay;
		
		if(iHourElpse > 0)
			szTime = szTime + iHourElpse.ToString() + m_szTime;		
		
		if(iDayElpse == 0) {
			if(iHourElpse > 0 || iMinElpse > 0)
				szTime = szTime + iMinElpse.ToString() + m_szMin;
		}
		return szTime;
	}	
	
	/// <summary>
	/// Same layout for a count of seconds, plus a seconds part. For example, 3725 splits into 0
	/// days, 1 hour, 2 minutes and 5 seconds and prints 1 TIME 2 MIN; 45 prints only 45 SEC; 90000
	/// prints 1 DAY 1 TIME.
	/// </summary>
	public static string GetTimeString(int nSec) {
		m_szDay = Localization.instance.Get("DAY");
		m_szTime = Localization.instance.Get("TIME");
		m_szMin = Localization.instance.Get("MIN");
		m_szSec = Localization.instance.Get("SEC");
		
		int iday = 1 * 24 * 60 * 60;
		int iDayElpse = nSec   / iday;
		int iTimeMod = nSec % iday;
		
		int iHourElpse = iTimeMod / (60 * 60);
		// Reuses iTimeMod as the remainder within the hour before splitting it into minutes and
		// seconds.
		iTimeMod = iTimeMod % (60 * 60);		
		int iMinElpse = iTimeMod / 60;
		int iSecElpse = iTimeMod % 60;

		string szTime = string.Empty;
		if(iDayElpse > 0)		
			szTime = iDayElpse.ToString() + m_szDay;
		
		if(iHourElpse > 0)
			szTime = szTime + iHourElpse.ToString() + m_szTime;		

		if(iDayElpse == 0) {
			if(iHourElpse > 0 || iMinElpse > 0)
				szTime = szTime + iMinElpse.ToString() + m_szMin;
		}
		// Seconds are added, even when zero, whenever there are no days or hours, so 60 becomes 1
		// MIN 0 SEC and 0 becomes 0 SEC rather than an empty string.
		if(iHourElpse == 0 && iDayElpse == 0) {
		
			szTime = szTime + iSecElpse.ToString() + m_szSec;
		}
		return szTime;
	}
	
	/// <summary>
	/// Gem cost to skip itime seconds, piecewise linear with truncating division. Up to 60 seconds
	/// costs 1; above that it is one gem per 186 seconds starting from 1, one per 345 from 20 above
	/// an hour, and one per 700 from 260 above a day. The bands meet: 3600 gives 3540/186 = 19,
	/// plus 1 = 20, and 86400 gives 82800/345 = 240, plus 20 = 260. Zero and negative times also
	/// return 1.
	/// </summary>
	public int CalcNeedGemForTime(int itime) {	
		
		if(itime > 1 * 60 * 60 * 24) {
			return ((itime - 1 * 60 * 60 * 24)/700 + 260);
		}
		else if(itime > 60 * 60) {
			return ((itime - 60 * 60) / 345  + 20);
		}
		else if(itime > 60)	{
			return ((itime - 60) / 186  + 1);
		}
		
		return 1;
	}
	
	/// <summary>
	/// Gem cost to buy iRsc units of a resource, in bands. Each band subtracts its lower bound,
	/// divides by its step rounding up, and adds the band's base. For example, 1500 gives 500/450 =
	/// 1 remainder 50, rounded up to 2, plus 5 = 7. At 1000, 10000 and 100000 the lower band
	/// returns exactly the next band's base (5, 25, 125), and any amount of 100 or less, including
	/// zero or negative, costs 1.
	/// </summary>
	public int CalcNeedGemForResource(int iRsc) {
	
		if(iRsc > 1000000) {
			
			int cur = iRsc - 1000000;
			int d = 3750;
			int res = cur / d;
			// Any remainder adds one more gem, so a partial step is charged in full.
			if(cur % d > 0)
				res++;
			
			res = res + 600;
			
			return res;
		}
		else if(iRsc > 100000) {
			int cur = iRsc - 100000;
			int d = 1894;
			int res = cur / d;
			if(cur % d > 0)
				res++;
			res = res + 125;
			return res;
		}
		else if(iRsc > 10000) {
			int cur = iRsc - 10000;
			int d = 900;
			int res = cur / d;
			if(cur % d > 0)
				res++;			
			res = res + 25;
			return res;
		}
		else if (iRsc > 1000) {
			int cur = iRsc - 1000;
			int d = 450;
			int res = cur / d;
			if(cur % d > 0)
				res++;
			res = res + 5;			
			return res;
		}
		else if(iRsc > 100) {
			int cur = iRsc - 100;
			int d = 225;
			int res = cur / d;
			if( cur % d > 0)
				res++;		
			res = res + 1;
			return res;
		}
		return 1;
	}
	
	/// <summary>
	/// Groups digits in threes with commas; values below 1000, including every negative value, come
	/// back as plain ToString. Commas are inserted from the right so positions still to be used do
	/// not shift. For example, 1234567 has length 7, so commas go in at index 4 and then at index
	/// 1, giving 1,234,567. The i &gt; 0 test keeps a comma from landing before the first digit.
	/// </summary>
	public static string GetHundredNumberString(int ivalue) {
		
		if(ivalue < 1000) {
			string str = ivalue.ToString();
			return str;
		}
		
		
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(ivalue);
		int length = sb.Length;
		
		for(int i=length-3; i>0; i-=3) {
			sb.Insert(i, ',');
		}
		return sb.ToString();
	}
	
	/// <summary>
	/// Prefixes non-negative values with a plus sign, so 0 becomes +0 and -5 keeps its own minus.
	/// </summary>
	public static string GetPlusMinusString(int ivalue) {
		
		string szstr ;
		if(ivalue < 0)
			szstr = ivalue.ToString();
		else
			szstr = "+" + ivalue.ToString();
		return szstr;
	}	
	
	/// <summary>
	/// Null-tolerant short-icon setter; only the sprite name changes, not the atlas.
	/// </summary>
	public static void SetObjectTypeSprite(GameObject obj, ObjectTypeEnum objtype) {
		if(obj!=null) {
			UISprite sprite = obj.GetComponent<UISprite>();
			if(sprite) {
				sprite.spriteName = GetObjectTypeIconName((int)objtype);
			}
		}
	}

	/// <summary>
	/// The localization key is the enum member's name from ToString; igrade does not affect the
	/// result.
	/// </summary>
	public string GetObjectTypeName(ObjectTypeEnum objtype, int igrade) {	
		return Localization.instance.Get(objtype.ToString());
	}
	
	/// <summary>
	/// Maps each of the eight base unit types to its _Template counterpart. Any other type returns
	/// NONE, which GetUpgradeUnit checks before looking anything up.
	/// </summary>
	public static ObjectTypeEnum GetUnitTemplateType(ObjectTypeEnum objtype) {
		if(objtype == ObjectTypeEnum.ARROWMAN)
			return ObjectTypeEnum.ARROWMAN_Template;
		if(objtype == ObjectTypeEnum.KNIGHT)
			return ObjectTypeEnum.KNIGHT_Template;
		if(objtype == ObjectTypeEnum.DRAGON)
			return ObjectTypeEnum.DRAGON_Template;
		if(objtype == ObjectTypeEnum.HEALER)
			return ObjectTypeEnum.HEALER_Template;
		if(objtype == ObjectTypeEnum.THIEF)
			return ObjectTypeEnum.THIEF_Template;
		if(objtype == ObjectTypeEnum.GOLREM)
			return ObjectTypeEnum.GOLREM_Template;
		if(objtype == ObjectTypeEnum.WALLBREAKER)
			return ObjectTypeEnum.WALLBREAKER_Template;
		if(objtype == ObjectTypeEnum.MAGICIAN)
			return ObjectTypeEnum.MAGICIAN_Template;
			
		return ObjectTypeEnum.NONE;
	}
	
	/// <summary>
	/// Returns the AIObject of the first template object the player owns for a unit type, taking
	/// the first dictionary entry enumerated. Returns null when the type has no template, when the
	/// player has no such objects or the dictionary is empty, or when m_AIO is not an AIObject.
	/// </summary>
	public AIObject GetUpgradeUnit(GameClient client, ObjectTypeEnum objtype) {
		ObjectTypeEnum temtype = MyUIManager.GetUnitTemplateType(objtype);
		if(temtype == ObjectTypeEnum.NONE) {
			return null;
		}
		Dictionary<ulong, IsoObject> dic = client.GetObjDicByType(temtype);
		if(dic == null) {
			return null;
		}
		AIObject ai = null;
		foreach(KeyValuePair<ulong, IsoObject> pair in dic) {
			ai = pair.Value.m_AIO as AIObject;
			break;
		}
		return ai;
	}
	
	/// <summary>
	/// Copies the silo capacity from the first warehouse's level record into player.m_iCapacity;
	/// with no warehouse, the old capacity is kept.
	/// </summary>
	public void UpdateWareHouseCapacity(GameClient player) {
		AIObject waAI = null;
		Dictionary<ulong, IsoObject> dic = player.GetObjDicByClass(ObjectClassTypeEnum.WAREHOUSE);
		if(dic != null) {
			foreach(KeyValuePair<ulong, IsoObject> pair in dic) {
				waAI = pair.Value.m_AIO as AIObject;
				break;
			}
		}
		
		if(waAI != null) {
			player.m_iCapacity = waAI.m_ObjectLevelRecord.m_SiloCapacity;
		}
	}
	
	/// <summary>
	/// Recomputes building limits and usage. The limits come from the XML table at the castle level
	/// and stay as they were when no castle is found; usage is always recounted from scratch over
	/// the whole object pool.
	/// </summary>
	public void UpdateBuildingCapacity(GameClient player) {
		int iKingLv = GetCastleLevel(player);
		if(iKingLv>0)
		{
			player.m_iBuildingCapacity = MyGameManager.instance.m_XmlDb.m_BuildingCapacityXmlDb.GetBuildingCapacity(iKingLv);
			player.m_iWallCapacity = MyGameManager.instance.m_XmlDb.m_BuildingCapacityXmlDb.GetWallCapacity(iKingLv);
		}
		
		// Objects without an AI or a level record add nothing, and space types other than FIELD
		// and WALL are not counted.
		int iUsingBldgCapacity = 0;
		int iUsingWallCapacity = 0;
		foreach (KeyValuePair<ulong, IsoObject> pair in player.m_IsoObjectPool) {
			if(pair.Value.m_AIO!=null)
			{
				if(pair.Value.m_AIO.m_ObjectLevelRecord!=null) {
					if(pair.Value.m_AIO.m_ObjectLevelRecord.m_BuildingSpaceType == BuildingSpaceTypeEnum.FIELD) {
						iUsingBldgCapacity += pair.Value.m_AIO.m_ObjectLevelRecord.m_BuildingSpace;
					}
					else if(pair.Value.m_AIO.m_ObjectLevelRecord.m_BuildingSpaceType == BuildingSpaceTypeEnum.WALL) {
						iUsingWallCapacity += pair.Value.m_AIO.m_ObjectLevelRecord.m_BuildingSpace;	
					}
				}
			}
		}
		
		player.m_iUseWallCapacity = iUsingWallCapacity;
		player.m_iUseBuildingCapacity = iUsingBldgCapacity;
	}

	/// <summary>
	/// Returns the level of the first castle enumerated, or 0 when the player has none;
	/// UpdateBuildingCapacity treats 0 as having no castle.
	/// </summary>
	public int GetCastleLevel(GameClient player) {
		Dictionary<ulong, IsoObject> dic = player.GetObjDicByType(ObjectTypeEnum.CASTLE);
		if(dic != null) {
			AIObject ai = null;
			
			foreach(KeyValuePair<ulong, IsoObject> pair in dic) {
				return pair.Value.m_AIO.Level;
			}
		}
		return 0;
	}

	void cheat_leveldown(GameObject sender) {
	}
	void cheat_levelup(GameObject sender) {
	}

	public void AddChatMsg(string sz) {
		m_GameMenuManager.AddChatMsg(sz);
	}
	/// <summary>
	/// Like AddChatMsg, but only while developer mode is on.
	/// </summary>
	public void AddDevChatMsg(string sz) {
		if(m_bDeveloper)
			m_GameMenuManager.AddChatMsg(sz);
	}
	
	/// <summary>
	/// Button handler that toggles developer mode and relabels the sender's child UILabel to show
	/// the new state.
	/// </summary>
	void ondeveloper(GameObject sender) {
		m_bDeveloper =!m_bDeveloper;
		UILabel label = sender.GetComponentInChildren<UILabel>();
		if(label) {
			if(m_bDeveloper)
				label.text = "CHEAT ON";
			else
				label.text = "CHEAT OFF";
		}
	}
	
	/// <summary>
	/// Shows or hides the developer panel by flipping its current active state; nothing happens if
	/// no panel is assigned.
	/// </summary>
	public void OnDevLogBtn(GameObject sender) {
		if(m_DeveloperPanel == null)
			return;
		
		NGUITools.SetActive(m_DeveloperPanel, !m_DeveloperPanel.activeSelf);
	}
	
	/// <summary>
	/// Echoes the line to chat, then, in developer mode only, adds it to a rolling log. The log
	/// label is rewritten with all entries joined by newlines, oldest first.
	/// </summary>
	public void AddDevLog(string sz) {
		AddDevChatMsg(sz);
		
		if(!m_bDeveloper)
			return;
		
		m_DevLog.Add(sz);
		// Dropping index 0 after each add keeps at most 20 lines and discards the oldest.
		if(m_DevLog.Count > 20)
			m_DevLog.RemoveAt(0);
		
		if(m_DeveloperLogLabel!=null) {
			UILabel label = m_DeveloperLogLabel.GetComponent<UILabel>();
			label.text = string.Empty;
			for(int i=0; i<m_DevLog.Count; ++i) {
				if(i>0)
					label.text += "\n";
				label.text += m_DevLog[i];
			}
		}
	}
	
	/// <summary>
	/// Buff changes reach the gacha inventory window only while it is active; otherwise the notice
	/// is dropped.
	/// </summary>
	public void OnRecvBuffChange(GachaItem heroItem, GachaItem buffItem) {
		if(m_CInvenForGacha != null) {
			if(NGUITools.GetActive(m_CInvenForGacha.gameObject)==true) {
				m_CInvenForGacha.OnRecvBuffChange(heroItem, buffItem);
			}
		}
	}

	/// <summary>
	/// Upgrade progress reaches the unit upgrade window only while it is active.
	/// </summary>
	public void OnRecvUpgradeItem(UsingGachaItem item) {
		if(m_CUnitUpgradeWindow != null) {
			if(NGUITools.GetActive(m_CUnitUpgradeWindow.gameObject)==true) {
				m_CUnitUpgradeWindow.OnRecvUpgrade(item);
			}
		}
	}

	/// <summary>
	/// For every building of the given class owned by the active player, sets the new level on the
	/// first equipped item whose object type matches the upgraded item. The break leaves any later
	/// duplicate in the same list unchanged.
	/// </summary>
	void SetUnitLevelByUpgrade(UsingGachaItem item, ObjectClassTypeEnum camp) {
		Dictionary<ulong, IsoObject> dicCamps = MyGameManager.instance.m_ActivePlayer.GetObjDicByClass(camp);
		if(dicCamps!=null) {
			foreach(KeyValuePair<ulong, IsoObject> pair in dicCamps) {
				List<UsingGachaItem> listHero = MyGameManager.instance.m_ActivePlayer.gachaInven.GetEquipedObject(pair.Key);
				if(listHero != null) {
					for(int j=0;j<listHero.Count;++j)
					{
						if(listHero[j].m_ObjectType == item.m_ObjectType) {
							listHero[j].m_Level = item.m_Level;
							break;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Applies a finished upgrade. For move units, copies equipped in camps and headquarters take
	/// the new level first; then every object of the item's type owned by the active player gets
	/// LevelUp; finally the upgrade and camp windows are told if they are active. Items in other
	/// groups get only the LevelUp step.
	/// </summary>
	public void OnRecvUpgradeItemEnd(UsingGachaItem item) {
		if(item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT) {
			SetUnitLevelByUpgrade(item, ObjectClassTypeEnum.CAMP);
			SetUnitLevelByUpgrade(item, ObjectClassTypeEnum.HEADQUARTER);
		}
		Dictionary<ulong, IsoObject> dicTemplates = MyGameManager.instance.m_ActivePlayer.GetObjDicByType(item.m_ObjectType);
		if(dicTemplates!=null) {
			foreach(KeyValuePair<ulong, IsoObject> pair in dicTemplates) {
				pair.Value.m_AIO.LevelUp(item.m_Level);
			}
		}
		
		if(item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT) {
			if(m_CUnitUpgradeWindow != null) {
				if(NGUITools.GetActive(m_CUnitUpgradeWindow.gameObject)==true) {
					m_CUnitUpgradeWindow.OnRecvUpgradeEnd(item);
				}
			}
			
			if(m_CampPopupWindow != null) {
				if(NGUITools.IsActive(m_CampPopupWindow.gameObject)==true) 
					m_CampPopupWindow.OnRecvUnitUpgradeEnd(item);
			}
		}
	}

	/// <summary>
	/// Queues a ChangeRemainedTimeCommand for the object, then informs the other views in turn: the
	/// upgrade and enchant windows when they are active, the overlay effect on the object, a world
	/// effect for buildings, and the push-info list.
	/// </summary>
	public void ChangeRemainedTime(AIObject ai, int iTo) {
		ChangeRemainedTimeCommand cmd = new ChangeRemainedTimeCommand();
		cmd.Enable(ai, iTo);
		m_ListChangingRemainedTime.Add(cmd);

		if(m_CUnitUpgradeWindow != null) {
			if(NGUITools.GetActive(m_CUnitUpgradeWindow.gameObject)==true) {
				m_CUnitUpgradeWindow.OnRecvReduceTime(ai, iTo);
			}
		}
		
		if(m_CBuildingEnchantWindow != null) {
			if(NGUITools.GetActive(m_CBuildingEnchantWindow.gameObject)==true) {
				m_CBuildingEnchantWindow.OnRecvReduceTime(ai, iTo);
			}
		}

		m_OverlayManager.EnableReduceTimeEffect(ai.m_IO, iTo);		
		
		TryShortenTimeWorldEffect(ai);

		m_CPushInfos.ChangeRemainedTime(ai, iTo);
	}
	
	/// <summary>
	/// Only AIBuilding targets get the world effect; other objects and null are ignored.
	/// </summary>
	void TryShortenTimeWorldEffect(AIObject target) {
		if(target)
		{
			AIBuilding aibuilding = target as AIBuilding;
			if(aibuilding)
				aibuilding.CreateShortenTimeEffect();
		}
	}
	
	/// <summary>
	/// Decides whether a buff counts for the attacking side. Damage and hitpoint buffs always
	/// count, while loot and unit-return buffs count only when bFromWarResult is true, so the
	/// default call leaves them out.
	/// </summary>
	public static bool IsWarAttackerBuff(BuffSkillXml buffxml, bool bFromWarResult = false) {
		if(buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_DAMAGE_PLUS ||
		   buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_DAMAGE_UP) {
			return true;
		}
		//military status up should effect to result
		if(buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_HITPOINT_PLUS || 
			buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_HITPOINT_UP) {
			return true;
		}
		if(buffxml.m_bufftype == BuffSkillTypeEnum.RESOURCE_LOOT_UP && bFromWarResult == true) {
			return true;
		}
		if(buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_RETURN && bFromWarResult==true) {
			return true;
		}
		return false;	
	}
}
