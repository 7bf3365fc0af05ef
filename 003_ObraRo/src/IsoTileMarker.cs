/*
 * Draws a preview of the tiles picked in an IsoTileTemplate as a mesh on a child of an
 * IsoMapLayer. CreateMarker removes any marker already on the layer and makes a fresh one. Init
 * then builds one quad per selected tile, laid out on the layer's grid and textured from an atlas
 * with each tile's flips and rotation. Destroy frees the generated mesh together with the object,
 * and toggleVisibility switches every renderer on the object and its children.
 */
using System;
using UnityEngine;

public class IsoTileMarker : MonoBehaviour
{
    public static IsoTileMarker CreateMarker(IsoMapLayer layer)
    {
        // Each pass finds the next child named IsoTileMarker and removes it at once. The loop ends
        // when none is left, so the layer keeps at most one marker.
        for (Transform transform = layer.transform.FindChild("IsoTileMarker"); transform != null; transform = layer.transform.FindChild("IsoTileMarker"))
        {
            IsoTileMarker component = transform.GetComponent<IsoTileMarker>();
            if (component == null)
            {
                UnityEngine.Object.DestroyImmediate(transform.gameObject);
            }
            else
            {
                component.Destroy();
            }
        }
        GameObject gameObject = new GameObject("IsoTileMarker");
        gameObject.transform.parent = layer.transform;
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        Quaternion localRotation = gameObject.transform.localRotation;
        localRotation.eulerAngles = new Vector3(0f, 0f, 0f);
        gameObject.transform.localRotation = localRotation;
        IsoTileMarker isoTileMarker = gameObject.AddComponent<IsoTileMarker>();
        isoTileMarker.meshRenderer = (gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer);
        isoTileMarker.meshFilter = (gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter);
        isoTileMarker.layer = layer;
        return isoTileMarker;
    }

    public void Start()
    {
        // The layer field is private and set only by CreateMarker, so a marker without it removes
        // itself.
        if (this.layer == null)
        {
            this.Destroy();
        }
    }

    public void Destroy()
    {
        if (this.meshFilter != null && this.meshFilter.sharedMesh != null)
        {
            UnityEngine.Object.DestroyImmediate(this.meshFilter.sharedMesh);
        }
        UnityEngine.Object.DestroyImmediate(this.gameObject);
    }

    public void toggleVisibility(bool on)
    {
        foreach (Renderer renderer in base.gameObject.GetComponentsInChildren<Renderer>())
        {
            renderer.enabled = on;
        }
    }

    public void Init(IsoTileTemplate template)
    {
        if (template.m_Material == null)
        {
            return;
        }
        if (this.meshFilter.sharedMesh != null)
        {
            UnityEngine.Object.DestroyImmediate(this.meshFilter.sharedMesh);
        }
        if (this.layer.TILESPACING == new Vector2(-1f, -1f))
        {
            this.layer.TILESPACING = this.layer.TILE_SIZE;
        }
        this.meshRenderer.material = template.m_Material;
        Mesh mesh = new Mesh();
        // selectedTilesList is read row by row with selectedTilesWidth tiles per row. Index i sits
        // at column i % width and row i / width, so with a width of 3, tile 4 is at column 1, row
        // 1.
        int num = template.selectedTilesList.Length;
        Vector3[] array = new Vector3[4 * num];
        int[] array2 = new int[6 * num];
        Vector2[] array3 = new Vector2[4 * num];
        for (int i = 0; i < num; i++)
        {
            int num2 = i % template.selectedTilesWidth;
            int num3 = (int)Mathf.Floor((float)(i / template.selectedTilesWidth));
            Vector3 tilePixelWithZeroOrigin = this.layer.GetTilePixelWithZeroOrigin((float)num2, (float)num3);
            int num4 = (int)tilePixelWithZeroOrigin.x;
            int num5 = (int)tilePixelWithZeroOrigin.z;
            array2[i * 6] = i * 4;
            array2[i * 6 + 1] = i * 4 + 1;
            array2[i * 6 + 2] = i * 4 + 2;
            array2[i * 6 + 3] = i * 4;
            array2[i * 6 + 4] = i * 4 + 2;
            array2[i * 6 + 5] = i * 4 + 3;
            // A null entry or an id of -1 leaves its four vertices at the origin, so its triangles
            // have no area and nothing shows in that spot.
            if (template.selectedTilesList[i] != null && template.selectedTilesList[i].id != -1)
            {
                array[i * 4 + 3] = new Vector3((float)(0 + num4), 0f, -this.layer.TILESPACING.y + (float)num5);
                array[i * 4 + 2] = new Vector3(this.layer.TILESPACING.x + (float)num4, 0f, -this.layer.TILESPACING.y + (float)num5);
                array[i * 4] = new Vector3((float)(0 + num4), 0f, (float)(0 + num5));
                array[i * 4 + 1] = new Vector3(this.layer.TILESPACING.x + (float)num4, 0f, (float)(0 + num5));
                // Atlas lookup: each atlas cell is TILE_SIZE plus a border on both sides, and the
                // cells per row are the texture width divided by that size, truncated. Example: a
                // 512 px texture with 64 px tiles and a 1 px border gives 66 px cells and 7 per
                // row; id 10 is then column 3, row 1, and its pixel rectangle starts at x = 199.
                int num6 = (int)((float)template.m_Material.mainTexture.width / (this.layer.TILE_SIZE.x + this.layer.BORDERSIZE.x * 2f));
                float num7 = Mathf.Floor((float)(template.selectedTilesList[i].id % num6)) * (this.layer.TILE_SIZE.x + this.layer.BORDERSIZE.x * 2f) + this.layer.BORDERSIZE.x;
                float num8 = Mathf.Floor((float)(template.selectedTilesList[i].id / num6)) * (this.layer.TILE_SIZE.y + this.layer.BORDERSIZE.y * 2f) + this.layer.BORDERSIZE.y;
                float num9 = num7 + this.layer.TILE_SIZE.x;
                float num10 = num8 + this.layer.TILE_SIZE.y;
                int num11 = i * 4;
                int num12 = i * 4 + 1;
                int num13 = i * 4 + 2;
                int num14 = i * 4 + 3;
                // Corner slots start as top-left, top-right, bottom-right and bottom-left. A
                // horizontal flip swaps left and right, a vertical flip swaps top and bottom, and
                // each quarter turn shifts every slot to the next corner, all before the UVs are
                // written.
                if (template.selectedTilesList[i].flippedHorizontally)
                {
                    int num15 = num11;
                    num11 = num12;
                    num12 = num15;
                    num15 = num13;
                    num13 = num14;
                    num14 = num15;
                }
                if (template.selectedTilesList[i].flippedVertically)
                {
                    int num16 = num11;
                    num11 = num14;
                    num14 = num16;
                    num16 = num12;
                    num12 = num13;
                    num13 = num16;
                }
                for (int j = 0; j < (int)template.selectedTilesList[i].rotation; j++)
                {
                    int num17 = num11;
                    num11 = num12;
                    num12 = num13;
                    num13 = num14;
                    num14 = num17;
                }
                // V is computed as 1 - pixel / height because the atlas rectangles are measured
                // from the top of the texture, while UV v grows upward.
                array3[num11] = new Vector2(num7 / template.m_Material.mainTexture.width, 1f - num8 / template.m_Material.mainTexture.height);
                array3[num12] = new Vector2(num9 / template.m_Material.mainTexture.width, 1f - num8 / template.m_Material.mainTexture.height);
                array3[num13] = new Vector2(num9 / template.m_Material.mainTexture.width, 1f - num10 / template.m_Material.mainTexture.height);
                array3[num14] = new Vector2(num7 / template.m_Material.mainTexture.width, 1f - num10 / template.m_Material.mainTexture.height);
            }
        }
        mesh.vertices = array;
        mesh.triangles = array2;
        mesh.uv = array3;
        mesh.RecalculateNormals();
        this.meshFilter.mesh = mesh;
        this.layer.MakerWorldUpdate(this.layer.m_TileCursor.m_dragAnchor);
    }

    public MeshRenderer meshRenderer;

    public MeshFilter meshFilter;

    private IsoMapLayer layer;
}
