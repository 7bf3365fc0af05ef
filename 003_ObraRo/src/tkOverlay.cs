/*
 * Keeps one progress-bar overlay per IsoObject. Each overlay is made from a single prefab through
 * tkOverlayManager and placed at the object's position plus a world-space offset. AddOverlayObject
 * replaces any existing entry. UpdateValueSpriteByType moves a bar and sets its value,
 * UpdatePositionByIsoObject only moves it, and UpdatePositions moves every bar and keeps their
 * values. RemoveObject returns the instance to the manager and drops the entry.
 */
using UnityEngine;
using System.Collections.Generic;




public class tkOverlay
{
    public Dictionary<IsoObject, tkOverlayComponent> overlaydictionary = new Dictionary<IsoObject, tkOverlayComponent>();
    /// <summary>
    /// Added to the object's position on each update, so a new offset shows up at the next position
    /// update.
    /// </summary>
    public Vector3 positionOffsetinWorldSpace = Vector3.zero;

    private float Scale = 1f;

    private Camera cam;
    private GameObject prefab;
    private tkOverlayManager tkOverlayObjectManager;

    public tkOverlay(tkOverlayManager tkpool, Camera c, GameObject go)
    {
        this.tkOverlayObjectManager = tkpool;
        this.cam = c;
        this.prefab = go;
    }

    public void SetOverlayObjectOffset(Vector3 offset)
    {
        this.positionOffsetinWorldSpace = offset;
    }

    public void AddOverlayObject(IsoObject c, bool UseMidPointCalculation, int layer)
    {
        // Removing first keeps Dictionary.Add from throwing on a duplicate key and returns the old
        // instance to the pool.
        if (overlaydictionary.ContainsKey(c))
        {
            this.RemoveObject(c);
        }

        tkOverlayComponent co = new tkOverlayComponent();
        GameObject instance = tkOverlayObjectManager.NewObject(prefab);
        instance.SetActiveRecursively(true);
        // Both branches below place the bar at the object position plus the offset, with value 0.
        co.progressBar = instance.GetComponent<tk2dUIProgressBar>();

        if( UseMidPointCalculation )
        {
            /* update position */
            Vector3 screenposition = c.transform.position;
            screenposition += this.positionOffsetinWorldSpace;
            co.UpdatePosition(screenposition, 0f);
        }
        else
        {
            Vector3 screenposition = c.transform.position;
            screenposition += this.positionOffsetinWorldSpace;
            co.UpdatePosition(screenposition, 0f);
        }

        co.go = instance;

        this.overlaydictionary.Add(c, co);
    }

    public bool ContainsKey(IsoObject key)
    {
        return this.overlaydictionary.ContainsKey(key);
    }

    public void UpdateValueSpriteByType(IsoObject c, float value)
    {
        if (!this.overlaydictionary.ContainsKey(c))
        {
            return;
        }

        /* update position */
        Vector3 screenposition = c.transform.position;
        screenposition += this.positionOffsetinWorldSpace;

        this.overlaydictionary[c].UpdatePosition(screenposition, value);
    }
    public void UpdatePositionByIsoObject(IsoObject c)
    {
        if (!this.overlaydictionary.ContainsKey(c))
        {
            return;
        }

        /* update position */
        Vector3 screenposition = c.transform.position;
        screenposition += this.positionOffsetinWorldSpace;
        this.overlaydictionary[c].UpdatePosition(screenposition);
    }
    public void RemoveObject(IsoObject c)
    {
        if (this.overlaydictionary.ContainsKey(c))
        {
            // progressBar was taken from the instance itself, so this returns the same object that
            // NewObject produced.
            tkOverlayObjectManager.DestroyMe(prefab, this.overlaydictionary[c].progressBar.gameObject);
            bool Ret = this.overlaydictionary.Remove(c);
        }
    }
    public void UpdatePositions()
    {
        // No entries may be added or removed while this loop runs, or the enumerator throws.
        foreach (KeyValuePair<IsoObject, tkOverlayComponent> pair in this.overlaydictionary)
        {
            IsoObject iso = pair.Key;

            /* update position */
            Vector3 screenposition = iso.transform.position;
            screenposition += this.positionOffsetinWorldSpace;

            // Passing -1 tells UpdatePosition to leave the bar's value unchanged.
            pair.Value.UpdatePosition(screenposition, -1f);

        }
    }
}
