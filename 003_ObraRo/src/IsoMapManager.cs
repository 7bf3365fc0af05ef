/*
 * Central scene component for the isometric map, found by GameObject name and cached as a static
 * instance. At Start it boots the static tile and object layers, then marks object-layer cells
 * under water tiles as unwalkable and unbuildable. Each frame, Update ticks the abnormal-state
 * manager. LateUpdate runs the object manager, then the active player's action controller, then
 * the attack helper. It also holds the prefab lists that helpers spawn from, the active-layer
 * switch, and a coroutine that fades out the area line.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


//------------------------------------------------------------------//
public class IsoMapManager : MonoBehaviour
//------------------------------------------------------------------//
{
	public System.Collections.Generic.List<GameObject> m_RangeAreaList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> m_AreaCellJunctionList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> m_AreaCellList = new System.Collections.Generic.List<GameObject>();

	public System.Collections.Generic.List<GameObject> m_DebrisList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> m_BuildingShadowList = new System.Collections.Generic.List<GameObject>();
	/// <summary>
	/// IsoMoveArrow.ArrowInit spawns one arrow from each of indexes 0 to 3 of this list, so it
	/// needs at least four prefabs.
	/// </summary>
	public System.Collections.Generic.List<GameObject> m_MoveArrowList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> m_GroundTileList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> m_PveGroundTileList = new System.Collections.Generic.List<GameObject>();

	//------------------------------------------------------------------//
	static public IsoObjectLayer m_ObjectLayer;
	/// <summary>
	/// Static, so every caller shares one tile layer and one object layer; Start boots whichever of
	/// them is assigned.
	/// </summary>
	static public IsoMapLayer m_TileLayer;

	//------------------------------------------------------------------//
	private IsoObjectManager _IsoObjectManager = null;
	/// <summary>
	/// Created on first access and kept afterwards; LateUpdate, HeightOffset and the grid-tile code
	/// all go through this one instance.
	/// </summary>
	public IsoObjectManager m_IsoObjectManager
	{
		get
		{
			if (_IsoObjectManager == null)
			{
				_IsoObjectManager = new IsoObjectManager();
			}
			return _IsoObjectManager;
		}
	}
	//------------------------------------------------------------------//
	// The prefab database and the ground height under the names other callers use.
	public IsoPrefabDB gameObjectList { get { return db; } }
	public float HeightOffset { get { return m_IsoObjectManager.GetGroundHeight(); } }
	private IsoPrefabDB _prefabdb = null;
	/// <summary>
	/// Caches the game manager's database on the first successful read. While
	/// MyGameManager.instance is missing it returns null without caching, so a later access tries
	/// again.
	/// </summary>
	public IsoPrefabDB db
	{
		get
		{
			if (_prefabdb == null)
			{
				if (MyGameManager.instance == null)
					return null;

				_prefabdb = MyGameManager.instance.Db;
			}
			return _prefabdb;
		}
	}
	//------------------------------------------------------------------//
	private static IsoMapManager _instance = null;
	// Set while a state moves units by a computed path (MoveForceAfterCalPath), not by the player.
	public static bool m_MovingControlByOthers;
	public void SetMovingControlByOthers(bool flag) { m_MovingControlByOthers = flag; }
	//------------------------------------------------------------------//
	//------------------------------------------------------------------//
	public static IsoMapManager instance
	{
		// Searches for a scene object named exactly "IsoMapManager" only while nothing is cached.
		// If none exists it returns null and searches again on the next access; the setter can
		// replace or clear the cached reference.
		get
		{
			if (_instance == null)
			{
				GameObject go = GameObject.Find("IsoMapManager");
				if (go != null)
				{
					_instance = go.GetComponent<IsoMapManager>();
				}
			}
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}
	//------------------------------------------------------------------//
	public GameObject m_AttackCursor;
	//------------------------------------------------------------------//
	public Material m_MoveGridTile;
	public IsoObjectCursor m_ObjCursor;
	public GameObject m_SelectCursor;
	//------------------------------------------------------------------//
	private IsoMapLayer _activelayer;
	//------------------------------------------------------------------//
	public IsoMapLayer activeLayer
	{
		get
		{
			return _activelayer;
		}
		// Only the object layer receives OnActive calls; other layers are just shown or hidden.
		// Assigning the layer that is already active hides it and then shows it again, and
		// assigning null only hides the previous one.
		set
		{
			// toggle off previous one.
			if (_activelayer != null)
			{
				_activelayer.ToggleVisible(false);

				if (_activelayer == m_ObjectLayer)
				{
					_activelayer.OnActive(false);
				}
			}

			_activelayer = value;

			// toggle on current one.
			if (_activelayer != null)
			{
				_activelayer.ToggleVisible(true);

				if (_activelayer == m_ObjectLayer)
				{
					_activelayer.OnActive(true);
				}
			}
		}
	}

	//------------------------------------------------------------------//
	[HideInInspector]
	public int	layerCount = 0;
	//------------------------------------------------------------------//
	[HideInInspector]
	public int	objectLayerCount = 0;
	//------------------------------------------------------------------//
	[HideInInspector]
	public int	templateCount = 0;
	//------------------------------------------------------------------//
	// methods
	//------------------------------------------------------------------//
	void Start() 
	//------------------------------------------------------------------//
	{
		// Orthographic sorting orders transparent renderers by distance along the camera's view
		// direction rather than from the camera position.
		if (Camera.main.transparencySortMode != TransparencySortMode.Orthographic)
		{			
			Camera.main.transparencySortMode = TransparencySortMode.Orthographic;
		}
		
		BootLayer();
	}
	//------------------------------------------------------------------//
	void BootLayer()
	{
		if( m_TileLayer != null )
		{
			m_TileLayer.Boot();
		}

		if( m_ObjectLayer != null )
		{
			m_ObjectLayer.Boot();
		}

		// Attributes are copied only after both Boot calls, and only when both layers exist; with
		// a missing layer the object cells keep their booted state.
		if( m_TileLayer != null && m_ObjectLayer != null )
		{
			ApplyTileAttrToObjectLayer();
		}
	}

	/// <summary>
	/// Copies terrain attributes from the coarse tile layer to the finer object layer. Each tile
	/// cell must cover exactly 2x2 object cells; for example, a 10x8 tile layer needs a 20x16
	/// object layer. Any other ratio throws and aborts booting.
	/// </summary>
	private void ApplyTileAttrToObjectLayer()
	{
		// must be divided exactly
		if( m_TileLayer.TILE_COUNT.x*2 != m_ObjectLayer.TILE_COUNT.x || 
			m_TileLayer.TILE_COUNT.y*2 != m_ObjectLayer.TILE_COUNT.y )
		{
			throw new System.Exception();
		}

		IsoDefTileSet	tileSet = m_TileLayer.GetTileSet();

		for( int i = 0; i < (int)m_TileLayer.TILE_COUNT.y; ++i )
		{
			for( int j = 0; j < (int)m_TileLayer.TILE_COUNT.x; ++j )
			{
				// Row-major index over the tile layer: with a width of 10, row i=2 and column j=3
				// give 23.
				int index = j + i * (int)m_TileLayer.TILE_COUNT.x;

				if( m_TileLayer.m_CellData != null )
				{
					// update attributes of object-layer-tile underneath tile-layer-tile

					if( m_TileLayer.m_CellData[index].m_TileId != -1 )
					{
						// A tile id of -1 is skipped, so only cells that hold a tile can block
						// object cells.
						UpdateObjectAttr( tileSet, m_TileLayer.m_CellData[index].m_TileId, i, j );
					}
				}
			}
		}

	}

	/// <summary>
	/// Only WATER tiles change anything: the tile at row i, column j blocks the 2x2 object cells
	/// that start at row 2i and column 2j. Example: i=3, j=5 on a 20-wide object layer covers rows
	/// 6–7 and columns 10–11, which are indices 130, 131, 150 and 151.
	/// </summary>
	void UpdateObjectAttr( IsoDefTileSet tileset, int index, int i, int j )
	{
		IsoTile tile = tileset.Tiles[ index ];

		if( tile.m_Attr == IsoConfig.TileAttr.WATER )
		{
			int startRow = 2 * i;
			int startCol = 2 * j;

			for( int row = startRow; row < startRow+2; ++row )
			{
				for( int col = startCol; col < startCol+2; ++col )
				{
					int objIndex = col + row * (int)m_ObjectLayer.TILE_COUNT.x;

					m_ObjectLayer.m_ObjectCell[ objIndex ].SetUnwalkable( true );
					m_ObjectLayer.m_ObjectCell[ objIndex ].SetUnbuildable( true );
				}
			}
		}
	}

	
	//------------------------------------------------------------------//
	void Update() 
	//------------------------------------------------------------------//
	{
		// Runs the abnormal-state update once per frame while this component is enabled.
		AbnormalManager.instance._UpdateAbnormal();
	}

	//------------------------------------------------------------------//
	void LateUpdate()
	//------------------------------------------------------------------//
	{
		// The object manager is pre-updated and updated against the object layer first, so the
		// action controller and AttackHelper run after this frame's object update.
		m_IsoObjectManager.PreUpdate();
		m_IsoObjectManager.Update(m_ObjectLayer);
		
		// With no active player, or a player without an action controller, only the object and
		// attack updates run.
		if(MyGameManager.instance.m_ActivePlayer != null)
		{
			if(MyGameManager.instance.m_ActivePlayer.m_ActionController != null)
			{
				MyGameManager.instance.m_ActivePlayer.m_ActionController.UpdateAction();
			}
		}

		AttackHelper.OnLateUpdate();
	}


	//------------------------------------------------------------------//
	float fadetime = 2.5f;
	//------------------------------------------------------------------//
	public void StartAreaCoroutine()
	{
		// 중복 코루틴들 생성 방지
		StopCoroutine("AreaCoroutine");

		// Started by name so that the StopCoroutine call above can find and stop an earlier run;
		// Unity's StopCoroutine by string only stops coroutines started by string.
		Coroutine coroutine = StartCoroutine("AreaCoroutine");
	}

	//------------------------------------------------------------------//
	IEnumerator AreaCoroutine()
	{
		// Opacity falls linearly from 1 to 0 over fadetime seconds of level time; for example, it
		// is 0.5 at 1.25 s. The value is reapplied every 0.2 s, and the line is deactivated on the
		// first tick after opacity drops below zero, so the last visible alpha can be slightly
		// above zero.
		float currentTime = Time.timeSinceLevelLoad;
		float elapsedTime;
		float opacity;

		while(true)
		{
			elapsedTime = Time.timeSinceLevelLoad;
			elapsedTime -= currentTime;
			elapsedTime /= fadetime;
			opacity = 1f - elapsedTime;

			if(opacity < 0f)
			{
				MyUIManager.instance.m_AreaLine.Activate(false);
				break;
			}
			MyUIManager.instance.m_AreaLine.SetAlpha(opacity);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
