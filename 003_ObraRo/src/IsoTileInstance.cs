/*
 * Serializable placement of one tile id with a quarter-turn rotation and horizontal and vertical
 * flips. Clone copies all four fields into a new instance.
 */
using System;
using UnityEngine;

[Serializable]
public class IsoTileInstance
{
    public IsoTileInstance(int tileId)
    {
        this.id = tileId;
        this.rotation = IsoTileInstance.Rotation.None;
        this.flippedHorizontally = (this.flippedVertically = false);
    }

    public IsoTileInstance(int tileId, IsoTileInstance.Rotation tileRotation, bool flipHorizontal, bool flipVertical)
    {
        this.id = tileId;
        this.rotation = tileRotation;
        this.flippedHorizontally = flipHorizontal;
        this.flippedVertically = flipVertical;
    }

    public IsoTileInstance Clone()
    {
        return new IsoTileInstance(this.id, this.rotation, this.flippedHorizontally, this.flippedVertically);
    }

    public int id = -1;

    public IsoTileInstance.Rotation rotation;

    public bool flippedHorizontally;

    public bool flippedVertically;

    /// <summary>
    /// IsoTileMarker casts this value to int and rotates the UV corners once per step, so None
    /// through Rotate270 give 0 to 3 quarter turns.
    /// </summary>
    public enum Rotation
    {
        None,
        Rotate90,
        Rotate180,
        Rotate270
    }
}
