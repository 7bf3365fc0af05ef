/*
 * Builds one combined ground mesh for an IsoMapLayer on a child GameObject. CreateSummedCell makes
 * the child and takes the layer's material. After that, MakeSummedOneMesh draws the whole map as a
 * single quad with a tiled texture, or MakeSummedMap copies every cell's quad into one mesh. Each
 * build first destroys the previous mesh, so the two calls replace one another.
 */
using System;
using UnityEngine;

public class IsoSummedCell : MonoBehaviour
{
    public static IsoSummedCell CreateSummedCell(IsoMapLayer layer)
    {
        GameObject gameObject = new GameObject("IsoSummedCell");
        gameObject.transform.parent = layer.transform;
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        Quaternion localRotation = gameObject.transform.localRotation;
        localRotation.eulerAngles = new Vector3(0f, 0f, 0f);
        gameObject.transform.localRotation = localRotation;
        IsoSummedCell isoSummedCell = gameObject.AddComponent<IsoSummedCell>();
        isoSummedCell.meshRenderer = (gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer);
        isoSummedCell.meshFilter = (gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter);
        isoSummedCell.m_Layer = layer;
        isoSummedCell.m_Material = layer.m_Material;
        return isoSummedCell;
    }

    private void Start()
    {
    }

    /// <summary>
    /// If the material or its texture is missing, the method returns after the old mesh is
    /// destroyed, which leaves the object with no mesh.
    /// </summary>
    public void MakeSummedOneMesh()
    {
        if (this.meshFilter.sharedMesh != null)
        {
            UnityEngine.Object.DestroyImmediate(this.meshFilter.sharedMesh);
        }
        if (this.m_Material == null || this.m_Material.mainTexture == null)
        {
            return;
        }
        this.meshRenderer.material = this.m_Material;
        Mesh mesh = new Mesh();
        // A spacing of (-1,-1) marks it as unset, and the tile size is used in its place.
        if (this.m_Layer.TILESPACING == new Vector2(-1f, -1f))
        {
            this.m_Layer.TILESPACING = this.m_Layer.TILE_SIZE;
        }
        Vector3[] array = new Vector3[4];
        int[] array2 = new int[6];
        Vector2[] array3 = new Vector2[4];
        array2[0] = 0;
        array2[1] = 1;
        array2[2] = 2;
        array2[3] = 0;
        array2[4] = 2;
        array2[5] = 3;
        float num = -10f;
        // These are the corners of the whole map: vertex 0 is the top of tile (0,0), vertex 1 the
        // right of the last tile in row 0, vertex 2 the bottom of the far corner tile, and vertex
        // 3 the left of the last tile in column 0. Triangles 0-1-2 and 0-2-3 fill the diamond, and
        // all four corners are set to height -10.
        array[3] = this.m_Layer.GetTilePixelIsoLeft(0f, this.m_Layer.TILE_COUNT.y - 1f);
        array[2] = this.m_Layer.GetTilePixelIsoBottom(this.m_Layer.TILE_COUNT.x - 1f, this.m_Layer.TILE_COUNT.y - 1f);
        array[0] = this.m_Layer.GetTilePixelIsoTop(0f, 0f);
        array[1] = this.m_Layer.GetTilePixelIsoRight(this.m_Layer.TILE_COUNT.x - 1f, 0f);
        for (int i = 0; i < 4; i++)
        {
            array[i].y = num;
        }
        // UVs run from 0 to the tile counts, so the texture coordinate advances by one per tile.
        // On a 40 x 30 map, vertex 1 gets (40, 30).
        float xMin = 0f;
        float yMin = 0f;
        float xMax = this.m_Layer.TILE_COUNT.x;
        float yMax = this.m_Layer.TILE_COUNT.y;
        int num2 = 0;
        int num3 = 1;
        int num4 = 2;
        int num5 = 3;
        array3[num2] = new Vector2(xMin, yMax);
        array3[num3] = new Vector2(xMax, yMax);
        array3[num4] = new Vector2(xMax, yMin);
        array3[num5] = new Vector2(xMin, yMin);
        mesh.vertices = array;
        mesh.triangles = array2;
        mesh.uv = array3;
        mesh.RecalculateNormals();
        this.meshFilter.mesh = mesh;
    }

    public void MakeSummedMap()
    {
        if (this.meshFilter.sharedMesh != null)
        {
            UnityEngine.Object.DestroyImmediate(this.meshFilter.sharedMesh);
        }
        if (this.m_Material == null || this.m_Material.mainTexture == null)
        {
            return;
        }
        this.meshRenderer.material = this.m_Material;
        Mesh mesh = new Mesh();
        // m_CellData is read row-major, with cell index = row * width + column. Each cell mesh
        // must have at least 4 vertices, 6 triangle indices and 4 UVs, and a cell without a mesh
        // throws.
        int num = (int)(this.m_Layer.TILE_COUNT.x * this.m_Layer.TILE_COUNT.y);
        Vector3[] array = new Vector3[4 * num];
        int[] array2 = new int[6 * num];
        Vector2[] array3 = new Vector2[4 * num];
        this.m_TileIndices = new int[num];
        int num2 = (int)this.m_Layer.TILE_COUNT.x;
        int num3 = (int)this.m_Layer.TILE_COUNT.y;
        for (int i = 0; i < num3; i++)
        {
            for (int j = 0; j < num2; j++)
            {
                int num4 = i * num2 + j;
                // Tile ids are stored per cell in the same row-major order.
                this.m_TileIndices[num4] = this.m_Layer.m_CellData[num4].m_TileId;
                Mesh mesh2 = this.m_Layer.m_CellData[num4].meshFilter.mesh;
                if (mesh2 == null)
                {
                    throw new Exception();
                }
                // Each cell owns 4 vertex slots and 6 index slots, and its triangle indices are
                // shifted by the position of its first vertex. Example: cell 5 fills vertices
                // 20-23 and index slots 30-35, so a local index of 2 becomes 22.
                int num5 = num4 * 4;
                array[num5] = mesh2.vertices[0];
                array[num5 + 1] = mesh2.vertices[1];
                array[num5 + 2] = mesh2.vertices[2];
                array[num5 + 3] = mesh2.vertices[3];
                int num6 = num4 * 6;
                array2[num6] = mesh2.triangles[0] + num5;
                array2[num6 + 1] = mesh2.triangles[1] + num5;
                array2[num6 + 2] = mesh2.triangles[2] + num5;
                array2[num6 + 3] = mesh2.triangles[3] + num5;
                array2[num6 + 4] = mesh2.triangles[4] + num5;
                array2[num6 + 5] = mesh2.triangles[5] + num5;
                array3[num5] = mesh2.uv[0];
                array3[num5 + 1] = mesh2.uv[1];
                array3[num5 + 2] = mesh2.uv[2];
                array3[num5 + 3] = mesh2.uv[3];
            }
        }
        mesh.vertices = array;
        mesh.triangles = array2;
        mesh.uv = array3;
        mesh.RecalculateNormals();
        this.meshFilter.mesh = mesh;
    }

    public int[] m_TileIndices;

    public Vector2 m_Pos;

    public IsoMapLayer m_Layer;

    public Material m_Material;

    public MeshRenderer meshRenderer;

    public MeshFilter meshFilter;
}
