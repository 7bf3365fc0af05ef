/// <summary>
/// Plain data record; fields are public with no validation or defaults.
/// </summary>
public class UnitSettingLog
{
    public ulong unitUid;

    public int settingIndex;

    public int oldValue;

    public int newValue;
}
