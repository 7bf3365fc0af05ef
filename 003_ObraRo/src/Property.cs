/// <summary>
/// Splits health into a stored part and an enchant bonus; subclasses supply the bonus and the base
/// value. Current health is stored plus enchant, floored at 0, and maximum is base plus enchant.
/// Healing caps the stored part at base, and SetZeroHp stores minus the enchant. With base 100,
/// enchant 20 and stored 50, current is 70 and maximum is 120.
/// </summary>
public abstract class Property
{
  private int m_DamagedHp;
  protected AIObject m_AO;

  public Property(AIObject ao)
  {
    this.m_AO = ao;
  }

  public abstract int GetBaseHealth();

  public int GetDamagedHp()
  {
    return this.m_DamagedHp;
  }

  public abstract int GetEnchantHealth();

  public int GetCurrentHp()
  {
    int num = this.GetDamagedHp() + this.GetEnchantHealth();
    if (num < 0)
      num = 0;
    return num;
  }

  public int GetMaxHp()
  {
    return this.GetBaseHealth() + this.GetEnchantHealth();
  }

  public void SetDamagedHp(int damagedHp)
  {
    this.m_DamagedHp = damagedHp;
  }

  public void SetZeroHp()
  {
    this.m_DamagedHp = -this.GetEnchantHealth();
  }

  public bool IsZeroHp()
  {
    return this.GetCurrentHp() <= 0;
  }

  public void DecreaseDamagedHp(int hp)
  {
    this.m_DamagedHp -= hp;
  }

  public void IncreaseDamagedHp(int hp)
  {
    this.m_DamagedHp += hp;
    if (this.m_DamagedHp <= this.GetBaseHealth())
      return;
    this.m_DamagedHp = this.GetBaseHealth();
  }

  public bool IsFullHealth()
  {
    return this.GetBaseHealth() <= this.m_DamagedHp;
  }
}
