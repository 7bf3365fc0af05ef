using UnityEngine;

/////////////////////////////////////////////////////////////
//this file will draw a square around an selected array of tiles
/////////////////////////////////////////////////////////////

public class IsoGridCursor
{  
	public IsoMapLayer m_isoMapLayer;				//the layer this grid is on
	public Vectrosity.VectorLine m_gridLine = null;			//object with vectrosity in it
	private bool m_bIdleMode = false;

	public Vector2 m_dragAnchor = new Vector2(0,0);	//remember where we have been so we don't update militarily	
	public int m_columns  = 1;							//how many grid squares in width we want this cursor to be
	public int m_rows = 1;	    //how many grid squares in x we want this cursor to be
	public Color m_GreenColor = new Color(1.0f/256.0f, 211.0f/256.0f, 0.0f/256.0f);
	public Color m_RedColor = new Color(213.0f/256.0f, 51.0f/256.0f, 13.0f/256.0f);

	public IsoGridCursor(IsoMapLayer layer)
	{
		m_isoMapLayer = layer;
	}

	public static Color m_GrayColor = new Color(0.5f, 0.5f, 0.5f);

	public void ChangeColorAndThickness(Color green, Color red)
	{
		m_GreenColor = green;
		m_RedColor = red;
	}
	public void SetRenderQueueOffset(int offset)
	{
		if (m_gridLine != null)
		{
			// Adds to the current queue, so calling this twice applies the offset twice.
			m_gridLine.material.renderQueue += offset;
		}
	}
	public void ToggleVisible(bool on)
	{
		if (m_gridLine == null)
		{
			return;
		}

		Renderer[] rs = m_gridLine.vectorObject.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in rs)
		{
			r.enabled = on;
		}
	}

	//////////////////////////////////////
	//checks whether the selection fits on the grid with the given padding
	//////////////////////////////////////
	public bool DrawIdleCursor(Vector2 inAnchor, int inCols, int inRows, int padding)
	{
		
		bool ret = true;
		// Same bounds test as the drawing methods but inset by padding tiles; e.g. 32 tiles,
		// padding 1, anchor 28 and 3 columns gives 30, which is below 31 and so fits. Nothing is
		// drawn.
		if( (inAnchor.x < padding) || (inAnchor.y < padding))
			return false;

		///verify the bottom right corner is on the grid
		float bc = (inAnchor.x + inCols) - 1;
		if(bc >= (m_isoMapLayer.TILE_COUNT.x - padding))
			return false;
		float br = (inAnchor.y + inRows) - 1;
		if( br >= (m_isoMapLayer.TILE_COUNT.y - padding))
			return false;
		return ret;

	}

	////////////////////////////////////////////////
	//destroys draw cursor
	////////////////////////////////////////////////
	public void DestroyCursor()
	{
		if (m_gridLine != null)
		{
			Vectrosity.VectorLine.Destroy(ref m_gridLine);
			m_gridLine = null;
		}
		// Resetting the anchor lets the next draw at the old spot rebuild instead of hitting the
		// unchanged-check.
		m_dragAnchor = new Vector2(0,0);
	}
	//////////////////////////////////////
	//draws grid cursor in green and red and handles if only part of the cursor fits on the map
	//////////////////////////////////////
	public bool DrawGridCursor(Vector2 inAnchor, int inCols, int inRows)
	{
		// Zero width or height means no selection: any line is removed and the call counts as
		// valid.
		if(inCols == 0 || inRows == 0)
		{
			if (m_gridLine != null)
			{
				Vectrosity.VectorLine.Destroy(ref m_gridLine);
				m_gridLine = null;
			}
			return true;
		}
		// Skips the rebuild while a line exists and the block has not moved or resized; a cursor
		// drawn by the Color overload is not redrawn here until one of these changes.
		if(m_gridLine != null && m_dragAnchor == inAnchor && m_columns == inCols && m_rows == inRows)
		{
			return true;
		}
		bool ret = true;
		m_dragAnchor = inAnchor;
		m_columns = inCols;
		m_rows = inRows;
		///check left side
		if( (m_dragAnchor.x < 0) || (m_dragAnchor.y < 0))
			ret = false;
		///check bottom right
		float bc = (m_dragAnchor.x + m_columns) - 1;
		// Overhang past the far edge is clipped to the last tile so the outline still hugs the
		// part on the map, but the result turns red.
		if(bc >= m_isoMapLayer.TILE_COUNT.x)
		{
			bc = (m_isoMapLayer.TILE_COUNT.x) - 1;
			ret = false;
		}
		float br = (m_dragAnchor.y + m_rows) - 1;
		if( br >= m_isoMapLayer.TILE_COUNT.y)
		{
			br = (m_isoMapLayer.TILE_COUNT.y) - 1;
			ret = false;
		}
		//destroy old one since we don't reread the points when we redisplay it

		if (m_gridLine != null)
		{
			Vectrosity.VectorLine.Destroy(ref m_gridLine);
			m_gridLine = null;
		}
		if (m_gridLine == null)
		{
			// The outline is drawn as four separate segments (pairs of points: top-right,
			// right-bottom, bottom-left, left-top), so each shared corner appears twice.
			Vector3[] lineSegments = new Vector3[8];
			lineSegments[0] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x,m_dragAnchor.y);
			lineSegments[1] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[2] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[3] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[4] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[5] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[6] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[7] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x, m_dragAnchor.y);

			// All corners are flattened onto the object layer height so the outline sits at one
			// level above the ground.
			for(int i = 0; i < 8; i++)
				lineSegments[i].y = IsoMapManager.instance.m_IsoObjectManager.CalculateIsoPositionY(IsoMapManager.m_ObjectLayer);
			
			m_gridLine = new Vectrosity.VectorLine("TileCursor", lineSegments, null, 2.0f);
			
			if(ret == true)  			
				m_gridLine.SetColor(m_GreenColor); 
			else  
				m_gridLine.SetColor(m_RedColor);  

			string log = "gridcursor renderqueue: " + m_gridLine.material.renderQueue;
			m_gridLine.Draw3D();
		}
		return ret;
	}

	//////////////////////////////////////
	//draws grid cursor in green and red and handles if only part of the cursor fits on the map
	//////////////////////////////////////
	public bool DrawGridCursor(bool valid, Vector2 inAnchor, int inCols, int inRows)
	{
		if(inCols == 0 || inRows == 0)
		{
			if (m_gridLine != null)
			{
				Vectrosity.VectorLine.Destroy(ref m_gridLine);
				m_gridLine = null;
			}
			return true;
		}
		// Also redraws when only the validity flag flips, so the colour can change without the
		// cursor moving.
		if(m_gridLine != null && m_dragAnchor == inAnchor && m_columns == inCols && m_rows == inRows && m_bIdleMode == valid)
		{
			return true;
		}
		bool ret = true;
		m_dragAnchor = inAnchor;
		m_bIdleMode = valid;
		m_columns = inCols;
		m_rows = inRows;
		///check left side
		if( (m_dragAnchor.x < 0) || (m_dragAnchor.y < 0))
			ret = false;
		///check bottom right
		float bc = (m_dragAnchor.x + m_columns) - 1;
		if(bc >= m_isoMapLayer.TILE_COUNT.x)
		{
			bc = (m_isoMapLayer.TILE_COUNT.x) - 1;
			ret = false;
		}
		float br = (m_dragAnchor.y + m_rows) - 1;
		if( br >= m_isoMapLayer.TILE_COUNT.y)
		{
			br = (m_isoMapLayer.TILE_COUNT.y) - 1;
			ret = false;
		}
		//destroy old one since we don't reread the points when we redisplay it

		if (m_gridLine != null)
		{
			Vectrosity.VectorLine.Destroy(ref m_gridLine);
			m_gridLine = null;
		}
		if (m_gridLine == null)
		{
			Vector3[] lineSegments = new Vector3[8];
			lineSegments[0] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x,m_dragAnchor.y);
			lineSegments[1] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[2] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[3] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[4] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[5] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[6] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[7] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x, m_dragAnchor.y);
			
			for(int i = 0; i < 8; i++)
				lineSegments[i].y = IsoMapManager.instance.m_IsoObjectManager.CalculateIsoPositionY(IsoMapManager.m_ObjectLayer);

			m_gridLine = new Vectrosity.VectorLine("TileCursor", lineSegments, null, 2.0f);
			
			// Here the colour follows the caller's flag, while the returned value still reports
			// whether the block fits on the map.
			if(valid == true)  			
				m_gridLine.SetColor(m_GreenColor); 
			else  
				m_gridLine.SetColor(m_RedColor);  
	
			m_gridLine.Draw3D();
		}
		return ret;
	}
	//////////////////////////////////////
	//draws grid cursor in the given color and handles if only part of the cursor fits on the map
	//////////////////////////////////////
	public bool DrawGridCursor(Color transparent, Vector2 inAnchor, int inCols, int inRows)
	{
		if(inCols == 0 || inRows == 0)
		{
			if (m_gridLine != null)
			{
				Vectrosity.VectorLine.Destroy(ref m_gridLine);
				m_gridLine = null;
			}
			return true;
		}
		if(m_gridLine != null && m_dragAnchor == inAnchor && m_columns == inCols && m_rows == inRows)
		{
			return true;
		}
		bool ret = true;
		m_dragAnchor = inAnchor;
		m_columns = inCols;
		m_rows = inRows;
		///check left side
		if( (m_dragAnchor.x < 0) || (m_dragAnchor.y < 0))
			ret = false;
		///check bottom right
		float bc = (m_dragAnchor.x + m_columns) - 1;
		if(bc >= m_isoMapLayer.TILE_COUNT.x)
		{
			bc = (m_isoMapLayer.TILE_COUNT.x) - 1;
			ret = false;
		}
		float br = (m_dragAnchor.y + m_rows) - 1;
		if( br >= m_isoMapLayer.TILE_COUNT.y)
		{
			br = (m_isoMapLayer.TILE_COUNT.y) - 1;
			ret = false;
		}
		//destroy old one since we don't reread the points when we redisplay it
		if (m_gridLine != null)
		{
			Vectrosity.VectorLine.Destroy(ref m_gridLine);
			m_gridLine = null;
		}
		if (m_gridLine == null)
		{
			Vector3[] lineSegments = new Vector3[8];
			lineSegments[0] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x,m_dragAnchor.y);
			lineSegments[1] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[2] = m_isoMapLayer.GetTilePixelIsoRight(bc, m_dragAnchor.y);
			lineSegments[3] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[4] = m_isoMapLayer.GetTilePixelIsoBottom(bc, br);
			lineSegments[5] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[6] = m_isoMapLayer.GetTilePixelIsoLeft(m_dragAnchor.x, br);
			lineSegments[7] = m_isoMapLayer.GetTilePixelIsoTop(m_dragAnchor.x, m_dragAnchor.y);

			for(int i = 0; i < 8; i++)
				lineSegments[i].y = IsoMapManager.instance.m_IsoObjectManager.CalculateIsoPositionY(IsoMapManager.m_ObjectLayer);

			m_gridLine = new Vectrosity.VectorLine("TileCursor", lineSegments, null, 2.0f);		
			m_gridLine.SetColor(transparent);
			m_gridLine.Draw3D();
		}
		return ret;
	}	

	// The colour that draws the blocking grid invisible while it still follows the cursor.
	public static Color dime = new Color(0f, 0f, 0f, 0f);

	// Cursor placement under the name the object cursor uses.
	public bool SetGridFromTileIndex(Vector2 inAnchor, int inCols, int inRows) { return DrawGridCursor(inAnchor, inCols, inRows); }
	public bool SetGridFromTileIndex(Vector2 inAnchor, int inCols, int inRows, int padding) { return DrawIdleCursor(inAnchor, inCols, inRows, padding); }
	public bool SetGridFromTileIndex(bool valid, Vector2 inAnchor, int inCols, int inRows) { return DrawGridCursor(valid, inAnchor, inCols, inRows); }
	public bool SetGridFromTileIndex(Color color, Vector2 inAnchor, int inCols, int inRows) { return DrawGridCursor(color, inAnchor, inCols, inRows); }
}
