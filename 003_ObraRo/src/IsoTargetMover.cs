using UnityEngine;


/// <summary>
/// Moves target to the point under the mouse with its height set to 0, either every frame or only
/// on a double click.
/// </summary>
public class IsoTargetMover : MonoBehaviour {
	public Transform target;
	public bool onlyOnDoubleClick;
	
	public void Start (){
	}

	public void OnGUI () {
		if (!onlyOnDoubleClick) return;
		
		var currentEventType = Event.current.type;
		// If Double Click
		if (currentEventType==EventType.MouseDown) {
			if (Event.current.clickCount==2) {
				UpdateTargetPosition();
			}
		}
	}
	
	void Update () {
		if (!onlyOnDoubleClick) {
			UpdateTargetPosition();
		}
	}
	
	public void UpdateTargetPosition () {
		// The mouse point is projected 100 units in front of the main camera.
		Vector3 position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100.0f));
		position.y = 0.0f;
		target.position = position;
	}
}
