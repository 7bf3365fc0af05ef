/*
 * Spawns visual effects for units from the shared pool "p". A dying hero, moving unit or
 * wall-walker gets a death effect unless more than 10 are already spawned. A short-range hit plays
 * its sound and any hero or skill effect first. It then adds at most one extra hit effect per
 * random gap of 1 to 2 seconds, and none while more than 6 are spawned.
 */
using UnityEngine;
using System;
using ObraRo;


public partial class AIMan : AIObject
{
	public void TryCreateUnitDieEffect ()  {
		if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO) {
			if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT
				&& m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.UNITONWALL) {
				return;
			}
		}
		Vector2 currentloc = m_IO.m_CurrentMapLocIndex;
		// The method throws when the unit has no map tile, that is, an index of -1 on either axis.
		if (currentloc.x == -1 || currentloc.y == -1) {
			throw new Exception ();
		}
		GameObject effectobj = null;
		effectobj = IsoMapManager.instance.db.GetEffectObject (ObjectTypeEnum.UNITDIE2_EFFECT);
		
		
		
		if (PoolManager.m_DicSpawnPool ["p"].GetSpawnedCount (effectobj) > 10) {
			return;
		}
		Vector3 pos = m_IO.gameObject.transform.position;
		// The effect is moved 10 units along z, and its y is set to the object layer's visual
		// depth.
		pos.z += 10.0f;
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetVisualDepthFromLayer (IsoMapManager.m_ObjectLayer);
		
		GameObject go = PoolManager.m_DicSpawnPool ["p"].Spawn (effectobj, pos, effectobj.transform.localRotation);
	}
	
	public void TryHitEffect (IsoObject src, IsoObject target)
	{
		if (src.m_AIO.m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.SHORT) {
			return;
		}
		TryHitSound (src, target);
		TryCreateHeroOrSkillHitEffect (src, target);
		
		AIMan srcman = src.m_AIO as AIMan;
		if (srcman.m_ObjectLevelRecord.m_ShortHitEffect == ObjectTypeEnum.NONE || target == null) {
			return;
		}
		if (Time.time - hiteffecttime > hitduration) {
			hiteffecttime = Time.time;
			hitduration = DRandom.instance.Range (1.0f, 2.0f);
		} else {
			return;
		}
		GameObject hiteffectobj = IsoMapManager.instance.db.GetEffectObject (srcman.m_ObjectLevelRecord.m_ShortHitEffect);
		if (hiteffectobj == null) {
			throw new Exception ();
		}
		
		if (PoolManager.m_DicSpawnPool ["p"].GetSpawnedCount (hiteffectobj) > 6) {
			return;
		}
		Vector3 pos = Vector3.zero;
		// Attackers that are not skills spawn the effect at their shot point. A skill's effect
		// goes to the iso centre of a tile around the target, picked from the skill's own tile.
		if (src.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.SKILL) {
			pos = src.m_AIO.GetShotPoint ();
		} else {
			Vector2 targetpos = AttackHelper.GetPointAround (target, src.m_CurrentMapLocIndex);
			pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter (targetpos.x, targetpos.y);
		}
		GameObject go = PoolManager.m_DicSpawnPool ["p"].Spawn (hiteffectobj, pos, hiteffectobj.transform.localRotation);
	}

	void ShortAttack_ExitState ()
	{
	}
}
