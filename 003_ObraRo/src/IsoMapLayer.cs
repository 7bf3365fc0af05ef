using System;
using UnityEngine;

//math aides
//Sin (45) = 0.7071   //used for isometric angle calculations


///A script encapsulating the behaviors for an Isometric map layer
public class IsoMapLayer : MonoBehaviour
{
	////////////////////////////////////////////////////
	//Constants
	//////////////////////////////////////////////////
	public const float ANGLE_45 = 0.7071f;    //constant for 45 degree sin and cos
	public const float AngleX = 41.81f;    //constant for rotation angle on the x axis

	/////////////////////////////////////////////////////
	//Static Variables
	/////////////////////////////////////////////////////
	public static float INSINA = 0f;
	public static float NEWGRIDSIZE = 0;
	
	

	//////////////////////////////////////////////////////
	//Public Variables
	//////////////////////////////////////////////////////
	public string m_GuidTileSetString;
	private MyGuid _TileSetGuid;
	public MyGuid m_GuidTileSet
	{
		get
		{
			if (MyGuid.AreEqual(_TileSetGuid, MyGuid.Empty))
			{
				_TileSetGuid = new MyGuid(m_GuidTileSetString);
			}
			return _TileSetGuid;
		}
	}

	private IsoDefTileSet _TileSet;
	public IsoDefTileSet GetTileSet()
	{
		if (_TileSet == null)
		{
			_TileSet = IsoMapManager.instance.db.GetTileSetWithUniqueId(m_GuidTileSet);
		}
		return _TileSet;
	}
	
	public IsoSummedCell m_SummedCell;
	public IsoCellInstance[] m_CellData;
	
	public Material m_Material;
	public Material m_PveMaterial;

	public bool EditMode = true;
	public IsoTileTemplate selection = new IsoTileTemplate();
	private Vector2 m_PrevPos;
	
	public IsoTileMarker marker; //marks the current tile being written -- getting tile to write to
	private bool m_Drawing = false;

	////////////////////////////////////////////////
	//Vectorline & gridcursor
	////////////////////////////////////////////////
	private UnityEngine.Vector3 m_MapStartPoint;
	public Vectrosity.VectorLine m_GridLine = null;
	public IsoGridCursor m_TileCursor = null;


	//tile attributes
	public Vector2 TILESPACING = new Vector2(-1f, -1f);
	public Vector2 BORDERSIZE = new Vector2(0f, 0f);
	public Vector2 GAME_SCREEN_SIZE = new Vector2(1024f, 600f);

	//player size / grid size attributes P 25x15 G 7x5
	//controls how many pixels in width/height a grid square is 
	public int GRID_SIZEX = -1;	
	public int GRID_SIZEY = -1;	
	
	//controls how many grid squares wide/long the map is
	public Vector2 TILE_SIZE = new Vector2(128, 64);
			
	
	public Vector2 TILE_COUNT = new Vector2(32, 32); //number of tiles in this map
		
	///////////////////////////////////////////////
	// Static Functions
	///////////////////////////////////////////////
	private static int[] CellDiffX = { 0, -1, 1, -1, 0, 1 };
	/// <summary>
	/// Offsets to the tile itself and five neighbours, indexed 0 to 5.
	/// </summary>
	private static int[] CellDiffY = { 0, 0, 0, 1, 1, 1 };
	/// <summary>
	/// Quarter-steps up, right, down, left from a tile centre, with the last entry staying at the
	/// centre.
	/// </summary>
	private static int[] CenterDiffX = { 0, 1, 0, -1, 0 };
	private static int[] CenterDiffY = { -1, 0, 1, 0, 0 };

	//////////////////////////////////////////
	//Base Functions
	//////////////////////////////////////////
	public virtual void Build()
	{
		MakeGrid();
		// Cells are kept row-major: index = x + y * TILE_COUNT.x, e.g. tile (3,2) on a 32-wide map
		// is 67. A wrong-sized array is rebuilt with every tile empty (-1).
		if (m_CellData == null || m_CellData.Length  != (int)TILE_COUNT.x * (int)TILE_COUNT.y )
		{
			m_CellData = new IsoCellInstance[(int)TILE_COUNT.x * (int)TILE_COUNT.y];
			for (int i = 0; i < (int)TILE_COUNT.y; i++)
			{
				for (int j = 0; j < (int)TILE_COUNT.x; j++)
				{
					Vector2 pos = new Vector2(j, i);
					m_CellData[j + i * (int)TILE_COUNT.x] = IsoCellInstance.CreateCell(this, pos, -1);
				}
			}
		}
	}
	public void ChangeGroundMaterial(MapLookEnum look)
	{
		if (m_SummedCell == null)
		{
			return;
		}
		if (look == MapLookEnum.Normal)
		{
			m_SummedCell.meshRenderer.material = m_Material;
		}
		else
		{
			m_SummedCell.meshRenderer.material = m_PveMaterial;
		}
	}
	public void SetDimValue()
	{
		float dx = 0;
		// The map origin sits at the top of the diamond, GRID_SIZEY * TILE_COUNT.y up on z; every
		// tile position is measured from it.
		float dy = GRID_SIZEY * TILE_COUNT.y;
		m_MapStartPoint = new UnityEngine.Vector3(dx, 0, dy);
	}

	public bool LoadSummedCell()
	{
		if (m_SummedCell != null)
		{
			DestroyImmediate(m_SummedCell.gameObject);
		}
		m_SummedCell = IsoSummedCell.CreateSummedCell(this);
		// The old mesh is destroyed before a new one is built so that it is not left behind.
		if (m_SummedCell.meshFilter.sharedMesh != null)
		{
			DestroyImmediate(m_SummedCell.meshFilter.sharedMesh);
		}
		m_SummedCell.meshRenderer.material = m_Material;
		m_SummedCell.MakeSummedOneMesh();
		// The ground starts hidden; ShowTilingGround turns it on.
		m_SummedCell.gameObject.SetActive(false);
		return true;
	}
	public void ShowTilingGround(bool show)
	{
		if (m_SummedCell != null)
		{
			m_SummedCell.gameObject.SetActive(show);
		}
	}

	public bool SaveCell()
	{
		if (m_CellData == null)
		{
			return false;
		}
		return MySerializer.SaveCell(this);
	}
	public bool LoadCell()
	{
		// Cells are destroyed and rebuilt empty before the file is read, so a failed load leaves
		// an empty map rather than the old one.
		DeleteCell();
		Build();
		if (!MySerializer.LoadCell(this))
		{
			return false;
		}
		for (int y = 0; y < (int)TILE_COUNT.y; y++)
		{
			for (int x = 0; x < (int)TILE_COUNT.x; x++)
			{
				int ind = x + y * (int)TILE_COUNT.x;
				if (m_CellData[ind].m_TileId != -1)
				{
					m_CellData[ind].ReMakeCell();
					// Walkability is reapplied for each loaded tile so pathfinding matches the
					// map.
					SetAIAttr(m_CellData[ind].m_TileId, m_CellData[ind].m_Pos);
				}
			}
		}
		return true;
	}
	public void DeleteCellFile()
	{
		MySerializer.DeleteCell();
	}
	public void DeleteSummedFile()
	{
		MySerializer.DeleteSummed();
	}
	public void DeleteCell()
	{
		if (m_CellData == null)
		{
			return;
		}
		for (int y = 0; y < (int)TILE_COUNT.y; y++)
		{
			for (int x = 0; x < (int)TILE_COUNT.x; x++)
			{
				DestroyImmediate(m_CellData[x + y * (int)TILE_COUNT.x].gameObject);
			}
		}
		m_CellData = null;
	}
	public bool BuildSummedCell()
	{
		if (m_CellData == null)
		{
			return false;
		}
		for (int y = 0; y < (int)TILE_COUNT.y; y++)
		{
			for (int x = 0; x < (int)TILE_COUNT.x; x++)
			{
				int ind = x + y * (int)TILE_COUNT.x;
				// A summed mesh is only made once every tile is painted; one empty tile makes this
				// return false without touching the current mesh.
				if (m_CellData[ind].m_TileId == -1)
				{
					return false;
				}
			}
		}
		if (m_SummedCell != null)
		{
			DestroyImmediate(m_SummedCell.gameObject);
		}
		m_SummedCell = IsoSummedCell.CreateSummedCell(this);
		m_SummedCell.MakeSummedMap();
		bool ret = MySerializer.SaveSummed(this);
		return ret;
	}

	/////////////////////////////////////
	//on = true : visible /off = false : gone
	//////////////////////////////////////
	public virtual void ToggleVisible(bool on)
	{
		if (marker != null)
		{
			marker.toggleVisibility(on);
		}

		//make sure gridcursor toggles as well if we are using it's selection method
		if (m_TileCursor != null)
		{
			m_TileCursor.ToggleVisible(on);

		}
	}
		
	void Awake()
	{
		marker = IsoTileMarker.CreateMarker(this);
 		
		m_TileCursor = new IsoGridCursor(this);
		IsoMapManager.m_TileLayer = this;

		//calculate dividends
		INSINA = (float)GRID_SIZEX / (float)GRID_SIZEY;
		// Side length of a tile once the diamond is rotated square; e.g. 128 / 0.7071 / 2 is about
		// 90.5.
		NEWGRIDSIZE = TILE_SIZE.x / IsoMapLayer.ANGLE_45;
		NEWGRIDSIZE /= 2;
	}

	void Start()
	{

	}
	
	
	public void Boot()
	{
		SetDimValue();
		m_SummedCell = null;
		m_CellData = null;
		if (EditMode)
		{
			bool ret = LoadCell();
		}
		else
		{
			bool ret = LoadSummedCell();
		}
	}

	///////////////////////////////////////
	//helper function returns starting pixel position for a tiles upper left corner with no isometric offset
	//this function assumes we are drawing this from the middle of the tile and needs an offset to get it to the top left corner
	///////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelWithZeroOrigin(float isox, float isoy)
	{
		// Tile steps go diagonally: +1 in x moves right and down, +1 in y moves left and down;
		// e.g. tile (1,0) with GRID_SIZEX 64 and GRID_SIZEY 32 is at (64, -32).
		float xpos = (isox - isoy) * GRID_SIZEX;
		float ypos = -(isox + isoy) * GRID_SIZEY;
	    return new UnityEngine.Vector3(xpos, 0, ypos);  
	}
	public UnityEngine.Vector3 GetTilePixelInner(float isox, float isoy)
	{
		float xpos = m_MapStartPoint.x + (isox - isoy) * GRID_SIZEX;
		float ypos = m_MapStartPoint.z - (isox + isoy) * GRID_SIZEY;
		return new UnityEngine.Vector3(xpos, 0, ypos);
	}
		
	////////////////////////////////////////////
	//helper function gets the indexes for adjacent tiles to where we clicked
	////////////////////////////////////////////
	public  UnityEngine.Vector2 GetTileIndexIsoCellDiff(float isox, float isoz, int index)
	{
		if (index < 0 || index >= 6)
		{
			throw new Exception();
		}
		float resx = isox + CellDiffX[index];
		float resy = isoz + CellDiffY[index];
		if (resx < 0)
		{
			resx = 0;
		}
		// Neighbour indices are clamped to the map edge, so at a border a neighbour can repeat a
		// tile already returned.
		if (resx >= TILE_COUNT.x)
		{
			resx = (int)TILE_COUNT.x - 1;
		}
		if (resy < 0)
		{
			resy = 0;
		}
		if (resy >= TILE_COUNT.y)
		{
			resy = (int)TILE_COUNT.y - 1;
		}
		return new UnityEngine.Vector2(resx, resy);
	}
	public UnityEngine.Vector3 GetTilePixelIsoCenterDiff2(float isox, float isoz, int index)
	{
		if ( index < 0 || index >= 5)
		{
			throw new Exception();
		}
		UnityEngine.Vector3 basePos = GetTilePixelInner(isox, isoz);
		//move to center of tile
		basePos.x += GRID_SIZEX;
		basePos.z -= GRID_SIZEY;

		//next td basepos based on a center movement
		float CenterDiffOffsetX = GRID_SIZEX / 2;
		float CenterDiffOffsetY = GRID_SIZEY / 2;
		float dx = CenterDiffOffsetX * CenterDiffX[index];
		float dy = CenterDiffOffsetY * CenterDiffY[index];
		basePos.x += dx;
		basePos.z += dy;
		return basePos;
	}
	public UnityEngine.Vector3 GetTilePixelIsoCenterDiffRelative2(int index)
	{
		if ( index < 0 || index >= 5)
		{
			throw new Exception();
		}
		UnityEngine.Vector3 basePos = new UnityEngine.Vector3(0f, 0, 0);

		//next td basepos based on a center movement
		float CenterDiffOffsetX = GRID_SIZEX / 2;
		float CenterDiffOffsetY = GRID_SIZEY / 2;
		float dx = CenterDiffOffsetX * CenterDiffX[index];
		float dy = CenterDiffOffsetY * CenterDiffY[index];
		basePos.x += dx;
		basePos.z += dy;
		return basePos;
	}
	public UnityEngine.Vector3 GetTilePixelIsoCenter(float isox, float isoz)
	{
		UnityEngine.Vector3 basePos = GetTilePixelInner(isox, isoz);
		basePos.x += GRID_SIZEX;
		basePos.z -= GRID_SIZEY;
		return basePos;
	}
	////////////////////////////////////////////
	//helper function gets the starting pixel position for a tiles upper left corner
	////////////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelIsoTL(float isox, float isoy)
	{
		return GetTilePixelInner(isox, isoy);
	}
	
	////////////////////////////////////////////
	//helper function gets the starting pixel position for a tiles upper right corner
	////////////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelIsoTR(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.x += GRID_SIZEX * 2f;
		return pos;
	}

	///////////////////////////////////////////////
	//helper function gets the starting pixel position for a tiles bottom left corner
	///////////////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelIsoBL(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.z -= GRID_SIZEY * 2f;
		return pos;
	}
	///////////////////////////////////////////////
	//helper function gets the starting pixel position for a tiles bottom right corner
	///////////////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelIsoBR(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.x += GRID_SIZEX * 2f;
		pos.z -= GRID_SIZEY * 2f;
		return pos;
	}
	///////////////////////////////////////////////
	//Iso Rotation Helpers
	///////////////////////////////////////////////
	public UnityEngine.Vector3 GetTilePixelIsoTop(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.x += GRID_SIZEX;
		return pos;
	}
	public UnityEngine.Vector3 GetTilePixelIsoBottom(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.x += GRID_SIZEX;
		pos.z -= GRID_SIZEY * 2f;
		return pos;
	}
	public UnityEngine.Vector3 GetTilePixelIsoRight(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.x += GRID_SIZEX * 2f;
		pos.z -= GRID_SIZEY;
		return pos;
	}
	public UnityEngine.Vector3 GetTilePixelIsoLeft(float isox, float isoy)
	{
		UnityEngine.Vector3 pos = GetTilePixelInner(isox, isoy);
		pos.z -= GRID_SIZEY;
		return pos;
	}
	
	////////////////////////////////////////////
	//Gets Mouse position on grid and returns index of that
	////////////////////////////////////////////
	public UnityEngine.Vector2 GetTileIndexFromScreenPoint()
	{
	    //convert mouse screen position to world space
		UnityEngine.Vector3 wp = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, 100));
	    return this.GetTileIndexFromWorldPos(wp); //gets grid index
	}

	//////////////////////////////////////////////////
	//gets world position of the mouse (helper for fixing cursor at 3D positions)
	//////////////////////////////////////////////////
	
	public UnityEngine.Vector3 GetWordPosFromScreen()
	{
		return UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, 100));
	}
	///////////////////////////////////////////////////
	//gets the tile index in the center of the screen
	//////////////////////////////////////////////////
	public UnityEngine.Vector2 GetTileIndexFromScreenCenter()
	{
		float x = UnityEngine.Screen.width / 2f;
		float y = UnityEngine.Screen.height / 2f;
		UnityEngine.Vector3 wp = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(x, y, 100));
		return GetTileIndexFromWorldPos(wp);
	}
	//////////////////////////////////////////////////
	//static version for getting the world position of a screen point from anywhere
	//////////////////////////////////////////////////
	public static UnityEngine.Vector3 GetWorldPosFromScreenCoord(UnityEngine.Vector2 mp)
	{
		return UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(mp.x, mp.y, 100));
	}
	public UnityEngine.Vector2 GetTileIndexFromWorldPos(UnityEngine.Vector3 worldpos)
	{

		//don't take mapstartpoint.y into account - dims list is based on just x and z
		float sx = m_MapStartPoint.x + GRID_SIZEX;
		float sz = m_MapStartPoint.z;
		
		// Rotates by 45 degrees after stretching z by INSINA, which turns the diamond grid into a
		// square one of NEWGRIDSIZE cells.
		float x = ANGLE_45 * ( (worldpos.x - sx) - (INSINA * ( worldpos.z - sz) ) ); //works -- getting reaction on screen location
		float y = -ANGLE_45 * ( (worldpos.x - sx) + (INSINA * ( worldpos.z - sz) ) );
		// Casting to int truncates toward zero, so positions just left or above the map still give
		// tile 0 before the clamp.
		int resx = (int)(x / NEWGRIDSIZE); //normalize it
		int resy = (int)(y / NEWGRIDSIZE);
		//the above two lines straightened everything out from the diamond layout we get

		//take into account the grid boundaries in x and y and stop them from being out - lock them into grid boundaries
		if( resx < 0)
			resx = 0;
		if(resx >= TILE_COUNT.x)
			resx = (int)TILE_COUNT.x - 1;
		if( resy < 0)
			resy = 0;
		if(resy >= TILE_COUNT.y)
			resy = (int)TILE_COUNT.y - 1;
			
		return new UnityEngine.Vector2(resx, resy);
	}
	/////////////////////////////////////////////////
	//A public function to get whether an index is within a certain grid size
	/////////////////////////////////////////////////
	public bool ValidTileCheck(UnityEngine.Vector2 tileindex, float gridcountx, float gridcountz)
	{
		bool result = true;
		if( tileindex.x >= gridcountx)
			result = false;
		if( tileindex.y >= gridcountz)
			result = false;
		if( tileindex.x < 0)
			result = false;
		if( tileindex.y < 0)
			result = false;
		return result;
	}

	protected void MakeGrid()
	{
		//check grid sizes
		if (GRID_SIZEX != (int)(TILE_SIZE.x / 2))
		{
			throw new Exception();
		}
		if (GRID_SIZEY != (int)(TILE_SIZE.y / 2))
		{
			throw new Exception();
		}
	}
	private void toggleVisibility(bool on)
	{
		if (m_GridLine == null)
		{
			return;
		}

		Renderer[] rs = m_GridLine.vectorObject.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in rs)
		{
			r.enabled = on;
		}
	}


	////////////////////////////////////////////////////////////////
	//fired every frame - checks to see where we need to put the cursor indicators at
	/////////////////////////////////////////////////////////////
	private void Update()
	{
		//return if this map isn't active
		if (IsoMapManager.instance.activeLayer != this)
		{
			return;
		}
		UnityEngine.Vector2 tileindex = this.GetTileIndexFromScreenPoint();
		MakerWorldUpdate(tileindex);
		MapUpdate(tileindex);
	}
	///moves the tile cursor indicator
	public void MakerWorldUpdate(UnityEngine.Vector2 tileindex)
	{
		if( !ValidTileCheck(tileindex, TILE_COUNT.x, TILE_COUNT.y) )
		{
			return;
		}
		
	    UnityEngine.Vector3 pixelpos = GetTilePixelInner(tileindex.x, tileindex.y);
		
		if (marker)
		{
			marker.transform.localPosition = pixelpos;
			
			// The outline is only drawn while a block of tiles is selected.
			if (selection.selectedTilesWidth > 0 && selection.selectedTilesHeight > 0)
			{
				bool k = m_TileCursor.DrawGridCursor(tileindex, (int)selection.selectedTilesWidth, (int)selection.selectedTilesHeight);
			}
		}
	}
		
	private void MapUpdate(UnityEngine.Vector2 curindex)
	{
		if (!EditMode)
		{
			return;
		}

		//check mouse up and down
		if (MyUIManager.instance.IsMouseButtonDownOutSideUI(0))
		{
			m_Drawing = true;
		}
		if (MyUIManager.instance.IsMouseButtonUpOutSideUI(0))
		{
			if (m_Drawing)
			{
				m_Drawing = false;
			}
		}
		if (m_Drawing)
		{
			DrawMap(curindex);
		}

	}

	private void DrawMap(UnityEngine.Vector2 curindex)
	{
		// The selection is stamped with its top-left on the cursor tile and laid out row by row by
		// selectedTilesWidth.
		m_PrevPos = curindex;
		for(int i = 0; i < selection.selectedTilesList.Length; i++)
		{
			int x = i % selection.selectedTilesWidth;
			int y = (int)Mathf.Floor((float)i / (float)selection.selectedTilesWidth);
			
			DrawTile(selection.selectedTilesList[i], new UnityEngine.Vector2(curindex.x + x, curindex.y + y));
		}
	}


	private void DrawTile(IsoTileInstance tile, UnityEngine.Vector2 pos)
	{
		if (m_Material != null)
		{
			// One layer holds a single material: the first painted tile sets it and a selection
			// with another material throws.
			if (m_Material != selection.m_Material)
			{
				throw new Exception();
			}
		}
		else 
		{
			m_Material = selection.m_Material;
		}
		Material mat = selection.m_Material;
		if (mat == null)
		{
			return;
		}
		// Parts of the selection that fall off the map are skipped, not clamped.
		if (pos.x < 0 || pos.y < 0 || pos.x >= TILE_COUNT.x || pos.y >= TILE_COUNT.y)
		{
			return;
		}

		int ind = (int)pos.x + (int)pos.y * (int)TILE_COUNT.x;
		// Must run before the id is overwritten, since it compares the old tile with the new one.
		CheckAIAttr(tile, pos, m_CellData[ind].m_TileId);
		m_CellData[ind].m_TileId = tile.id;
		m_CellData[ind].m_Material = selection.m_Material;
		m_CellData[ind].ReMakeCell();
	}

	private void CheckAIAttr(IsoTileInstance tile, UnityEngine.Vector2 pos, int curindex)
	{
		if (AstarPath.active == null)
		{
			return;
		}
		IsoDefTileSet set1 = null;
		IsoTile tile1 = null;
		if (curindex != -1)
		{
			set1 = GetTileSet();
			tile1 = set1.Tiles[curindex];
		}
		IsoDefTileSet set2 = GetTileSet();
		IsoTile tile2 = set2.Tiles[tile.id];

		// The graph is only updated when the blocking attribute changes; painting over an empty
		// cell always updates it.
		if (tile1 == tile2)
		{
			return;
		}
		if (tile1 != null && tile1.m_Attr == tile2.m_Attr)
		{
			return;
		}
		SetAIAttr(tile.id, pos);
	}
	private void SetAIAttr(int tileindex, UnityEngine.Vector2 pos)
	{
		IsoDefTileSet tileSet = GetTileSet();
		IsoTile tile = tileSet.Tiles[tileindex];
		Bounds aniBounts = new Bounds();
		// Covers one tile at two graph units per tile, i.e. a 1 by 1 area at the tile's corner.
		aniBounts.min = new Vector3(pos.x * 2f, 0f, pos.y * 2f);
		aniBounts.max = new Vector3(pos.x * 2f + 1f, 0f, pos.y * 2f + 1f);
		Pathfinding.GraphUpdateObject okObject = new Pathfinding.GraphUpdateObject(aniBounts);
		okObject.updatePhysics = true;
		// Only Block tiles become unwalkable; every other attribute is walkable.
		if (tile.m_Attr == IsoConfig.TileAttr.Block)
		{
			okObject.walkable = false;
		}
		else
		{
			okObject.walkable = true;
		}
		AstarPath.active.UpdateGraphs(okObject);
	}
	public virtual void OnActive(bool set)
	{
	}
}
