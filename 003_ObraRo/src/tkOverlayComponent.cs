/*
 * Holds one overlay's progress bar and moves it to the isometric tile center of a position,
 * optionally setting its value.
 */
using UnityEngine;

public class tkOverlayComponent
{
    public int lifetime = 0;
    public int timeout;

    public tk2dUIProgressBar progressBar=null;
    public GameObject go=null;

    public void UpdatePosition(Vector3 loc,float v)
    {
        Vector3 screenposition = MyUtil.GetTileCenterIsoWorldPosition(loc);

        this.progressBar.transform.position = screenposition;

        // -1 means keep the current value; any other number, including 0, is written.
        if (v != -1f)
        {
            this.progressBar.Value = v;
        }
    }
    public void UpdatePosition(Vector3 loc)
    {
        Vector3 screenposition = MyUtil.GetTileCenterIsoWorldPosition(loc);

        this.progressBar.transform.position = screenposition;
    }

}
