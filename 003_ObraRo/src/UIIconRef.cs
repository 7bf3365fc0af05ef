/*
 * Plain data for an icon: a level, a GameObject, front and background atlases with sprite names,
 * and four effect object types.
 */
using ProtoBuf;
using UnityEngine;

public class UIIconRef {
    public int objlv;
    public GameObject obj;
    public UIAtlas atlas;
    public string atlasname;
    public string spritename;
    public UIAtlas bgatlas;
    public string bgatlasname;
    public string bgspritename;

    public ObjectTypeEnum frontEffObjType;
    public ObjectTypeEnum backEffObjType;
    public ObjectTypeEnum frontEffLargeObjType;
    public ObjectTypeEnum backEffLargeObjType;
}
