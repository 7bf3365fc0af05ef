/// <summary>
/// One unit kind a building produces and how many of it there are now.
/// </summary>
public class ProduceUnitBuffer
{
	public ObjectTypeEnum UnitType = ObjectTypeEnum.NONE;
	public int CurrentUnitCount;
}
