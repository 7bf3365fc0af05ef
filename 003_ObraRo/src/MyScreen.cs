/*
 * Keeps a camera that looks down on an isometric tile map within the map's world-space extent.
 * UpdateView turns the corner tiles of IsoMapManager.m_ObjectLayer into the bounds up, down, left
 * and right. KeepInside and KeepCenter compare these bounds with the view rectangle, found by
 * projecting viewport corners (0,1) and (1,0) at depth 100 into the world, and RandomTarget uses
 * the same rectangle. The shared instance runs UpdateView when first touched, so the object layer
 * must exist by then, and UpdateView must run again if the map size changes.
 */
using System;
using UnityEngine;
using ObraRo;

public class MyScreen {
    static public MyScreen ins=new MyScreen();
    public float left;
    public float right;
    public float up;
    public float down;
    /// <summary>
    /// Margins in world units: RightAdd is subtracted on both the left and the right, and UpAdd is
    /// doubled at the top and tripled at the bottom.
    /// </summary>
    public float RightAdd = 10;
    public float UpAdd = 10;

    public MyScreen() {
        UpdateView();
    }

    public void UpdateView() {
        int x=0;
        int z=0;

        // Tiles (0,0), (maxx,maxz), (0,maxz) and (maxx,0) give the top, bottom, left and right
        // corners of the map.
        int maxx=(int)(IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1);
        int maxz=(int)(IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1);

        Vector3 p = IsoMapManager.m_ObjectLayer.GetTilePixelIsoTop(x, z);
        up = p.z + UpAdd*2;

        p= IsoMapManager.m_ObjectLayer.GetTilePixelIsoBottom(maxx , maxz);
        down=p.z-UpAdd*3;

        p = IsoMapManager.m_ObjectLayer.GetTilePixelIsoLeft(x,maxz);
        left = p.x - RightAdd;

        p = IsoMapManager.m_ObjectLayer.GetTilePixelIsoRight(maxx, z);
        right = p.x- RightAdd;
    }

    /// <summary>
    /// Picks a side from DRandom.Range(1,4) and returns a y=0 point in a strip between add and
    /// 2*add beyond that edge of the view; the last branch, the lower strip, takes any result other
    /// than 1, 2 or 3.
    /// </summary>
    public Vector3 RandomTarget(float add) {
        Vector3 a = Camera.main.ViewportToScreenPoint(new Vector3(0, 1, 100));
        Vector3 b = Camera.main.ViewportToScreenPoint(new Vector3(1, 0, 100));

        Vector3 va = Camera.main.ScreenToWorldPoint(new Vector3(a.x, a.y, 100));
        Vector3 vb = Camera.main.ScreenToWorldPoint(new Vector3(b.x, b.y, 100));

        // ja is the view's lower z, la its upper z, ka its left x and ma its right x.
        float ja = vb.z;
        float ka = va.x;
        float la = va.z;
        float ma = vb.x;

        int rr= DRandom.Instance.Range(1, 4);
        if (rr == 1) {
            float xx = DRandom.Instance.Range(ka-2*add, ka-add);
            float zz = DRandom.Instance.Range(ja - 2 * add, la + 2 * add);
            return new Vector3(xx, 0, zz);
        } else if (rr ==2) {
            float xx = DRandom.Instance.Range(ka - 2 * add, ma + 2 * add);
            float zz = DRandom.Instance.Range(la + add, la + 2 * add);
            return new Vector3(xx, 0, zz);
        }else if (rr == 3) {
            float xx = DRandom.Instance.Range(ma + add, ma + 2 * add);
            float zz = DRandom.Instance.Range(ja - 2 * add, la + 2 * add);
            return new Vector3(xx, 0, zz);
        }else {
            float xx = DRandom.Instance.Range(ka - 2 * add, ma + 2 * add);
            float zz = DRandom.Instance.Range(ja - 2 * add, ja - add);
            return new Vector3(xx, 0, zz);
        }
    }

    /// <summary>
    /// Moves the camera to tgr before measuring, then returns tgr shifted so each view edge lies
    /// inside the bounds. The camera is left at the uncorrected spot, so the caller must apply the
    /// result. For example, with down at 5 and the view's bottom z at 3, ja is 2 and tgr.z rises by
    /// 2.
    /// </summary>
    public Vector3 KeepInside(Vector3 tgr) {
        Camera.main.transform.localPosition = tgr;

        Vector3 a = Camera.main.ViewportToScreenPoint(new Vector3(0, 1, 100));
        Vector3 b = Camera.main.ViewportToScreenPoint(new Vector3(1, 0, 100));

        Vector3 va = Camera.main.ScreenToWorldPoint(new Vector3(a.x, a.y, 100));
        Vector3 vb = Camera.main.ScreenToWorldPoint(new Vector3(b.x, b.y, 100));

        float ja = vb.z;
        float ka = va.x;
        float la = va.z;
        float ma = vb.x;

        ja = down - ja;
        if (ja>0) {
            tgr.z += ja;
        }
        
        ja = up - la;
        if (ja<0) {
            tgr.z += ja;
        }

        ja = left - ka;
        if(ja>0){
            tgr.x += ja;
        }

        ja = right - ma;
        if (ja < 0) {
            tgr.x += ja;
        }

        return tgr;
    }

    /// <summary>
    /// Steps the camera toward the middle of the bounds by at most speed on each axis; a gap
    /// smaller than speed is closed exactly, so it never overshoots. With speed 1, a gap of 0.4
    /// moves 0.4 and a gap of -3 moves -1.
    /// </summary>
    public void KeepCenter(float speed) {
        Vector3 tgr = Camera.main.transform.localPosition;

        Vector3 a = Camera.main.ViewportToScreenPoint(new Vector3(0, 1, 100));
        Vector3 b = Camera.main.ViewportToScreenPoint(new Vector3(1, 0, 100));

        Vector3 va = Camera.main.ScreenToWorldPoint(new Vector3(a.x, a.y, 100));
        Vector3 vb = Camera.main.ScreenToWorldPoint(new Vector3(b.x, b.y, 100));

        float ja = vb.z;
        float ka = va.x;
        float la = va.z;
        float ma = vb.x;

        float g_center=(up+down)*0.5f;
        float r_center = (right + left) * 0.5f;
        float c_center = (la + ja) * 0.5f;
        float c_r_center = (ma+ka) * 0.5f;

        float k = speed;
        float c = g_center - c_center;
        if (Mathf.Abs(c)<speed) {
            k = Mathf.Abs(c);
        }
        if (c < 0) {
            k *= -1;
        }
        tgr.z += k;

        k = speed;
        c = r_center - c_r_center;
        if (Mathf.Abs(c) < speed) {
            k = Mathf.Abs(c);
        }
        if (c < 0) {
            k *= -1;
        }
        tgr.x += k;

        Camera.main.transform.localPosition = tgr;
    }
    // The world point in the middle of the view, at the given depth (as RandomTarget projects).
    public Vector3 GetCenterWorldPos(float depth) {
        Vector3 s = Camera.main.ViewportToScreenPoint(new Vector3(0.5f, 0.5f, depth));
        return Camera.main.ScreenToWorldPoint(new Vector3(s.x, s.y, depth));
    }

    // While zooming out the camera is drawn back toward the middle of the map.
    public void SetPositionRate(float speed) {
        KeepCenter(speed);
    }
}
