using UnityEngine;

// ====================================================================================================================
public class MoveWidget
{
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
		IsoMoveGridTile.Disable();
	}

	public static void TryUpdateMove()
	{
		IsoMoveArrow.TryUpdateDepth();
	}
}
