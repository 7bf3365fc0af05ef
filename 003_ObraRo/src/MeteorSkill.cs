/*
 * Runs a meteor skill as a coroutine and then removes the skill object. It reads the skill's
 * record, which must exist. It then fires eight projectiles 0.3 s apart, each from a point near
 * the skill's map location to a point off along one fixed slant. It waits the record's m_ExTime
 * and takes the object off the map. A level record with no projectile effect still waits through
 * all eight rounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MeteorSkill : AISkill
{	
	
	IEnumerator SkillRun_EnterState()
	{
		AIRecordXml skillXmlData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( m_AIRecord.m_ObjectTypeEnum);
		if( skillXmlData == null)
		{
			throw new System.Exception(  );
		}
		
		// Eight shots at 0.3 s each take 2.4 s before the m_ExTime wait starts.
		int howManyTimeEmmitProjectile = 8;
		
		while( howManyTimeEmmitProjectile >0 )
		{
			howManyTimeEmmitProjectile--;
			
			if(  m_ObjectLevelRecord.m_PrjEffect != ObjectTypeEnum.NONE )
			{
				Vector3 fixStartRotation;
				Vector3 randStart;
				Vector3 end;
				float randVar1;
				float randVar2;
				
				fixStartRotation = new Vector3();
				// The direction (-1, 0, 2) normalised is about (-0.447, 0, 0.894), the same for
				// every shot.
				fixStartRotation.Set(-1f, 0f, 2f);
				fixStartRotation.y = 0f;
				fixStartRotation.Normalize();
				
				randStart = m_IO.m_CurrentMapLoc;
				randStart.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightValueFromWorldPos(IsoMapManager.m_ObjectLayer);
				// Each shot starts up to 100 units away in x and z, so the meteors spread over an
				// area around the skill.
				randVar1 = ObraRo.DRandom.instance.Next(-100f, 100f);
				randVar2 = ObraRo.DRandom.instance.Next(-100f, 100f);
				
				randStart.x = randStart.x + (float)randVar1;
				randStart.z = randStart.z + (float)randVar2;
				
				// The end point lies the screen width along the fixed direction. For example a
				// width of 1280 moves about 572 units in negative x and 1145 in z.
				end = randStart + fixStartRotation * (float)Screen.width;
				end.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightValueFromWorldPos(IsoMapManager.m_ObjectLayer);
				
				MyProjectile mp = ProjectileManager.instance.ShootProjectile(	m_ObjectLevelRecord.m_PrjEffect
				                                                          	, end
				                                                          	, Quaternion.identity
				                                                          	, this
				                                                          	, null
				                                                          	, null
				                                                          	, true
				                                                          	, randStart
				                                                          	);
				if( mp)
				{
					mp.SetFixStartRotation( fixStartRotation ); // 움직이는 타겟일 경우 missle mode로 목적지까지 이동하므로 목적지로 회전해 버릴 수 있으니, 
				}
			}
			
			yield return new WaitForSeconds(0.3f);
		}
		
		// Waits the full m_ExTime after the last shot, on top of the 2.4 s spent firing.
		yield return new WaitForSeconds(skillXmlData.m_ExTime);

		WantToDespawn = true;
		
		bool abnormal = false;
		IsoMapManager.instance.m_IsoObjectManager.RemoveObject( m_IO, abnormal);
	}
}
