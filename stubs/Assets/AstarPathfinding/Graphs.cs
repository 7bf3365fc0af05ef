// Stand-in of the A* Pathfinding Project asset (3.x API, customised copy): the graph base class,
// the graph interfaces and the graph list that the client's IsoGridGraph implements and uses.
using System;
using UnityEngine;

namespace Pathfinding
{
	/** A graph: its nodes, scanned by ScanInternal */
	public abstract class NavGraph
	{
		public Node[] nodes;
		/** The graph's transform */
		public Matrix4x4 unityMatrix = Matrix4x4.identity;

		/** Creates number nodes of the graph's node type */
		public abstract Node[] CreateNodes (int number);

		/** Builds the nodes and their links */
		public abstract void ScanInternal ();

		/** Called when the graph is removed: drops its nodes */
		public virtual void OnDestroy () {
			nodes = null;
		}

		/** The node closest to position that the constraint accepts */
		public virtual NNInfo GetNearest (Vector3 position, NNConstraint constraint, Node hint) {
			Node best = null;
			float bestDist = float.PositiveInfinity;
			if (nodes != null) {
				foreach (Node node in nodes) {
					if (node == null || (constraint != null && !constraint.Suitable (node))) continue;
					float d = ((Vector3)node.position - position).sqrMagnitude;
					if (d < bestDist) {
						bestDist = d;
						best = node;
					}
				}
			}
			return new NNInfo (best);
		}

		/** Draws the graph in the editor: nothing is drawn here */
		public virtual void OnDrawGizmos (bool drawNodes) {
		}

		/** Called once every graph has been loaded */
		public virtual void PostDeserialization () {
		}
	}

	public interface ISerializableObject
	{
		void SerializeSettings (AstarSerializer serializer);
		void DeSerializeSettings (AstarSerializer serializer);
	}

	public interface ISerializableGraph : ISerializableObject
	{
		void SerializeNodes (Node[] nodes, AstarSerializer serializer);
		void DeSerializeNodes (Node[] nodes, AstarSerializer serializer);
	}

	/** A graph that can apply a GraphUpdateObject */
	public interface IUpdatableGraph
	{
		void UpdateArea (GraphUpdateObject o);
	}

	/** Settings of a graph save: which parts are written */
	public class AstarSerializer
	{
		public int mask = SMask.SaveNodes | SMask.SaveNodePositions | SMask.SaveNodeConnections;

		/** Bits of mask */
		public static class SMask
		{
			public const int SaveNodes = 1 << 0;
			public const int SaveNodePositions = 1 << 1;
			public const int SaveNodeConnections = 1 << 2;
		}

		public static class BitMask
		{
			public static int Unset (int mask, int bits) { return mask & ~bits; }
		}
	}

	/** The graphs of the scene's AstarPath */
	public class AstarData
	{
		public NavGraph[] graphs = new NavGraph[0];

		public void AddGraph (NavGraph graph) {
			NavGraph[] g = new NavGraph[graphs.Length + 1];
			graphs.CopyTo (g, 0);
			g[graphs.Length] = graph;
			graphs = g;
		}

		/** The graph of the active AstarPath that holds node, or null */
		public static NavGraph GetGraph (Node node) {
			if (AstarPath.active == null || node == null) return null;
			foreach (NavGraph graph in AstarPath.active.astarData.graphs) {
				if (graph.nodes != null && Array.IndexOf (graph.nodes, node) >= 0) return graph;
			}
			return null;
		}
	}
}
