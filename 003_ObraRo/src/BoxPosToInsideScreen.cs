using UnityEngine;

/// <summary>
/// Holds position and size fields but does nothing each frame.
/// </summary>
public class BoxPosToInsideScreen : MonoBehaviour {
    [System.NonSerialized]
    Vector3 mPos;
    [System.NonSerialized]
    Vector3 mSize = Vector3.zero;

    // Use this for initialization
    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {
    }
}
