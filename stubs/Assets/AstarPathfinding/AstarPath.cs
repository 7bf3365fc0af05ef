// Stand-in of the A* Pathfinding Project asset (3.x API, customised copy): the scene's AstarPath
// component. It holds the graphs, scans them (Boot), applies graph updates and runs the A* search
// of queued paths over the graph's nodes, calling each path's callback.
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public class AstarPath : MonoBehaviour
{
	/** The AstarPath of the scene */
	public static AstarPath active;

	/** Called after each scan; a graph may add itself while scanning */
	public static OnScanDelegate OnPostScan;

	public AstarData astarData = new AstarData ();

	public Heuristic heuristic = Heuristic.Euclidean;
	public float heuristicScale = 1F;

	static readonly Queue<Path> pathQueue = new Queue<Path> ();
	readonly Queue<GraphUpdateObject> graphUpdateQueue = new Queue<GraphUpdateObject> ();
	readonly NodeRunData runData = new NodeRunData ();

	void Awake () {
		active = this;
	}

	void OnDestroy () {
		foreach (NavGraph graph in astarData.graphs) graph.OnDestroy ();
		if (active == this) active = null;
	}

	/**
	 * Makes this the active AstarPath and scans its graphs, once the map is loaded. When no graph
	 * is set, the A* object holds one graph of each graph type the project defines (as A* finds
	 * its graph types), e.g. the client's isometric grid graph.
	 */
	public void Boot () {
		active = this;
		if (astarData.graphs.Length == 0) {
			foreach (System.Type t in typeof (AstarPath).Assembly.GetTypes ()) {
				if (t.IsSubclassOf (typeof (NavGraph)) && !t.IsAbstract) astarData.AddGraph ((NavGraph)System.Activator.CreateInstance (t));
			}
		}
		Scan ();
	}

	/** Scans every graph, fills the areas and calls OnPostScan */
	public void Scan () {
		foreach (NavGraph graph in astarData.graphs) graph.ScanInternal ();
		FloodFill ();
		if (OnPostScan != null) OnPostScan (this);
	}

	/** Queues a graph update; it is applied on the next frame or by FlushGraphUpdates */
	public void UpdateGraphs (GraphUpdateObject ob) {
		graphUpdateQueue.Enqueue (ob);
	}

	/** Applies the queued graph updates now */
	public void FlushGraphUpdates () {
		if (graphUpdateQueue.Count == 0) return;
		while (graphUpdateQueue.Count > 0) {
			GraphUpdateObject ob = graphUpdateQueue.Dequeue ();
			foreach (NavGraph graph in astarData.graphs) {
				IUpdatableGraph updatable = graph as IUpdatableGraph;
				if (updatable != null) updatable.UpdateArea (ob);
			}
		}
		FloodFill ();
	}

	/** Sets each node's area: nodes linked to each other share an area, unwalkable nodes have 0 */
	public void FloodFill () {
		Stack<Node> stack = new Stack<Node> ();
		foreach (NavGraph graph in astarData.graphs) {
			if (graph.nodes == null) continue;
			foreach (Node node in graph.nodes) if (node != null) node.area = 0;
		}
		int area = 0;
		foreach (NavGraph graph in astarData.graphs) {
			if (graph.nodes == null) continue;
			foreach (Node node in graph.nodes) {
				if (node == null || !node.walkable || node.area != 0) continue;
				area++;
				node.area = area;
				stack.Push (node);
				while (stack.Count > 0) stack.Pop ().FloodFill (stack, area);
			}
		}
	}

	/** Queues a path; it is calculated on the next frame or by FlushPaths */
	public static void StartPath (Path p) {
		pathQueue.Enqueue (p);
	}

	/** Calculates the queued paths now and calls their callbacks */
	public void FlushPaths () {
		while (pathQueue.Count > 0) {
			Path p = pathQueue.Dequeue ();
			CalculatePath (p as ABPath);
			if (p.callback != null) p.callback (p);
		}
	}

	void Update () {
		FlushGraphUpdates ();
		FlushPaths ();
	}

	/** The node nearest to position over all graphs */
	public NNInfo GetNearest (Vector3 position, NNConstraint constraint) {
		NNInfo best = new NNInfo ();
		float bestDist = float.PositiveInfinity;
		foreach (NavGraph graph in astarData.graphs) {
			NNInfo nn = graph.GetNearest (position, constraint, null);
			if (nn.node == null) continue;
			float d = ((Vector3)nn.node.position - position).sqrMagnitude;
			if (d < bestDist) {
				bestDist = d;
				best = nn;
			}
		}
		return best;
	}

	/**
	 * A* from the node nearest the start point to the node nearest the end point. When the end
	 * cannot be reached the path leads to the reached node closest to it (Partial), or is empty
	 * (Error) when no step can be made.
	 */
	void CalculatePath (ABPath p) {
		p.heuristic = heuristic;
		p.heuristicScale = heuristicScale;
		p.path.Clear ();
		p.vectorPath.Clear ();
		p.startNode = GetNearest (p.startPoint, NNConstraint.None).node;
		p.endNode = GetNearest (p.endPoint, NNConstraint.None).node;
		if (p.startNode == null || p.endNode == null || !p.startNode.walkable) {
			p.CompleteState = PathCompleteState.Error;
			return;
		}

		runData.pathID++;
		runData.path = p;
		runData.open.Clear ();
		Int3 target = p.endNode.position;

		NodeRun current = p.startNode.GetNodeRun (runData);
		current.pathID = runData.pathID;
		current.parent = null;
		current.cost = 0;
		p.startNode.UpdateH (target, p.heuristic, p.heuristicScale, current);
		p.startNode.UpdateG (current, runData);
		NodeRun closest = current;

		while (current.node != p.endNode) {
			current.node.Open (runData, current, target, p);
			if (current.h < closest.h) closest = current;
			if (runData.open.numberOfItems == 0) {
				current = null;
				break;
			}
			current = runData.open.Remove ();
		}

		NodeRun last = current ?? closest;
		for (NodeRun r = last; r != null; r = r.parent) p.path.Add (r.node);
		p.path.Reverse ();
		foreach (Node node in p.path) p.vectorPath.Add ((Vector3)node.position);

		if (current != null) {
			p.CompleteState = PathCompleteState.Complete;
			// The path ends where it was sent, not at the end node's centre.
			p.vectorPath[p.vectorPath.Count - 1] = p.endPoint;
		}
		else if (p.path.Count > 1) {
			p.CompleteState = PathCompleteState.Partial;
		}
		else {
			p.CompleteState = PathCompleteState.Error;
			p.path.Clear ();
			p.vectorPath.Clear ();
		}
	}
}
