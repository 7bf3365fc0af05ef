/*
 * Draws a flat colored grid under an object being placed or moved, marking its footprint on the
 * object layer in one color where it can be set and another where it cannot. A single instance is
 * kept in m_Current. The static enable methods reuse it when the footprint size is unchanged;
 * otherwise they destroy it and build a new GameObject with a generated mesh. CreateMesh builds
 * the quads. Move or MoveMinMax then reposition the grid, the move arrows and, for Move, the range
 * area, changing the material color only when the placeable state flips.
 */
using UnityEngine;

//------------------------------------------------------------------//
public class IsoMoveGridTile : MonoBehaviour
//------------------------------------------------------------------//
{

    public MeshRenderer meshRenderer;
    public MeshFilter meshFilter;

	private IsoObjectLayer				m_Layer;
	public static IsoMoveGridTile		m_Current = null;

	private Color	EnableColor		= new Color(	1.0f / 256.0f,	211.0f / 256.0f,	0.0f / 256.0f, 1.0f );
	private Color	DisableColor	= new Color(	213.0f / 256.0f,	51.0f / 256.0f,		13.0f / 256.0f, 1.0f );

	/// <summary>
	/// Last placeable state applied to the material color; Move and MoveMinMax compare against it
	/// to skip redundant color writes.
	/// </summary>
	private bool			m_SetEnable;

	/// <summary>
	/// Footprint size from the last Move or MoveMinMax. CreateMesh does not set it, so SameDim can
	/// match only after one of those has run.
	/// </summary>
	private int	m_XSize = 0;
	private int	m_YSize = 0;
	
	/// <summary>
	/// Inclusive tile bounds that CreateMesh uses in place of the object's footprint while
	/// MoveWidget.m_IsMultiMove is set.
	/// </summary>
	[System.NonSerialized]
	public Vector2	m_vMin	= Vector2.zero;
	[System.NonSerialized]
	public Vector2	m_vMax	= Vector2.zero;

	private bool SameDim( IsoObject baseobject )
	{
		int x = (int)baseobject.Def.SettingTileDimension.x;
		int y = (int)baseobject.Def.SettingTileDimension.y;

		if( x == m_XSize && y == m_YSize )
		{
			return true;
		}

		return false;
	}

	//------------------------------------------------------------------//
	public static void EnableMoveGridTileForMultiObj( IsoObjectLayer layer, IsoObject baseobject, Vector2 vMin, Vector2 vMax, bool bCanSet )
	//------------------------------------------------------------------//
	{
		// Always rebuilds for a multi-object selection. vMin and vMax are stored before CreateMesh
		// because that method reads them in multi-move mode.
		if( m_Current )
		{
			// delete before move to other tile
			m_Current.Destroy();
			m_Current = null;
		}


		// The grid lives under the layer's transform with unit scale and zero local rotation, so
		// mesh coordinates are in the layer's space.
		GameObject baseobj = new GameObject("IsoMoveTile");
		
		baseobj.transform.parent		= layer.transform;
		baseobj.transform.localScale	= new Vector3( 1.0f, 1.0f, 1.0f );
		
		Quaternion q					= baseobj.transform.localRotation;
		q.eulerAngles					= new Vector3( 0.0f, 0.0f, 0.0f );
		baseobj.transform.localRotation = q;
		
		IsoMoveGridTile i				= baseobj.AddComponent<IsoMoveGridTile>();
		i.meshRenderer					= baseobj.AddComponent<MeshRenderer>();
		i.meshFilter					= baseobj.AddComponent<MeshFilter>();
		
		i.m_Layer						= layer;
		
		i.m_vMin						= vMin;
		i.m_vMax						= vMax;

		i.CreateMesh( baseobject, bCanSet );
		
		m_Current = i;
		m_Current.m_Layer = layer;
		m_Current.MoveMinMax( vMin, vMax, bCanSet );
		
		m_Current.toggleVisibility(true);
	}

	//------------------------------------------------------------------//
	public static void EnableMoveGridTile( IsoObjectLayer layer, IsoObject baseobject, Vector2 startpos, bool canset )
	//------------------------------------------------------------------//
	{
		if( m_Current )
		{
			// For a same-size footprint the existing mesh is kept and only its position, arrows,
			// range area and color are updated.
			if( m_Current.SameDim( baseobject ) )
			{
				m_Current.Move( baseobject, startpos, canset );
				m_Current.toggleVisibility(true);
				return;
			}
			else
			{
				// delete before move to other tile
				m_Current.Destroy();
				m_Current = null;
			}
		}

		GameObject baseobj = new GameObject("IsoMoveTile");

		baseobj.transform.parent		= layer.transform;
		baseobj.transform.localScale	= new Vector3( 1.0f, 1.0f, 1.0f );
		
		Quaternion q					= baseobj.transform.localRotation;
		q.eulerAngles					= new Vector3( 0.0f, 0.0f, 0.0f );
		baseobj.transform.localRotation = q;
		
		IsoMoveGridTile i				= baseobj.AddComponent<IsoMoveGridTile>();
		i.meshRenderer					= baseobj.AddComponent<MeshRenderer>();
		i.meshFilter					= baseobj.AddComponent<MeshFilter>();

		i.m_Layer						= layer;

		i.CreateMesh( baseobject, canset );

		m_Current						= i;
		m_Current.m_Layer				= layer;
		// CreateMesh has built the quads and set the color; Move then sets the position, cached
		// size, range area and arrows.
		m_Current.Move( baseobject, startpos, canset );
		
		m_Current.toggleVisibility(true);
	}
	//------------------------------------------------------------------//
	public void Start()
	{
	}

	/// <summary>
	/// Hides the grid only; the mesh and m_Current stay, so the next same-size enable can reuse
	/// them.
	/// </summary>
	public static void Disable()
	{
		if( m_Current )
		{
			m_Current.toggleVisibility(false);
		}
	}

	/// <summary>
	/// Forgets the instance without destroying its GameObject or mesh.
	/// </summary>
	public static void Purge()
	{
        m_Current = null;
	}

    //------------------------------------------------------------------//
    public void Destroy()
	//------------------------------------------------------------------//
    {
        // Expects to be called on the current instance, and throws if m_Current is already null.
        // The generated mesh is destroyed explicitly, since a Mesh created with new is not freed
        // along with the GameObject.
        if (m_Current == null)
        {
            throw new System.Exception();
        }

        if (meshFilter != null)
        {
            if (meshFilter.sharedMesh != null)
            {
                DestroyImmediate(meshFilter.sharedMesh);
            }
        }

        DestroyImmediate(this.gameObject);
        m_Current = null;
    }

    //------------------------------------------------------------------//
    public void toggleVisibility(bool on)
	//------------------------------------------------------------------//
	{
		// Switches every renderer on this object and its children, including the MeshRenderer
		// added at creation.
		Renderer[] rs = this.gameObject.GetComponentsInChildren<Renderer>();

         foreach (Renderer r in rs)
         {
             r.enabled = on;
         }
	}

	//------------------------------------------------------------------//
	public void CreateMesh( IsoObject baseobject, bool canset )
	//------------------------------------------------------------------//
	{
		// Without m_MoveGridTile no mesh is built and no position is set, though m_SetEnable is
		// already updated.
		m_SetEnable = canset;
		Material	material	= IsoMapManager.instance.m_MoveGridTile;

		if (material == null)
		{
			return;
		}

		// if we already have a mesh, delete it
		if( meshFilter.sharedMesh != null )
		{
			DestroyImmediate( meshFilter.sharedMesh );
		}

		meshRenderer.material = material;
		
		Mesh m = new Mesh();

		// Footprint in object-layer tiles: the location plus SettingTileStart, spanning
		// SettingTileDimension; in multi-move mode the stored bounds replace it.
		int posX = (int)(baseobject.m_CurrentMapLocIndex.x + baseobject.Def.SettingTileStart.x);
		int posY = (int)(baseobject.m_CurrentMapLocIndex.y + baseobject.Def.SettingTileStart.y);
		int endPosX = (int)(posX + baseobject.Def.SettingTileDimension.x - 1);
		int endPosY = (int)(posY + baseobject.Def.SettingTileDimension.y - 1);

		if(MoveWidget.m_IsMultiMove)
		{
			posX = (int)m_vMin.x;
			posY = (int)m_vMin.y;
			endPosX = (int)m_vMax.x;
			endPosY = (int)m_vMax.y;
		}

		IsoMoveArrow.MoveArrow(posX, posY, endPosX, endPosY);

		// One quad covers 2x2 object tiles, so the inclusive width and height are halved with
		// integer division. A 4x6 footprint gives 2x3 = 6 quads: 24 vertices, 36 triangle indices
		// and 24 UVs. An odd side such as 5 gives 2.
		int ixWidth = endPosX - posX + 1;
		int iyHeight = endPosY - posY + 1;
		
		ixWidth = ixWidth / 2;
		iyHeight = iyHeight / 2;
		
		int num = ixWidth * iyHeight;
		// vertices per tile
		Vector3[] newVertices = new Vector3[4 * num];
		
		// indices per tile
		int[] newTriangles    = new int[6 * num];
		
		Vector2[] newUV       = new Vector2[4 * num];
		
		// per uv
		float u0              = 0.0f;
		float v0              = 0.0f;
		float u1              = 1.0f;
		float v1              = 1.0f;
		
		Color color;
		
		// Reading material on a renderer gives that renderer its own material instance, so the
		// shared m_MoveGridTile asset keeps its color.
		if( canset )
		{
			color = EnableColor;
			meshRenderer.material.color = color;
		}
		else
		{
			color = DisableColor;
			meshRenderer.material.color = color;
		}
		
		int IsoMoveTileHeight = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);

		for (int j = 0; j < iyHeight; j++)
		{
			for (int i = 0; i < ixWidth; i++)
			{
				int index = i + j * ixWidth;
				// Each quad starts at the zero-origin pixel of its first object tile, stepping two
				// tiles at a time, truncated to whole units.
				Vector3 pos = IsoMapManager.m_ObjectLayer.GetTilePixelWithZeroOrigin(i * 2, j * 2);
				
				int startX = (int)pos.x;
				int startY = (int)pos.z;
				
				int triStartIndexBuffer     = index * 6;
				int triStartIndexVertices   = index * 4;
				
				// (bl, br, tr) and (bl, tr, tl)
				newTriangles[triStartIndexBuffer + 0] = 0 + triStartIndexVertices;
				newTriangles[triStartIndexBuffer + 1] = 1 + triStartIndexVertices;
				newTriangles[triStartIndexBuffer + 2] = 2 + triStartIndexVertices;
				newTriangles[triStartIndexBuffer + 3] = 0 + triStartIndexVertices;
				newTriangles[triStartIndexBuffer + 4] = 2 + triStartIndexVertices;
				newTriangles[triStartIndexBuffer + 5] = 3 + triStartIndexVertices;
				
				// Top-Right는 0, 0 Width는 왼쪽 상단에서 - 되야하고 Height는 + 되야 한다.
				newVertices[triStartIndexVertices + 3] = new Vector3( 0 + startX,                                         0.0f, -1 - IsoMapManager.m_ObjectLayer.TILE_SIZE.y * 2.0f + startY );        //left
				// From its origin each quad extends TILE_SIZE.x*2+1 along x and TILE_SIZE.y*2+1
				// down z; for example, a 10x5 tile size gives 21 by 11 units.
				newVertices[triStartIndexVertices + 2] = new Vector3( IsoMapManager.m_ObjectLayer.TILE_SIZE.x * 2.0f + startX + 1, 0.0f, -1 - IsoMapManager.m_ObjectLayer.TILE_SIZE.y * 2.0f + startY );        //bottom
				newVertices[triStartIndexVertices + 0] = new Vector3( 0 + startX,                           0.0f, 0   + startY );        //top
				newVertices[triStartIndexVertices + 1] = new Vector3( IsoMapManager.m_ObjectLayer.TILE_SIZE.x * 2.0f + startX + 1, 0.0f, 0   + startY );        //right
				
				// Each quad shows the whole texture: vertex 0 gets UV (0,1), vertex 1 (1,1),
				// vertex 2 (1,0) and vertex 3 (0,0).
				newUV[triStartIndexVertices + 0] = new Vector2(u0, v1);
				newUV[triStartIndexVertices + 1] = new Vector2(u1, v1);
				newUV[triStartIndexVertices + 2] = new Vector2(u1, v0);
				newUV[triStartIndexVertices + 3] = new Vector2(u0, v0);

			}
		}
		
		m.vertices  = newVertices;
		m.triangles = newTriangles;
		m.uv        = newUV;
		
		m.RecalculateNormals();
		
		// This mesh is what Destroy and the next CreateMesh free through sharedMesh.
		meshFilter.mesh = m;

		// Anchored at the isometric left point of tile (posX-1, posY), with y replaced by the
		// layer height; Move and MoveMinMax use the same anchor, so rebuilding and moving line up.
		Vector3 pixel = m_Layer.GetTilePixelIsoLeft( posX-1f, posY );
		
		pixel.y = IsoMoveTileHeight;		
		this.transform.localPosition = pixel;
	}

	//------------------------------------------------------------------//
	public void MoveArrowOnly( IsoObject baseobject, Vector2 tileindex )
	//------------------------------------------------------------------//
	{
		// Repositions only the arrows for the footprint at tileindex; the grid stays where it is.
		int posX = (int)(tileindex.x + baseobject.Def.SettingTileStart.x);
		int posY = (int)(tileindex.y + baseobject.Def.SettingTileStart.y);
		int endPosX = (int)(posX + baseobject.Def.SettingTileDimension.x - 1);
		int endPosY = (int)(posY + baseobject.Def.SettingTileDimension.y - 1);
		
		IsoMoveArrow.MoveArrow(posX, posY, endPosX, endPosY);		
	}

	//------------------------------------------------------------------//
	public void MoveMinMax( Vector2 vMin, Vector2 vMax, bool bCanSet )
	//------------------------------------------------------------------//
	{
		// Bounds are inclusive: vMin (4,6) and vMax (7,9) give a cached size of 4x4. The color is
		// rewritten only when bCanSet differs from the last applied state.
		Material	material	= IsoMapManager.instance.m_MoveGridTile;
		int posX = (int)vMin.x;
		int posY = (int)vMin.y;
		int endPosX = (int)vMax.x;
		int endPosY = (int)vMax.y;
		
		int IsoMoveTileHeight = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);
		
		Vector3 pixel = m_Layer.GetTilePixelIsoLeft( posX-1f, posY );
		pixel.y = IsoMoveTileHeight;
		this.transform.localPosition = pixel;
		
		int ixWidth = endPosX - posX + 1;
		int iyHeight = endPosY - posY + 1;
		
		m_XSize = ixWidth;
		m_YSize = iyHeight;

		if( bCanSet == m_SetEnable )
		{
			return;
		}

		m_SetEnable = bCanSet;
		
		Color color;
		if( bCanSet )
		{
			color = EnableColor;
			meshRenderer.material.color = color;
		}
		else
		{
			color = DisableColor;
			meshRenderer.material.color = color;
		}		
	}

	//------------------------------------------------------------------//
	public void Move( IsoObject baseobject, Vector2 tileindex, bool canset )
	//------------------------------------------------------------------//
	{
		// In multi-move mode this returns at once, leaving the position, size, range area and
		// arrows unchanged.
		if(MoveWidget.m_IsMultiMove)
			return;
		
		Material	material	= IsoMapManager.instance.m_MoveGridTile;
		// Uses the same footprint and anchor as CreateMesh, so a grid built for one object can
		// slide to another location of equal size.
		int posX = (int)(tileindex.x + baseobject.Def.SettingTileStart.x);
		int posY = (int)(tileindex.y + baseobject.Def.SettingTileStart.y);
		int endPosX = (int)(posX + baseobject.Def.SettingTileDimension.x - 1);
		int endPosY = (int)(posY + baseobject.Def.SettingTileDimension.y - 1);

		int IsoMoveTileHeight = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);

		Vector3 pixel = m_Layer.GetTilePixelIsoLeft( posX-1f, posY );
		pixel.y = IsoMoveTileHeight;
		this.transform.localPosition = pixel;

		int ixWidth = endPosX - posX + 1;
		int iyHeight = endPosY - posY + 1;

		m_XSize = ixWidth;
		m_YSize = iyHeight;

		// The range area follows the center of tileindex itself, not the footprint start shifted
		// by SettingTileStart.
		IsoRangeArea.Move(m_Layer.GetTilePixelIsoCenter(tileindex.x, tileindex.y));

		IsoMoveArrow.MoveArrow(posX, posY, endPosX, endPosY);

		// Skips the material write when the placeable state is unchanged.
		if( canset == m_SetEnable )
		{
			return;
		}
		
		m_SetEnable = canset;
		Color color;
		
		if( canset )
		{
			color = EnableColor;
			meshRenderer.material.color = color;
		}		
		else
		{
			color = DisableColor;
			meshRenderer.material.color = color;
		}
	}		
}
