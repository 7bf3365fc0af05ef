// Stand-in of the A* Pathfinding Project asset (3.x API, customised copy): the node and search
// types the client's graph (Pathfinding/IsoGridGraph.cs, Pathfinding/Nodes/IsoGridNode.cs)
// derives from and calls. The search itself runs in AstarPath (AstarPath.cs).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public delegate void OnPathDelegate (Path p);
	public delegate void OnScanDelegate (AstarPath script);

	public enum NumNeighbours { Four, Eight }

	public enum PathCompleteState { NotCalculated, Error, Complete, Partial }

	/** Integer position: world units times Precision (a node cost of 1000 is one world unit) */
	public struct Int3
	{
		public const int Precision = 1000;
		public const float FloatPrecision = 1000F;

		public int x, y, z;

		public Int3 (int x, int y, int z) { this.x = x; this.y = y; this.z = z; }

		public Int3 (Vector3 position) {
			x = (int)Math.Round (position.x * FloatPrecision);
			y = (int)Math.Round (position.y * FloatPrecision);
			z = (int)Math.Round (position.z * FloatPrecision);
		}

		public static explicit operator Vector3 (Int3 i) {
			return new Vector3 (i.x / FloatPrecision, i.y / FloatPrecision, i.z / FloatPrecision);
		}

		public static Int3 operator - (Int3 a, Int3 b) { return new Int3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	/** A graph node. The graph's own node type adds its links and opens them in Open. */
	public abstract class Node
	{
		public Int3 position;
		public uint penalty;
		public bool walkable = true;
		/** Connected component, set by AstarPath.FloodFill */
		public int area;
		/** Link bits; their meaning belongs to the graph's node type */
		public int connectivity;
		/** Flag the graph keeps beside walkable (the grid writes the walkability it scanned) */
		public bool Bit15;

		NodeRun run;

		/** This node's search record for the current search */
		public NodeRun GetNodeRun (NodeRunData nodeRunData) {
			if (run == null) run = new NodeRun { node = this, pathID = -1 };
			return run;
		}

		/** Estimated cost from this node to the target, in Int3 units times the scale */
		public void UpdateH (Int3 targetPosition, Heuristic heuristic, float scale, NodeRun nodeR) {
			Int3 d = position - targetPosition;
			double dx = Math.Abs ((double)d.x), dy = Math.Abs ((double)d.y), dz = Math.Abs ((double)d.z);
			double h;
			switch (heuristic) {
			case Heuristic.Manhattan:
				h = dx + dy + dz;
				break;
			case Heuristic.DiagonalManhattan:
				double min = Math.Min (dx, dz);
				h = Math.Sqrt (2) * min + Math.Max (dx, dz) - min + dy;
				break;
			case Heuristic.Euclidean:
				h = Math.Sqrt (dx * dx + dy * dy + dz * dz);
				break;
			default:
				h = 0;
				break;
			}
			nodeR.h = (uint)Math.Round (h * scale);
		}

		/** Cost from the start: the parent's cost plus the step cost and this node's penalty */
		public void UpdateG (NodeRun nodeR, NodeRunData nodeRunData) {
			nodeR.g = (nodeR.parent != null ? nodeR.parent.g : 0) + nodeR.cost + penalty;
		}

		/** Updates this node's cost and puts it back on the open list; the graph's node type then updates its children */
		public void BaseUpdateAllG (NodeRun nodeR, NodeRunData nodeRunData) {
			UpdateG (nodeR, nodeRunData);
			nodeRunData.open.Add (nodeR);
		}

		public virtual void UpdateAllG (NodeRun nodeR, NodeRunData nodeRunData) {
			BaseUpdateAllG (nodeR, nodeRunData);
		}

		/** Opening shared by every node type. Nodes keep no links outside their graph's, so there is nothing to open here. */
		public void BaseOpen (NodeRunData nodeRunData, NodeRun nodeR, Int3 targetPosition, Path path) {
		}

		/** Adds the neighbours of this node to the open list */
		public abstract void Open (NodeRunData nodeRunData, NodeRun nodeR, Int3 targetPosition, Path path);

		/** Links outside the graph's own: none in this copy */
		public virtual bool ContainsConnection (Node node) {
			return false;
		}

		/** Called after this node's walkability changed; the graph's node type rebuilds its links */
		public virtual void UpdateConnectionsAfter () {
		}

		/** Pushes the unvisited walkable neighbours with their area set; the graph's node type knows the neighbours */
		public virtual void FloodFill (Stack<Node> stack, int area) {
		}
	}

	/** A node's record in one search */
	public class NodeRun
	{
		public Node node;
		public NodeRun parent;
		/** Cost from the start */
		public uint g;
		/** Estimated cost to the target */
		public uint h;
		/** Cost of the step from the parent */
		public uint cost;
		/** Search this record belongs to */
		public int pathID;

		public uint F { get { return g + h; } }
	}

	/** State of the running search: its id and the open list */
	public class NodeRunData
	{
		public int pathID;
		public Path path;
		public BinaryHeapM open = new BinaryHeapM ();
	}

	/** Open list: a binary heap on F (g + h) */
	public class BinaryHeapM
	{
		readonly List<NodeRun> items = new List<NodeRun> ();

		public int numberOfItems { get { return items.Count; } }

		public void Clear () { items.Clear (); }

		public void Add (NodeRun node) {
			items.Add (node);
			int i = items.Count - 1;
			while (i > 0) {
				int parent = (i - 1) / 2;
				if (items[parent].F <= node.F) break;
				items[i] = items[parent];
				i = parent;
			}
			items[i] = node;
		}

		/** Removes and returns the record with the lowest F */
		public NodeRun Remove () {
			NodeRun top = items[0];
			NodeRun last = items[items.Count - 1];
			items.RemoveAt (items.Count - 1);
			if (items.Count > 0) {
				int i = 0;
				while (true) {
					int c = i * 2 + 1;
					if (c >= items.Count) break;
					if (c + 1 < items.Count && items[c + 1].F < items[c].F) c++;
					if (last.F <= items[c].F) break;
					items[i] = items[c];
					i = c;
				}
				items[i] = last;
			}
			return top;
		}
	}

	/** Result of a nearest node query */
	public struct NNInfo
	{
		public Node node;

		public NNInfo (Node node) { this.node = node; }
	}

	/** Which nodes a nearest node query may return */
	public class NNConstraint
	{
		public bool constrainWalkability = true;
		public bool walkable = true;

		public static NNConstraint None { get { return new NNConstraint { constrainWalkability = false }; } }

		public virtual bool Suitable (Node node) {
			return !constrainWalkability || node.walkable == walkable;
		}
	}

	/** An area of the graphs to update (bounds in the graph's units) and how */
	public class GraphUpdateObject
	{
		public Bounds bounds;
		public bool updatePhysics = true;
		public bool resetPenaltyOnPhysics = true;
		public bool setWalkability;
		public bool walkable = true;
		public bool modifyTag;
		/** Read the map's barriers into the nodes (the default update of this copy) */
		public bool updateBarrier = true;
		/** Clear barriers and obstacles instead of reading them */
		public bool updateObstacle;
		/** Load the map's barriers as obstacles (lane links) instead of barriers */
		public bool recalcConnections;

		public GraphUpdateObject () {
		}

		public GraphUpdateObject (Bounds b) {
			bounds = b;
		}
	}
}
