using UnityEngine;

/// <summary>
/// m_Type is matched against the requested type in ResourceManager.Create.
/// </summary>
public class RenderObject : MonoBehaviour {
    
    // 타입
    public ObjectTypeEnum m_Type;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
