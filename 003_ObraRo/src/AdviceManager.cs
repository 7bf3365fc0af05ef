/*
 * Picks and runs one in-game advice (hint) at a time. Init maps each condition type to a template
 * object and loads each advice's last saved time from PlayerPrefs. CheckStartAdvice walks the
 * advice XML rows and filters them by castle level and time cooldown; TryStartAdvice then tests
 * the row's game-state condition, copies the matching template, shows it and keeps it as
 * m_curAdvice. Condition events sent through SendAdviceMessage go to the running advice, or
 * refresh the saved times when none runs. CompleteAdvice records progress, destroys the instance
 * and at once looks for the next advice.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class AdviceManager : MonoBehaviour
{
	public GameObject			m_AdviceHUD;
	/// <summary>
	/// Templates that each carry an Advice component; Init indexes them by m_CondType, so a later
	/// template with the same type replaces an earlier one.
	/// </summary>
	public List<GameObject>		m_AdviceGOs;

	int  				m_lastTryAdviceId = 0;

	UIAdviceDraw 		m_AdviceDraw;

	GameObject			m_EventListener;
	
	/// <summary>
	/// The single running advice instance; null means none runs, which IsRunningAdvice tests and
	/// DestroyAdvice restores.
	/// </summary>
	Advice 				m_curAdvice;

	Dictionary<AdviceConditionType, GameObject>			m_dicAdviceGOs		= 	new Dictionary<AdviceConditionType, GameObject> ();
	/// <summary>
	/// Advice index to the file-time ticks of its last stamp, mirrored to the "Time Advice"
	/// PlayerPrefs string as "index:ticks," entries.
	/// </summary>
	Dictionary<int, long>								m_dicSavedDailyAdvices 	= 	new Dictionary<int, long> ();

	/// <summary>
	/// Returned by GetLastetAdviceIndex when nothing runs and no completion has been saved.
	/// </summary>
	int 				DefaultAdviceIdx		= 10;

	/// <summary>
	/// Messages are dropped while a tutorial runs; otherwise Unity SendMessage delivers them to
	/// ProcessConditionEventMsg on this object. m_EventListener stays null until Init, so messages
	/// sent earlier are lost.
	/// </summary>
	public void SendAdviceMessage (object msg)
	{
		
		if (null != MyUIManager.instance.m_NewTutorialMgr && MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())	
			return;
		
		if (null != m_EventListener)
			m_EventListener.SendMessage ("ProcessConditionEventMsg", msg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Must run before any advice starts, because CreateAdvice reads m_dicAdviceGOs and event
	/// delivery needs m_EventListener.
	/// </summary>
	public void Init()
	{
		m_AdviceDraw = m_AdviceHUD.GetComponent<UIAdviceDraw> ();
		if (m_AdviceDraw) {
			m_AdviceDraw.SetAdviceString(null);
		}
		
		m_dicAdviceGOs.Clear ();

		int _AdviceKindCount = m_AdviceGOs.Count;
		foreach (var _advice in m_AdviceGOs) {
			var _iAdvice = _advice.GetComponent<Advice>();
			if ( _iAdvice ) {
				m_dicAdviceGOs[_iAdvice.m_CondType] = _advice;
				
				NGUITools.msp (_advice, false);
			}
		}

		// Events are routed to this manager's own GameObject.
		m_EventListener = gameObject;
		
		// load time advices
		string _ForDailyTimeAdvicesString = 	PlayerPrefs.GetString ("Time Advice");
		m_dicSavedDailyAdvices.Clear ();
		// Example: "7:132000,12:132500," splits into two entries plus a trailing empty one. The
		// empty entry, and any entry without exactly one colon, is skipped, so an unset key yields
		// an empty dictionary. Keys are unique because SaveTimeAdvice builds the string from the
		// dictionary.
		var _arrAdvices = _ForDailyTimeAdvicesString.Split (',');
		if ( 0 < _arrAdvices.Length ) {
			for ( int _i=0; _i < _arrAdvices.Length; _i++ ) {
				var _infoByAdvice = _arrAdvices[_i].Split (':');
				if ( 2 == _infoByAdvice.Length ) {
					m_dicSavedDailyAdvices.Add (int.Parse (_infoByAdvice[0]), long.Parse (_infoByAdvice[1]));
				}
			}
		}
	}

	/// <summary>
	/// Only PlayerPrefs is cleared; m_dicSavedDailyAdvices keeps its entries in memory until Init
	/// reloads it.
	/// </summary>
	public void ResetAdviceSavedInfo()
	{
		PlayerPrefs.DeleteKey ("Time Advice");
		PlayerPrefs.DeleteKey ("Last Complete Advice Id");
		PlayerPrefs.DeleteKey ("HUD Advice Close Time");
	}

	/// <summary>
	/// Stamps the advice with the current UTC file time, then rebuilds the whole PlayerPrefs string
	/// from the dictionary, so the stored form matches memory. Each entry ends with a comma, which
	/// Init's parser skips as an empty entry.
	/// </summary>
	public void SaveTimeAdvice (int adviceIdx)
	{
		if ( m_dicSavedDailyAdvices.ContainsKey (adviceIdx) ) {
			m_dicSavedDailyAdvices[adviceIdx] = System.DateTime.Now.ToFileTimeUtc();
		}
		else {
			m_dicSavedDailyAdvices.Add (adviceIdx, System.DateTime.Now.ToFileTimeUtc());
		}
		
		string _TimeAdvicesString = string.Empty;
		foreach ( var _info in m_dicSavedDailyAdvices ) {
			_TimeAdvicesString += _info.Key.ToString ();
			_TimeAdvicesString += ":";
			_TimeAdvicesString += _info.Value.ToString ();
			_TimeAdvicesString += ",";
		}
		
		PlayerPrefs.SetString ("Time Advice", _TimeAdvicesString);
	}
	
	/// <summary>
	/// Prefers the running advice's index, then the index that CompleteAdvice stored, and finally
	/// DefaultAdviceIdx.
	/// </summary>
	public int GetLastetAdviceIndex()
	{
		if ( IsRunningAdvice ()) { 	
			return m_curAdvice.m_Index;
		}
		
		if ( PlayerPrefs.HasKey("Last Complete Advice Id") ) {
			return PlayerPrefs.GetInt("Last Complete Advice Id");
		}
		
		return DefaultAdviceIdx;
	}

	/// <summary>
	/// True when the advice has no saved time, or when more than m_TimeCheckHour hours have passed
	/// since it. Example: m_TimeCheckHour 24 and a stamp 30 hours old gives 24 &lt; 30, so true; a
	/// stamp 20 hours old gives false. Also false without a game manager or an XML row.
	/// </summary>
	bool IsValidTimeAdvice( int adviceIdx )
	{
		if ( null == MyGameManager.instance ) 	return false;

		if ( m_dicSavedDailyAdvices.ContainsKey (adviceIdx) ) 	{
			AdviceXml adviceXml = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.GetFromIndex (adviceIdx);
			if ( null == adviceXml ) 	return false;
			
			System.DateTime _SavedTime = System.DateTime.FromFileTime (m_dicSavedDailyAdvices[adviceIdx]);
			var	_diffTime = System.DateTime.Now-_SavedTime;
			
			if ( adviceXml.m_TimeCheckHour < _diffTime.TotalHours ) {
				return true;
			}		
			
		}
		else {
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Returns at once when the helper is off, a tutorial runs or an advice already runs, so at
	/// most one advice is active.
	/// </summary>
	public void CheckStartAdvice()
	{
		if ( !UIStaticData.m_bHelperOn ) 	return;
		if ( null == MyUIManager.instance || null == MyGameManager.instance ) {
			return;
		}
		if ( MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial() ) {
			return;
		}
		if ( IsRunningAdvice() )	{
			return;
		}

		int _castleLv = MyUIManager.GetMyCastleLv ();

		List<AdviceXml> adviceList = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.m_List;
		int adviceCount = adviceList.Count;
		for (int i=0; i<adviceCount; i++) {
			AdviceXml adviceXml = adviceList[i];



			// A row is considered only when its castle level equals the player's castle level
			// exactly.
			if ( _castleLv != adviceXml.m_CondCastleLv )	continue;
			
			// Rows with m_TimeCheckHour of 0 or less skip the cooldown check.
			if ( 0 < adviceXml.m_TimeCheckHour ) 	{
				if ( !IsValidTimeAdvice (adviceXml.m_Index) ) 	continue;
			}

			// List order acts as priority: the first row whose TryStartAdvice returns true wins.
			if ( TryStartAdvice(adviceXml) ) {
				break;
			}

		}
	}

	/// <summary>
	/// Hides the text and arrow of an unfinished advice but keeps it running, unlike Close, which
	/// stops and destroys it.
	/// </summary>
	public void UnVisible()
	{
		if ( IsRunningAdvice () ) {
			if ( !m_curAdvice.IsCompleteAllStep() ) {
				if ( m_AdviceDraw )
				{
					m_AdviceDraw.SetAdviceString(null);
				}

				m_curAdvice.SetVisibleArrow(false);
			}
		}
	}

	public void Close()
	{
		if ( IsRunningAdvice () ) {
			if ( !m_curAdvice.IsCompleteAllStep() ) {
				if ( m_AdviceDraw )
				{
					m_AdviceDraw.SetAdviceString(null);
				}
				m_curAdvice.Stop ();
				DestroyAdvice (m_curAdvice);
			}
		}
	}

	/// <summary>
	/// The arrow shows when the HUD was never closed or was closed more than one hour ago;
	/// otherwise both the arrow and the text are hidden. Example: closed 30 minutes ago gives 0.5
	/// hours, not above 1.0, so hidden.
	/// </summary>
	void CheckCloseTimeHUDAdvice(Advice advice)
	{
		if ( null == advice ) 	return;
	
		if ( PlayerPrefs.HasKey ("HUD Advice Close Time") ) {
			string _CloseTime = PlayerPrefs.GetString ("HUD Advice Close Time");
			System.DateTime _SavedTime = System.DateTime.FromFileTime (long.Parse (_CloseTime));
			var	_diffTime = System.DateTime.Now-_SavedTime;
			bool _is_visibleArrow = false;
			if ( 1.0f < _diffTime.TotalHours ) {
				_is_visibleArrow = true;
			}
			advice.SetVisibleArrow(_is_visibleArrow);
			if ( _is_visibleArrow == false )
			{
				if( m_AdviceDraw )
				{
					m_AdviceDraw.SetAdviceString(null);
				}
			}
		}
		else {
			advice.SetVisibleArrow(true);
		}
	}
	/// <summary>
	/// Short text is set only when the castle level is below 6. The close-time rule runs after
	/// that, so it can clear the text just set; the advice is recorded as current only after its
	/// StartAdvice call.
	/// </summary>
	void StartAdvice(Advice advice)
	{
		if ( null == advice || null == MyGameManager.instance ) return;
		
		IsoObject _castleIso = MyUIManager.GetMyCastleIso ();
		if ( null != _castleIso ) {
			if (_castleIso.m_AIO.Level < 6 || (_castleIso.m_AIO.Level == 5 && !_castleIso.m_AIO.currentState.Equals (AIBuilding.AIBuildingStates.BUpgrade))) {
				var _adviceXml = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.GetFromIndex (advice.m_Index);
				if ( m_AdviceDraw )
				{
					m_AdviceDraw.SetAdviceString(_adviceXml.m_ShortAdviceString);
				}
			}
		}

		NGUITools.msp (advice.gameObject, true);
		CheckCloseTimeHUDAdvice (advice);
		advice.StartAdvice ();
		m_curAdvice = advice;
	}

	/// <summary>
	/// The time stamp and "Last Complete Advice Id" are saved first. DestroyAdvice then clears
	/// m_curAdvice, which lets CheckStartAdvice pick the next advice instead of returning early.
	/// </summary>
	public void CompleteAdvice(Advice advice)
	{
		if ( m_AdviceDraw )
		{
			m_AdviceDraw.SetAdviceString(null);
		}

		if ( advice.IsTimeAdvice() ) {
			SaveTimeAdvice (advice.m_Index);
		}

		NGUITools.msp (advice.gameObject, false);

		PlayerPrefs.SetInt ("Last Complete Advice Id", advice.m_Index);
		
		DestroyAdvice (advice);
		
		CheckStartAdvice ();
	}
	
	public bool IsRunningAdvice()
	{
		return (m_curAdvice != null);
	}
	
	/// <summary>
	/// Copies the template registered for the row's condition type, parents it under this manager
	/// and hands it the target data. Returns null when no template exists, and StartAdvice ignores
	/// null.
	/// </summary>
	Advice CreateAdvice( AdviceXml adXml, IsoObject targetIso, ObjectTypeEnum targetObjType, UsingGachaItem targetUseGacha )
	{
		if ( m_dicAdviceGOs.ContainsKey ( adXml.m_CondType ) ) {			
			GameObject _adviceGO = m_dicAdviceGOs[ adXml.m_CondType ];
			
			GameObject _advice = Instantiate(_adviceGO) as GameObject;
			_advice.transform.parent = transform;
			var _iadvice = _advice.GetComponent<Advice>();
			_iadvice.SetInfo (adXml, targetIso, targetObjType, targetUseGacha);

			return _iadvice;
		}
		
		return null;
	}
	
	/// <summary>
	/// Clearing m_curAdvice here is what allows a new advice to start.
	/// </summary>
	void DestroyAdvice(Advice advice)
	{
		Destroy (advice.gameObject);
		m_curAdvice = null;
	}
	
	/// <summary>
	/// Tests the row's condition type against live game state; each matching case creates and
	/// starts an advice aimed at the object it found and returns true. Types without a case return
	/// false. m_Condval is parsed with int.Parse, so non-numeric text throws FormatException.
	/// </summary>
	public bool TryStartAdvice( AdviceXml adviceXml )
	{
		if ( null == adviceXml || 
			null == MyUIManager.instance || 
			null == MyGameManager.instance ) 	return false;
		
		ItemManager _itemMgr = MyGameManager.instance.m_ActivePlayer.czn;
		GameClient _GameClient = MyGameManager.instance.m_ActivePlayer;
		
		switch ( adviceXml.m_CondType ) {
		case AdviceConditionType.ObjectComplete:
			
			// Counts only objects whose m_BuildProxy is unset. Example: m_Condval "3" with two
			// such objects gives 2 < 3, so the advice starts with the object type as its target.
			int _compObjCount = 0;
			var _compObjList = _GameClient.mli ( adviceXml.m_CondObjType );
			if ( null != _compObjList ) {
				foreach ( var _obj in _compObjList ) {
					var _iso = _obj.Value;
					if ( !_iso.m_BuildProxy ) {
						_compObjCount++;
					}
				}
			}
			
			if ( _compObjCount < int.Parse (adviceXml.m_Condval) ) {
				Advice _advice = CreateAdvice (adviceXml, null, adviceXml.m_CondObjType, null);
				StartAdvice (_advice);
				return true;
			}
			
			return false;
		case AdviceConditionType.ObjectUpgrade:
			var _upObjList = _GameClient.mli (adviceXml.m_CondObjType);
			if ( null == _upObjList ) return false;
			
			foreach ( var _obj in _upObjList ) {
				var _iso = _obj.Value;
				// Objects in the BUpgrade state are skipped; the first other object whose level is
				// below m_Condval becomes the target.
				if ( _iso.m_AIO.currentState.Equals (AIBuilding.AIBuildingStates.BUpgrade) )
				{
					continue;
				}
				
				if ( _iso.m_AIO.Level < int.Parse(adviceXml.m_Condval) ) {
					Advice _advice = CreateAdvice (adviceXml, _iso, ObjectTypeEnum.NONE, null);
					StartAdvice (_advice);
					return true;
				}
			}
			
			return false;
		case AdviceConditionType.NotArmyRecuit:
			var _heroAltarList = _GameClient.mli (ObjectTypeEnum.HEROALTAR);
			if ( null == _heroAltarList ) return false;
			// Requires CheckHeroNewItem to be true, then targets the first altar without a spawned
			// hero.
			if ( !_GameClient.czn.CheckHeroNewItem () ) {
				return false;
			}
			
			foreach (var _obj in _heroAltarList)
			{
				var _iso = _obj.Value;
				var _ai = (AIHeroAltar)_iso.m_AIO;
				
				if (null == _ai.GetSpawnedHero()) {
					Advice _advice = CreateAdvice(adviceXml, _iso, ObjectTypeEnum.NONE, null);
					StartAdvice (_advice);
					return true;
				}
			}
			
			return false;
		case AdviceConditionType.GachaUpgradeEnable:
			var _heroAltarList_1 = _GameClient.mli (ObjectTypeEnum.HEROALTAR);

			if ( null == _heroAltarList_1 ) return false;

			foreach (var _obj in _heroAltarList_1)
			{
				var _iso = _obj.Value;	
				var _aiHeroAltar = (AIHeroAltar)_iso.m_AIO;

				if (null == _aiHeroAltar.GetSpawnedHero()) {
					continue;
				}

				// For an altar with a spawned hero, looks for a using item parented to that altar
				// that is below its max level and for which LevelUpBuffSkill returns true.
				var _defGachaDataList = _itemMgr.m_UsingItems;
				var _defCount = _defGachaDataList.Count;
				for ( var _defIdx = 0; _defIdx < _defCount; _defIdx++ ) {
					var _defGachaData = _defGachaDataList[_defIdx];
					
					if ( _iso.m_UniqueId == _defGachaData.m_ParentAIO
					    			&& _defGachaData.GetMaxLevel() != _defGachaData.m_Level ) {
						if ( _defGachaData.LevelUpBuffSkill (_defGachaData.m_ObjectType, _defGachaData.m_Level)) {
							Advice _advice = CreateAdvice (adviceXml, _iso, ObjectTypeEnum.NONE, null);
							StartAdvice (_advice);
							return true;
						}
					}
				}
			}

			return false;	
		case AdviceConditionType.EquipOnSkill:
			
			// Counts gacha items in the BUFFSKILL group first; with none, no altar is examined.
			var _gachaTypeList_1 = _itemMgr.m_GachaItems;
			var _actionCount = _gachaTypeList_1.Count;
			var _onSkillCount = 0;
			for ( int _actIdx = 0; _actIdx < _actionCount; _actIdx ++ ) {
				if ( ObjectGroupEnum.BUFFSKILL == _gachaTypeList_1[_actIdx].m_ObjectGroup ) {
					_onSkillCount++;
				}
			}
			
			if ( 0 < _onSkillCount ) {
				var _skillInitList = _GameClient.mli (ObjectTypeEnum.HEROALTAR);
				if ( null == _skillInitList ) return false;
			
				foreach (var _obj in _skillInitList)
				{
					var _iso = _obj.Value;
				
					var _itemMgrUsingList = _itemMgr.m_UsingItems;
					var _itemMgrUsingCount = _itemMgrUsingList.Count;
					for ( int _iUsing = 0; _iUsing < _itemMgrUsingCount; _iUsing++ ) {
						// find hero-altar
						
						var _using = _itemMgrUsingList[_iUsing];
						if ( _iso.m_UniqueId == _using.m_ParentAIO && 
						    _using.m_ObjectGroup == ObjectGroupEnum.HERO ) {
							
							int _gachaLv=0, _gachaGradeIdx=0;
							bool _ok = MyUIManager.instance.GetGachaGradeLevel (_using.m_ObjectType, _using.m_Level, out _gachaLv, out _gachaGradeIdx );
						
							var _onSkillList = MyGameManager.instance.m_ActivePlayer.czn.FindUsingGachaSkillItems ( _using.m_UniqueID, _using.m_IsSkillBuffBuilding );
							// Starts when the hero has fewer equipped skills than the level from
							// GetGachaGradeLevel. Example: _gachaLv 3 with two skills gives 2 < 3,
							// so the advice targets that altar and hero item.
							if ( _onSkillList.Count < _gachaLv ) {
								Advice _advice = CreateAdvice (adviceXml, _iso, ObjectTypeEnum.NONE, _using);
								StartAdvice (_advice);
								return true;
							}
						}
					}
				}
			}
			
			return false;
		case AdviceConditionType.NotRepairDefenseHiveList:
			var _defenceList = _GameClient.mli ( ObjectTypeEnum.HABITAT_DEFENSE );
			if ( null == _defenceList ) return false;
			
			foreach (var _obj in _defenceList)
			{
				var _defenseIso = _obj.Value;
				
				var _defenceCap = _GameClient.dbb.mlp ();
				var _defenceNow = _GameClient.dbb.dfc (_defenseIso.m_UniqueId);
				
				if (0 == _defenceNow) {
					Advice _advice = CreateAdvice (adviceXml, _defenseIso, ObjectTypeEnum.NONE, null);
					StartAdvice (_advice);
					return true;
				}
				
				// Only the first entry of the list is examined, and the advice starts only when
				// dfc returns 0 for it.
				break; // 1-hive check enough
			}

			return false;
		case AdviceConditionType.NotRepairDefenseCampList:
			var _defenseCampList = _GameClient.mli ( ObjectTypeEnum.HABITAT_DEFENSE );
			if ( null == _defenseCampList ) return false;
			
			foreach (var _obj in _defenseCampList)
			{
				var _defenseCampIso = _obj.Value;

				var _aiDefenseArmyCamp = ((AIDefenseArmyCamp)_defenseCampIso.m_AIO);
				var _armyCapacity = _aiDefenseArmyCamp.m_ObjectLevelRecord.m_ArmyCampCapacity;			
				var _armyNow = _GameClient.dbb.dfc (_defenseCampIso.m_UniqueId);
				
				if ( 0 == _armyNow ) {
					Advice _advice = CreateAdvice (adviceXml, _defenseCampIso, ObjectTypeEnum.NONE, null);
					StartAdvice (_advice);
					return true;
				}
				
				// As in the previous case, only the first camp is examined.
				break; // 1-camp check enough
			}
			
			return false;
		
		
		case AdviceConditionType.NotUpgradeAttackCampHighAcademyLevel:
			var _academyList = _GameClient.mli (ObjectTypeEnum.ACADEMY);
			if ( null == _academyList ) return false;
			
			IsoObject _academyIso = null;
			// The first academy found supplies the level passed to CheckCanUnitUpgrade and becomes
			// the advice target.
			foreach (var _obj in _academyList)
			{
				_academyIso = _obj.Value;		
				break;
			}
			if ( null == _academyIso ) return false;
			
			var _attackCampList = _GameClient.mli (ObjectTypeEnum.ATTACKCAMP);
			if ( null == _attackCampList ) return false;
			
			foreach (var _obj in _attackCampList)
			{
				var _attackCampIso = _obj.Value;

				var _currHiveUnitCount = _itemMgr.m_UsingItems.Count;
				for ( int _idx = 0; _idx < _currHiveUnitCount; _idx++ ) {
					var _item = _itemMgr.m_UsingItems[_idx];
					if ( _attackCampIso.m_UniqueId == _item.m_ParentAIO &&
					    _item.m_ObjectType == adviceXml.m_CondObjType
					    ) {
              			// If any matching unit cannot be upgraded, the whole check returns false
              			// without trying other units or camps.
              			if (!MyUIManager.instance.CheckCanUnitUpgrade (_item.m_ObjectType, _item.m_Level, true, true, _academyIso.m_AIO.Level,false, false)) {
              			    return false;
              			}
						
						var _unitRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_item.m_ObjectType);
				        if (_unitRecord == null)
				        {
				        	// A missing unit record, or a unit not enabled at this camp level,
				        	// ends the scan of this camp's units.
				        	break;
				        }
						else if (!MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.IsEnableUnit(
						        _item.m_ObjectType, ObjectTypeEnum.ATTACKCAMP, _attackCampIso.m_AIO.Level)) 
						{		// not enabled yet
			                break;
		    			}
						else {
						
							// Starts when the unit is below both its max level and m_Condval,
							// passing the unit item to the advice.
							if ( _item.m_Level < _unitRecord.m_MaxLevel ) {
								if ( _item.m_Level < int.Parse(adviceXml.m_Condval) ) {
									Advice _advice = CreateAdvice (adviceXml, _academyIso, ObjectTypeEnum.NONE, _item);
									StartAdvice (_advice);
									return true;
								}
							}
							
						}
					}
				}
				
				// 1-camp check enough
				break;
				
			}
			
			return false;
			
		// These types have no state test here, so they always start; only the castle level and
		// cooldown in CheckStartAdvice gate them.
		case AdviceConditionType.NotAttackHeronField:
		case AdviceConditionType.NotAttackFairyField:
			
			var _mulAdvice = CreateAdvice (adviceXml, null, ObjectTypeEnum.NONE, null);
			StartAdvice (_mulAdvice);
			return true;
		}		// switch case
		
		return false;
	}
	
	/// <summary>
	/// Handles only OverTime events, parsing condVal as a PROTODEF number. A world-boss battle
	/// request stamps the first NotAttackHeronField row with a cooldown at the current castle
	/// level. Hiveing-list and silver-mine requests stamp the NotAttackFairyField row the same way.
	/// That stamp holds the row back in CheckStartAdvice until m_TimeCheckHour passes.
	/// </summary>
	void CheckTimeAdvice (ProcConditionType condType, string condVal)
	{		
		if ( ProcConditionType.OverTime != condType ) return;
		
		
		GameProtocol.PROTODEF condProc = (GameProtocol.PROTODEF)int.Parse(condVal);
		if ( condProc == GameProtocol.PROTODEF.C2H_GET_WORLDBOSSBATTLE ) {
			var _adviceList = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.m_List;
			foreach ( var _advice in _adviceList ) {
				
				var _GameClient = MyGameManager.instance.m_ActivePlayer;
								
				int _level = MyUIManager.GetMyCastleLv();
				if ( _level != _advice.m_CondCastleLv || _advice.m_CondType != AdviceConditionType.NotAttackHeronField )
					continue;
				
				if ( 0 < _advice.m_TimeCheckHour ) {
					SaveTimeAdvice (_advice.m_Index);
					break;
				}
			}
		}
		else if ( condProc == GameProtocol.PROTODEF.C2H_GET_HIVEING_LIST || condProc == GameProtocol.PROTODEF.C2H_GET_SILVER_MINE ) {
			var _adviceList = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.m_List;
			int _level = MyUIManager.GetMyCastleLv();
			foreach ( var _advice in _adviceList ) {
				
				var _GameClient = MyGameManager.instance.m_ActivePlayer;
								
				
				if ( _level != _advice.m_CondCastleLv || _advice.m_CondType != AdviceConditionType.NotAttackFairyField )
					continue;
				
				if ( 0 < _advice.m_TimeCheckHour ) {
					SaveTimeAdvice (_advice.m_Index);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// msg must be a ProcCondition or the cast throws; the running advice gets it first, and only
	/// when none runs is it used for time stamps.
	/// </summary>
	public void ProcessConditionEventMsg(object msg)
	{
		ProcCondition procCondition = (ProcCondition)msg;
		
		if ( m_curAdvice ) {
			m_curAdvice.ProcessConditionEventMsg (msg);
		}
		else {
			CheckTimeAdvice (procCondition.m_conditionType, procCondition.m_val);		
		}
	}

	/// <summary>
	/// Stores the close time that CheckCloseTimeHUDAdvice compares against its one-hour rule.
	/// </summary>
	void OnClickCloseAdvice()
	{
		UnVisible();

		long _SavedTime = System.DateTime.Now.ToFileTimeUtc ();
		PlayerPrefs.SetString ("HUD Advice Close Time", _SavedTime.ToString ());
	}


	/// <summary>
	/// Closes popups, opens the window that fits the current advice's condition type, then calls
	/// StartDirectStep. NotRepairDefenseHiveList has no window branch but still reaches
	/// StartDirectStep. Branches that read m_targetIso rely on TryStartAdvice having set a target.
	/// </summary>
	public void PlayLastStepCurAdvice()
	{
		if ( null == m_curAdvice )	return;

		MyUIManager.instance.CloseAllPopupWindows ();
		if ( AdviceConditionType.ObjectComplete == m_curAdvice.m_CondType ) {
			MyUIManager.instance.OpenShopWindow();
		}
		else if ( AdviceConditionType.ObjectUpgrade == m_curAdvice.m_CondType ) {
			MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow(null, m_curAdvice.m_targetIso.m_AIO);
		}
		else if ( AdviceConditionType.NotArmyRecuit == m_curAdvice.m_CondType ) {
			MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow(null, m_curAdvice.m_targetIso.m_AIO);
			MyUIManager.instance.mHeroPopupWin.ChangeTabWindow (HeroPopupWindowTab.EHeroPopupWindowTab_Purchase);
		}
		else if ( AdviceConditionType.GachaUpgradeEnable == m_curAdvice.m_CondType ) {
			MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow(null, m_curAdvice.m_targetIso.m_AIO);
			MyUIManager.instance.mHeroPopupWin.ChangeTabWindow (HeroPopupWindowTab.EHeroPopupWindowTab_ArmyManagement);
		}
		else if ( AdviceConditionType.EquipOnSkill == m_curAdvice.m_CondType ) {
			MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow(null, m_curAdvice.m_targetIso.m_AIO);
		}
		else if ( AdviceConditionType.NotRepairDefenseCampList == m_curAdvice.m_CondType ) {
			MyUIManager.instance.OpenCampWindow(null, m_curAdvice.m_targetIso.m_AIO, false);
		}
		else if ( AdviceConditionType.NotUpgradeAttackCampHighAcademyLevel == m_curAdvice.m_CondType ) {
			MyUIManager.instance.OpenUnitUpWindow(null, m_curAdvice.m_targetIso.m_AIO);
		}
		else if ( AdviceConditionType.NotAttackHeronField == m_curAdvice.m_CondType ) {
			MyUIManager.instance.OpenGachaSelWindow();
		}
		else if ( AdviceConditionType.NotAttackFairyField == m_curAdvice.m_CondType ) {
			MyUIManager.instance.OpenAttackWindow();
		}
		
		m_curAdvice.StartDirectStep ();
	}
}
