/*
 * On Start, rocks the GameObject .25 turn (90 degrees) about x and back.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
