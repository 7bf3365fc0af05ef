/// <summary>
/// Data holder: target AI object, new type and ID, counting flag.
/// </summary>
public class EnchantBuildingCmd {
	public bool bCounting = true;
	public AIObject	ai;
	public ObjectTypeEnum newType = ObjectTypeEnum.NONE;
	public ulong	newID;
}
