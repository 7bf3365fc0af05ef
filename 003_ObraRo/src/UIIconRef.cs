using ProtoBuf;
using UnityEngine;
using EvdeRo;
using DProtocol;

/// <summary>
/// Icon atlas and sprite names for an object, with a parallel *_sub set for a second icon.
/// </summary>
public class UIIconRef {
    public int handler;
    public GameObject obj;
    public UIAtlas auto;
    public string mainName;
    public string subName;
    public UIAtlas auto_sub;
    public string mainName_sub;
    public string subName_sub;

    public ObjectTypeEnum type;
    public ObjectTypeEnum field;
    public ObjectTypeEnum state;
    public ObjectTypeEnum state_sub;
}
