/*
 * Keeps one Ground record per object unique id, bundling the pooled tile ground, building shadow
 * and debris spawned for that object. AddGround creates tile ground and shadow for objects that
 * pass its filters. AddDebris swaps an existing shadow for debris, or creates a debris-only
 * record. The remove calls despawn each part back to its pool before dropping the key. A single
 * shared instance holds the dictionary, and the alias methods at the end route to these four
 * operations.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ground
{
	public IsoTileGround isoTileGround;
	public BuildingShadow buildingShadow;
	public IsoDebris isoDebris;

	/// <summary>
	/// Tile ground goes back to pool "o", while shadow and debris go to "etc". Fields are nulled,
	/// so a second call despawns nothing.
	/// </summary>
	public void Destroy()
	{
		if(isoTileGround)
		{
			PoolManager.Pools["o"].Despawn(isoTileGround.gameObject);
			isoTileGround = null;
		}
		if(buildingShadow)
		{
			PoolManager.Pools["etc"].Despawn (buildingShadow.gameObject);
			buildingShadow = null;
		}
		if(isoDebris)
		{
			PoolManager.Pools["etc"].Despawn (isoDebris.gameObject);
			isoDebris = null;
		}
	}
}

public class GroundManager {
	public Dictionary<ulong, Ground> Grounds = new Dictionary<ulong, Ground>();

	// singleton
	public static GroundManager instance = new GroundManager();
	public GroundManager() {}
	
	public void AddGround(IsoObject isoObject)
	{
		// The filters run before the duplicate check, so an excluded object never gets a record.
		// For example, a unit-class object returns at the class check.
		if(isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
			return;
		
		// effect 는 안생기도록 처리
		if(isoObject.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
			return;
		
		if(AIHelper.IsObjectClassUnit(isoObject.m_AIO.m_AIRecord.m_ObjectClassType))
			return;
		
		if(isoObject.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.UPGRADEFENCE || 
           IsoObjectHelper.IsWallClass(isoObject.m_AIO.m_AIRecord.m_ObjectClassType) || 
           isoObject.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GEMINGAME)
		{
			return;
		}
		
		// A second AddGround for the same id keeps the first record and spawns nothing new.
		if(Grounds.ContainsKey (isoObject.m_UniqueId))
		{
			return;
		}
		
		Ground ground = new Ground();
		ground.isoTileGround = IsoTileGround.CreateTileGround(IsoMapManager.m_ObjectLayer, isoObject);
		ground.buildingShadow = BuildingShadow.CreateBuildingShadow(IsoMapManager.m_ObjectLayer, isoObject);
		Grounds.Add (isoObject.m_UniqueId, ground);
	}
	
	public void AddDebris(IsoObject isoObject)
	{
		// With an existing record, the shadow is destroyed and replaced by debris while the tile
		// ground stays. Otherwise the new record holds only debris.
		if(Grounds.ContainsKey (isoObject.m_UniqueId))
		{
			if(Grounds[isoObject.m_UniqueId].buildingShadow)
			{
				BuildingShadow.Destroy(Grounds[isoObject.m_UniqueId].buildingShadow);
				Grounds[isoObject.m_UniqueId].buildingShadow = null;
			}
			Grounds[isoObject.m_UniqueId].isoDebris = IsoDebris.CreateDebris(IsoMapManager.m_ObjectLayer, isoObject);
			return;
		}
		
		Ground ground = new Ground();
		ground.isoDebris = IsoDebris.CreateDebris(IsoMapManager.m_ObjectLayer, isoObject);
		Grounds.Add (isoObject.m_UniqueId, ground);
	}
	
	// 공터를 삭제할경우
	public void RemoveGround(IsoObject isoObject)
	{
		if(Grounds.ContainsKey(isoObject.m_UniqueId) == false)
			return;
		
		Ground g = Grounds[isoObject.m_UniqueId];
		g.Destroy();
		Grounds.Remove(isoObject.m_UniqueId);
	}
	
	public void RemoveAllGround()
	{
		// Every record is despawned first, because Clear alone only drops the references.
		foreach(KeyValuePair<ulong, Ground> p in Grounds)
		{
			p.Value.Destroy();
		}
		Grounds.Clear();
	}
	// Other names callers use for the calls above.
	public static GroundManager GetInstance() { return instance; }
	public void CreateIsoGround(IsoObject isoObject) { AddGround(isoObject); }
	public void TileInWithStreet(IsoObject isoObject) { AddGround(isoObject); }
	// A destroyed building leaves debris where its shadow was.
	public void OnObjectDestroyed(IsoObject isoObject) { AddDebris(isoObject); }
	public void ReleaseIsoGround(IsoObject isoObject) { RemoveGround(isoObject); }
	public void ReleaseStreet(IsoObject isoObject) { RemoveGround(isoObject); }
	public void RemoveBuildingFromGround(IsoObject isoObject) { RemoveGround(isoObject); }
	public void SetGroundAsDefault(IsoObject isoObject) { RemoveGround(isoObject); }
	// Leaving a zone drops every ground entry.
	public void Clear() { RemoveAllGround(); }
	public void Release() { RemoveAllGround(); }
	public void DestroyAllJobs() { RemoveAllGround(); }
	public void DestroyMouseDirectionEffect() { RemoveAllGround(); }
}
