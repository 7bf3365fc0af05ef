/*
 * A pooled Unity component that places one object on the isometric tile grid and keeps its
 * footprint in step with the grid cells, the A* pathfinding graph and ground tiles. Its definition
 * (footprint offsets and sizes) is looked up lazily by GUID string, and flipping replaces it with
 * a copy whose x and y are swapped. SetCurrentObjectLoc turns a world position into a tile index
 * and the block and setting rectangles. RemoveCurrentStatic, ReleaseOldPosBit, TryPathBlockRemove
 * and DestroyMe later walk those rectangles to clear cell flags and reopen walkability. Pool spawn
 * and despawn callbacks reset per-instance state, and the remaining methods drive selection
 * tweens, sprite colour effects, jump scaling and shot-point data.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using Pathfinding;

[Serializable]
public class IsoObject : MonoBehaviour
{
	[System.NonSerialized]
	public bool m_bNeedReset = false;

	/// <summary>
	/// The only key used to fetch the definition from the object layer's set; both flip methods
	/// read it again so they start from the unflipped set entry.
	/// </summary>
	public string m_GuidObjectDefString;

	[System.NonSerialized]
	private IsoDefObject _Def;
	/// <summary>
	/// Resolves on first read by parsing m_GuidObjectDefString and indexing the current layer's
	/// object set, then caches the result in _Def. Reset clears the cache, so the next read after a
	/// pool respawn looks it up again. A flipped copy stored in _Def is returned until then.
	/// </summary>
	public IsoDefObject Def
	{
		get
		{
			if( _Def == null )
			{
				IsoDefObjectSet objdef = IsoMapManager.m_ObjectLayer.GetObjectSet();
				MyGuid guid = new MyGuid( m_GuidObjectDefString );
				_Def = objdef[ guid ];
			}
			return _Def;
		}


		set
		{
			_Def = value;
		}
	}


	/// <summary>
	/// Cleared by Reset, and by DestroyMe after it has been used to remove the object from the
	/// object manager and the form manager.
	/// </summary>
	[System.NonSerialized]
	public ulong m_UniqueId = 0;

	/// <summary>
	/// Tracks whether _Def holds the flipped copy; SetFlipBlockDefAndApply returns early when asked
	/// for the state it already has.
	/// </summary>
	bool m_Flip = false;
	[System.NonSerialized]
	public AIObject m_AIO;
	/// <summary>
	/// Chooses the static branch in RemoveCurrentStatic, ReleaseOldPosBit and DestroyMe (footprint
	/// cells, path graph, pool "s") over the moving-object branch (one cell, pool "d").
	/// </summary>
	bool StaticFlag = false;
	[System.NonSerialized]
	public bool m_BuildProxy = false;
	[System.NonSerialized]
	public bool m_ProxyState = false;
	[System.NonSerialized]
	public BetterList< IsoObject > m_SortList = new BetterList< IsoObject >();
	[System.NonSerialized]
	public BetterList< IsoObject > m_SortDynamicList = new BetterList< IsoObject >();
	/// <summary>
	/// Blocking rectangle in tile indices, inclusive at both ends; written by SetCurrentObjectLoc
	/// and read by DestroyMe and TryPathBlockRemove.
	/// </summary>
	[System.NonSerialized]
	public int m_BlockMinX;
	[System.NonSerialized]
	public int m_BlockMinY;
	[System.NonSerialized]
	public int m_BlockMaxX;
	[System.NonSerialized]
	public int m_BlockMaxY;
	/// <summary>
	/// Setting rectangle in tile indices, inclusive at both ends; GetSettingCenter averages it.
	/// </summary>
	[System.NonSerialized]
	public int m_SetMinX;
	[System.NonSerialized]
	public int m_SetMinY;
	[System.NonSerialized]
	public int m_SetMaxX;
	[System.NonSerialized]
	public int m_SetMaxY;
	/// <summary>
	/// Equal to the block max when the blocking dimension exceeds 1; otherwise one tile past the
	/// min, so a one-tile object still spans a depth of one tile.
	/// </summary>
	[System.NonSerialized]
	public int m_DepthMaxX;
	[System.NonSerialized]
	public int m_DepthMaxY;

	/// <summary>
	/// (-1,-1,-1) and (-1,-1) mean "not placed yet". SetCurrentObjectLoc relies on the -1 index to
	/// add a moving object to its first cell, and Reset restores these values.
	/// </summary>
	[System.NonSerialized]
	public Vector3 m_CurrentMapLoc = new Vector3( -1, -1, -1 );
	[System.NonSerialized]
	public Vector2 m_CurrentMapLocIndex = new Vector2( -1, -1 );
	/// <summary>
	/// Latch that limits TryPathBlockRemove to one graph update until Reset.
	/// </summary>
	[System.NonSerialized]
	private bool m_PathBlockRemove = false;
	[System.NonSerialized]
	public bool m_SortVisit = false;

	[System.NonSerialized]
	public IsoObject m_NearStatic;
	[System.NonSerialized]
	public IsoObject m_NearDynamic;
	/// <summary>
	/// Set once ReleaseOldPosBit has freed the old footprint. MoveStatic skips releasing while it
	/// is true and clears it after registering the new position.
	/// </summary>
	[System.NonSerialized]
	public bool m_bReleasedPosBit;
	[System.NonSerialized]
	public float m_fDepthOffset;

	[System.NonSerialized]
	public bool m_RenderObjectEnable;
	[System.NonSerialized]
	public Texture2D _preview;

	/// <summary>
	/// Replaces the cached definition with a flipped copy whose setting and blocking start and
	/// dimension have x and y swapped, without touching grid cells. For example, a blocking size of
	/// (3,1) starting at (0,2) becomes size (1,3) starting at (2,0). Only m_Flip and _Def change.
	/// </summary>
	public void SetJustFlippingBlockDef( )
	{
		m_Flip = true;
		IsoDefObjectSet objdef = IsoMapManager.m_ObjectLayer.GetObjectSet();
		MyGuid guid = new MyGuid( m_GuidObjectDefString );
		IsoDefObject o = objdef[ guid ];
		IsoDefObject flip_o = o.Flip();
		// The swapped values are read from the set entry o, not from flip_o, so these fields end
		// up as the transposed source values whatever Flip() left in them.
		flip_o.SettingTileStart.x = o.SettingTileStart.y;
		flip_o.SettingTileStart.y = o.SettingTileStart.x;
		flip_o.SettingTileDimension.x = o.SettingTileDimension.y;
		flip_o.SettingTileDimension.y = o.SettingTileDimension.x;
		flip_o.BlockingTileStart.x = o.BlockingTileStart.y;
		flip_o.BlockingTileStart.y = o.BlockingTileStart.x;
		flip_o.BlockingTileDimension.x = o.BlockingTileDimension.y;
		flip_o.BlockingTileDimension.y = o.BlockingTileDimension.x;
		_Def = flip_o;
	}

	/// <summary>
	/// Changes the flip state and re-registers the footprint at the same tile index. It first
	/// clears the old static footprint and ground, then swaps _Def and registers again. That order
	/// matters because RemoveCurrentStatic reads Def to find the rectangle to clear. Nothing
	/// happens when the requested state equals the current one.
	/// </summary>
	public void SetFlipBlockDefAndApply( bool f,bool buildnow )
	{
		if( m_Flip == f )
		{
			return;
		}

		m_Flip = f;
		// Ground tiling is always requested when re-registering here, and the graph update is not
		// flushed (setnow is false).
		bool tileground = true;
		if( m_Flip == true )
		{
			// remove myself
			RemoveCurrentStatic();

			// move
			IsoDefObjectSet objdef = IsoMapManager.m_ObjectLayer.GetObjectSet();
			MyGuid guid = new MyGuid( m_GuidObjectDefString );
			IsoDefObject o = objdef[ guid ];
			IsoDefObject flip_o = o.Flip();
			flip_o.SettingTileStart.x = o.SettingTileStart.y;
			flip_o.SettingTileStart.y = o.SettingTileStart.x;
			flip_o.SettingTileDimension.x = o.SettingTileDimension.y;
			flip_o.SettingTileDimension.y = o.SettingTileDimension.x;
			flip_o.BlockingTileStart.x = o.BlockingTileStart.y;
			flip_o.BlockingTileStart.y = o.BlockingTileStart.x;
			flip_o.BlockingTileDimension.x = o.BlockingTileDimension.y;
			flip_o.BlockingTileDimension.y = o.BlockingTileDimension.x;
			_Def = flip_o;

			GroundManager.instance.RemoveGround( this );
			IsoMapManager.m_ObjectLayer.RegisterPosGrid( this, m_CurrentMapLocIndex, null, tileground, false, buildnow );
		}
		else
		{
			// remove myself
			RemoveCurrentStatic();

			// move
			IsoDefObjectSet objdef = IsoMapManager.m_ObjectLayer.GetObjectSet();
			MyGuid guid = new MyGuid( m_GuidObjectDefString );
			// Unflipping simply goes back to the set entry instead of building a copy.
			_Def = objdef[ guid ];

			GroundManager.instance.RemoveGround( this );
			IsoMapManager.m_ObjectLayer.RegisterPosGrid( this, m_CurrentMapLocIndex, null, tileground, false, buildnow );
		}
	}

	public void SetStatic( bool s )
	{
		StaticFlag = s;
	}

	public bool isStatic( )
	{
		return StaticFlag;
	}

	/// <summary>
	/// Returns true only in server mode, for an AI object in one of the six listed groups that has
	/// Relation.MINE, and only while the active player's game mode is NORMAL. Every other path
	/// returns false.
	/// </summary>
	public bool IsServerItem( )
	{
		if( MyDefinition.ServerMode )
		{
			if( m_AIO != null )
			{
				if( m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ||
					m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT ||
					m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO ||
					m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITTEMPLATE ||
					m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV ||
					m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.DECO )
				{
					if( m_AIO.m_Relation == Relation.MINE )
					{
						if( MyGameManager.instance.m_ActivePlayer.m_IsoPlayer.m_GameModeState != GameModeState.NORMAL )
						{
							return false;
						}
						return true;
					}
					return false;
				}
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Inverse of GetAddOffWorldPos: subtracts the definition's draw offset (x from world x, y from
	/// world z) from the transform position to get the logical map position.
	/// </summary>
	public Vector3 GetCurrentPosFromTransform( )
	{
		Vector3 worldpos = transform.position;
		worldpos.x -= Def.Offset.x;
		worldpos.z -= Def.Offset.y;
		return worldpos;
	}
	public Vector2 GetSimPosIndexFromTransform( )
	{
		Vector3 worldpos = GetCurrentPosFromTransform();
		return IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos( worldpos );
	}

	/// <summary>
	/// Adds Def.Offset to the stored map location, putting offset.y onto world z because the map
	/// lies in the xz plane.
	/// </summary>
	public Vector3 GetAddOffWorldPos( )
	{
		Vector3 drawpos = m_CurrentMapLoc;
		drawpos.x += Def.Offset.x;
		drawpos.z += Def.Offset.y;
		return drawpos;
	}

	/// <summary>
	/// Midpoint of the inclusive setting rectangle as floats; a footprint covering tiles 4..5 gives
	/// 4.5 on that axis.
	/// </summary>
	public Vector2 GetSettingCenter()
	{
		return new Vector2( ( m_SetMinX + m_SetMaxX ) / 2.0f, ( m_SetMinY + m_SetMaxY ) / 2.0f );
	}

	// v.xz 
	public void SetCurrentObjectLoc( Vector3 v, IsoObjectLayer layer, AIMoveAgent agent )
	{
		// Stores the new location and recomputes the footprint. A unit with an agent occupies a
		// single cell: it is moved from the old cell to the new one only when the tile changes,
		// and every block and setting bound collapses to that tile. Without an agent, the
		// rectangles are built from the definition's start offsets and dimensions.
		Vector2 oldTile = m_CurrentMapLocIndex;
		m_CurrentMapLoc = v;
		m_CurrentMapLocIndex = layer.GetTileIndexFromWorldPos( v );
		if( agent != null )
		{
			// Cells are stored row-major as x + y * width. With TILE_COUNT.x = 100, tile (3,2)
			// maps to index 203.
			int indexnew = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * layer.TILE_COUNT.x );
			if( oldTile.x != -1 && oldTile.y != -1 )
			{
				if( oldTile.x != m_CurrentMapLocIndex.x || oldTile.y != m_CurrentMapLocIndex.y )
				{
					layer.m_ObjectCell[ ( int )( oldTile.x + oldTile.y * layer.TILE_COUNT.x ) ].RemoveMoveObject( this );
				}
			}
			// A first placement (old index still -1,-1) only adds. Later calls add only when the
			// tile changed, so staying on the same tile leaves the cell untouched.
			if( oldTile.x == -1 && oldTile.y == -1 )
			{
				layer.m_ObjectCell[ indexnew ].AddOrUpdateMoveObject( this );
			}
			else if( oldTile.x != m_CurrentMapLocIndex.x || oldTile.y != m_CurrentMapLocIndex.y )
			{
				layer.m_ObjectCell[ indexnew ].AddOrUpdateMoveObject( this );
			}
			m_BlockMaxX = m_BlockMinX = m_SetMaxX = m_SetMinX = ( short )m_CurrentMapLocIndex.x;
			m_BlockMaxY = m_BlockMinY = m_SetMaxY = m_SetMinY = ( short )m_CurrentMapLocIndex.y;
		}
		else
		{
			// Block start is tile + BlockingTileStart, and the inclusive end is start + dimension
			// - 1. For example, tile x 10 with start -1 and dimension 3 gives 9..11 with depth max
			// 11. Dimension 1 gives 9..9 with depth max 10.
			m_BlockMinX = ( int )( m_CurrentMapLocIndex.x + Def.BlockingTileStart.x );
			if( Def.BlockingTileDimension.x > 1 )
			{
				m_BlockMaxX = m_BlockMinX + ( int )Def.BlockingTileDimension.x - 1;
				m_DepthMaxX = m_BlockMaxX;
			}
			else
			{
				m_BlockMaxX = m_BlockMinX;
				m_DepthMaxX = m_BlockMinX + 1;
			}

			m_BlockMinY = ( int )m_CurrentMapLocIndex.y + ( int )Def.BlockingTileStart.y;
			if( Def.BlockingTileDimension.y > 1 )
			{
				m_BlockMaxY = m_BlockMinY + ( int )Def.BlockingTileDimension.y - 1;
				m_DepthMaxY = m_BlockMaxY;
			}
			else
			{
				m_BlockMaxY = m_BlockMinY;
				m_DepthMaxY = m_BlockMinY + 1;
			}

			// The setting span tests > 0, so a dimension of 0 or 1 yields a single tile.
			m_SetMinX = ( int )( m_CurrentMapLocIndex.x + Def.SettingTileStart.x );
			if( Def.SettingTileDimension.x > 0 )
			{
				m_SetMaxX = m_SetMinX + ( int )Def.SettingTileDimension.x - 1;
			}
			else
			{
				m_SetMaxX = m_SetMinX;
			}

			m_SetMinY = ( int )m_CurrentMapLocIndex.y + ( int )Def.SettingTileStart.y;
			if( Def.SettingTileDimension.y > 0 )
			{
				m_SetMaxY = m_SetMinY + ( int )Def.SettingTileDimension.y - 1;
			}
			else
			{
				m_SetMaxY = m_SetMinY;
			}
		}
	}

	// Use this for initialization
	void Awake( )
	{
	}

	// Use this for initialization
	void Start( )
	{
	}

	// Update is called once per frame
	void Update( )
	{
	}

	void Init()
	{
	}

	/// <summary>
	/// Called by both pool callbacks, so a reused instance carries no sort links, location, id,
	/// cached definition or flip from its previous use. m_AIO, m_bReleasedPosBit and the block and
	/// setting bounds are not touched here.
	/// </summary>
	void Reset( )
	{
		m_BuildProxy = false;
		m_SortList.Clear();
		m_SortDynamicList.Clear();
		m_NearStatic = null;
		m_NearDynamic = null;
		m_Flip = false;
		m_CurrentMapLoc = new Vector3( -1, -1, -1 );
		m_CurrentMapLocIndex = new Vector2( -1, -1 );
		m_bNeedReset = false;
		m_UniqueId = 0;
		StaticFlag = false;
		_preview = null;
		_Def = null;
		m_PathBlockRemove = false;

		m_fDepthOffset = 0.0f;
	}

	public void TryCreateTileGround( )
	{
		GroundManager.instance.AddGround( this );
	}

	/// <summary>
	/// Pool spawn callback. It enables rendering and resets state. If no AIObject is linked, it
	/// takes the one on the same GameObject and points that AIObject back here when it has no link
	/// yet.
	/// </summary>
	void OnSpawned( )
	{
		m_RenderObjectEnable = true;
		Reset();

		if( m_AIO == null )
		{
			//없으면 이곳에서 발견해서 설정하고 사용한다
			m_AIO = gameObject.GetComponent<AIObject>();
			if( m_AIO )
			{
				if( m_AIO.m_IO == null )
				{
					m_AIO.m_IO = this;
				}
			}
		}
	}

	/// <summary>
	/// Pool despawn callback. Clearing m_RenderObjectEnable means DestroyMe skips
	/// ResourceManager.Destroy for an instance that is already despawned.
	/// </summary>
	void OnDespawned( )
	{
		m_RenderObjectEnable = false;
		Reset();
	}

	public void TryRemoveIsoGround( )
	{
		GroundManager.instance.RemoveGround( this );
	}

	/// <summary>
	/// For a static object, undoes its placement at the current index using Def. It clears the
	/// anchor cell's static flag, removes the object from each setting cell and marks that cell,
	/// and clears the static flag of each blocking cell. It then asks the A* graph to recompute
	/// walkability over the blocking box and removes the ground. Non-static objects are ignored,
	/// and the stored index and bounds stay unchanged.
	/// </summary>
	public void RemoveCurrentStatic()
	{
		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		if( isStatic() )
		{
			// The anchor cell is the tile the object was registered at, flattened as x + y *
			// width.
			int objectcell_index = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * layer.TILE_COUNT.x );
			layer.m_ObjectCell[ objectcell_index ].SetStaticFlag( false );

			int minx = ( int )( m_CurrentMapLocIndex.x + Def.SettingTileStart.x );
			int miny = ( int )( m_CurrentMapLocIndex.y + Def.SettingTileStart.y );
			// The end is inclusive: start 5 with dimension 2 loops over 5..6, and dimension 0
			// gives end 4, so the loop runs zero times.
			int maxx = ( int )( minx + Def.SettingTileDimension.x - 1 );
			int maxy = ( int )( miny + Def.SettingTileDimension.y - 1 );
			for( int i = minx; i <= maxx; ++i )
			{
				for( int j = miny; j <= maxy; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					if( m_AIO != null )
					{
						layer.m_ObjectCell[ index ].RemoveMoveObject( this );
					}
					layer.m_ObjectCell[ index ].IsSetHaveNotBuilded( false );
				}
			}

			int blockminx = ( int )( m_CurrentMapLocIndex.x + Def.BlockingTileStart.x );
			int blockminy = ( int )( m_CurrentMapLocIndex.y + Def.BlockingTileStart.y );
			int blockmaxx = ( int )( blockminx + Def.BlockingTileDimension.x - 1 );
			int blockmaxy = ( int )( blockminy + Def.BlockingTileDimension.y - 1 );
			for( int i = blockminx; i <= blockmaxx; ++i )
			{
				for( int j = blockminy; j <= blockmaxy; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					layer.m_ObjectCell[ index ].SetStaticFlag( false );
				}
			}

			// The Bounds use tile indices directly as world x and z, spanning block min to block
			// max. Physics is re-checked only for ground-type objects, and penalties and
			// walkability are reset over the box.
			GraphUpdateObject guo = new GraphUpdateObject( new Bounds() {
				min = new Vector3( blockminx, 0, blockminy ),
				max = new Vector3( blockmaxx, 0, blockmaxy )
			} );
			guo.updatePhysics = false;
			if( IsoObjectHelper.isGroundObject( m_AIO.m_AIRecord.m_ObjectClassType ) )
			{
				guo.updatePhysics = true;
			}
			guo.resetPenaltyOnPhysics = true;
			guo.setWalkability = true;
			AstarPath.active.UpdateGraphs( guo );

			TryRemoveIsoGround();
		}
	}


	/// <summary>
	/// Does the same clearing as RemoveCurrentStatic, with an optional immediate graph flush, and
	/// records the release in m_bReleasedPosBit. Calling it on a non-static object throws.
	/// </summary>
	public void ReleaseOldPosBit( bool setnow )
	{
		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;

		if( isStatic() )
		{
			int objectcell_index = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * layer.TILE_COUNT.x );
			layer.m_ObjectCell[ objectcell_index ].SetStaticFlag( false );

			int minx = ( int )( m_CurrentMapLocIndex.x + Def.SettingTileStart.x );
			int miny = ( int )( m_CurrentMapLocIndex.y + Def.SettingTileStart.y );
			int maxx = ( int )( minx + Def.SettingTileDimension.x - 1 );
			int maxy = ( int )( miny + Def.SettingTileDimension.y - 1 );
			for( int i = minx; i <= maxx; ++i )
			{
				for( int j = miny; j <= maxy; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					if( m_AIO != null )
					{
						layer.m_ObjectCell[ index ].RemoveMoveObject( this );
					}
					layer.m_ObjectCell[ index ].IsSetHaveNotBuilded( false );
				}
			}

			int blockminx = ( int )( m_CurrentMapLocIndex.x + Def.BlockingTileStart.x );
			int blockminy = ( int )( m_CurrentMapLocIndex.y + Def.BlockingTileStart.y );
			int blockmaxx = ( int )( blockminx + Def.BlockingTileDimension.x - 1 );
			int blockmaxy = ( int )( blockminy + Def.BlockingTileDimension.y - 1 );
			for( int i = blockminx; i <= blockmaxx; ++i )
			{
				for( int j = blockminy; j <= blockmaxy; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					layer.m_ObjectCell[ index ].SetStaticFlag( false );
				}
			}

			GraphUpdateObject guo = new GraphUpdateObject( new Bounds() {
				min = new Vector3( blockminx, 0, blockminy ),
				max = new Vector3( blockmaxx, 0, blockmaxy )
			} );
			guo.updatePhysics = false;
			if( IsoObjectHelper.isGroundObject( m_AIO.m_AIRecord.m_ObjectClassType ) )
			{
				guo.updatePhysics = true;
			}
			guo.resetPenaltyOnPhysics = true;
			guo.setWalkability = true;
			AstarPath.active.UpdateGraphs( guo );
			// Without the flush, UpdateGraphs only queues the update, so the graph can still show
			// the old footprint as blocked when the caller registers the new one.
			if( setnow )
			{
				if( AstarPath.active != null )
					AstarPath.active.FlushGraphUpdates();
			}

			TryRemoveIsoGround();
		}
		else
		{
			throw new System.Exception();
		}
		m_bReleasedPosBit = true;
	}

	/// <summary>
	/// Relocates a static object. It frees the old footprint unless that was already done,
	/// registers at mp through the layer, then clears the released flag so the next move frees the
	/// new footprint. A caller may call ReleaseOldPosBit beforehand, and this method then skips it.
	/// </summary>
	public void MoveStatic( Vector2 mp, bool tileground, bool setnow, bool buildnow )
	{
		if( m_bReleasedPosBit == false )
		{
			ReleaseOldPosBit( setnow );
		}

		IsoMapManager.m_ObjectLayer.RegisterPosGrid( this, mp, null, tileground, setnow, buildnow );

		m_bReleasedPosBit = false;
	}

	/// <summary>
	/// Reopens walkability over the stored blocking rectangle once. An inverted rectangle (min
	/// greater than max) skips the graph update but still sets the latch.
	/// </summary>
	public void TryPathBlockRemove()
	{
		if( m_PathBlockRemove == false )
		{
			if( m_BlockMinX > m_BlockMaxX || m_BlockMinY > m_BlockMaxY )
			{
				m_PathBlockRemove = true;
				return;
			}

			GraphUpdateObject guo = new GraphUpdateObject( new Bounds() {
				min = new Vector3( m_BlockMinX, 0, m_BlockMinY ),
				max = new Vector3( m_BlockMaxX, 0, m_BlockMaxY )
			} );
			guo.updatePhysics = false;
			if( IsoObjectHelper.isGroundObject( m_AIO.m_AIRecord.m_ObjectClassType ) )
			{
				guo.updatePhysics = true;
			}
			guo.resetPenaltyOnPhysics = true;
			guo.setWalkability = true;
			AstarPath.active.UpdateGraphs( guo );
		}
		m_PathBlockRemove = true;
	}

	/// <summary>
	/// Tears the object down in this order: optional ground removal, then grid cells (the footprint
	/// for static objects, one cell for moving ones) and the path graph, then coroutines. Next come
	/// the UI managers, player data and the abnormal manager, then removal by id, then resources.
	/// Finally the object is either reserved for later destruction or despawned into pool "s" or
	/// "d".
	/// </summary>
	public void DestroyMe( bool removeground, bool clearmap )
	{
		if( removeground )
		{
			TryRemoveIsoGround();
		}

		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		bool isStaticBit = isStatic();
		if( isStaticBit )
		{
			int objectcell_index = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * layer.TILE_COUNT.x );
			layer.m_ObjectCell[ objectcell_index ].SetStaticFlag( false );

			int minx = ( int )( m_CurrentMapLocIndex.x + Def.SettingTileStart.x );
			int miny = ( int )( m_CurrentMapLocIndex.y + Def.SettingTileStart.y );
			int maxx = ( int )( minx + Def.SettingTileDimension.x - 1 );
			int maxy = ( int )( miny + Def.SettingTileDimension.y - 1 );
			for( int i = minx; i <= maxx; ++i )
			{
				for( int j = miny; j <= maxy; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					if( m_AIO != null )
					{
						layer.m_ObjectCell[ index ].RemoveMoveObject( this );
					}
					layer.m_ObjectCell[ index ].IsSetHaveNotBuilded( false );
				}
			}

			// Unlike RemoveCurrentStatic, this loop uses the block bounds stored by the last
			// SetCurrentObjectLoc rather than recomputing them from Def.
			for( int i = m_BlockMinX; i <= m_BlockMaxX; ++i )
			{
				for( int j = m_BlockMinY; j <= m_BlockMaxY; ++j )
				{
					int index = i + j * ( int )layer.TILE_COUNT.x;
					layer.m_ObjectCell[ index ].SetStaticFlag( false );
				}
			}

			TryPathBlockRemove();

			if( clearmap )
			{
				IsoObjectManager.ClearMapComplete = true;
			}
		}
		else
		{
			//MOVE
			if( m_AIO != null )
			{
				int index = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * layer.TILE_COUNT.x );
				layer.m_ObjectCell[ index ].RemoveMoveObject( this );
			}
		}

		// Set only for ground-class objects; it gates the GetProperModule call and the fence
		// recalculation below.
		bool canrunAutoNext = false;
		StopAllCoroutines();

		MyUIManager.instance.m_RewardManager.UnRegister( this );
		MyUIManager.instance.m_OverlayManager.UnRegisterAll( this );
		MyUIManager.instance.m_tkOverlayManager.UnRegisterAll( this );
		if( m_AIO != null )
		{
			if( IsoObjectHelper.isGroundObject( m_AIO.m_AIRecord.m_ObjectClassType ) )
			{
				canrunAutoNext = true;
			}

			bool removed = MyGameManager.instance.m_ActivePlayer.m_IsoPlayer.RemoveByKeyIData( m_AIO );
			AbnormalManager.instance.OnObjectDespawning( m_AIO );
		}
		// The id is used by both removals before it is zeroed, so these two calls must stay above
		// the reset.
		bool remove_100_from_db = IsoMapManager.instance.m_IsoObjectManager.RemoveObject( m_UniqueId );
		FormManager.instance.RemoveTarget( m_UniqueId );
		m_UniqueId = 0;

		// canrunAutoNext can only be true when m_AIO was set, so m_AIO is known to be non-null in
		// this test.
		if( ( canrunAutoNext ) && ( m_AIO.WantToDespawn ) )
		{
			m_AIO.GetProperModule( m_CurrentMapLocIndex, true );
		}

		if( m_AIO != null && m_RenderObjectEnable )
		{
			ResourceManager.instance.Destroy( m_AIO.m_AIRecord.m_ObjectTypeEnum, m_AIO.Level, gameObject, m_AIO );
		}

		// Outside a full map clear, a static object may go to the object manager's destroy
		// reservation instead of the pool. A building AI also gets OnDespawned, and the method
		// returns before any despawn.
		if( clearmap == false )
		{
			if( canrunAutoNext )
			{
				if( MyGameManager.instance.m_ActivePlayer.m_IsoPlayer.NeedReevaluation())
				{
					IsoMapManager.m_ObjectLayer.TryRecalFenceAttack();
				}
			}
			if( isStaticBit )
			{
				// if(플레이어건물인 경우 || 반복 시체인 경우) 
				if( MyGameManager.instance.m_ActivePlayer.m_IsoPlayer.IsPossibleToDestroyBuildingOrCorpse() )
				{
					IsoMapManager.instance.m_IsoObjectManager.AddToDestroyReservation( this );
					AIBuilding ai = m_AIO as AIBuilding;
					if( ai != null )
					{
						ai.OnDespawned();
					}
					return;
				}
			}

			if( isStaticBit )
			{
				PoolManager.Pools[ "s" ].Despawn( gameObject );
			}
			else
			{
				PoolManager.Pools[ "d" ].Despawn( gameObject );
			}

		}
		else if( isStaticBit )
		{
			PoolManager.Pools[ "s" ].Despawn( gameObject );
		}
		else
		{
			PoolManager.Pools[ "d" ].Despawn( gameObject );
		}
	}

	/// <summary>
	/// Toggles whether the object occupies a cell. Disabling removes it from its current cell;
	/// enabling recomputes location and footprint at pos using the unit's agent.
	/// </summary>
	public void MakeFloatEnable( bool enable, Vector3 pos )
	{
		if( enable == false )
		{
			JustRemoveFromCell();
		}
		else
		{
			SetCurrentObjectLoc( pos, IsoMapManager.m_ObjectLayer, m_AIO.GetAgent() );
		}
	}

	/// <summary>
	/// Returns without change when the flattened index falls outside the cell array, including the
	/// unplaced (-1,-1) index, which gives a negative value.
	/// </summary>
	public void JustRemoveFromCell( )
	{
		int index = ( int )( m_CurrentMapLocIndex.x + m_CurrentMapLocIndex.y * IsoMapManager.m_ObjectLayer.TILE_COUNT.x );
		if( ( index >= IsoMapManager.m_ObjectLayer.TILE_COUNT.x * IsoMapManager.m_ObjectLayer.TILE_COUNT.y ) || ( index < 0 ) )
		{
			return;
		}
		IsoMapManager.m_ObjectLayer.m_ObjectCell[ index ].RemoveMoveObject( this );
	}

	/// <summary>
	/// Scales up to 1.2 over 0.2 s, after which iTween calls TweenScaleDownToOne on the same
	/// GameObject to return to 1 over 0.1 s.
	/// </summary>
	public void TweenSelectedObject()
	{
		Vector3 size = new Vector3( 1.2f, 1.2f, 1.2f );
		iTween.ScaleTo( gameObject, iTween.Hash( "x", size.x, "y", size.y, "z", size.z, "oncomplete", "TweenScaleDownToOne", "oncompletetarget", gameObject, "time", 0.2f ) );

	}
	public void TweenScaleDownToOne()
	{
		Vector3 size = new Vector3( 1f, 1f, 1f );
		iTween.ScaleTo( gameObject, iTween.Hash( "x", size.x, "y", size.y, "z", size.z, "time", 0.1f ) );
	}

	/// <summary>
	/// Returns the colour of the first tk2dSprite found among the children, including inactive
	/// ones, or opaque white when there are none.
	/// </summary>
	public Color GetColor()
	{
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );
		Color currentcolor = new Color( 1f, 1f, 1f, 1f );
		foreach( tk2dSprite s in sprites )
		{
			return s.color;
		}
		return currentcolor;
	}

	public void SetColorNormal()
	{
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );
		Color currentcolor = new Color( 1f, 1f, 1f, 1f );
		foreach( tk2dSprite s in sprites )
		{
			s.color = currentcolor;
		}
	}

	/// <summary>
	/// Runs each frame until stopped, setting every child sprite to a grey level that ping-pongs
	/// between 1.0 and 0.4 with a 0.6 s half cycle. StopAllCoroutines in DestroyMe ends it, and
	/// SetColorNormal restores white.
	/// </summary>
	public IEnumerator FlickForSelect()
	{
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );
		while( true )
		{
			float lum = 1f - Mathf.PingPong( Time.time, 0.6f );
			Color currentcolor = new Color( lum, lum, lum, 1f );
			foreach( tk2dSprite s in sprites )
			{
				s.color = currentcolor;
			}
			yield return null;
		}
	}

	/// <summary>
	/// Slower variant: Time.time * 0.4 ping-ponged over 0.5 keeps the grey level between 1.0 and
	/// 0.5, with a half cycle of 1.25 s.
	/// </summary>
	public IEnumerator Flick()
	{
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );
		while( true )
		{
			float lum = 1f - Mathf.PingPong( Time.time * 0.4f, 0.5f );
			Color currentcolor = new Color( lum, lum, lum, 1f );
			foreach( tk2dSprite s in sprites )
			{
				s.color = currentcolor;
			}
			yield return null;
		}
	}

	public void SetScaleNormal()
	{
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );
		Vector3 scale = new Vector3( 1f, 1f, 1f );
		foreach( tk2dSprite s in sprites )
		{
			s.scale = scale;
		}
	}

	/// <summary>
	/// Restarts the jump coroutine by name, so a new call replaces one in progress. 1.2 starts a
	/// jump up and 1.0 a return.
	/// </summary>
	public void SetJumpEffect( bool jump )
	{
		if( m_AIO == null )
			return;

		if( jump )
		{
			StopCoroutine( "UnitScaleUpDown" );
			Coroutine handle = StartCoroutine( "UnitScaleUpDown", 1.2f );
		}
		else
		{
			StopCoroutine( "UnitScaleUpDown" );
			Coroutine handle = StartCoroutine( "UnitScaleUpDown", 1.0f );
		}
	}




	/// <summary>
	/// Fades alpha as 1 - sin(elapsed / time * pi/2). After time/3 the alpha is 0.5, and at time it
	/// reaches 0. It loops every frame until stopped.
	/// </summary>
	public IEnumerator Disappear( float time )
	{
		float startingtime = Time.time;
		bool includehidden = true;
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );

		float alpha;
		Color currentcolor;
		while( true )
		{
			alpha = 1f - Mathf.Sin( ( Time.time - startingtime ) / time * Mathf.PI * 0.5f );
			currentcolor = new Color( 1f, 1f, 1f, alpha );

			foreach( tk2dSprite s in sprites )
			{
				s.color = currentcolor;
			}

			yield return null;
		}
	}

	/// <summary>
	/// Eases the agent's jump scale toward destscale with SmoothDamp (0.05 s smoothing) and sets
	/// move speed to base speed * scale * 1.6. Buildings and objects without AI exit at once.
	/// </summary>
	public IEnumerator UnitScaleUpDown( float destscale )
	{
		bool includehidden = true;

		if( m_AIO != null )
		{
			if( m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING )
				yield break;
		}
		else
		{
			yield break;
		}
		tk2dSprite[] sprites = gameObject.transform.GetComponentsInChildren<tk2dSprite>( includehidden );

		float smoothTime = 0.05f;

		float velocity = 0f;
		float offsetVelocity = 0f;
		float scale = 1f;

		bool LockState = false;
		if( destscale > 1f )
		{
			m_AIO.GetAgent().m_JumpState = JumpState.JUMPUP;
		}
		else
		{
			m_AIO.GetAgent().m_JumpState = JumpState.JUMPDOWNBY;

		}
		while( true )
		{
			scale = Mathf.SmoothDamp( scale, destscale, ref velocity, smoothTime );
			m_AIO.GetAgent().m_JumpScale = scale;
			m_AIO.GetAgent().speed = m_AIO.GetMoveSpeed() * scale * 1.6f;
			// In JUMPUP the lift follows the scale: heroes rise 30 units per unit of scale and
			// others 25, so a hero at scale 1.2 sits at z 36. In JUMPDOWNBY the lift eases to 0 on
			// its own velocity.
			if( m_AIO.GetAgent().m_JumpState == JumpState.JUMPUP )
			{
				if( m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO )
				{
					m_AIO.GetAgent().m_JumpOffPos = new Vector3( 0f, 0f, scale * 30f );
				}
				else
				{
					m_AIO.GetAgent().m_JumpOffPos = new Vector3( 0f, 0f, scale * 25f );
				}
			}
			else if( m_AIO.GetAgent().m_JumpState == JumpState.JUMPDOWNBY )
			{
				m_AIO.GetAgent().m_JumpOffPos.z = Mathf.SmoothDamp( m_AIO.GetAgent().m_JumpOffPos.z, 0f, ref offsetVelocity, smoothTime );
			}
			// The first arrival within 0.01 latches LockState. A jump up then retargets to 1.1 and
			// enters JUMPUP_END, while a jump down enters JUMPDOWNBY_END. The second arrival ends
			// the loop: after a jump up it sets JUMPDOWN, and after a jump down it restores base
			// speed and sets OFF.
			if( Mathf.Abs( scale - destscale ) < 0.01f && !LockState )
			{
				LockState = true;
				velocity = 0f;
				if( destscale > 1f )
				{
					destscale = 1.1f; //작은 동물들 오브젝트에서 isohideunit 삭제처리를 위해 범위를 1.0f를 벗어나도록 조정.
					m_AIO.GetAgent().m_JumpState = JumpState.JUMPUP_END;
				}
				else
				{
					m_AIO.GetAgent().m_JumpState = JumpState.JUMPDOWNBY_END;
				}
			}
			else if( Mathf.Abs( scale - destscale ) < 0.01f && LockState )
			{
				if( destscale > 1f )
				{
					m_AIO.GetAgent().m_JumpState = JumpState.JUMPDOWN;
				}
				else
				{
					m_AIO.GetAgent().speed = m_AIO.GetMoveSpeed();
					m_AIO.GetAgent().m_JumpState = JumpState.OFF;
				}
				break;
			}
			yield return null;
		}
	}

	public int GetMaxImageLevel()
	{
		return Def.m_ShotPoints.Count;
	}

	/// <summary>
	/// Rotation count taken from the first level's shot-point list; it is 1 when there are no
	/// levels or that list is empty.
	/// </summary>
	public int GetMaxRotateCount()
	{
		if( Def.m_ShotPoints.Count == 0 )
			return 1;

		ListWrapper wrapper = Def.m_ShotPoints[ 0 ];
		if( wrapper.Count() == 0 )
		{
			return 1;
		}

		return wrapper.Count();
	}

	/// <summary>
	/// Looks up the level record for this definition's object type at the AI's max level and
	/// returns its image level. It returns 1 without an AI and throws when the record is missing.
	/// </summary>
	public int GetMaxImageLevelFromXml()
	{
		if( m_AIO == null )
			return 1;

		int level = m_AIO.m_AIRecord.m_MaxLevel;
		ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData( Def.m_ObjectTypeEnum, level );
		if( xml == null )
		{
			throw new System.Exception();
		}
		return xml.m_ImageLevel;
	}

	public int GetMaxRotateCountFromXml()
	{
		if( m_AIO == null )
			return 1;

		return m_AIO.m_RotateCount;
	}

	public bool HaveShotPointDef()
	{
		if( Def.m_ShotPoints.Count > 0 )
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the shot points on the definition as one list per image level, each holding one
	/// zero offset per rotation. For example, 3 image levels and 4 rotations give 3 lists of 4
	/// zeros.
	/// </summary>
	public void CreateShotPointDef()
	{
		DeleteShotPointDef();

		int maxlevel = GetMaxImageLevelFromXml();
		int maxrotate = GetMaxRotateCountFromXml();
		for( int i = 0; i < maxlevel; ++i )
		{
			ListWrapper rotatelist = new ListWrapper();
			for( int j = 0; j < maxrotate; ++j )
			{
				rotatelist.Add( Vector2.zero );
			}
			Def.m_ShotPoints.Add( rotatelist );
		}
	}

	/// <summary>
	/// level and rotate are 1-based, and values beyond the stored counts return zero. Level 2,
	/// rotate 3 reads m_ShotPoints[1][2].
	/// </summary>
	public Vector2 GetShotPoint( int level, int rotate )
	{
		if( Def.m_ShotPoints.Count < level )
			return Vector2.zero;

		ListWrapper wrapper = Def.m_ShotPoints[ level - 1 ];
		if( wrapper.Count() < rotate )
		{
			return Vector2.zero;
		}

		return wrapper[ rotate - 1 ];
	}

	/// <summary>
	/// Uses the same 1-based indexing and count checks as GetShotPoint; requests past the stored
	/// counts are ignored.
	/// </summary>
	public void SetShotPoint( int level, int rotate, Vector2 offset )
	{
		if( Def.m_ShotPoints.Count < level )
			return;

		ListWrapper wrapper = Def.m_ShotPoints[ level - 1 ];
		if( wrapper.Count() < rotate )
		{
			return;
		}

		wrapper[ rotate - 1 ] = offset;
	}

	public void DeleteShotPointDef()
	{
		Def.m_ShotPoints.Clear();
	}

	public void FireDemoProjectile( ObjectTypeEnum type )
	{
		m_AIO.FireDemoProjectileInner( type );
	}

	/// <summary>
	/// Stops any demo attack, converts both image levels to logical levels through the level
	/// database, and applies the level change. It then sets the direction, which arrives 1-based
	/// and is passed on 0-based.
	/// </summary>
	public void SetDemoAttack( int curimagelevel, int newimagelevel, int direction )
	{
		SetDemoAttackStop();

		if( m_AIO == null )
			return;

		int curlevel = GetLevelFromImageLevel( curimagelevel );
		int newlevel = GetLevelFromImageLevel( newimagelevel );
		
		m_AIO.LevelChange( curlevel, newlevel );
		m_AIO.SetDemoAttackDirectionInner( direction - 1 );
	}
	public void SetDemoAttackStop()
	{
		if( m_AIO == null )
			return;

		m_AIO.SetDemoAttackDirectionStopInner();
	}

	/// <summary>
	/// Maps an image level back to its logical level through the level database for this
	/// definition's object type.
	/// </summary>
	private int GetLevelFromImageLevel( int imagelevel )
	{
		ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetDataFromImageLevel( Def.m_ObjectTypeEnum, imagelevel );
		return xml.m_Level;
	}

	public void SetDemoAttackDirection( int direction )
	{
		SetDemoAttackStop();

		if( m_AIO == null )
			return;

		m_AIO.SetDemoAttackDirectionInner( direction - 1 );
	}

	// Names other callers use for this object's data.
	public ObjectTypeEnum m_ObjectType { get { return Def.m_ObjectTypeEnum; } }
	// Objects of one definition share this string.
	public string m_TypeString { get { return m_GuidObjectDefString; } }
	/// <summary>
	/// An object with no AI object counts as dead.
	/// </summary>
	public bool IsDead() { return m_AIO == null || m_AIO.IsDead(); }
	public void SetDead() { if( m_AIO != null ) m_AIO.SetDead(); }
	public Vector2 GetCurrentMapTileIndex() { return m_CurrentMapLocIndex; }
	public Vector2 GetDimension() { return Def.SettingTileDimension; }
	/// <summary>
	/// Writes into Def, so later footprint computations that read SettingTileDimension use the new
	/// size.
	/// </summary>
	public void SetDimension(Vector2 dimension) { Def.SettingTileDimension = dimension; }
	// Hide(false) takes the object off the screen, Hide(true) shows it again.
	public void Hide(bool visible) { gameObject.SetActive(visible); }
	// A wild object of the field map (not part of a player's base).
	public bool m_FieldObj;

	// Idle wandering (AIMan IdleMove): checks the unit spent on one tile, the formation it follows.
	public int Iteration;
	public bool FollowerOn;
	public ulong FormationVictim;
	public bool AlreadySetFormation;

	/// <summary>
	/// One idle step through the unit's agent: toward dir, or to a random neighbouring tile when
	/// dir is zero; a follower keeps its formation's pace (speed).
	/// </summary>
	public void TranslateUsingAgent(Vector3 dir, float speed, bool follow)
	{
		// Only AIMan units move here; anything else returns. When dir is zero, each of x and z
		// gets an offset from DRandom's Range(-1, 1). The goal is the current tile plus dir,
		// truncated to int, and Iteration restarts at 0.
		AIMan man = m_AIO as AIMan;
		if (man == null)
			return;
		if (dir == Vector3.zero)
			dir = new Vector3(ObraRo.DRandom.Instance.Range(-1, 1), 0, ObraRo.DRandom.Instance.Range(-1, 1));
		if (follow)
			man.Agent.speed = speed;
		Iteration = 0;
		man.Agent.SetGoalPosIndex((int)(m_CurrentMapLocIndex.x + dir.x), (int)(m_CurrentMapLocIndex.y + dir.z), -1);
	}

	/// <summary>
	/// True while the unit still walks its path (the caller keeps waiting); when it has arrived
	/// the caller goes on to its next state.
	/// </summary>
	public bool SearchThroughPath(List<int> kinds, int option, AIMan.AIManStates fallback)
	{
		// Returns false for non-AIMan or dead units; otherwise it reports whether the agent still
		// has a path to follow.
		AIMan man = m_AIO as AIMan;
		if (man == null || IsDead())
			return false;
		return man.Agent.HavePathToGo();
	}
	/// <summary>
	/// Overwrites only the index; m_CurrentMapLoc and the footprint bounds stay as they are until
	/// SetCurrentObjectLoc runs.
	/// </summary>
	public void SetCurrentMapTileIndex( float x, float y ) { m_CurrentMapLocIndex = new Vector2( x, y ); }
}
