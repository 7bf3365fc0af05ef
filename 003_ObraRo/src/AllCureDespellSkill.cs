/*
 * Runs the lifetime of a cure-and-dispel skill object as a coroutine. It reads the skill's record,
 * waits half a second and clears abnormal states. It then waits out the rest of the record's
 * m_ExTime and takes itself off the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AllCureDespellSkill : AISkill
{	
	IEnumerator SkillRun_EnterState()
	{
		AIRecordXml skillXmlData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( m_AIRecord.m_ObjectTypeEnum);
		if( skillXmlData == null)
		{
			throw new System.Exception();
		}
		
		// The half second waited below is counted against m_ExTime, and a time under 0.5 s leaves
		// no second wait.
		float leftTime = skillXmlData.m_ExTime - 0.5f;
		if( leftTime < 0f)
			leftTime = 0f;
		
		yield return new WaitForSeconds(0.5f);
		
		bool all = true;
		bool allButNegativeMagic = true;
		TryRemoveAbnormal( all, allButNegativeMagic);
		
		yield return new WaitForSeconds(leftTime);
		
		WantToDespawn = true;

		bool abnormal = false;
		IsoMapManager.instance.m_IsoObjectManager.RemoveObject( m_IO, abnormal);
		
	}
}
