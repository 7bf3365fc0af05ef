/// <summary>
/// Hands out numeric ids from fixed ulong ranges on one shared instance, and GUIDs from MyGuid.
/// Units count from 2^32+1 up to 2×2^32. Effects and bullets share one counter from 3×2^32+1 to
/// below 4×2^32. supplyDungeon counts from 4×2^32+1 up to 5×2^32. Running past a range throws.
/// Counter lets a replay read and set the unit or effect counter through the shared instance.
/// </summary>
public class IdGenerator
{
  public static IdGenerator instance = new IdGenerator();
  public ulong m_unit = 4294967296UL;
  public ulong m_unitMax = 8589934592UL;
  public ulong m_effectMin = 12884901888UL;
  public ulong m_effectMax = 21474836480UL;
  public ulong m_bulletMax;
  public ulong m_bulletMin = 17179869184UL;
  private const ulong EFFECT_MAX_ID = 12884901888;

  public MyGuid supplyGUID()
  {
    return MyGuid.getGuid();
  }

  public void supplyGUID(out ulong o_high, out ulong o_low)
  {
    MyGuid.getGuid().getIds(out o_high, out o_low);
  }

  public ulong supplyUnsigned(ObjectGroupEnum type)
  {
    switch (type)
    {
      case ObjectGroupEnum.EFFECT:
      case ObjectGroupEnum.BULLET:
        ++this.m_effectMin;
        // The counter is raised before the check, so once it reaches m_bulletMin every later call
        // throws too.
        if (this.m_effectMin >= this.m_bulletMin)
          throw new System.Exception();
        return this.m_effectMin;
      default:
        ++this.m_unit;
        if (this.m_unit > this.m_unitMax)
          throw new System.Exception();
        return this.m_unit;
    }
  }

  public ulong supplyDungeon()
  {
    // Zero marks an unstarted counter, so the first call returns m_bulletMin + 1.
    if (this.m_bulletMax == 0UL)
      this.m_bulletMax = this.m_bulletMin;
    ++this.m_bulletMax;
    if (this.m_bulletMax > this.m_effectMax)
      throw new System.Exception();
    return this.m_bulletMax;
  }

  public void supplyGUID(out string o_guid)
  {
    o_guid = MyGuid.getGuid().ToString();
  }
  // Other names callers use for the counters above.
  public ulong GetNewIdFromGroup(ObjectGroupEnum type) { return supplyUnsigned(type); }
  // Server items take the next unit id.
  public ulong PopAIidFromPool() { return supplyUnsigned(ObjectGroupEnum.NONE); }
  public ulong m_CurrentNumber { get { return m_unit; } set { m_unit = value; } }

  // One counter of the generator, so a replay can save, fix and restore it.
  public class Counter
  {
    private readonly bool m_Effect;
    public Counter(bool effect) { m_Effect = effect; }
    public ulong m_Generator
    {
      get { return m_Effect ? instance.m_effectMin : instance.m_unit; }
      set { if (m_Effect) instance.m_effectMin = value; else instance.m_unit = value; }
    }
  }
  public static Counter m_IoGenerator = new Counter(false);
  public static Counter m_EGenerator = new Counter(true);
}
