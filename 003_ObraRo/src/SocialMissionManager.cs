/*
 * Connects to Google Play game services through GooglePlayManager and submits achievements for the
 * social missions listed in the game's XML data. Connect signs in only when forced or when the
 * PlayerPrefs key SocialMissionLoginned is nonzero. ShowAchievements forces a sign-in, scans the
 * player's current progress with CheckMissions, stores that key as 1 and opens the service board.
 * CheckMission compares one progress value or object type with every mission entry of a given type
 * and calls SubmitAchievement for each match. Every check needs a signed-in session and an active
 * player whose village type is Mine.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialMissionManager
{
	/// <summary>
	/// Created when the class loads; once OnDestroy signs out, instance becomes null.
	/// </summary>
	public static SocialMissionManager instance = new SocialMissionManager();
	public static bool stateFlag = false;

	public static bool pendingFlag = false;
	public static float waitSeconds = 25f;

	public void Connect(bool force)
	{
		// IsSupported returns true as written, so this exit is not taken; if it returned false,
		// only a forced call would continue.
		if (IsSupported() == false)
		{
			if (force == false)
			{
				return;
			}
		}

		if (force == false)
		{
			// A missing key reads as 0, so an unforced call does nothing until ShowAchievements
			// has stored 1.
			int val = PlayerPrefs.GetInt("SocialMissionLoginned");
			if (val == 0)
			{
				return;
			}
		}

		// Activity init and connect are requested only when not already signed in, so repeated
		// calls do not reconnect.
		if (IsSignedIn() == false)
		{
			GooglePlayManager.getInstance().InitGooglePlayServiceActivity();
			
			GooglePlayManager.getInstance().setGooglePlayServiceConnect();
		}		
	}

	public void OnDestroy()
	{
		// Sign-out and clearing instance happen only when signed in; otherwise instance stays set.
		if (IsSignedIn() == true)
		{
			GooglePlayManager.getInstance().setGooglePlayServiceSignOut();
			instance = null;
		}
	}

	public void CheckMission(SocialMissionType missionType, int value, ObjectTypeEnum objType)
	{
		if (IsSignedIn() == false)
		{
			return;
		}

		if (MyGameManager.instance == null)
			return;

		if (MyGameManager.instance.m_ActivePlayer == null)
			return;

		if (MyGameManager.instance.m_ActivePlayer.m_gameClientVillageType != GameClient.GameClientVillageTypeEnum.Mine)
			return;

		List<SocialMissionXml> socialMissionList = MyGameManager.instance.m_XmlDb.m_SocialMissionXmlDb.m_List;

		int idx = 0;
		int count = socialMissionList.Count;
		for (idx = 0; idx < count; ++idx)
		{
			SocialMissionXml socialMissionXml = socialMissionList[idx];

			if (socialMissionXml == null)
				continue;

			// Every matching entry is checked, so one call can submit several achievements.
			if (socialMissionXml.m_SocialMissionType != missionType)
				continue;

			// Level missions pass once value reaches the target: with m_destValue 10, a value of
			// 12 submits and 9 does not. Training and building missions ignore value and match on
			// object type.
			switch (socialMissionXml.m_SocialMissionType)
			{
				case SocialMissionType.ON_USER_LEVEL:
				case SocialMissionType.ON_CASTLE_LEVEL:
				case SocialMissionType.ON_DUNGEON_STAGE_LEVEL:
				{
					if (socialMissionXml.m_destValue <= value)
					{
						this.SubmitAchievement(socialMissionXml.m_AchieveID);
					}			
					break;	
				} // end case
				case SocialMissionType.ON_TRAINING:
				case SocialMissionType.ON_BUILDING_LEVELLING:
				{
					if (socialMissionXml.m_destObj == objType)
					{
						this.SubmitAchievement(socialMissionXml.m_AchieveID);
					}			
					break;	
				} // end case
			} // end switch
		} // end for
	}

	public static bool IsSupported()
	{
		return true;
	}

	public void ShowAchievements()
	{
		if (IsSupported() == false)
		{
			return;
		}

		if (IsSignedIn() == false)
		{
			// Passing true makes Connect skip the SocialMissionLoginned check.
			bool old = true;
			Connect(old);
		}

		// Checked again because Connect only requests sign-in; if the session is still not signed
		// in, the board is not opened and the key is not stored.
		if (IsSignedIn() == false)
		{
			return;
		}		

		CheckMissions();		

		// Storing 1 lets later unforced Connect calls sign in automatically.
		PlayerPrefs.SetInt("SocialMissionLoginned", 1);
		PlayerPrefs.Save();

		int requestCode = 2;
		string achieveId = "ACHIEVEMENT_ID_PLACEHOLDER";
		GooglePlayManager.getInstance().showGooglePlayServiceBoard(requestCode, achieveId);
	}
	
	public void SubmitAchievement(string achieveId)
	{
		if (IsSignedIn() == false)
		{
			return;
		}

		// The mission is looked up by achievement ID to get its point value; an unknown ID submits
		// nothing.
		SocialMissionXml socialMissionXml = MyGameManager.instance.m_XmlDb.m_SocialMissionXmlDb.GetFromID(achieveId);
		if (socialMissionXml != null)
		{
			int submitType = 2;
			long point = socialMissionXml.m_Point;
			
			GooglePlayManager.getInstance().setGooglePlayServiceSubmit(submitType, achieveId, point);
		}
	}
	
	/// <summary>
	/// 임무 체크 
	/// </summary>
	private void CheckMissions()
	{
		if (IsSignedIn() == false)
		{
			return;
		}

		if (MyGameManager.instance == null)
			return;

		if (MyGameManager.instance.m_ActivePlayer == null)
			return;

		if (MyGameManager.instance.m_ActivePlayer.m_gameClientVillageType != GameClient.GameClientVillageTypeEnum.Mine)
			return;

		GameClient gameClient = MyGameManager.instance.m_ActivePlayer;

		// User level and castle level are passed as plain values for the threshold comparison in
		// CheckMission.
		int userLevel = gameClient.m_GameUserLevel;
		CheckMission(SocialMissionType.ON_USER_LEVEL, userLevel, ObjectTypeEnum.NONE);		
		
		int castleLevel = MyUIManager.instance.GetCastleLevel(gameClient);
		CheckMission(SocialMissionType.ON_CASTLE_LEVEL, castleLevel, ObjectTypeEnum.NONE);
		
		// The dungeon check runs only if a cleared map ID has been stored, and that ID is compared
		// with m_destValue.
		if (PlayerPrefs.HasKey("CLEARED_PVEMAP_ID") == true)
		{
			int iClearedPveMapId = PlayerPrefs.GetInt("CLEARED_PVEMAP_ID");
			
			CheckMission(SocialMissionType.ON_DUNGEON_STAGE_LEVEL, iClearedPveMapId, ObjectTypeEnum.NONE);
		} // end if
		
		ulong industryUid = 0;
		int industryLevel = 0;
		// Finds the HABITAT_DEFENSE object with the highest level; because the test is strict,
		// ties keep the first one met, so levels 2, 5, 5 pick the first 5.
		Dictionary<ulong, IsoObject> defenseObjCollection = gameClient.GetBasicObjList(ObjectTypeEnum.HABITAT_DEFENSE);
		if (defenseObjCollection != null)
		{
			foreach (KeyValuePair<ulong, IsoObject> kvpElem in defenseObjCollection)
			{
				IsoObject isoObj = kvpElem.Value;
				if (industryLevel < isoObj.m_AIO.Level)
				{
					industryUid = isoObj.m_UniqueId;
					industryLevel = isoObj.m_AIO.Level;
				}
			} // end foreach
		} // end if
		
		// Skipped when there is no defense object or every level is 0, since both values start at
		// 0.
		if (industryUid != 0 && industryLevel != 0)
		{
			List<UsingGachaItem> defenseSoldierInfos = MyGameManager.instance.m_ActivePlayer.m_UsingGachaItemDb.GetEquipedObject(industryUid);
			
			int idx = 0;
			int count = defenseSoldierInfos.Count;
			for (idx = 0; idx < count; ++idx)
			{
				UsingGachaItem usingGachaItem = defenseSoldierInfos[idx];
				// Each unit equipped on that object counts for ON_TRAINING only if IsEnableUnit
				// accepts its type at that object's level; the value 1 is ignored by training
				// missions.
				if (MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.IsEnableUnit(usingGachaItem.m_ObjectType, ObjectTypeEnum.HABITAT_DEFENSE, industryLevel))
				{
					CheckMission(SocialMissionType.ON_TRAINING, 1, usingGachaItem.m_ObjectType);
				}
			}
		}
		
		// Every BUILDING among the player's basic objects is mapped to an object type and checked
		// for ON_BUILDING_LEVELLING; class types that map to NONE are skipped.
		foreach (KeyValuePair<ulong, IsoObject> kvpElem in gameClient.m_ClientBasicObjCollection)
		{
			if (kvpElem.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
			{
				ObjectTypeEnum basicObjType = MyGameManager.instance.m_XmlDb.m_ClassTypeBasicObjTypeXmlDb.GetBasicObjType(kvpElem.Value.m_AIO.m_AIRecord.m_ObjectClassType);
				if (basicObjType != ObjectTypeEnum.NONE)
				{
					CheckMission(SocialMissionType.ON_BUILDING_LEVELLING, 1, basicObjType);
				}
			}
		} // end foreach
	}	
	
	public bool IsSignedIn()
	{
		// The same IsSupported gate appears in GetShowStatus and GetStatus, which return 0 instead
		// of false without calling GooglePlayManager.
		if (IsSupported() == false)
		{
			return false;
		}

		var result = GooglePlayManager.getInstance().getGooglePlayServiceSigned();
		return result;
	}

	public int GetShowStatus()
	{
		if (IsSupported() == false)
		{
			return 0;
		}

		var result = GooglePlayManager.getInstance().getGooglePlayServiceShowStatus();
		return result;
	}
	
	public int GetStatus()
	{
		if (IsSupported() == false)
		{
			return 0;
		}

		var result = GooglePlayManager.getInstance().getGooglePlayServiceStatus();
		return result;
	}
}
