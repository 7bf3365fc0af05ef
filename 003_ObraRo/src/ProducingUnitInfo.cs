/// <summary>
/// A plain data record of an object unique ID, a type, a level (default 1), iNum and endTime.
/// </summary>
public class ProducingUnitInfo
{
	public ulong lastIOUniqueID;
	public ObjectTypeEnum type = ObjectTypeEnum.NONE;
	public int level = 1;
	public int iNum;
	public int endTime;
}
