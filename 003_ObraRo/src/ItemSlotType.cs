/// <summary>
/// Item slots of an object's item info; NUM is the number of slots.
/// </summary>
public enum ItemSlotType
{
	WEAPON,
	NUM,
}
