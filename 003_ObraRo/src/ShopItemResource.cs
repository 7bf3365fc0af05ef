using UnityEngine;

/// <summary>
/// Uses only what ShopItemBase does; the empty Start and Update add nothing.
/// </summary>
public class ShopItemResource : ShopItemBase {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
