using UnityEngine;


/// <summary>
/// type, price, lv
/// </summary>
public class RscPrice
{
	public ObjectTypeEnum type;
	public int price;
	public int lv;
}
