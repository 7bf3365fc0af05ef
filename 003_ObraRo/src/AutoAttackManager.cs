/*
 * Runs automatic troop deployment for an attack. StartAutoDeploy refills a fixed queue of unit
 * classes and picks a deploy point at a map edge facing the enemy target. It stores that point as
 * a tile index and then tells the attack menu to start. Each Update call sends at most one unit of
 * the class at the head of the queue through IsSetSoldier. It drops classes the deck can no longer
 * supply and returns false once the queue is empty. The queue and start tile are shared state, so
 * StartAutoDeploy must run before Update.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AutoAttackManager
{
	/// <summary>
	/// Created once by the static initializer; all callers share this one queue and start tile.
	/// </summary>
	public static AutoAttackManager Instance = new AutoAttackManager();

	/// <summary>
	/// Set by StartAutoDeploy and passed to every TryAutoDeploy call; it stays at zero until
	/// StartAutoDeploy has run.
	/// </summary>
	public Vector2 			m_AutoDeployStartTileIndex = Vector2.zero;
	public List<ObjectClassTypeEnum> m_AutoDeployOrder = new List<ObjectClassTypeEnum>();

	/// <summary>
	/// Projects the target onto all four map edges and looks for an empty deployable cell near the
	/// edge whose line to the target is clearest; the middle of the last tile row is the fallback.
	/// </summary>
	public Vector3 GetAutoDeployCenterPos()
	{
		AIObject defenceAI = MyGameManager.instance.m_ActivePlayer.defenceAI.GetRelation (Relation.COMBAT_ME);

		// With no target the fallback is used at once: on a 40 x 40 map that is the centre of tile
		// (20, 39).
		if (defenceAI == null) {
			return IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter (IsoMapManager.m_ObjectLayer.TILE_COUNT.x / 2.0f, IsoMapManager.m_ObjectLayer.TILE_COUNT.y -1.0f);
		}

		// One straight line from the target to each edge: a target at (10, 25) on a 40 x 40 map
		// gives (10, 39), (10, 0), (39, 25) and (0, 25).
		Vector2[] borderIdxs = new Vector2[4];
		borderIdxs [0].x = defenceAI.m_IO.m_CurrentMapLocIndex.x;
		borderIdxs [0].y = IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1.0f;
		borderIdxs [1].x = defenceAI.m_IO.m_CurrentMapLocIndex.x;
		borderIdxs [1].y = 0.0f;
		borderIdxs [2].x = IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1.0f;
		borderIdxs [2].y = defenceAI.m_IO.m_CurrentMapLocIndex.y;
		borderIdxs [3].x = 0.0f;
		borderIdxs [3].y = defenceAI.m_IO.m_CurrentMapLocIndex.y;

		// -1 marks that no edge has been scored yet; real distances are never negative.
		float minDistance = -1.0f;
		float distance = 0.0f;
		Vector3 minTileWorldCenter = Vector3.zero;

		IsoObject found = null;

		for (int index = 0; index < 4; index++) {

			IsoObject neariso = IsoMapManager.m_ObjectLayer.GetNearestMyStaticObjectFromIndex(defenceAI,
			                                                                                      borderIdxs[index].x, 
			                                                                                      borderIdxs[index].y, 
			                                                                                      defenceAI.m_IO.m_CurrentMapLocIndex.x, 
			                                                                                      defenceAI.m_IO.m_CurrentMapLocIndex.y);
			Vector3 nearTilePos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(borderIdxs[index].x, borderIdxs[index].y);

			// The nearest object from the edge toward the target is the target itself, so nothing
			// stands in between, and this edge is used at once if it has an empty cell.
			if (neariso == defenceAI.m_IO) {
				bool isFind = false;
				Vector3 emptyTilePos = IsoMapManager.m_ObjectLayer.GetEmptyCellInDeployRange(neariso, nearTilePos, neariso.m_CurrentMapLoc, out isFind);
			
				if (isFind) {
					return emptyTilePos;
				}
			}

			// Otherwise the edge is scored by how close its first blocking object stands to the
			// target; the smallest score wins, and ties keep the earlier edge.
			distance = CalcNearestLength(neariso);

			if (minDistance == -1.0f) {
				minTileWorldCenter = nearTilePos;
				minDistance = distance;
				found = neariso;
			}
			else {
				if (minDistance > distance) {
					minTileWorldCenter = nearTilePos;
					minDistance = distance;
					found = neariso;
				}
			}
		}

		// Only the best edge is tried here; if it has no empty cell, the other edges are not tried
		// again.
		if (found != null) {
			bool             isFindEmpty = false;
			Vector3 emptyTilePos = IsoMapManager.m_ObjectLayer.GetEmptyCellInDeployRange(found, minTileWorldCenter, found.m_CurrentMapLoc, out isFindEmpty);
			
			if (isFindEmpty) {
				return emptyTilePos;
			}
		}

		return IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter (IsoMapManager.m_ObjectLayer.TILE_COUNT.x / 2.0f, IsoMapManager.m_ObjectLayer.TILE_COUNT.y -1.0f);
	}

	/// <summary>
	/// Tiles between an object and the enemy core: the border whose first obstacle stands nearest
	/// the core is taken.
	/// </summary>
	float CalcNearestLength(IsoObject io)
	{
		// Straight-line distance in tiles, not walking steps: an object at (13, 29) against a
		// target at (10, 25) gives 5.
		AIObject core = MyGameManager.instance.m_ActivePlayer.defenceAI.GetRelation (Relation.COMBAT_ME);
		return (io.m_CurrentMapLocIndex - core.m_IO.m_CurrentMapLocIndex).magnitude;
	}

	public void SetAutoDeployOrder()
	{
		// Clearing first makes repeated calls restart the queue rather than append a second copy
		// of it.
		m_AutoDeployOrder.Clear ();

		m_AutoDeployOrder.Add (ObjectClassTypeEnum.HATCHLING);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.GOLEM);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.HEALER);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.WALLBREAKER);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.MAGE);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.ARCHER);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.SOLDIER);
		m_AutoDeployOrder.Add (ObjectClassTypeEnum.THIEF);
	}

	public void StartAutoDeploy()
	{
		SetAutoDeployOrder();

		// The tile index is stored before the menu starts, since every later IsSetSoldier call
		// passes it on.
		Vector3 centerPos = GetAutoDeployCenterPos ();

		m_AutoDeployStartTileIndex = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos (centerPos);

		MyUIManager.instance.m_AttackMenuManager.AutoDeployStart ();
	}

	public void EndAutoDeploy()
	{
		MyUIManager.instance.m_AttackMenuManager.AutoDeployStop ();
	}

	/// <summary>
	/// Returns true when a unit was sent in this call and false once the queue is empty. After a
	/// success the head class stays, so the next call sends another unit of that class. A class is
	/// removed only when the deck has none of it left. For example, with no hatchlings but with
	/// golems in the deck, HATCHLING is dropped and a golem is sent in the same call.
	/// </summary>
	public bool Update()
	{
		if (m_AutoDeployOrder.Count == 0) {
			return false;
		}

		while (true) {
			if (IsSetSoldier(m_AutoDeployOrder[0]))
			{
				return true;
			}
			m_AutoDeployOrder.RemoveAt(0);
			if (m_AutoDeployOrder.Count == 0)
				return false;
		}
	}

	public bool IsSetSoldier(ObjectClassTypeEnum classType)
	{

		List<UsedUnitInfo> listUsedObject = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList;

		// Takes the first eligible deck slot of the class. Heroes, empty slots, level 0 or below,
		// slots with no unit left and slots not from the server are skipped. The slot index is
		// passed through to the UI.
		for (int i = 0; i < listUsedObject.Count; i++) {
		
			if (listUsedObject[i].m_ObjType == ObjectTypeEnum.NONE)
				continue;

			// NONE slots are skipped first, so no record is looked up for an empty slot.
			AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(listUsedObject[i].m_ObjType);

			if (aixml.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
				continue;

			if (aixml.m_ObjectClassType != classType)
				continue;

			if (listUsedObject[i].m_UnitLevel <= 0)
				continue;

			if (listUsedObject[i].m_CurUnitCount <= 0)
				continue;

			if (listUsedObject[i].m_IsFromServer == false)
				continue;

			MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(i, 0.0f, m_AutoDeployStartTileIndex);
			return true;
		}

		return false;
	}
}
