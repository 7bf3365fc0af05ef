// Path search of the client's own graph (Pathfinding/IsoGridGraph.cs, IsoGridNode.cs) through the
// A* stand-in (stubs/Assets/AstarPathfinding). IsoGridGraph reads the map from
// IsoMapManager.m_ObjectLayer (IsoObjectLayer).
using Pathfinding;
using Pathfinding.Nodes;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PathfindingTests
{
    /// <summary>
    /// A 4 x 4 node map (8 x 8 tiles, two tiles a node); node column 2 is walled (all four tiles
    /// blocked) on rows 0 .. wallRows-1. Returns the path from node (0,0) to node (3,0).
    /// </summary>
    static Path FindPath(int wallRows, out IsoGridGraph graph)
    {
        IsoObjectLayer layer = new GameObject("ObjectLayer").AddComponent<IsoObjectLayer>();
        layer.TILE_COUNT = new Vector2(8, 8);
        layer.GRID_SIZEX = 15;
        layer.GRID_SIZEY = 10;
        layer.m_ObjectCell = new IsoObjectCell[64];
        for (int i = 0; i < 64; i++) layer.m_ObjectCell[i] = new IsoObjectCell(new Vector2(i % 8, i / 8));
        for (int y = 0; y < wallRows * 2; y++)
        {
            layer.GetCell(4, y).SetUnwalkable(true);
            layer.GetCell(5, y).SetUnwalkable(true);
        }
        IsoMapManager.m_ObjectLayer = layer;

        AstarPath astar = new GameObject("A*").AddComponent<AstarPath>();
        astar.Boot();
        graph = IsoGridGraph.m_Instance;
        astar.UpdateGraphs(new GraphUpdateObject(new Bounds { min = Vector3.zero, max = new Vector3(7, 0, 7) }));
        astar.FlushGraphUpdates();

        Path result = null;
        Seeker seeker = new GameObject("unit").AddComponent<Seeker>();
        seeker.StartPathF(graph.OverCalculatePositionNorth(0, 0), graph.OverCalculatePositionNorth(3, 0), p => result = p, false, true);
        astar.FlushPaths();
        return result;
    }

    [Fact]
    public void SeekerFindsThePathThroughTheGapInAWall()
    {
        Path p = FindPath(3, out IsoGridGraph graph);

        Assert.Equal(PathCompleteState.Complete, p.CompleteState);
        Assert.Same(graph.nodes[0], p.path[0]);
        Assert.Same(graph.nodes[3], p.path[p.path.Count - 1]);
        Assert.Contains(graph.nodes[3 * 4 + 2], p.path);
        Assert.DoesNotContain(graph.nodes[0 * 4 + 2], p.path);
        Assert.Equal(p.path.Count, p.vectorPath.Count);
    }

    [Fact]
    public void UnreachableTargetGivesAPartialPathToTheClosestNode()
    {
        Path p = FindPath(4, out IsoGridGraph graph);

        Assert.Equal(PathCompleteState.Partial, p.CompleteState);
        IsoGridNode last = (IsoGridNode)p.path[p.path.Count - 1];
        Assert.Equal(1, last.GetNodeIndexInGraph() % 4);
    }
}
