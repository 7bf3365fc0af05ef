/*
 * Holds a UI item's prefab and texture names, objects and icon index.
 */
using UnityEngine;

public class LoadUIObjItem  {
	public string prefabname;
	public GameObject bg;
	public GameObject content;
	public string bgtexturename;
	public string firsticonrectindex;

}
