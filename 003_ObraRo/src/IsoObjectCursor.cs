/*
 * Drives a placement cursor for putting map objects on an isometric tile layer and moving them
 * there. The static create methods make or reuse one cursor component, registered as
 * IsoMapManager.instance.m_ObjCursor. CreateBuildObject spawns a real build object into the static
 * m_BuildObject, which the touch handlers drag through the BuildStateEnum states.
 * CreateObjectCursor spawns a pooled preview into m_Cursor, which Process positions in edit modes.
 * Every placement check and grid redraw keys on footprint cells of the object layer, and positions
 * are first aligned so the footprint start sits on even tile coordinates. Static fields persist
 * between cursors until RemoveProxy or Purge clears them.
 */
using UnityEngine;
using System;

public class IsoObjectCursor : MonoBehaviour
{
	// <---- temp codes  ----
	public static bool m_Dirty = false;
	/// <summary>
	/// Level and rotation keys for GetShotPoint and SetShotPoint. m_Dirty is set to true once a
	/// shot point is stored, and nothing in this class resets it.
	/// </summary>
	public static int m_CurLevel = 1;
	public static int m_CurRotate = 1;
	static GameObject m_ShotPointEffect = null;
	static GameObject m_DemoEffect = null;
	public static int m_CurrentObjectIndex = -1;

	/// <summary>
	/// Holds at most one demo effect from pool "p". Any earlier effect is despawned first. If type
	/// has no effect prefab, the old effect is still removed and nothing replaces it.
	/// </summary>
	public static void TryCreateDemoEffect(ObjectTypeEnum type)
	{
		if (m_DemoEffect != null)
		{
			// The effect is despawned only while it is active, but the reference is dropped either
			// way so the next spawn starts clean.
			if (m_DemoEffect.activeSelf)
				PoolManager.Pools["p"].Despawn(m_DemoEffect);
			m_DemoEffect = null;
		}
		
		GameObject prefab = null;
		prefab = IsoMapManager.instance.db.GetEffectObject(type);
		if (prefab == null)
			return;

		// 보루 위치
		Vector3 pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(44.0f, 44.0f);
		// Height is replaced by the object layer's highest object position so the effect shows
		// above the buildings.
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxHeightPositionFromObjectLayer(IsoMapManager.m_ObjectLayer);

		m_DemoEffect = PoolManager.Pools["p"].Spawn(prefab, pos, prefab.transform.localRotation);
	}

	// 보루에 이펙트 생성
	public static void TryCreateShotPointEffect()
	{
		// 계속 지우기
		TryDeleteShotPointEffect();

		if (m_ShotPointEffect != null)
			return;

		// Without a preview object there are no stored shot points to read.
		if (IsoMapManager.instance.m_ObjCursor.m_Cursor == null)
			return;

		GameObject prefab = null;
		prefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.CORE_EFFECT);
		if (prefab == null)
			return;

		// 보루 위치
		Vector3 pos = IsoMapManager.instance.m_ObjCursor.transform.localPosition;

		// The 2D shot offset maps x to world x and y to world z. Example: cursor at (10,0,20) and
		// pt (1.5,-2) give (11.5, y, 18).
		Vector2 pt = IsoMapManager.instance.m_ObjCursor.m_Cursor.GetShotPoint(m_CurLevel, m_CurRotate);
		pos.x += pt.x;
		pos.z += pt.y;
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxHeightPositionFromObjectLayer(IsoMapManager.m_ObjectLayer);

		m_ShotPointEffect = PoolManager.Pools["p"].Spawn(prefab, pos, prefab.transform.localRotation);
	}

	/// <summary>
	/// Returns at once when nothing is spawned, so it can be called unconditionally before a new
	/// spawn.
	/// </summary>
	public static void TryDeleteShotPointEffect()
	{
		if (m_ShotPointEffect == null)
			return;

		if (m_ShotPointEffect.activeSelf)
			PoolManager.Pools["p"].Despawn(m_ShotPointEffect);
		m_ShotPointEffect = null;
	}
	// ----> temp codes  ----

	[System.NonSerialized]
	public Vector2	m_StartPoint;
	/// <summary>
	/// m_TouchPoint is the aligned tile where a press on the build object began. OnTouchProcess
	/// compares it with the current tile to detect the first real drag.
	/// </summary>
	[System.NonSerialized]
	public Vector2	m_TouchPoint;
	/// <summary>
	/// Target tile for TryCursorMove: the aligned touch tile plus m_SDiff.
	/// </summary>
	[System.NonSerialized]
	public Vector2	m_MovePoint;

	/// <summary>
	/// Drag state of the build object. OnTouchStart goes NORMAL→PRESSED, OnTouchProcess goes
	/// PRESSED→MOVED, and OnTouchEnd returns to NORMAL.
	/// </summary>
	[System.NonSerialized]
	public BuildStateEnum		m_BuildState;
	[System.NonSerialized]
	public GameObject			m_Prefab;				// IsoObject가 가지고 있는 prefab
	/// <summary>
	/// Preview object spawned under this cursor by CreateObjectCursor and used by the edit-mode
	/// methods.
	/// </summary>
	[System.NonSerialized]
	public IsoObject			m_Cursor = null;
	
	/// <summary>
	/// Null until CreateObjectCursor or one of the check methods assigns it.
	/// CheckEnableBuildingSetting, TrySpawnToWorld and the edit methods read it without assigning
	/// it.
	/// </summary>
	IsoObjectLayer	m_ObjectLayer = null;

	/// <summary>
	/// Offset from the touched tile to the object's position, taken on press so the object keeps
	/// its grab point while dragged. Example: object at (40,40), pressed at (42,41) gives (-2,-1).
	/// Dragging to (46,45) then targets (44,44).
	/// </summary>
	public Vector2	m_SDiff;
	
	/// <summary>
	/// True when either the static build object or this cursor's preview exists.
	/// </summary>
	public bool	HaveProxy
	{
		get
		{
			if (m_BuildObject == null)
			{
				if (m_Cursor == null)
					return false;
			}

			return true;
		}
	}

	/// <summary>
	/// Only drops the static references. Nothing is despawned or restored.
	/// </summary>
	public static void Purge()
	{
		m_BuildObject = null;
		m_TempObject = null;
	}

	/// <summary>
	/// Start-tile choice in CreateBuildObject. A specific position wins over screen centre, and the
	/// mouse tile is the fallback.
	/// </summary>
	[System.NonSerialized]
	public static bool		m_bCenterCreate = false;
	[System.NonSerialized]
	public static bool		m_bCreateOnSpecificPos = false;
	[System.NonSerialized]
	public static Vector2	m_CreateSpecificPos = new Vector2();

	public static IsoObject m_BuildObject = null;	// 새롭게 건설하는 건물을 위한 Cursor
	public static IsoObject m_TempObject = null;	// 이동을 목적으로했을때 현재 IsoObject에서 Clone을 떠서 생성한 임시 object
	/// <summary>
	/// SKILL mode makes the placement checks ignore the outer zone.
	/// </summary>
	public static CursorMode m_CursorMode = CursorMode.NORMAL;

	// - static function ---------------------------------------
	// 건물을 처음에 만들때?
	public static void CreateBuildObject(IsoObjectLayer ObjectLayer, GameObject prefab, CursorMode mode,  int level)
	{
		// The mode is stored before the prefab null check, so it changes even when no object is
		// created.
		m_CursorMode = mode;

		// An existing cursor is reused after its previous proxy is torn down. Otherwise a new
		// GameObject with unit scale and zero rotation is created and registered on the map
		// manager.
		if (IsoMapManager.instance.m_ObjCursor != null)
			IsoMapManager.instance.m_ObjCursor.RemoveProxy();
		else
		{
			GameObject go = new GameObject("IsoObjectCursor");
			go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			Quaternion rot = go.transform.localRotation;
			rot.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
			go.transform.localRotation = rot;

			IsoObjectCursor cursor = go.AddComponent<IsoObjectCursor>();
			IsoMapManager.instance.m_ObjCursor = cursor;
		}
			
		// With a null prefab the cursor still exists, now empty, and m_BuildObject stays as
		// RemoveProxy left it.
		if (prefab == null)
			return;

		IsoMapManager.instance.m_ObjCursor.m_Prefab = prefab;

		IsoObject iso = prefab.GetComponent<IsoObject>();
		Vector2 ptloc;
		// DoubleSizeAlignCheck returns false when the footprint start is odd and then supplies the
		// corrected tile.
		if (m_bCreateOnSpecificPos)
		{
			Vector2 tileout;
			if (!DoubleSizeAlignCheck(iso, m_CreateSpecificPos, out tileout))
				ptloc = tileout;
			else
				ptloc = m_CreateSpecificPos;
		}
		else if(m_bCenterCreate)
		{
			ptloc = GetAlignScreenCenterIndex(iso);
		}
		else
		{
			ptloc = GetAlignMouseIndex(iso);
		}

		// During the listed tutorial steps the chosen tile is replaced by a fixed tile per step.
		// Any other running tutorial keeps the computed tile.
		if(null != MyUIManager.instance.m_NewTutorialMgr)
		{
			if(MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
			{
				if(MyUIManager.instance.m_NewTutorialMgr.IsBuyHutTutorial())
				{
					ptloc = new Vector2(52, 46);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsBuyGoldMineTutoirial())
				{
					ptloc = new Vector2(35, 51);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsBuyBankTutorial())
				{
					ptloc = new Vector2(44, 52);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsBuyCannonTutorial())
				{
					ptloc = new Vector2(52, 52);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsRewardHutTutorial())
				{
					ptloc = new Vector2(52, 36);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsBuyAttackCampTutorial())
				{
					ptloc = new Vector2(53, 27);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsBuyHeroAltarTutorial())
				{
					ptloc = new Vector2(52, 40);
				}
				else if(MyUIManager.instance.m_NewTutorialMgr.IsRewardHeroAltarTutorial())
				{
					ptloc = new Vector2(28, 52);
				}
			}
		}
		
		IsoMapManager.instance.m_ObjCursor.m_StartPoint = ptloc;
		IsoMapManager.instance.m_ObjCursor.m_BuildState = BuildStateEnum.NORMAL;
		
		bool iscmdcreated = true;
		// The spawned object, friendly, at the given level and with iscmdcreated true, becomes the
		// static m_BuildObject that the touch handlers move.
		bool isvisible = IsoMapManager.m_ObjectLayer.SpawnObject(prefab, ptloc, out m_BuildObject, 0, Relation.FRIEND, level, iscmdcreated);

		Vector2 settingstart = ptloc;
		// The footprint starts at the anchor tile plus SettingTileStart. Example: ptloc (40,40)
		// with start (-1,-1) gives (39,39).
		settingstart = settingstart + m_BuildObject.Def.SettingTileStart;

		// This check also draws the setting grid. Its result tells OnStartMove and the move grid
		// whether the first spot is free.
		bool success = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_BuildObject, settingstart, 
			 (int)m_BuildObject.Def.SettingTileDimension.x, (int)m_BuildObject.Def.SettingTileDimension.y);

		// 여기서 게이지바 또한 시뮬레이션 위치 가지고 있고 표현하고.
		// 그 다음 기본 콜백과 연결시켜 두어야 한다.
		m_BuildObject.m_AIO.SetFloatForBuild();
		m_BuildObject.m_AIO.OnStartMove(ptloc, success);

		// Only the visual transform is set here; occupancy is left to later MoveStatic calls.
		IsoMapManager.m_ObjectLayer.JustTransformForMoving(m_BuildObject, ptloc);

		if (IsoMoveGridTile.m_Current != null)
			IsoMoveGridTile.m_Current.Move(m_BuildObject, ptloc, success);
	}

	// level 랜더 프리팹을 이용해서 건물을 화면에 보여준다.
	// currentobject 자신이 만들어내기도 한다.
	public static void CreateObjectCursor(IsoObjectLayer ObjectLayer, GameObject prefab, CursorMode mode, IsoObject tempobject,  int level)
	{
		// The temp object and mode are stored even if the prefab turns out to be null below.
		m_TempObject = tempobject;
		m_CursorMode = mode;

		if (IsoMapManager.instance.m_ObjCursor != null)
			IsoMapManager.instance.m_ObjCursor.RemoveProxy();
		else
		{
			GameObject go = new GameObject("IsoObjectCursor");
			go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			Quaternion rot = go.transform.localRotation;
			rot.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
			go.transform.localRotation = rot;

			IsoObjectCursor cursor = go.AddComponent<IsoObjectCursor>();
			IsoMapManager.instance.m_ObjCursor = cursor;
		}
			
		if (prefab == null)
			return;

		// isocur is always the registered cursor, whether reused or just created.
		IsoObjectCursor isocur = IsoMapManager.instance.m_ObjCursor;
		GameObject go1 = isocur.gameObject;

		isocur.m_ObjectLayer = ObjectLayer;

		IsoObject tobj = prefab.GetComponent<IsoObject>();
		
		// 프리팹을 Get해서
		GameObject go2 = PoolManager.Pools["o"].Spawn(prefab, Vector3.zero, prefab.transform.localRotation);
		// Parenting the pooled instance under the cursor lets RemoveProxy find it with
		// GetComponentInChildren and lets MarkerTransform move it with the cursor.
		go2.transform.parent = go1.transform;
		
		isocur.m_Cursor = go2.GetComponent<IsoObject>();
		isocur.m_Prefab = prefab;

		AIObject ai =isocur.m_Cursor.m_AIO;
		// An object with an AI component gets its level, has its level render created through
		// ResourceManager, and is disabled as AI so the preview does not act.
		if(ai)
		{	
			ai.Level = level;
			GameObject s = ResourceManager.instance.Create(ai.m_AIRecord.m_ObjectTypeEnum, level, go2, ai);
			ai.AIEnable = false;
			ai.SetCursorState();
		}
		
		// 마커: 보루시작위치?
		if (isocur.m_ObjectLayer.m_ObjectEditMode != ObjectEditModeEnum.NORMAL && 
			(isocur.m_ObjectLayer.m_EditPivot.x >= 0 && isocur.m_ObjectLayer.m_EditPivot.y >= 0))
		{
			// Only in an edit mode with a non-negative pivot: the marker goes to the pivot, then
			// the setting and blocking grids are drawn from it.
			Vector2 tileindex = isocur.m_ObjectLayer.m_EditPivot;
			isocur.MarkerTransform(isocur.m_Cursor, tileindex);

			if (isocur.m_ObjectLayer.m_SettingCursor != null)
			{
				tileindex = isocur.m_ObjectLayer.m_EditPivot;
				// Setting grid origin is the pivot plus SettingTileStart. Example: pivot (45,45)
				// with start (-1,-1) gives (44,44).
				tileindex.x += isocur.m_Cursor.Def.SettingTileStart.x;
				tileindex.y += isocur.m_Cursor.Def.SettingTileStart.y;							

				bool success = isocur.m_ObjectLayer.m_SettingCursor.SetGridFromTileIndex(tileindex,
					(int)isocur.m_Cursor.Def.SettingTileDimension.x,
					(int)isocur.m_Cursor.Def.SettingTileDimension.y);
			}

			if (isocur.m_ObjectLayer.m_BlockingCursor != null)
			{
				// 디자인을 편하게 하려고 Blocing을 공용화
				tileindex = isocur.m_ObjectLayer.m_EditPivot;
				// The blocking grid is offset the same way by BlockingTileStart and sized by
				// BlockingTileDimension.
				tileindex.x += isocur.m_Cursor.Def.BlockingTileStart.x;
				tileindex.y += isocur.m_Cursor.Def.BlockingTileStart.y;

				bool success = isocur.m_ObjectLayer.m_BlockingCursor.SetGridFromTileIndex(tileindex, 
					(int)isocur.m_Cursor.Def.BlockingTileDimension.x,
					(int)isocur.m_Cursor.Def.BlockingTileDimension.y);
			}
		}
	}

	
	/// <summary>
	/// Looks only at the static build object, unlike HaveProxy, which also counts the preview.
	/// </summary>
	public bool IsCursorSet()
	{
		if (m_BuildObject != null)
			return	true;

		return false;
	}

	// 기존 m_CurretProxy를 그대로 파괴시키다.
	public void RemoveProxy()
	{
		// A build object is restored to normal colour, taken off its static cells and made to
		// disappear before the reference is dropped.
		if (m_BuildObject != null)
		{
			m_BuildObject.SetColorNormal();
			m_BuildObject.RemoveCurrentStatic();

			m_BuildObject.m_AIO.SetDisappear(true);

			m_BuildObject = null;
		}

		// State reset and widget detach run even when there was no proxy.
		m_BuildState = BuildStateEnum.NONE;
		MoveWidget.Detach();

		m_Cursor = null;
		m_Prefab = null;

		// Pooling
		GameObject s = IsoMapManager.instance.m_ObjCursor.gameObject;
		// The preview is found as a child of the registered cursor. With none, cleanup ends here.
		IsoObject io = s.GetComponentInChildren<IsoObject>();
		if (io == null)
			return;
		 
		s.transform.position = new Vector3(0, 0, 0);
		// Each pooled preview is moved back under the pool group and its AI resources are released
		// through ResourceManager before the despawn.
		io.gameObject.transform.parent = PoolManager.Pools["o"].group;
		if(io.m_AIO)
		{
			// Hierarchy형으로 pool된 Object는 인스턴스 어렵다. 
			// AIController를 이용해서 instance하므로 instance등록제거 
			ResourceManager.instance.Destroy(io.m_AIO.m_AIRecord.m_ObjectTypeEnum, io.m_AIO.Level, io.gameObject, io.m_AIO);
		}
		PoolManager.Pools["o"].Despawn(io.gameObject);
	} 

	void Start() 
	{

	}

	/// <summary>
	/// False until m_ObjectLayer is assigned.
	/// </summary>
	public bool	IsObjectEditMode()
	{
		if (m_ObjectLayer == null)
			return false;

		if (m_ObjectLayer.m_ObjectEditMode != ObjectEditModeEnum.NORMAL)
			return true;

		return false;
	}

	// tileindex에서 가장 가까운 valid tile로의 offset을 구한다. (ex. tileindex = 좌측하단끝 -> offset = x +1, y+1)
	public Vector2 GetOffsetToValidTile(Vector2 tileindex, int xsize, int ysize)
	{
		// Returns the shift that brings a footprint inside the area left by the outer zone, or
		// zero when it already fits.
		Vector2 offset = Vector2.zero;

		int outerwidth = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
		bool bvalid = true;
		// The low sides are checked first, and if either fails the high sides are not examined.
		// Example: outerwidth 2 and tile (0,5) give offset (2,0).
		if (tileindex.x < outerwidth)
		{
			bvalid = false;
			offset.x = outerwidth - tileindex.x;
		}

		if (tileindex.y < outerwidth)
		{
			bvalid = false;
			offset.y = outerwidth - tileindex.y;
		}

		if (!bvalid)
			return offset;

		float x = tileindex.x + xsize - 1;		// 마지막 index를 포함해서 총 xsize 기 때문에 -1을 해줘서 마지막 index를 맞춘다.
		// x is the last footprint column. Example: 60 columns, outerwidth 2, xsize 3 and tile.x 57
		// give last 59, which is above 57, so offset.x = 57 - 59 = -2.
		if (x > IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1 - outerwidth)
		{
			offset.x = IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1 - outerwidth - x;
			bvalid = false;
		}

		float y = tileindex.y + ysize - 1;		
		if (y > IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1 - outerwidth)
		{
			offset.y = IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1 - outerwidth - y;
			bvalid = false;
		}

		if (!bvalid)
			return offset;

		return Vector2.zero;
	}

	// A new object of def fits at tile: on the map (a building also clear of the outer zone,
	// an environment object anywhere) and on free cells.
	public bool CheckEnableBuildingDeploy(Vector2 tile, IsoDefObject def) { return CheckEnableDeploy(tile, def, IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth); }
	/// <summary>
	/// Environment objects pass 0 for outerwidth, so the outer zone does not limit them.
	/// </summary>
	public bool CheckEnableEnvDeploy(Vector2 tile, IsoDefObject def) { return CheckEnableDeploy(tile, def, 0); }
	/// <summary>
	/// Assigns m_ObjectLayer as a side effect, then lets DrawIdleCursor reject out-of-range
	/// footprints before any cell is read.
	/// </summary>
	bool CheckEnableDeploy(Vector2 tile, IsoDefObject def, int outerwidth)
	{
		m_ObjectLayer = IsoMapManager.m_ObjectLayer;
		if (m_ObjectLayer.m_SettingCursor == null)
			return false;
		int xsize = (int)def.SettingTileDimension.x;
		int ysize = (int)def.SettingTileDimension.y;
		if (!m_ObjectLayer.m_SettingCursor.DrawIdleCursor(tile, xsize, ysize, outerwidth))
			return false;
		// Cells are stored row-major, with index x + y × width. Example: width 60 and cell (3,2)
		// give 123. IsOccupied is given 0 here rather than an object id.
		for (int x = (int)tile.x; x < (int)tile.x + xsize; x++)
		{
			for (int y = (int)tile.y; y < (int)tile.y + ysize; y++)
			{
				if (m_ObjectLayer.m_ObjectCell[x + (y * (int)m_ObjectLayer.TILE_COUNT.x)].IsOccupied(0))
					return false;
			}
		}
		return true;
	}

	// 설치 가능한 위치인지 확인한다.
	public bool CheckMoveEnableFromSettingStart(IsoObject iso, Vector2 settingstart, int xsize, int ysize)
	{
		// Refreshes m_ObjectLayer from the map manager so later methods that read the field see
		// the current layer.
		m_ObjectLayer = IsoMapManager.m_ObjectLayer;

		if (IsoMapManager.m_ObjectLayer.m_SettingCursor == null)
			return false;



		Vector2 targetorigin;
		// 건축 가능한 영역인지 확인
		bool bhellship = false;
		int outerwidth = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
		// Skill placement and ENV-group objects get outerwidth 0, so only the map bounds limit
		// them.
		if (m_CursorMode == CursorMode.SKILL ||		// 전사의 자리에도 스킬을 믿을수 있게 쓰여야 한다.
			iso.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV)	// 나무, 숲도 어디서든 믿을 수 있게 세팅되어야한다.
			outerwidth = 0;		// 바깥쪽 영역 표시를 무시

		bool success = m_ObjectLayer.m_SettingCursor.SetGridFromTileIndex(settingstart, xsize, ysize, outerwidth);
		if (!success)
			return false;

		int x = (int)settingstart.x;
		int y = (int)settingstart.y;
		// cy walks the x range and cx the y range. ix is still column + row × width, and
		// IsOccupied gets the object's own m_UniqueId.
		for (int cy = x; cy < x + xsize; cy++)
		{
			for (int cx = y; cx < y + ysize; cx++)
			{
				int ix = cy + (cx * (int)m_ObjectLayer.TILE_COUNT.x);
				if (m_ObjectLayer.m_ObjectCell[ix].IsOccupied(iso.m_UniqueId))
					return false;
			}
		}

		return true;
	}

	// 설치 가능한 위치인지 확인한다.
	public bool CheckEnableBuildingSetting(IsoObject iso, Vector2 tileindex, int xsize, int ysize)
	{
		bool bTrue = true;
		// Unlike the move check, this does not assign m_ObjectLayer, so CreateObjectCursor or a
		// check method must have run first.
		if (m_ObjectLayer.m_SettingCursor == null)
			return false;

		Vector2 targetorigin;
		// 건축 가능한 영역인지 확인
		bool bhellship = false;
		
		if (iso.m_AIO)
		{
			if (iso.m_AIO is AIFlyingObject)
				bhellship = true;
		}

		int outerwidth = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
		if (m_CursorMode == CursorMode.SKILL ||		// 전사의 자리에도 스킬을 믿을수 있게 쓰여야 한다.
			iso.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV)	// 나무, 숲도 어디서든 믿을 수 있게 세팅되어야한다.
			outerwidth = 0;		// 바깥쪽 영역 표시를 무시

		bool success = m_ObjectLayer.m_SettingCursor.SetGridFromTileIndex(tileindex, xsize, ysize, outerwidth);
		if (!success)
			return false;

		int x = (int)tileindex.x;
		int y = (int)tileindex.y;

		// With no active player isPVEMap stays false, and approach cells are not tested.
		bool isPVEMap = false;
		if(MyGameManager.instance.m_ActivePlayer != null)
			isPVEMap = (MyGameManager.instance.m_ActivePlayer.MapInfo.IsPVEMap() == bTrue);

		for (int cy = x; cy < x + xsize; cy++)
		{
			for (int cx = y; cx < y + ysize; cx++)
			{
				int ix = cy + (cx * (int)m_ObjectLayer.TILE_COUNT.x);
				// A cell is rejected for a wall, for an approach cell on a PVE map, then for
				// occupancy, in that order.
				if (m_ObjectLayer.m_ObjectCell[ix].IsWall())
					return false;

				if(isPVEMap)
				{
					if (m_ObjectLayer.m_ObjectCell[ix].IsApproach())
						return false;
				}

				if (m_ObjectLayer.m_ObjectCell[ix].IsOccupied(iso.m_UniqueId))
					return false;
			}
		}

		return true;
	}
	// -- state Control ------------------------------------

	public void toggleVisibility(bool on)
	{
		// Without a preview this does nothing. Otherwise it toggles every renderer under the
		// preview.
		if (m_Cursor == null)
			return;

		Renderer[] rs = m_Cursor.gameObject.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in rs)
			r.enabled = on;
	}

	void Update()
	{

	}

	/// <summary>
	/// Compares squared distance with 4, i.e. a move of at least 2 tiles. (0,0)→(2,0) gives 4,
	/// true. (0,0)→(1,1) gives 2, false.
	/// </summary>
	public static bool IsDoubleSizeMove(Vector2 start, Vector2 end)
	{
		 if((start - end).sqrMagnitude >= 4.0f)
			return true;

		return false;
	}

	/// <summary>
	/// Tests the parity of the footprint start, tileindex plus SettingTileStart, not of tileindex
	/// itself. Returns true with tileindex unchanged when both coordinates are even.
	/// </summary>
	public static bool DoubleSizeAlignCheck(IsoObject iso, Vector2 tileindex, out Vector2 tileout)
	{
		// 보루는 무조건 2배수 정렬
		Vector2 off = new Vector2();
		Vector2 temp = tileindex;

		temp.x += iso.Def.SettingTileStart.x;
		temp.y += iso.Def.SettingTileStart.y;
		// C# % keeps the sign, so a negative odd coordinate gives -1. That is non-zero and still
		// counts as misaligned.
		int mx = (int)temp.x % 2;
		int my = (int)temp.y % 2;
		if (mx == 0 && my == 0)
		{
			tileout = tileindex;
			return true;
		}

		// Each coordinate is truncated to an even value and tileindex is shifted by the same
		// amount. Example: tileindex (41,40), start (-1,-1), temp (40,39), off (40,38), diff
		// (0,-1), tileout (41,39).
		off.x = (int)temp.x / 2;
		off.x = off.x * 2;
		off.y = (int)temp.y / 2;
		off.y = off.y * 2;
		// 타겟에서 2배수 위치 간의 차이
		Vector2 diff = off - temp;
		tileout = tileindex + diff;
		return false;
	}

	/// <summary>
	/// Rounds the index itself, with no footprint offset, toward zero to even values. Example:
	/// (7.6,4.2) gives (6,4).
	/// </summary>
	public static Vector2 AlignDouble(Vector2 index)
	{
		index.x = (int)index.x / 2;
		index.x = (int)index.x * 2;
		index.y = (int)index.y / 2;
		index.y = (int)index.y * 2;
		return index;
	}

	// 마우스 위치를 중심으로 타일 중앙 맞추기 scroll, 군사 시설물
	public static Vector3 GetCenterFromMouse(IsoObject iso)
	{
		// Converts the aligned mouse tile to its isometric pixel centre.
		Vector2 index = GetAlignMouseIndex(iso);
		return IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(index.x, index.y);
	}

	// 화면 가운데 위치를 중심으로 타일 중앙 맞추기 
	public static Vector2 GetAlignScreenCenterIndex(IsoObject iso)
	{
		// Same alignment as GetAlignMouseIndex, but starting from the tile under the screen
		// centre.
		Vector2 ret = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenCenter();
		
		// 짝이 맞지 않는 index가 있나?
		Vector2 tileout;
		if (!DoubleSizeAlignCheck(iso, ret, out tileout))
			ret = tileout;
		
		// 커서의 중심위치
		return ret;
	}

	public static Vector2 GetAlignMouseIndex(IsoObject iso)
	{
		// Mouse tile with its footprint start pushed onto even coordinates, used as the cursor
		// anchor.
		Vector2 ret = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();
		// 짝이 맞지 않는 index가 있나?
		Vector2 tileout;
		if (!DoubleSizeAlignCheck(iso, ret, out tileout))
			ret = tileout;

		// 커서의 중심위치
		return ret;
	}

	/// <summary>
	/// Always returns false, because TryEditorProcess does.
	/// </summary>
	public bool Process(Vector2 index)	// 보루 제어를 위한 Process
	{
		Vector2 ret = index;
		return TryEditorProcess(ret);
	}
	// ---------------------------------------------------
		
	// real mode spawn
	public IsoObject TrySpawnToWorld(Vector2 tileindex, int ilevel)		// 새건물 생성
	{
		// The build object's static cells are removed before the real object is spawned from
		// m_Prefab, with manager id 0 and iscmdcreated false.
		if (m_BuildObject != null)
			m_BuildObject.RemoveCurrentStatic();

		IsoObject go = null;
		ulong managerId = 0;
		bool iscmdcreated = false;

		// Spawns through the m_ObjectLayer field, so that field must already be set.
		bool ok = m_ObjectLayer.SpawnObject(m_Prefab, tileindex, out go, managerId, Relation.FRIEND, ilevel, iscmdcreated);
		if (ok)
		{
			TryDefaultFence(go);
			IsoMapManager.m_ObjectLayer.OnSpawned();
		}

		// The cursor is reset whether or not the spawn succeeded. go is whatever SpawnObject gave
		// out.
		IsoMapManager.m_ObjectLayer.ResetObjectCursor();

		return go;
	}

	public bool IsCanSpawnCurBuildObj()
	{
		// Requires a build object. Its position is read back from its transform, and the move
		// check also redraws the setting grid.
		Vector2 tileindex = m_BuildObject.GetSimPosIndexFromTransform();
		Vector2 settingstart = tileindex;
		int size = 0;
		size = 0;
		settingstart.x += m_BuildObject.Def.SettingTileStart.x - size;
		settingstart.y += m_BuildObject.Def.SettingTileStart.y - size;
		bool success = false;
		success = CheckMoveEnableFromSettingStart(m_BuildObject, settingstart ,
		                                          (int)m_BuildObject.Def.SettingTileDimension.x, (int)m_BuildObject.Def.SettingTileDimension.y);

		return success;
	}
	
	public bool	IsCursorMoveCondition()
	{
		// True while a press or drag is in progress.
		if (m_BuildState == BuildStateEnum.PRESSED ||
		    m_BuildState == BuildStateEnum.MOVED_PROCESS ||
		    m_BuildState == BuildStateEnum.MOVED)
			return true;
		
		return false;
	}
	
	public void OnTouchStart()
	{
		// Touch dragging applies only outside edit modes.
		if (IsoMapManager.m_ObjectLayer.m_ObjectEditMode != ObjectEditModeEnum.NORMAL)
			return;

		Vector2 ret = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();

		// A press counts only from the NORMAL state and only on a tile IsUnderSettingDimensionPlus
		// accepts, using the object's footprint and BUILD_CLICK_OFFSET.
		if (m_BuildState == BuildStateEnum.NORMAL)
		{
			if (IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(m_BuildObject, m_BuildObject.GetSimPosIndexFromTransform(), 
				(int)ret.x, (int)ret.y, MyDefinition.BUILD_CLICK_OFFSET))
			{
				m_BuildState = BuildStateEnum.PRESSED;

				Vector2 tileout;
				if (!DoubleSizeAlignCheck(m_BuildObject, ret, out tileout))
					ret = tileout;

				m_TouchPoint = ret;
				// Taken from the aligned touch tile so later aligned tiles plus this offset keep
				// the object aligned.
				m_SDiff	= m_BuildObject.GetSimPosIndexFromTransform() - m_TouchPoint;
			}
		}
	}

	public void OnTouchEnd()
	{
		if (IsoMapManager.m_ObjectLayer.m_ObjectEditMode != ObjectEditModeEnum.NORMAL)
			return;

		Vector2 ret = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();

		// A release from PRESSED without a drag also calls TryCursorMove, at the object's own
		// position.
		if (m_BuildState == BuildStateEnum.MOVED || m_BuildState == BuildStateEnum.PRESSED)
		{
			Vector2 tileout;
			if (!DoubleSizeAlignCheck(m_BuildObject, ret, out tileout))
				ret = tileout;

			// Returns to NORMAL before the final move, so the next press can start at once.
			m_MovePoint = m_SDiff + ret;
			m_BuildState = BuildStateEnum.NORMAL;

			TryCursorMove(m_MovePoint);
		}
	}

	// 위치가 바뀌었는지 확인 후에 바뀐 위치로 coursormove를 호출함
	public bool OnTouchProcess()
	{
		if (IsoMapManager.m_ObjectLayer.m_ObjectEditMode != ObjectEditModeEnum.NORMAL)
			return false;

		Vector2 ret = IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint();

		// From PRESSED, nothing moves until the aligned tile leaves m_TouchPoint. From MOVED,
		// every call moves.
		if (m_BuildState == BuildStateEnum.PRESSED)
		{
			Vector2 tileout;
			if (!DoubleSizeAlignCheck(m_BuildObject, ret, out tileout))
				ret = tileout;

			if (m_TouchPoint != ret)
			{
				m_MovePoint = ret + m_SDiff;
				m_BuildState = BuildStateEnum.MOVED;

				TryCursorMove(m_MovePoint);
			}
		}
		else if (m_BuildState == BuildStateEnum.MOVED)
		{
			Vector2 tileout;
			if (!DoubleSizeAlignCheck(m_BuildObject, ret, out tileout))
				ret = tileout;

			m_MovePoint = ret + m_SDiff;

			TryCursorMove(m_MovePoint);
		}

		return false;
	}

	private void TryCursorMove(Vector2 tileindex)
	{
		// During the attack camp tutorial the object cannot be moved from its tutorial tile.
		if(null != MyUIManager.instance.m_NewTutorialMgr && MyUIManager.instance.m_NewTutorialMgr.IsBuyAttackCampTutorial()) return;

		Vector2 settingstart = tileindex;
		settingstart.x += m_BuildObject.Def.SettingTileStart.x;
		settingstart.y += m_BuildObject.Def.SettingTileStart.y;

		int outerwidth = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
		bool success = false;

		// The result decides whether occupancy follows the object. On success MoveStatic is called
		// first, and on failure only the visual transform changes.
		success = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(m_BuildObject, settingstart ,
				(int)m_BuildObject.Def.SettingTileDimension.x, (int)m_BuildObject.Def.SettingTileDimension.y);

		IsoObjectLayer isolayer = IsoMapManager.m_ObjectLayer;
		Vector2 oldindex = m_BuildObject.m_CurrentMapLocIndex;
		// oldindex is read before MoveStatic so OnMove gets both the previous and the new tile.
		if (success)
		{
			{
				bool full = false;
				bool bUpStatic = false;
				m_BuildObject.MoveStatic(tileindex ,full, false, bUpStatic);
				isolayer.JustTransformForMoving(m_BuildObject, tileindex);
			}
		}
		else
		{
			isolayer.JustTransformForMoving(m_BuildObject, tileindex);
		}

		// 여기서 게이지바 또한 시뮬레이션 위치 가지고 있고 표현하고.
		// 그 다음 기본 콜백과 연결시켜 두어야 한다.
		m_BuildObject.m_AIO.OnMove(oldindex, tileindex, success);
		
		// Build buttons are repositioned after every attempt, valid or not.
		if (MyUIManager.instance != null)
		{
			MyUIManager.instance.m_SelectManager.UpdateBuildBtnsPos();
		}
	}

	private bool TryEditorProcess(Vector2 tileindex)
	{
		// Does nothing outside edit modes.
		if (IsoMapManager.m_ObjectLayer.m_ObjectEditMode == ObjectEditModeEnum.NORMAL)
			return false;

		Vector2 tileout;
		if (!DoubleSizeAlignCheck(m_Cursor, tileindex, out tileout))
			tileindex = tileout;

		// EditObjectOffset sets the pivot to (45,45) and overwrites tileindex with it, so the
		// marker and grids use that tile whatever index was passed in.
		EditObjectOffset(ref tileindex);
		MarkerTransform(m_Cursor, tileindex);

		Vector2 settingstart = tileindex;
		int size = 0;
		size = 0;
		settingstart.x += m_Cursor.Def.SettingTileStart.x - size;
		settingstart.y += m_Cursor.Def.SettingTileStart.y - size;
		bool success = false;

		// A single-tile check at the anchor runs first, and the whole footprint is checked only if
		// it passes. Both calls also redraw the setting grid, which is drawn again below with the
		// final result.
		success = CheckEnableBuildingSetting(m_Cursor, tileindex, 1, 1);
		if (success)
			success = CheckEnableBuildingSetting(m_Cursor, settingstart, 
			                                     (int)m_Cursor.Def.SettingTileDimension.x + (size * 2),
			                                     (int)m_Cursor.Def.SettingTileDimension.y + (size * 2));

		// 군대막사, 보루의 무기자리 생성을 위한 조건 변경
		if (m_Cursor != null) {
			// SCROLL-group objects are always shown as placeable in edit mode.
			IsoObject isom = IsoMapManager.instance.m_ObjCursor.m_Cursor;
			if (isom.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SCROLL) {
				success = true;
			}
		}
		
		// Tile and setting grids are coloured by success.
		m_ObjectLayer.m_TileCursor.SetGridFromTileIndex(success, tileindex, 1, 1);
		m_ObjectLayer.m_SettingCursor.SetGridFromTileIndex(success, settingstart, 
		                                                   (int)m_Cursor.Def.SettingTileDimension.x + (size * 2),
		                                                   (int)m_Cursor.Def.SettingTileDimension.y + (size * 2));

		// 침공 시 정지 위치
		Vector2 be = tileindex;
		be.x += m_Cursor.Def.BlockingTileStart.x;
		be.y += m_Cursor.Def.BlockingTileStart.y;
		// The blocking grid is always drawn with IsoGridCursor.dime, whatever the result.
		m_ObjectLayer.m_BlockingCursor.SetGridFromTileIndex(IsoGridCursor.dime, be, 
				(int)m_Cursor.Def.BlockingTileDimension.x, (int)m_Cursor.Def.BlockingTileDimension.y);

		return false;
	}

	private void TryDefaultFence(IsoObject sp)
	{
	}

	private void TryBuildDefaultFence(IsoObject sp, IsoObject src, int x, int y)
	{
		// Wall cells get no object. Otherwise a friendly level-1 copy of src is spawned at (x,y).
		int index = x + (y * (int)m_ObjectLayer.TILE_COUNT.x);

		if (m_ObjectLayer.m_ObjectCell[index].IsWall())
			return;

		ulong managerId = 0;
		IsoObject go = null;
		Vector2 tileindex = new Vector2(x, y);

		bool iscmdcreated = false;
		// The manager id is 0 and iscmdcreated false, as in TrySpawnToWorld.
		bool ok = m_ObjectLayer.SpawnObject(src.gameObject, tileindex, out go, managerId, Relation.FRIEND, 1, iscmdcreated);

	}
	
	private void EditObjectOffset(ref Vector2 tileindex) //보루 시작 위치
	{
		// The pivot is reset to a fixed tile on every call, and tileindex follows it.
		m_ObjectLayer.m_EditPivot.x = 45;
		m_ObjectLayer.m_EditPivot.y = 45;
		tileindex = m_ObjectLayer.m_EditPivot;

		if (m_ObjectLayer.m_ObjectEditMode == ObjectEditModeEnum.WICKER)
		{
			if (MyUIManager.instance.IsMouseButtonDownOutSideUI(0))
			{
				m_ObjectLayer.m_EditPivot = tileindex;
			}
		}
		else if (m_ObjectLayer.m_ObjectEditMode == ObjectEditModeEnum.SHOT)
		{
			// edit mode 체크
			// touch가 editmode에서 발생했을때 수행되는 코드
			if (MyUIManager.instance.IsMouseButtonUpOutSideUI(0))
			{
				// In SHOT mode a mouse release outside the UI stores, for the current level and
				// rotation, the pointer's world x,z minus the cursor's local x,z. Example: world
				// (12,0,25) and cursor (10,0,20) give (2,5). The effect is then respawned there.
				Vector3 vv = m_ObjectLayer.GetWordPosFromScreen();
				if (m_Cursor != null)
				{
					Vector2 off = new Vector2();
					off.x = vv.x - this.transform.localPosition.x;
					off.y = vv.z - this.transform.localPosition.z;
					
					m_Cursor.SetShotPoint(m_CurLevel, m_CurRotate, off);
					TryCreateShotPointEffect();

					m_Dirty = true;
				}
			}
		}
	}

	private void MarkerTransform(IsoObject io, Vector2 tileindex)
	{
		// ysize is the object layer's highest object position, used below as the preview's height.
		int ysize = IsoMapManager.instance.m_IsoObjectManager.GetMaxHeightFromObjectLayer(IsoMapManager.m_ObjectLayer);
		
		Vector3 vv = m_ObjectLayer.GetTilePixelIsoCenter(tileindex.x, tileindex.y);	

		// objectcursor가 보여질 위치를 결정하는 코드, object의 tile위에 맞춰지도록
		io.SetCurrentObjectLoc(vv, m_ObjectLayer, null);

		// 지형물 높이로 이동 (y축이동)
		Vector3 vv1 = io.gameObject.transform.localPosition;
		// Only the preview's height is changed here. Its x,z come from SetCurrentObjectLoc.
		vv1.y = ysize;
		io.gameObject.transform.localPosition = vv1;

		// 이동 (xz축이동)
		this.transform.localPosition = vv;
		// The cursor goes to the tile centre shifted by the definition's Offset, with x to x and y
		// to z. Example: centre (5,0,7) and Offset (0.5,-1) give (5.5,0,6).
		Vector3 offset;
		offset = new Vector3(io.Def.Offset.x, 0.0f, io.Def.Offset.y);
		this.transform.localPosition += offset;
	}
}
