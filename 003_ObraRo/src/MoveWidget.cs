/*
 * Shows, hides or deactivates the move arrow and grid tiles for an isometric object being moved,
 * all through static calls. The range overload turns on the shared _IsUseMultiObject flag. After
 * that, the single-tile ShowMove does nothing until the flag is cleared through
 * m_bDisplaySelectWalls. HideMove purges both helpers, while DisableMove only deactivates them.
 * The members at the end are other names that forward to these calls.
 */
using UnityEngine;

// ====================================================================================================================
public class MoveWidget
{
	/// <summary>
	/// Shared by every caller; once true, single-tile moves are skipped.
	/// </summary>
	public static bool _IsUseMultiObject = false;

	public static Vector2 _MultiObjStartTile = Vector2.zero;
	public static Vector2 _MultiObjEndTile = Vector2.zero;

	public static void ShowMove(IsoObjectLayer objLayer, IsoObject moveObject, Vector2 tilePos, bool bLock)
	{
		if( true == _IsUseMultiObject)
			return;

		IsoMoveArrow.EnableMoveArrow(objLayer, moveObject, tilePos, bLock);
		IsoMoveGridTile.EnableMoveGridTile(objLayer, moveObject, tilePos, bLock);
	}

	//에디터 용.
	public static void ShowMove(IsoObjectLayer objLayer, IsoObject moveObject, Vector2 startTilePos, Vector2 endTilePos, bool bLock)
	{
		// Set before the grid is enabled, and left on after HideMove or DisableMove.
		_IsUseMultiObject = true;
		IsoMoveGridTile.EnableMoveGridTileForMultiObj(objLayer, moveObject, startTilePos, endTilePos, bLock);
	}

	public static void HideMove()
	{
		IsoMoveArrow.Purge();
		IsoMoveGridTile.Purge();
	}

	public static void DisableMove()
	{
		///인게임에서는 Destroy 하지 않고 Deactive 시킨다.
		IsoMoveArrow.Disable();
		IsoMoveGridTile.Disable();
	}

	public static void HideMoveTile()
	{
		// Only the grid is disabled; the arrow stays as it is.
		IsoMoveGridTile.Disable();
	}

	public static void TryUpdateMove()
	{
		// Only the arrow's depth is refreshed; the grid is left alone.
		IsoMoveArrow.TryUpdateDepth();
	}
	// Other names callers use for the calls above.
	public static bool m_IsMultiMove { get { return _IsUseMultiObject; } }
	/// <summary>
	/// Setting false here clears the flag, so single-tile ShowMove works again.
	/// </summary>
	public static bool m_bDisplaySelectWalls { get { return _IsUseMultiObject; } set { _IsUseMultiObject = value; } }
	public static void CreateMoveGridTileXY(IsoObjectLayer objLayer, IsoObject moveObject, Vector2 tilePos, bool bLock) { ShowMove(objLayer, moveObject, tilePos, bLock); }
	public static void CheckCanSetPosition(IsoObjectLayer objLayer, IsoObject moveObject, Vector2 tilePos, bool bLock) { ShowMove(objLayer, moveObject, tilePos, bLock); }
	public static void end_for_movemulti(IsoObjectLayer objLayer, IsoObject moveObject, Vector2 startTilePos, Vector2 endTilePos, bool bLock) { ShowMove(objLayer, moveObject, startTilePos, endTilePos, bLock); }
	public static void RemoveBoxLines() { HideMove(); }
	public static void ClearAll() { HideMove(); }
	public static void DestroyAll() { HideMove(); }
	public static void Destroy() { HideMove(); }
	public static void DestroyDirectly() { HideMove(); }
	public static void ResetInstance() { HideMove(); }
	public static void ResetSelectedIsoObject() { HideMove(); }
	public static void Detach() { DisableMove(); }
	public static void end() { DisableMove(); }
	public static void DestroyMoveWidget() { DisableMove(); }
}
