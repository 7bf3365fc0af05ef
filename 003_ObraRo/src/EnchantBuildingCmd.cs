public class EnchantBuildingCmd {
	/// <summary>
	/// Defaults to requiring confirmation.
	/// </summary>
	public bool mbConfirm = true;
	public AIObject	m_TargetObject;
	public ObjectTypeEnum m_TargetType = ObjectTypeEnum.NONE;
	public ulong	m_TargetId;
}
