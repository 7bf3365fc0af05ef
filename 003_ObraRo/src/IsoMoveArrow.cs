/*
 * Shows four arrow markers around a rectangle of object-layer tiles, one at the midpoint of each
 * edge of its isometric diamond, to guide moving, placing or fence-dragging a map object. All
 * state is static. The arrows are spawned once from the "etc" pool. EnableMoveArrow, ShowArrow or
 * FenceDragBuildGuide set the base object, layer and tile offset, and later MoveArrow and
 * TryUpdateDepth calls read them. Disable hides the arrows and ends the base object's flicker;
 * Purge drops every reference so that the next enable spawns a fresh set.
 */
using UnityEngine;

public class IsoMoveArrow : MonoBehaviour
{
	//Top-Right, Bottom-Right, Bottom-Left, Top-Left
	public static GameObject[] m_MoveArrow = new GameObject[4];
	public static bool m_ArrowInit = false;
	public static IsoObject m_BaseObject = null;
	public static IsoMapLayer m_Layer = null;
	/// <summary>
	/// Tiles added on every side of the rectangle by MoveArrow. FenceDragBuildGuide sets it, and
	/// only EnableMoveArrow and ShowArrow reset it to 0, so it stays in force for later
	/// TryUpdateDepth calls.
	/// </summary>
	public static float m_fOffset = 0;
	
	public static bool m_bSelectWalls = false;
	
	/// <summary>
	/// Corners come from the widened rectangle: top is (sx, sy), right (ex, sy), bottom (ex, ey)
	/// and left (sx, ey). Each arrow sits at the midpoint of one diamond edge, at a height taken
	/// from the base object: the two top edges 0.5 below it, the two bottom edges 0.5 above.
	/// Example: an offset of 1 turns tiles (4,4)-(5,5) into (3,3)-(6,6). The offset is cast to int,
	/// so 1.7 counts as 1.
	/// </summary>
	public static void MoveArrow(int sx, int sy, int ex, int ey)
	{
		if(m_BaseObject == null)
			return;

		sx -= (int)m_fOffset;
		sy -= (int)m_fOffset;
		ex += (int)m_fOffset;
		ey += (int)m_fOffset;

		Vector3 left = m_Layer.GetTilePixelIsoLeft(sx, ey);
		Vector3 bottom = m_Layer.GetTilePixelIsoBottom(ex, ey);
		Vector3 top = m_Layer.GetTilePixelIsoTop(sx, sy);
		Vector3 right = m_Layer.GetTilePixelIsoRight(ex, sy);
		
		float y = m_BaseObject.transform.position.y;

		Vector3 tr = (top + right) / 2.0f;
		tr.y = y - 0.5f;
		m_MoveArrow[0].transform.localPosition = tr;

		Vector3 br = (bottom + right) / 2.0f;
		br.y = y + 0.5f;
		m_MoveArrow[1].transform.localPosition = br;
		
		Vector3 bl = (bottom + left) / 2.0f;
		bl.y = y + 0.5f;
		m_MoveArrow[2].transform.localPosition = bl;
		
		Vector3 tl = (top + left) / 2.0f;
		tl.y = y - 0.5f;
		m_MoveArrow[3].transform.localPosition = tl;
	}
	
	/// <summary>
	/// Re-places the arrows around the base object's current footprint unless it is being moved by
	/// selection or walls are selected. The footprint is the location plus SettingTileStart,
	/// spanning SettingTileDimension tiles; for example, location (10,12), start (0,0) and size 2x2
	/// give (10,12)-(11,13).
	/// </summary>
	public static void TryUpdateDepth()
	{
		if(m_BaseObject == null)
			return;
			
		if(m_BaseObject.m_AIO.m_MovingSelection)
			return;
		
		if(m_bSelectWalls)
			return;

		Vector2 locIndex = m_BaseObject.m_CurrentMapLocIndex;

        int posX = (int)(locIndex.x + m_BaseObject.Def.SettingTileStart.x);
        int posY = (int)(locIndex.y + m_BaseObject.Def.SettingTileStart.y);

		int endPosX = (int)(posX + m_BaseObject.Def.SettingTileDimension.x - 1);
		int endPosY = (int)(posY + m_BaseObject.Def.SettingTileDimension.y - 1);
		
		MoveArrow(posX, posY, endPosX, endPosY);
	}
	
	/// <summary>
	/// Spawns arrow i from m_MoveArrowList[i] for i = 0..3 in the "etc" pool, keeping each prefab's
	/// local rotation; the flag stays set until Purge.
	/// </summary>
	private static void ArrowInit()
	{
		m_ArrowInit = true;
		
		for(int i=0; i<4; ++i)
		{
			m_MoveArrow[i] = PoolManager.Pools["etc"].Spawn(IsoMapManager.instance.m_MoveArrowList[i], Vector3.zero, IsoMapManager.instance.m_MoveArrowList[i].transform.localRotation);
		}
	}

	/// <summary>
	/// Disable runs first so that a previously selected object stops flickering and returns to its
	/// normal color. Arrows and the range area appear only when canset is true. The base object's
	/// "Flick" coroutine starts in both cases, and Disable stops it by that same name.
	/// </summary>
	public static void EnableMoveArrow(IsoObjectLayer layer, IsoObject baseobject, Vector2 startpos, bool canset)
	{
		Disable();
		
		m_fOffset = 0;
		m_BaseObject = baseobject;
		m_Layer = layer;

		if(!m_ArrowInit)
			ArrowInit();

		if(canset)
		{
			for(int i=0; i<4; ++i)
				m_MoveArrow[i].SetActive(true);
				
			int posX = (int)(startpos.x + baseobject.Def.SettingTileStart.x);
			int posY = (int)(startpos.y + baseobject.Def.SettingTileStart.y);
			
			int endPosX = (int)(posX + baseobject.Def.SettingTileDimension.x - 1);
			int endPosY = (int)(posY + baseobject.Def.SettingTileDimension.y - 1);

			MoveArrow(posX, posY, endPosX, endPosY);
			IsoRangeArea rangeArea = IsoRangeArea.CreateRangeArea(layer, baseobject);
		}
		
		Coroutine coroutine = m_BaseObject.StartCoroutine("Flick");
	}

	public void Start()
	{
	}
	
	/// <summary>
	/// Drops the references and clears the init flag without hiding or despawning the arrows.
	/// Disable then does nothing until an enable call spawns four new arrows.
	/// </summary>
	public static void Purge()
	{
		m_ArrowInit = false;
		IsoRangeArea.Destroy();

		m_BaseObject = null;
		m_Layer = null;

		for(int i=0; i<4; ++i)
			m_MoveArrow[i] = null;
	}

	public static void Disable()
	{
		// Before the first ArrowInit, or after Purge, there are no arrows to hide, so it returns
		// at once.
		if(!m_ArrowInit)
			return;

		for(int i=0; i<4; ++i)
			m_MoveArrow[i].SetActive(false);
		
		IsoRangeArea.Destroy();

		if(m_BaseObject)
		{
			m_BaseObject.StopCoroutine("Flick");
			m_BaseObject.SetColorNormal();
		}
		
		m_BaseObject = null;
		m_Layer = null;
	}
	
	/// <summary>
	/// Takes absolute tile bounds with no footprint offset. Unlike EnableMoveArrow, it starts no
	/// flicker and creates no range area.
	/// </summary>
	public static void ShowArrow(IsoObjectLayer layer, IsoObject baseobject, Vector2 vMin, Vector2 vMax)
	{
		Disable();
		
		m_fOffset = 0;
		m_BaseObject = baseobject;
		m_Layer = layer;
		
		if(!m_ArrowInit)
			ArrowInit();
				
		for(int i=0; i<4; ++i)
			m_MoveArrow[i].SetActive(true);
		
		int posX = (int)vMin.x;
		int posY = (int)vMin.y;
		
		int endPosX = (int)vMax.x;
		int endPosY = (int)vMax.y;
		
		MoveArrow(posX, posY, endPosX, endPosY);
	}

	/// <summary>
	/// Disable hides every arrow, then only the directions flagged true are shown again. All four
	/// shown arrows sit 0.5 below the base object's height, unlike in MoveArrow. The offset stays
	/// in m_fOffset, so later MoveArrow calls keep widening the rectangle by it. With a null base
	/// object it returns after Disable with nothing shown.
	/// </summary>
	public static void FenceDragBuildGuide(IsoObjectLayer layer, IsoObject baseobject, float fOffsetTile, bool tr, bool br, bool bl, bool tl)
	{
		Disable();
		
		m_BaseObject = baseobject;
		m_Layer = layer;

		m_fOffset = fOffsetTile;
		
		if(m_BaseObject == null)
			return;
		
		if(!m_ArrowInit)
			ArrowInit();
		
		int posX = (int)(baseobject.m_CurrentMapLocIndex.x + baseobject.Def.SettingTileStart.x);
		int posY = (int)(baseobject.m_CurrentMapLocIndex.y + baseobject.Def.SettingTileStart.y);

		int endPosX = (int)(posX + baseobject.Def.SettingTileDimension.x - 1);
		int endPosY = (int)(posY + baseobject.Def.SettingTileDimension.y - 1);
		
		posX -= (int)fOffsetTile;
		posY -= (int)fOffsetTile;
		endPosX += (int)fOffsetTile;
		endPosY += (int)fOffsetTile;

		Vector3 left = m_Layer.GetTilePixelIsoLeft(posX, endPosY);
		Vector3 bottom = m_Layer.GetTilePixelIsoBottom(endPosX, endPosY);
		Vector3 top = m_Layer.GetTilePixelIsoTop(posX, posY);
		Vector3 right = m_Layer.GetTilePixelIsoRight(endPosX, posY);
		
		if(tr)
		{
			m_MoveArrow[0].SetActive(true);
			float y = m_BaseObject.transform.position.y;
			Vector3 _tr = (top + right) / 2.0f;
			_tr.y = y - 0.5f;
			m_MoveArrow[0].transform.localPosition = _tr;
		}
		
		if(br)
		{
			m_MoveArrow[1].SetActive(true);
			float y = m_BaseObject.transform.position.y;
			Vector3 _br = (bottom + right) / 2.0f;
			_br.y = y - 0.5f;
			m_MoveArrow[1].transform.localPosition = _br;
		}
		
		if(bl)
		{
			m_MoveArrow[2].SetActive(true);
			float y = m_BaseObject.transform.position.y;
			Vector3 _bl = (bottom + left) / 2.0f;
			_bl.y = y - 0.5f;
			m_MoveArrow[2].transform.localPosition = _bl;
		}
		
		if(tl)
		{
			m_MoveArrow[3].SetActive(true);
			float y = m_BaseObject.transform.position.y;
			Vector3 _tl = (top + left) / 2.0f;
			_tl.y = y - 0.5f;
			m_MoveArrow[3].transform.localPosition = _tl;
		}
	}
		
}
