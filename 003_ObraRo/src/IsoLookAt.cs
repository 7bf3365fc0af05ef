using UnityEngine;


//////////////////////////////////
//lookat - tells something to look at the camera i.e. sprite that always should be facing camera
//////////////////////////////////


public class IsoLookAt : MonoBehaviour
{
	public Camera lookatcamera;
	void Start()
	{
		lookatcamera = Camera.main;
	}
	void Update()
	{
		//make sure the thing we are on is facing the camera -- its constantly doing this right now even if off screen!
		Vector3 v = -lookatcamera.transform.forward;
		Vector3 p = transform.position;
		// Aiming at a point far along the reversed camera forward gives the same facing from
		// anywhere, not a point that converges on the camera.
		p = p + (v * 1000);
		transform.LookAt(p);
	}
}
