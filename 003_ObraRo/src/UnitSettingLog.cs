/// <summary>
/// Plain data holder with no behavior: one unsigned 64-bit identifier and three public integer
/// fields.
/// </summary>
public class UnitSettingLog
{
    public ulong m_NIDItem;

    public int m_iLevel;

    public int m_iChangeValue;

    public int m_iUsedCash;
}
