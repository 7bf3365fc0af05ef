/*
 * Grid node for IsoGridGraph, covering a 2×2 block of tiles whose quarters carry separate barrier
 * and obstacle flags. Bits 0 to 7 of connectivity hold the plain links and bits 0 to 7 of
 * graphTraversableMask hold the lane links, in the graph's neighbourOffsets order.
 * nodeIndexInGraph packs a graph index in the top 8 bits and the grid index in the low 24. The
 * graph index selects the owning graph from the static isoGridGraphs list, which SetGridGraph
 * fills and ClearPool shrinks. Open expands a search through these links, and the static
 * traversableTag decides whether lane links also filter moves.
 */
using System.Collections.Generic;

namespace Pathfinding.Nodes
{
	public class IsoGridNode : Node
	{
		/** If true, the lane connections (which avoid obstacles) are used while searching */
		private static bool traversableTag;
		
		/// <summary>
		/// Quarter index is x offset plus twice z offset: 0 (0,0), 1 (1,0), 2 (0,1), 3 (1,1).
		/// </summary>
		public bool[] barrierField = new bool[4];
		public bool[] obstacleField = new bool[4];
		
		/** Bitmask of the lane connections to the eight neighbours */
		public int graphTraversableMask;
		
		/** Bitpacked value containing the graph index and the node index in the grid.
		 * \see GetGraphIndex
		 * \see GetNodeIndexInGraph
		 */
		protected int nodeIndexInGraph;
		
		private Vectrosity.VectorLine m_DebugLine;

		public static IsoGridGraph[] isoGridGraphs;
		
		public IsoGridNode () {
		}

		/** Returns true if none of the four quarters holds a barrier. */
		public bool HasNoBarrier()
		{
			for ( int i = 0; i < 4; i++ ) {
				if ( barrierField[i] ) {
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns the first quarter without a barrier and throws when all four are blocked.
		/// </summary>
		public int GetWalkableBarrirIndex()
		{
			for ( int i = 0; i < 4; i++ ) {
				if ( !barrierField[i] ) {
					return i;
				}
			}
			
			throw new System.Exception ();
		}
		
		/** Returns if any connection is appliable for traversal. */
		public bool Connectivity()
		{
			return ( connectivity & 255 ) != 0;
		}
		
		/** Returns XZ axis connection node connectivity through grid layout. */
		public bool HasConnectionInDirection(int dir)
		{
			return ( ( connectivity >> dir ) & 0x1 ) == 1;
		}
		
		/** Returns XZ axis connection node's minor direction connectivity through grid layout. */
		public bool HasMinorConnectionInDirection(int dir)
		{
			return ( ( graphTraversableMask >> dir ) & 0x1 ) == 1;
		}
		
		public void SetConnectivity(int dir, int val)
		{
			// Clears the bit before setting it, so val must be 0 or 1.
			connectivity = connectivity & ~( 1 << dir ) | val << dir;
		}

		public void SetMinorConnectivity(int dir, int val)
		{
			// ORs only: a val of 0 leaves an existing link in place, which is why
			// CalculateConnections clears the low bits first.
			connectivity = connectivity | val << dir;
		}
		
		public void SetMinorXConnectivity(int dir, int val)
		{
			graphTraversableMask = graphTraversableMask | val << dir;
		}
		
		/** Graph index stored in the upper 8 bits */
		public int GetGraphIndex()
		{
			return nodeIndexInGraph >> 24;
		}
		
		/** Node index in the grid stored in the lower 24 bits */
		public int GetNodeIndexInGraph()
		{
			return nodeIndexInGraph & 0xFFFFFF;
		}
		
		public void UnsafeSetNodeIndexInGraph(int a)
		{
			// a is not masked, so it must stay below 2^24 (16,777,216) or it spills into the graph
			// index.
			nodeIndexInGraph &= ~0xFFFFFF;
			nodeIndexInGraph |= a;
		}
		
		public void SetGraphIndex(int a)
		{
			// Example: grid index 5 and graph 2 give 2<<24 | 5 = 33554437.
			nodeIndexInGraph &= 0xFFFFFF;
			nodeIndexInGraph |= a << 24;
		}
		
		public bool Walkable
		{
			get
			{
				return this.walkable;
			}
			set
			{
				this.walkable = value;
			}
		}

		/** Recalculates the connections of this node and of its eight neighbours. */
		public void CleanConnToAll()
		{
			// Recomputes this node first, then each in-bounds neighbour, because their links
			// toward this node also depend on this node's quarter flags.
			IsoGridGraph gridGraph = IsoGridNode.isoGridGraphs[nodeIndexInGraph >> 24];
			int nodeIndexInGraph1 = nodeIndexInGraph & 0xFFFFFF;
			int num = nodeIndexInGraph1 % gridGraph.width;
			int num2 = nodeIndexInGraph1 / gridGraph.width;
			gridGraph.CalculateConnections(gridGraph.nodes, num, num2, this);
			int[] neighbourOffsets = gridGraph.neighbourOffsets;
			int[] neighbourXOffsets = gridGraph.neighbourXOffsets;
			int[] neighbourZOffsets = gridGraph.neighbourZOffsets;

			for ( int i = 0; i < 8; i++ ) {
				int xx = num + neighbourXOffsets[i];
				int zz = num2 + neighbourZOffsets[i];

				//Outside of the graph, don't consider it
				if ( xx < 0 || zz < 0 || xx >= gridGraph.width || zz >= gridGraph.depth ) {
					continue;
				}

				IsoGridNode otherNode = ( IsoGridNode )gridGraph.nodes[nodeIndexInGraph1 + neighbourOffsets[i]];
				gridGraph.CalculateConnections(gridGraph.nodes, xx, zz, otherNode);
			}
		}

		/** Checks if \a node is connected to this node.
		 * \returns If \a node if connected to this node.
		 **/
		public override bool ContainsConnection (Node node) {
			// This has side effects: it rebuilds this node's links. When node is one of the eight
			// grid neighbours, the plain link bit toward it decides the result.
			bool contains = base.ContainsConnection (node);
			IsoGridGraph gridGraph = IsoGridNode.isoGridGraphs[nodeIndexInGraph >> 24];
			int nodeIndexInGraph1 = nodeIndexInGraph & 0xFFFFFF;
			int num = nodeIndexInGraph1 % gridGraph.width;
			int num2 = nodeIndexInGraph1 / gridGraph.width;
			gridGraph.CalculateConnections(gridGraph.nodes, num, num2, this);
			int[] neighbourOffsets = gridGraph.neighbourOffsets;
			int[] neighbourXOffsets = gridGraph.neighbourXOffsets;
			int[] neighbourZOffsets = gridGraph.neighbourZOffsets;
			
			for ( int i = 0; i < 8; i++ ) {
				int xx = num + neighbourXOffsets[i];
				int zz = num2 + neighbourZOffsets[i];
				
				//Outside of the graph, don't consider it
				if ( xx < 0 || zz < 0 || xx >= gridGraph.width || zz >= gridGraph.depth ) {
					continue;
				}
				
				IsoGridNode otherNode = ( IsoGridNode )gridGraph.nodes[nodeIndexInGraph1 + neighbourOffsets[i]];
				
				// A grid neighbour yields true when the plain link bit toward it is set or the
				// base check passed; any other node yields the base result.
				if ( otherNode == node ) {
					return HasConnectionInDirection(i) || contains;
				}
			}
			
			return contains;
		}
		
		/** Calls <see cref="CleanConnToAll"/> */
		public override void UpdateConnectionsAfter () {
			base.UpdateConnectionsAfter ();
			
			CleanConnToAll();
		}

		/// <summary>
		/// Pushes a changed g to every neighbour whose parent is this node in the current search,
		/// following the same link filter as Open.
		/// </summary>
		public override void UpdateAllG (NodeRun nodeR, NodeRunData nodeRunData) {
			BaseUpdateAllG(nodeR, nodeRunData);
			
			int index = GetNodeIndexInGraph();
			int[] neighbourOffsets = isoGridGraphs[nodeIndexInGraph >> 24].neighbourOffsets;
			Node[] nodes = isoGridGraphs[nodeIndexInGraph >> 24].nodes;
			bool traversable = true;
			
			for ( int i = 0; i < 8; i++ ) {
				// traversableTag is static and set by the latest Open call; when false,
				// traversable stays true and only the plain links count.
				if ( traversableTag ) {
					traversable = ( ( graphTraversableMask >> i ) & 1 ) == 1;
				}
				
				if ( traversable && ( ( connectivity >> i ) & 1 ) == 1 ) {
					Node other = nodes[index + neighbourOffsets[i]];
					NodeRun otherR = other.GetNodeRun(nodeRunData);
					
					if ( otherR.parent == nodeR && otherR.pathID == nodeRunData.pathID ) {
						other.UpdateAllG(otherR, nodeRunData);
					}
				}
			}
		}

		/// <summary>
		/// Follows plain links only, ignoring the lane mask. Each neighbour's area is set as it is
		/// pushed, so it is never pushed twice.
		/// </summary>
		public override void FloodFill (Stack<Node> stack, int area) {
			base.FloodFill(stack, area);
			
			IsoGridGraph gridGraph = isoGridGraphs[nodeIndexInGraph >> 24];
			int index = nodeIndexInGraph & 0xFFFFFF;
			int[] neighbourOffsets = gridGraph.neighbourOffsets;
			Node[] nodes = gridGraph.nodes;
			
			for ( int i = 0; i < 8; i++ ) {
				if ( ( ( connectivity >> i ) & 1 ) == 1 ) {
					Node other = nodes[index + neighbourOffsets[i]];
					
					if ( other.walkable && other.area != area ) {
						stack.Push(other);
						other.area = area;
					}
				}
			}
		}

		public override void Open (NodeRunData nodeRunData, NodeRun nodeR, Int3 targetPosition, Path path) {
			ABPath abPath = path as ABPath;
			// path must be an ABPath, because useLane is read from the cast result.
			traversableTag = abPath.useLane;
			
			BaseOpen(nodeRunData, nodeR, targetPosition, path);
			
			IsoGridGraph gridGraph = isoGridGraphs[nodeIndexInGraph >> 24];
			int[] neighbourOffsets = gridGraph.neighbourOffsets;
			int[] neighbourCosts = gridGraph.costs;
			Node[] nodes = gridGraph.nodes;
			int index = GetNodeIndexInGraph();
			bool traversable = true;
			
			for ( int i = 0; i < 8; i++ ) {
				if ( traversableTag ) {
					traversable = ( ( graphTraversableMask >> i ) & 1 ) == 1;
				}
				
				if ( traversable && ( ( connectivity >> i ) & 1 ) == 1 ) {
					Node other = nodes[index + neighbourOffsets[i]];
					NodeRun otherR = other.GetNodeRun(nodeRunData);
					
					// A neighbour not yet reached in this search gets this node as parent, the
					// move cost from costs[i], fresh H and G, and joins the open list.
					if ( otherR.pathID != nodeRunData.pathID ) {
						otherR.parent = nodeR;
						otherR.pathID = nodeRunData.pathID;
						otherR.cost = (uint)neighbourCosts[i];
						
						other.UpdateH(targetPosition, path.heuristic, path.heuristicScale, otherR);
						other.UpdateG(otherR, nodeRunData);
						
						nodeRunData.open.Add(otherR);
					}
					else {
						uint tmpCost = (uint)neighbourCosts[i];
						
						// If this node offers a cheaper route, the neighbour is re-parented and
						// the gain is passed down its subtree.
						if ( nodeR.g + tmpCost < otherR.g ) {
							otherR.cost = tmpCost;
							otherR.parent = nodeR;
							
							other.UpdateAllG(otherR, nodeRunData);
						}
						else if ( otherR.g + tmpCost < nodeR.g ) {
							nodeR.parent = otherR;
							nodeR.cost = tmpCost;
							
							UpdateAllG(nodeR, nodeRunData);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Removing a graph that is not in the list changes nothing; removing the only entry sets
		/// the list to null.
		/// </summary>
		public static void ClearPool(IsoGridGraph _factory)
		{
			if ( isoGridGraphs == null ) {
				return;
			}

			for ( int i = 0; i < isoGridGraphs.Length; i++ ) {
				if ( isoGridGraphs[i] == _factory ) {
					if ( isoGridGraphs.Length == 1 ) {
						isoGridGraphs = null;
						return;
					}
					
					// Graphs after the removed one shift down a slot, so their nodes are restamped
					// with j-1 before the array is rebuilt.
					for ( int j = i + 1; j < isoGridGraphs.Length; j++ ) {
						IsoGridGraph fac = isoGridGraphs[j];
						
						if ( fac.nodes != null ) {
							for ( int p = 0; p < fac.nodes.Length; p++ ) {
								if ( fac.nodes[p] != null ) {
									( fac.nodes[p] as IsoGridNode ).SetGraphIndex( j - 1 );
								}
							}
						}
					}
					
					IsoGridGraph[] e = new IsoGridGraph[isoGridGraphs.Length - 1];
					
					for ( int n = 0; n < i; n++ ) {
						e[n] = isoGridGraphs[n];
					}
					
					for ( int z = i + 1; z < isoGridGraphs.Length; z++ ) {
						e[z - 1] = isoGridGraphs[z];
					}
					
					isoGridGraphs = e;
					
					return;
				}
			}
		}
		
		/// <summary>
		/// Registering a graph that is already listed returns its existing index, so rescans keep
		/// the same graph index; otherwise the graph is appended and its new index returned.
		/// </summary>
		public static int SetGridGraph(IsoGridGraph _mng)
		{
			if ( isoGridGraphs == null ) {
				isoGridGraphs = new IsoGridGraph[1];
			}
			else {
				for ( int i = 0; i < isoGridGraphs.Length; i++ ) {
					if ( isoGridGraphs[i] == _mng ) {
						return i;
					}
				}
				
				IsoGridGraph[] e = new IsoGridGraph[isoGridGraphs.Length + 1];
				
				for ( int n = 0; n < isoGridGraphs.Length; n++ ) {
					e[n] = isoGridGraphs[n];
				}
				
				isoGridGraphs = e;
			}
			
			isoGridGraphs[isoGridGraphs.Length - 1] = _mng;
			
			return isoGridGraphs.Length - 1;
		}

		public void DrawDebugLine()
		{
		}
	}
}
