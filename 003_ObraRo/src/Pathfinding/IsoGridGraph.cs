/*
 * Builds and maintains an isometric pathfinding grid of width × depth nodes laid out in the XZ
 * plane, with grid sizes and tile counts read from IsoMapManager.m_ObjectLayer. Each node covers a
 * 2×2 block of map tiles, and each quarter of that block is flagged separately in barrierField and
 * obstacleField. ScanInternal runs GenerateMatrix first, because CalculateConnections indexes the
 * offset arrays it fills. It then registers the graph with IsoGridNode's static graph list, places
 * every node, and links each node to its eight neighbours. Plain links are tested against barrier
 * quarters and lane links against barrier or obstacle quarters. UpdateArea reloads quarter flags
 * from the tiles inside a bounds box and then recomputes links there, while Calculate2Dfrom3D and
 * GetNearest map world positions back to cells.
 */
using UnityEngine;
using System.Collections.Generic;
using Pathfinding.Nodes;

#region IsometricGrid

namespace Pathfinding
{
	/** Isometric grid graph laid out in the XZ plane.
	 * \ingroup graphs
	 */
	[System.Serializable]
	public class IsoGridGraph : NavGraph, ISerializableObject, ISerializableGraph, IUpdatableGraph, IFunnelGraph
	{
		/** Cosine of 45 degrees, used to rotate world positions into grid space */
		private const float DIAGONAL_PENALTIY = 0.7071f;
		public static IsoGridGraph m_Instance; // 很低级的方式, 但没办法
		public static IsoGridGraph instance { get { return m_Instance; } }
		public static IsoGridGraph TheGraph { get { return m_Instance; } }
		private Vectrosity.VectorLine m_DebugLine;

		/** Index offsets to the eight neighbours of a node */
		[System.NonSerialized]
		public int[] neighbourOffsets;

		/** Movement costs to the eight neighbours of a node */
		[System.NonSerialized]
		public int[] costs;

		/** X offsets to the eight neighbours of a node */
		[System.NonSerialized]
		public int[] neighbourXOffsets;

		/** Z offsets to the eight neighbours of a node */
		[System.NonSerialized]
		public int[] neighbourZOffsets;

		/// <summary>
		/// Typed view of nodes, set by ScanInternal; null again after OnDestroy.
		/// </summary>
		public Pathfinding.Nodes.IsoGridNode[] graphNodes;

		/// <summary>
		/// Counts ScanInternal calls, including calls that stop at the size limit.
		/// </summary>
		public int scanns;

		/** Number of open straight connections next to each diagonal direction */
		[System.NonSerialized]
		protected int[] neighbourCounts;
		
		/** Width/depth in graph nodes. \astarpro The grid graph is always laid out in the XZ plane.*/
		public int width = 92;
		
		/** Width/depth in graph nodes. \astarpro The grid graph is always laid out in the XZ plane.*/
		public int depth = 92;
		
		/** Size of game grid, used to calculate node size */
		public int GRID_SIZEX = 15;

		/** Size of game grid, used to calculate node size */
		public int GRID_SIZEY = 10;

		public int GAME_SCREEN_SIZEX = 1024;

		public int GAME_SCREEN_SIZEY = 600;

		/** Scale to convert game unit to game tile, used to calculate node size etc. */
		public int ScalePerGameUnit = 2;

		public int maxClimbAxis = 1; //The axis which is used as up for calculating max slope
		
		/** Number of neighbours for a single grid node. */
		public NumNeighbours neighbours = NumNeighbours.Eight;
		
		/** Cut corners when using eight neighbours.
		 * If true, a diagonal connection is tried when at least one of the two adjacent straight connections is open.
		 * If false, both of them have to be open.
		 */
		public bool cutCorners = true;

		public int getNearestForceOverlap = 2;
		
		/// <summary>
		/// Field initializers run before this body, so ScalePerGameUnit is already 2 here; with 184
		/// tiles across, width becomes 92 nodes. Every construction replaces the static instance.
		/// </summary>
		public IsoGridGraph ()
		{
			width = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x / ScalePerGameUnit;
			depth = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y / ScalePerGameUnit;
			GRID_SIZEX = IsoMapManager.m_ObjectLayer.GRID_SIZEX * ScalePerGameUnit;
			GRID_SIZEY = IsoMapManager.m_ObjectLayer.GRID_SIZEY * ScalePerGameUnit;
			m_Instance = this;
		}
		
		/** Creates a number of nodes for this graph. */
		public override Node[] CreateNodes (int a)
		{
			Pathfinding.Nodes.IsoGridNode[] nds = new Pathfinding.Nodes.IsoGridNode[a];
			
			for ( int i = 0; i < a; i++ ) {
				nds[i] = new Pathfinding.Nodes.IsoGridNode();
			}
			
			// Also stores the array in the base nodes field; a value of 0 gives an empty array.
			return nodes = nds;
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			
			// Removing this graph from the static list renumbers the graph index stamped on the
			// nodes of any graph registered after it.
			ClearAllPools ();

			graphNodes = null;
		}

		/** Removes this graph from the static graph list of the nodes. */
		public void ClearAllPools ()
		{
			IsoGridNode.ClearPool(this);
		}
		
		public virtual bool uniformWidhtDepthGrid
		{
			get
			{
				return true;
			}
		}
		
		public void RefreshTileTypes () {
			UpdateSizeFromWidthDepth ();
		}

		/** Position of the top corner of the grid in world space */
		private Vector3 CalculateStartPoint ()
		{
			// The operand is an int, so the halving truncates toward zero: GRID_SIZEX 15 gives -7,
			// GRID_SIZEX 30 gives -15. With GRID_SIZEY 20 and depth 46, startZ is 920.
			float startX = -GRID_SIZEX / 2;
			float startZ = GRID_SIZEY * depth;
			
			return new Vector3(startX, 0, startZ);
		}

		public bool IsBlockedCell(int x, int z, bool _doubleCheck) { return IsPosInBarrier(x, z, _doubleCheck); }
		public bool IsBlocking(int x, int z, bool _doubleCheck) { return IsPosInBarrier(x, z, _doubleCheck); }

		/// <summary>
		/// Takes tile coordinates and halves them to find the node; the remainder picks the
		/// quarter. There is no bounds check, so x must stay below width*2 and z below depth*2.
		/// </summary>
		public bool IsPosInBarrier(int x, int z, bool _doubleCheck)
		{
			int xx = x / 2;
			int zz = z / 2;
			int relativeX = x % 2;
			int relativeZ = z % 2;
			// Quarter order is x offset plus twice the z offset, for example tile (5,2) gives node
			// (2,1), quarter 1.
			int relativeIndice = ( relativeX + ( relativeZ * 2 ) );
			IsoGridNode node = graphNodes[ zz * width + xx ] as IsoGridNode;
			
			if ( _doubleCheck ) {
				return node.barrierField[relativeIndice] || node.obstacleField[relativeIndice];
			}
			
			return node.barrierField[relativeIndice];
		}

		/// <summary>
		/// Takes node coordinates and returns false at the first quarter whose stored barrier flag
		/// differs from the tile's current HaveBarrier, true when all four agree.
		/// </summary>
		public bool IsPosInBarrier(int x, int z)
		{
			IsoGridNode node = graphNodes[ z * width + x ] as IsoGridNode;
			int tempX = x * ScalePerGameUnit;
			int tempZ = z * ScalePerGameUnit;
			
			for ( int i = 0; i < 2; i++ ) {
				for ( int j = 0; j < 2; j++ ) {
					int indice = j + i * 2;
					
					if ( IsoMapManager.m_ObjectLayer.GetCell( j + tempX, i + tempZ).HaveBarrier() != node.barrierField[ indice ] ) {
						return false;
					}
				}
			}
			
			return true;
		}

		/// <summary>
		/// Copies the four tiles' barrier state into node.barrierField and returns true only when
		/// all four tiles hold a barrier; UpdateArea makes the node unwalkable in exactly that
		/// case.
		/// </summary>
		public bool IsPosInBarrier(int x, int z, IsoGridNode node)
		{
			bool isTrue = true;
			int tempX = x * ScalePerGameUnit;
			int tempZ = z * ScalePerGameUnit;
			
			for ( int i = 0; i < 2; i++ ) {
				for ( int j = 0; j < 2; j++ ) {
					if ( IsoMapManager.m_ObjectLayer.GetCell( j + tempX, i + tempZ ).HaveBarrier() == false ) {
						node.barrierField[ j + i * 2 ] = false;
						isTrue = false;
					}
					else {
						node.barrierField[ j + i * 2 ] = true;
					}
				}
			}
			
			return isTrue;
		}
		
		/// <summary>
		/// Clears all four barrier quarters of node.
		/// </summary>
		public void SetBarrirField(int x, int z, IsoGridNode node)
		{
			for ( int i = 0; i < 2; i++ ) {
				for ( int j = 0; j < 2; j++ ) {
					node.barrierField[ j + i * 2 ] = false;
				}
			}
		}

		/// <summary>
		/// Fills node.obstacleField from the tiles' HaveBarrier and returns true only when all four
		/// quarters are set.
		/// </summary>
		public bool IsObstacleField(int x, int z, IsoGridNode node)
		{
			bool isTrue = true;
			int tempX = x * ScalePerGameUnit;
			int tempZ = z * ScalePerGameUnit;

			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					if (IsoMapManager.m_ObjectLayer.GetCell(j + tempX, i + tempZ).HaveBarrier() == false)
					{
						node.obstacleField[j + i * 2] = false;
						isTrue = false;
					}
					else
					{
						node.obstacleField[j + i * 2] = true;
					}
				}
			}

			return isTrue;
		}

		public void SetObstacleField(int x, int z, IsoGridNode node)
		{
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					node.obstacleField[j + i * 2] = false;
				}
			}
		}

		/// <summary>
		/// Returns the direction index used by neighbourXOffsets and neighbourZOffsets, so (1,-1)
		/// gives 4 and (-1,1) gives 6. Only signs matter, and differences are truncated to int, so
		/// steps below 1 count as 0. Equal points give -1.
		/// </summary>
		public int CalculateDirection(Vector2 _cur, Vector2 _next)
		{
			int xDiff = (int)(_next.x - _cur.x);
			int yDiff = (int)(_next.y - _cur.y);
			
			if ( xDiff == 0 ) {
				if ( yDiff < 0 ) {
					return 0;
				}
				else if ( yDiff > 0 ) {
					return 2;
				}
			}
			else if ( yDiff == 0 ) {
				if ( xDiff > 0 ) {
					return 1;
				}
				else if ( xDiff < 0 ) {
					return 3;
				}
			}
			else if ( xDiff > 0 ) {
				if ( yDiff < 0 ) {
					return 4;
				}
				else if ( yDiff > 0 ) {
					return 5;
				}
			}
			else if ( xDiff < 0 ) {
				if ( yDiff > 0 ) {
					return 6;
				}
				else if ( yDiff < 0 ) {
					return 7;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Raising _x moves the point right and down the screen, raising _y moves it left and down.
		/// With start (-15,0,920), GRID_SIZEX 30 and GRID_SIZEY 20, cell (1,0) gives (15,0,900).
		/// </summary>
		public Vector3 CalculatePositionSouth(float _x, float _y)
		{
			Vector3 startPoint = CalculateStartPoint();
			
			float xzero = startPoint.x + ( _x - _y ) * GRID_SIZEX;
			float yzero = startPoint.z - ( _x + _y ) * GRID_SIZEY;
			
			return new Vector3(xzero, 0, yzero);
		}
		
		/// <summary>
		/// The corner variants shift the South point by fixed multiples of GRID_SIZEX along x and
		/// GRID_SIZEY along z.
		/// </summary>
		public Vector3 CalculatePositionWest(float _x, float _y)
		{
			Vector3 vecter = CalculatePositionSouth(_x, _y);
			
			vecter.x += GRID_SIZEX;
			
			return vecter;
		}
		
		public Vector3 CalculatePositionNorth(float _x, float _y)
		{
			Vector3 vecter = CalculatePositionSouth(_x, _y);
			
			vecter.x += GRID_SIZEX;
			vecter.z -= GRID_SIZEY * 2;
			
			return vecter;
		}
		
		public Vector3 CalculatePositionEast(float _x, float _y)
		{
			Vector3 vecter = CalculatePositionSouth(_x, _y);
			
			vecter.x += GRID_SIZEX * 2;
			vecter.z -= GRID_SIZEY;
			
			return vecter;
		}

		public Vector3 UnderCalculatePositionSouth(float _x, float _y)
		{
			Vector3 vecter = CalculatePositionSouth(_x, _y);

            vecter.z -= GRID_SIZEY;
			
			return vecter;
		}
		
		/// <summary>
		/// Offset (+GRID_SIZEX, -GRID_SIZEY) from the South point; Init uses it as every node's
		/// position.
		/// </summary>
		public Vector3 OverCalculatePositionNorth(float _x, float _y)
		{
			Vector3 vecter = CalculatePositionSouth(_x, _y);

			vecter.x += GRID_SIZEX;
			vecter.z -= GRID_SIZEY;
			
			return vecter;
		}
		
		/// <summary>
		/// Inverse of OverCalculatePositionNorth: for a node's own position, both scaled
		/// coordinates come out at x+0.5 and y+0.5 because 0.7071 squared is about one half, and
		/// the flooring returns the node's cell.
		/// </summary>
		public Vector2 Calculate2Dfrom3D(Vector3 _pos)
		{
			Vector3 startPoint = CalculateStartPoint();
			float xInit = startPoint.x + GRID_SIZEX;
			float zInit = startPoint.z;
			
			float ratio = (float)GRID_SIZEX / (float)GRID_SIZEY;
			
			float unjusted_x = DIAGONAL_PENALTIY * (_pos.x - xInit - ratio * (_pos.z - zInit));
			float unjusted_y = -DIAGONAL_PENALTIY * (_pos.x - xInit + ratio * (_pos.z - zInit));

            float _unitze = ((float)GRID_SIZEX * 2) / DIAGONAL_PENALTIY;
			_unitze /= 2;

			float x = Mathf.Floor(unjusted_x / _unitze);
			float y = Mathf.Floor(unjusted_y / _unitze);
			
			// Clamping snaps positions outside the grid to the nearest edge cell, so the result is
			// always a valid index.
			if ( x < 0 ) {
				x = 0;
			}
			
			if ( x >= width ) {
				x = width - 1;
			}
			
			if ( y < 0 ) {
				y = 0;
			}
			
			if ( y >= depth ) {
				y = depth - 1;
			}
			
			return new Vector2(x, y);
		}
		
		/// <summary>
		/// An empty NNInfo comes back when nodes are absent or their count disagrees with
		/// width*depth. The constraint and hint are not consulted.
		/// </summary>
		public override NNInfo GetNearest (Vector3 _inPos, NNConstraint _nnConstraint, Node _hint)
		{
			if ( nodes == null || depth * width != nodes.Length ) {
				
				return new NNInfo();
			}

			UnityEngine.Vector2 v = Calculate2Dfrom3D(_inPos);
			int tempX = (int)v.x;
			int tempZ = (int)v.y;
			NNInfo grouniNode = new NNInfo(nodes[ tempZ * width + tempX ]);
			
			return grouniNode;
		}
		
		private void DrawGroundNode()
		{
        }
		
		public void UpdateSizeFromWidthDepth ()
		{
		}
		
		/** Sets up the neighbour offsets and movement costs */
		public virtual void GenerateMatrix ()
		{
			// Flat-index steps in the same direction order as the X and Z offset arrays below;
			// CalculateConnections adds them to a node's index.
			neighbourOffsets = new int[] { -width, 1, width, -1,
				-width+1, width+1, width-1, -width-1 };
			
			float _xScale = GRID_SIZEX;
			float _yScale = GRID_SIZEY;
			
			// Straight moves get the rounded cell diagonal times 1000 and diagonal moves twice
			// GRID_SIZEX times 1000. With GRID_SIZEX 30 and GRID_SIZEY 20 that is 36056 and 60000.
			float _edgeScaleFloat = Mathf.Sqrt( _xScale * _xScale + _yScale * _yScale );
			int _edgeInt = Mathf.RoundToInt(_edgeScaleFloat * 1000);
			int _nearestInt = Mathf.RoundToInt(_xScale * 1000);
			int _edgeScaleTempInt = _nearestInt * 2;
			
			costs = new int[] {
				_edgeInt,
				_edgeInt,
				_edgeInt,
				_edgeInt,
				_edgeScaleTempInt,
				_edgeScaleTempInt,
				_edgeScaleTempInt,
				_edgeScaleTempInt
			};
			
			neighbourXOffsets = new int[] { 0, 1, 0, -1, 1, 1, -1, -1 };
			neighbourZOffsets = new int[] { -1, 0, 1, 0, -1, 1, 1, -1 };
		}
		
		/** Scans the grid.
		 * The callback #OnPostScan is also called after this function.
		 */
		public override void ScanInternal ()
		{
			// OnPostScan removes itself when it runs, so each scan adds one handler that fires
			// once.
			AstarPath.OnPostScan += new OnScanDelegate(OnPostScan);
			scanns++;
			
			UpdateSizeFromWidthDepth ();
			
			// The limit keeps width*depth within the 24-bit node index; stopping here leaves the
			// previous nodes in place.
			if ( width > 1024 || depth > 1024 ) {
				return;
			}
			
			GenerateMatrix ();
			
			// The returned list position becomes every node's graph index, stored in the top 8
			// bits of its packed index.
			int mask = IsoGridNode.SetGridGraph(this);
			nodes = CreateNodes(width * depth);
			graphNodes = nodes as Pathfinding.Nodes.IsoGridNode[];

			// All nodes are placed before any link is computed, because CalculateConnections reads
			// the neighbours' quarter flags.
			for ( int z = 0; z < depth; z++ ) {
				for ( int x = 0; x < width; x++ ) {
					Pathfinding.Nodes.IsoGridNode node = graphNodes[z * width + x];
					node.UnsafeSetNodeIndexInGraph(z * width + x);
					Init(node, x, z);
					node.SetGraphIndex(mask);
				}
			}
			
			for ( int z = 0; z < depth; z++ ) {
				for ( int x = 0; x < width; x++ ) {
					Pathfinding.Nodes.IsoGridNode node = graphNodes[z * width + x];
					CalculateConnections((Node[])graphNodes, x, z, node);
				}
			}
		}

		/** Sets the position, penalty and walkability for the specified node. */
		public void Init (Node node, int x, int z)
		{
			// Every node starts walkable with no penalty; Bit15 mirrors walkable.
			bool walkable = true;
			node.position = new Int3(OverCalculatePositionNorth(x, z));
			node.penalty = 0;
			node.walkable = walkable;
			node.Bit15 = node.walkable;
		}

		public void BuildFunnelCorridor (List<Node> path, int startIndex, int endIndex, List<UnityEngine.Vector3> left, List<UnityEngine.Vector3> right)
		{
			// Pairs path[i] with path[i+1], so endIndex must itself be a valid path index.
			for ( int i = startIndex; i < endIndex; i++ ) {
				Pathfinding.Nodes.IsoGridNode node = path[i] as Pathfinding.Nodes.IsoGridNode;
				Pathfinding.Nodes.IsoGridNode neib = path[i + 1] as Pathfinding.Nodes.IsoGridNode;
				
				AddPortal( node, neib, left, right );
			}
		}

		/** Returns if it is possible to walk from node1 to node2 to the specified direction.
		 * \param node1 First \a IsoGridNode
		 * \param node2 Second \a IsoGridNode
		 * \param dir Which direction to travel, 0 ... 7
		 */
		public virtual bool CanTraverse (Pathfinding.Nodes.IsoGridNode node1, Pathfinding.Nodes.IsoGridNode node2, int dir)
		{
			switch ( dir ) {
			case 0://North
				// Quarters 0 and 1 form the low-z edge and 2 and 3 the high-z edge. A straight
				// move is refused only when both quarters on the shared edge of either node are
				// blocked.
				if ( node1.barrierField[ 0 ] && node1.barrierField[ 1 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 2 ] && node2.barrierField[ 3 ] ) {
					return false;
				}
				
				break;
			case 1://East
				if ( node1.barrierField[ 1 ] && node1.barrierField[ 3 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 0 ] && node2.barrierField[ 2 ] ) {
					return false;
				}
				
				break;
			case 2://South
				if ( node1.barrierField[ 2 ] && node1.barrierField[ 3 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 0 ] && node2.barrierField[ 1 ] ) {
					return false;
				}
				
				break;
			case 3:
				if ( node1.barrierField[0] && node1.barrierField[2] ) {
					return false;
				}
				
				if ( node2.barrierField[1] && node2.barrierField[3] ) {
					return false;
				}
				
				break;
			// Diagonal moves test the single corner quarter that each node presents toward the
			// other.
			case 4:
				if ( node1.barrierField[1] ) {
					return false;
				}
				
				if ( node2.barrierField[2] ) {
					return false;
				}
				
				break;
			case 5:
				if ( node1.barrierField[3] ) {
					return false;
				}
				
				if ( node2.barrierField[0] ) {
					return false;
				}
				
				break;
			case 6:
				if ( node1.barrierField[2] ) {
					return false;
				}
				
				if ( node2.barrierField[1] ) {
					return false;
				}
				
				break;
			case 7:
				if ( node1.barrierField[0] ) {
					return false;
				}
				
				if ( node2.barrierField[3] ) {
					return false;
				}
				
				break;
			// Any other direction value is treated as passable.
			default:
				break;
			}
			
			return true;
		}
		
		/** Returns if it is possible to walk from node1 to node2 to the specified direction with a lane,
		 * treating obstacles like barriers.
		 * \param node1 First \a IsoGridNode
		 * \param node2 Second \a IsoGridNode
		 * \param dir Which direction to travel, 0 ... 7
		 */
		public virtual bool CanTraverseLane (Pathfinding.Nodes.IsoGridNode node1, Pathfinding.Nodes.IsoGridNode node2, int dir)
		{
			switch ( dir ) {
			case 0:
				// Same edge and corner tests as CanTraverse, but a quarter counts as blocked when
				// it holds a barrier or an obstacle, so a lane link can exist only where a plain
				// link does.
				if ( ( node1.barrierField[ 0 ] || node1.obstacleField[ 0 ] ) && ( node1.barrierField[ 1 ] || node1.obstacleField[ 1 ] ) ) {
					return false;
				}
				
				if ( ( node2.barrierField[ 2 ] || node2.obstacleField[ 2 ] ) && ( node2.barrierField[ 3 ] || node2.obstacleField[ 3 ] ) ) {
					return false;
				}
				
				break;
			case 1:
				if ( ( node1.barrierField[ 1 ] || node1.obstacleField[ 1 ] ) && ( node1.barrierField[ 3 ] || node1.obstacleField[ 3 ] ) ) {
					return false;
				}
				
				if ( ( node2.barrierField[ 0 ] || node2.obstacleField[ 0 ] ) && ( node2.barrierField[ 2 ] || node2.obstacleField[ 2 ] ) ) {
					return false;
				}
				
				break;
			case 2:
				if ( ( node1.barrierField[ 2 ] || node1.obstacleField[ 2 ] ) && ( node1.barrierField[ 3 ] || node1.obstacleField[ 3 ] ) ) {
					return false;
				}
				
				if ( ( node2.barrierField[ 0 ] || node2.obstacleField[ 0 ] ) && ( node2.barrierField[ 1 ] || node2.obstacleField[ 1 ] ) ) {
					return false;
				}
				
				break;
			case 3:
				if ( ( node1.barrierField[ 0 ] || node1.obstacleField[ 0 ] ) && ( node1.barrierField[ 2 ] || node1.obstacleField[ 2 ] ) ) {
					return false;
				}
				
				if ( ( node2.barrierField[ 1 ] || node2.obstacleField[ 1 ] ) && ( node2.barrierField[ 3 ] || node2.obstacleField[ 3 ] ) ) {
					return false;
				}
				
				break;
			case 4:
				if ( node1.barrierField[ 1 ] || node1.obstacleField[ 1 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 2 ] || node2.obstacleField[ 2 ] ) {
					return false;
				}
				
				break;
			case 5:
				if ( node1.barrierField[ 3 ] || node1.obstacleField[ 3 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 0 ] || node2.obstacleField[ 0 ] ) {
					return false;
				}
				
				break;
			case 6:
				if ( node1.barrierField[ 2 ] || node1.obstacleField[ 2 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 1 ] || node2.obstacleField[ 1 ] ) {
					return false;
				}
				
				break;
			case 7:
				if ( node1.barrierField[ 0 ] || node1.obstacleField[ 0 ] ) {
					return false;
				}
				
				if ( node2.barrierField[ 3 ] || node2.obstacleField[ 3 ] ) {
					return false;
				}
				
				break;
			default:
				break;
			}
			
			return true;
		}

		#region ConnectionCalculations
		/// <summary>
		/// Recovers the cell from the packed grid index, for example index 95 with width 92 gives x
		/// 3, z 1.
		/// </summary>
		public static void CalculateConnections ( Pathfinding.Nodes.IsoGridNode node ) {
			IsoGridGraph factory = AstarData.GetGraph(node) as IsoGridGraph;
			
			if ( factory != null ) {
				int index = node.GetNodeIndexInGraph();
				int x = index % factory.width;
				int z = index / factory.width;
				
				factory.CalculateConnections(factory.nodes, x, z, node );
			}
		}
		
		public virtual void CalculateConnections (Node[] nodes, int _x, int _z, Pathfinding.Nodes.IsoGridNode node )
		{
			// The setters below only OR bits in, so the low eight direction bits of both masks
			// must be cleared first; unwalkable nodes keep no outgoing links.
			node.connectivity = node.connectivity & ~255;
			node.graphTraversableMask = node.graphTraversableMask & ~255;
			
			//If unwalkable, don't even bother with this node.
			if ( node.walkable == false ) {
				return;
			}
			
			int index = node.GetNodeIndexInGraph();
			
			// Shared across calls and zeroed at the start of each.
			if ( neighbourCounts == null ) {
				neighbourCounts = new int[4];
			}
			else {
				for ( int i = 0; i < 4; i++ ) {
					neighbourCounts[i] = 0;
				}
			}

			// counts[k] ends up as the number of open plain links among straight directions k and
			// (k+1) mod 4, the two sides of diagonal k+4. For example, open links 0 and 1 give
			// counts[0] = 2, which allows diagonal 4.
			int previous = 3;
			
			for ( int i = 0; i < 4; i++ ) {
				int xx = _x + neighbourXOffsets[ i ];
				int zz = _z + neighbourZOffsets[ i ];
				
				//Outside of the graph, don't consider it
				if ( xx >= 0 && zz >= 0 && xx < width && zz < depth ) {
					IsoGridNode otherNode = nodes[ index + neighbourOffsets[ i ] ] as IsoGridNode;
					
					if ( CanTraverse( node, otherNode, i ) ) {
						node.SetMinorConnectivity( i, 1 );
						
						if ( CanTraverseLane( node, otherNode, i ) ) {
							node.SetMinorXConnectivity( i, 1 );
						}
						
						neighbourCounts[ i ]++;
						neighbourCounts[ previous ]++;
					}
				}
				
				previous = i;
			}
			
			// With cutCorners one open side is enough to try the diagonal, otherwise both sides
			// are needed.
			if ( neighbours == NumNeighbours.Eight ) {
				if ( cutCorners ) {
					for ( int i = 0; i < 4; i++ ) {
						if ( neighbourCounts[ i ] >= 1 ) {
							int xx = _x + neighbourXOffsets[ i + 4 ];
							int zz = _z + neighbourZOffsets[ i + 4 ];
							
							//Outside of the graph, don't consider it
							if ( xx < 0 || zz < 0 || xx >= width || zz >= depth ) {
								continue;
							}
							
							IsoGridNode otherNode = nodes[ index + neighbourOffsets[ i + 4 ] ] as IsoGridNode;
							
							if ( CanTraverse( node, otherNode, i + 4 ) ) {
								node.SetMinorConnectivity( i + 4, 1 );
								
								if ( CanTraverseLane( node, otherNode, i + 4 ) ) {
									node.SetMinorXConnectivity( i + 4, 1 );
								}
							}
						}
					}
				}
				else {
					// A count of 2 means both straight neighbours exist, so the diagonal cell is
					// inside the grid without a separate check.
					for ( int i = 0; i < 4; i++ ) {
						if ( neighbourCounts[ i ] == 2 ) {
							IsoGridNode otherNode = nodes[ index + neighbourOffsets[ i + 4 ] ] as IsoGridNode;
							
							if ( CanTraverse( node, otherNode, i + 4 ) ) {
								node.SetMinorConnectivity( i + 4, 1 );
								
								if ( CanTraverseLane( node, otherNode, i + 4 ) ) {
									node.SetMinorXConnectivity( i + 4, 1 );
								}
							}
						}
					}
				}
			}
		}
		#endregion
		
		/** Callback called after the graph has been scanned */
		public void OnPostScan(AstarPath script) {
			// Unsubscribes so the handler added in ScanInternal runs only for that scan.
			AstarPath.OnPostScan -= OnPostScan;
		}
		
		public override void OnDrawGizmos(bool drawNodes) {
		}
		
		/// <summary>
		/// Does nothing when nodes are missing or their count does not match width*depth.
		/// </summary>
		public void UpdateArea(GraphUpdateObject o) {
			
			if ( nodes == null || nodes.Length != width * depth ) {
				return;
			}

			// Bounds are in tile units; dividing by ScalePerGameUnit gives node units.
			int minX = ((int)o.bounds.min.x) / ScalePerGameUnit;
			int maxX = ((int)o.bounds.max.x) / ScalePerGameUnit;
			int minZ = ((int)o.bounds.min.z) / ScalePerGameUnit;
			int maxZ = ((int)o.bounds.max.z) / ScalePerGameUnit;
			
			// The outer variable z walks the X range and acts as the column, the inner x walks the
			// Z range and acts as the row, as the index x*width+z shows.
			for ( int z = minX; z <= maxX; z++ ) {
				for ( int x = minZ; x <= maxZ; x++ ) {
					if ( z < 0 || x < 0 ) {
						continue;
					}
					
					if ( x >= depth || z >= width ) {
						break;
					}
					
					int zz = x * width + z;
					Pathfinding.Nodes.IsoGridNode node = nodes[ zz ] as IsoGridNode;
					
					// Barrier-only updates reload the barrier quarters from the tiles; any other
					// combination clears them and makes the node walkable.
					if ( !o.recalcConnections ) {
						if ( o.updateBarrier == true && o.updateObstacle == false ) {
							bool isTrue = IsPosInBarrier ( z, x, node );
							
							if ( isTrue == false ) {
								node.walkable = true;
							} else {
								node.walkable = false;
							}
						} else {
							SetBarrirField( z, x, node );
							
							node.walkable = true;
						}
					} else {
						// When connections are recalculated, barriers are always cleared and
						// obstacle quarters are reloaded only for a barrier-only update.
						SetBarrirField( z, x, node );
						
						node.walkable = true;
						
						if ( o.updateBarrier == true && o.updateObstacle == false ) {
							IsObstacleField( z, x, node );
						} else {
							SetObstacleField( z, x, node );
							
							node.walkable = true;
						}
					}
				}
			}
			
			// Widening by one node refreshes the neighbours' links toward changed nodes; without
			// updatePhysics, nodes just outside the bounds keep their old links.
			if ( o.updatePhysics ) {
				minX--;
				maxX++;
				minZ--;
				maxZ++;
			}
			
			// Runs after all quarter flags in the range are written, because each link test reads
			// both ends.
			for ( int i = minX; i <= maxX; i++ ) {
				for ( int j = minZ; j <= maxZ; j++ ) {
					
					if ( i < 0 || j < 0 || i >= width || j >= depth ) {
						continue;
					}
					
					int zz = j * width + i;
					Pathfinding.Nodes.IsoGridNode node = nodes[ zz ] as IsoGridNode;
					CalculateConnections( (Node[])graphNodes, i, j, node );
				}
			}
			
			minX++;
			maxX--;
			minZ++;
			maxZ--;
		}

		public void BuildFunnelCorridor (Node[] path, int startIndex, int endIndex, List<UnityEngine.Vector3> left, List<UnityEngine.Vector3> right) {

			for ( int i = startIndex; i < endIndex; i++ ) {
				Pathfinding.Nodes.IsoGridNode node = path[i] as Pathfinding.Nodes.IsoGridNode;
				Pathfinding.Nodes.IsoGridNode neib = path[i + 1] as Pathfinding.Nodes.IsoGridNode;
				
				AddPortal( node, neib, left, right );
			}
		}

		public void AddPortal(Node node, Node neib, List<UnityEngine.Vector3> left, List<UnityEngine.Vector3> right)
		{
		}
		
		public void AddPortal ( Pathfinding.Nodes.IsoGridNode _node, Pathfinding.Nodes.IsoGridNode _nearNode,
		                            List<UnityEngine.Vector3> _left, List<UnityEngine.Vector3> _right ) {
		}
		
		/** Called after all deserialization has been done for all graphs. */
		public override void PostDeserialization () {
			UpdateSizeFromWidthDepth ();
			GenerateMatrix ();
			
			// GenerateMatrix has already run, so offsets are valid even when there are no nodes.
			if ( nodes == null || nodes.Length == 0 ) {
				return;
			}
			
			// A count that no longer matches width*depth drops all nodes.
			if ( width * depth != nodes.Length ) {
				nodes = new Pathfinding.Nodes.IsoGridNode[0];
				return;
			}
			
			int mask = IsoGridNode.SetGridGraph(this);
			
			for ( int z = 0; z < depth; z++ ) {
				for ( int x = 0; x < width; x++ ) {
					IsoGridNode node = nodes[z * width + x] as IsoGridNode;
					
					// Stops at the first null entry, leaving the nodes after it unstamped.
					if ( node == null ) {
						return;
					}
					
					node.UnsafeSetNodeIndexInGraph(z * width + x);
					node.SetGraphIndex(mask);
				}
			}
		}
		
		[System.Obsolete]
		public void DeSerializeNodes (Node[] nodes, AstarSerializer serializer) {
		}
		
		[System.Obsolete]
		public void SerializeNodes (Node[] nodes, AstarSerializer serializer)
		{
		}
		
		/** Serializes grid specific settings */
		public void SerializeSettings (AstarSerializer serializer) {
			// Clears SaveNodePositions in the serializer mask, so node positions are not written.
			serializer.mask = AstarSerializer.BitMask.Unset(serializer.mask, AstarSerializer.SMask.SaveNodePositions);
		}
		
		/** Deserializes grid specific settings */
		public void DeSerializeSettings (AstarSerializer serializer) {
			Matrix4x4 oldMat = unityMatrix;
			UpdateSizeFromWidthDepth ();
			GenerateMatrix ();
		}
	}
}
#endregion
