/*
 * Draws one map tile as a quad mesh. CreateCell builds a child object under the layer with unit
 * local scale, zero local rotation, the renderer components and the layer's material. ReMakeCell
 * rebuilds the mesh from the cell's position and tile id. The quad's corners come from the layer's
 * pixel position and TILESPACING, and its UVs pick the tile out of an atlas whose cells are
 * TILE_SIZE plus a border on each side.
 */
using UnityEngine;

public class IsoCellInstance : MonoBehaviour
{
    public Vector2 m_Pos;
    public int m_TileId= -1;
    public IsoMapLayer m_Layer;
    public Material m_Material;
    public MeshRenderer meshRenderer;
    public MeshFilter meshFilter;

    public static IsoCellInstance CreateCell(IsoMapLayer layer,Vector2 pos,int id)
    {
        GameObject  go = new GameObject("IsoCell");

        go.transform.parent = layer.transform;
        
        go.transform.localScale = new Vector3(1,1,1);
        
        Quaternion Q = go.transform.localRotation;
        Q.eulerAngles = new Vector3( 0,0,0);
        go.transform.localRotation = Q;

        IsoCellInstance iinst = go.AddComponent<IsoCellInstance>();
        iinst.Set(pos,id);

        iinst.meshRenderer = go.AddComponent<MeshRenderer>();
        iinst.meshFilter = go.AddComponent<MeshFilter>();

        iinst.m_Layer = layer;
        iinst.m_Material = layer.m_Material;

        
        // This row-major index is used only for the object name; for example, TILE_COUNT.x 10 and
        // pos (3,2) give isocell23.
        int hashvalue = (int)(pos.x+ (layer.TILE_COUNT.x * pos.y));
        go.name = "isocell"+hashvalue;
        return iinst;

    }

    public void DeleteResource()
    {
        DestroyImmediate(gameObject);
    }

    public void Set(Vector2 pos,int id)
    {
        m_Pos = pos;
        m_TileId = id;
    }

    
    public void ReMakeCell()
    {
        // The old mesh is destroyed before the material check, so a cell with no material or
        // texture ends up with no mesh.
        if(meshFilter.sharedMesh != null)
        {
            DestroyImmediate(meshFilter.sharedMesh);
        }   

        if(m_Material ==null || m_Material.mainTexture == null)
            return;

        // A TILESPACING of (-1,-1) means unset, and the spacing then falls back to TILE_SIZE.
        if(m_Layer.TILESPACING == new Vector2(-1,-1))
        {
            m_Layer.TILESPACING = m_Layer.TILE_SIZE;
        }

        meshRenderer.material = m_Material;
        
		Mesh mesh =new Mesh();

        Vector3[] vertices = new Vector3[4];
        int[] triangles = new int[6];
        Vector2[] uv = new Vector2[4];

        // 픽셀 좌표를 구한다.
        Vector3 pixelpos = m_Layer.GetTilePixelInner(m_Pos.x,m_Pos.y);

        int x =(int) pixelpos.x;
        int y =(int) pixelpos.z;

        // 삼각형 영역
        triangles[0] = 0;
        triangles[1] = 1;
        triangles[2] = 2;
        triangles[3] = 0;
        triangles[4] = 2;
        triangles[5] = 3;

        // 정점 위치 구하기
        float height = -10;

        // 사각형 영역
        vertices[3] = new Vector3(x,height,-m_Layer.TILESPACING.y+y);
        // Corners 0 and 1 lie at z = y, and corners 3 and 2 lie one spacing below. Triangles 0-1-2
        // and 0-2-3 therefore cover the whole quad at height -10.
        vertices[2] = new Vector3(m_Layer.TILESPACING.x+x,height,-m_Layer.TILESPACING.y+y);
        vertices[0] = new Vector3(x,height,0+y);
        vertices[1] = new Vector3(m_Layer.TILESPACING.x+x,height,0+y);

        // 텍스쳐 좌표 구하기
        int xCount = (int) (m_Material.mainTexture.width  / (m_Layer.TILE_SIZE.x + m_Layer.BORDERSIZE.x*2f));

        // Each atlas cell is TILE_SIZE plus two borders. The id gives column id % xCount and row
        // id / xCount, and adding the border skips into the cell. For example, width 256, tile 62
        // and border 1 give xCount 4, and id 5 starts at pixel 65,65 when y uses the same values.
        float uvx = (Mathf.Floor(m_TileId % xCount)*(m_Layer.TILE_SIZE.x + m_Layer.BORDERSIZE.x*2f)) + m_Layer.BORDERSIZE.x;
        float uvy = (Mathf.Floor(m_TileId / xCount)*(m_Layer.TILE_SIZE.y + m_Layer.BORDERSIZE.y*2f)) + m_Layer.BORDERSIZE.y;

        float uvw = uvx + m_Layer.TILE_SIZE.x;
        float uvh = uvy + m_Layer.TILE_SIZE.y;

		int uvi0 = 0;
		int uvi1 = 1;
		int uvi2 = 2;
		int uvi3 = 3;
        
        // 사각형 영역
        uv[uvi0] = new Vector2(uvx/m_Material.mainTexture.width,1-uvy/m_Material.mainTexture.height);
        // V is 1 minus the pixel ratio because the pixel rows above are counted from the top while
        // UV v grows upward.
        uv[uvi1] = new Vector2(uvw/m_Material.mainTexture.width,1-uvy/m_Material.mainTexture.height);
        uv[uvi2] = new Vector2(uvw/m_Material.mainTexture.width,1-uvh/m_Material.mainTexture.height);
        uv[uvi3] = new Vector2(uvx/m_Material.mainTexture.width,1-uvh/m_Material.mainTexture.height);

        // 메시 오브젝트 생성
        mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uv;
		mesh.RecalculateNormals();

		meshFilter.mesh = mesh;
    }

}
