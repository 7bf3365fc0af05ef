// Stand-in of the A* Pathfinding Project asset (3.x API, customised copy): paths, the path pool
// and the Seeker component that starts a search for its GameObject.
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

namespace Pathfinding
{
	/** A path request and, once calculated, its result */
	public abstract class Path
	{
		/** The found path as world points */
		public List<Vector3> vectorPath = new List<Vector3> ();
		/** The found path as nodes */
		public List<Node> path = new List<Node> ();
		public PathCompleteState CompleteState = PathCompleteState.NotCalculated;
		public Heuristic heuristic = Heuristic.Euclidean;
		public float heuristicScale = 1F;
		/** Called when the path has been calculated */
		public OnPathDelegate callback;

		/** Length of vectorPath in world units */
		public float totalLength {
			get {
				float length = 0;
				for (int i = 1; i < vectorPath.Count; i++) length += (vectorPath[i] - vectorPath[i - 1]).magnitude;
				return length;
			}
		}
	}

	/** A path from one point to another */
	public class ABPath : Path
	{
		public Vector3 startPoint;
		public Vector3 endPoint;
		public Node startNode;
		public Node endNode;
		/** Follow only the lane links, which avoid obstacles */
		public bool useLane;
	}

	/** Hands out path objects */
	public static class PathPool<T> where T : Path, new()
	{
		public static T GetPath () {
			return new T ();
		}
	}
}

/** Starts path searches for its GameObject and hands the results to the caller's callback */
public class Seeker : MonoBehaviour
{
	/**
	 * Starts a search from start to end on the active AstarPath; callback receives the path once
	 * it is calculated (on the next frame, or at AstarPath.FlushPaths). useLane keeps to the lane
	 * links, which avoid obstacles. dontUseAB is the caller's crowd switch; this copy searches
	 * the same way either way.
	 */
	public Path StartPathF (Vector3 start, Vector3 end, OnPathDelegate callback, bool useLane, bool dontUseAB) {
		ABPath p = PathPool<ABPath>.GetPath ();
		p.startPoint = start;
		p.endPoint = end;
		p.useLane = useLane;
		p.callback = callback;
		AstarPath.StartPath (p);
		return p;
	}
}
