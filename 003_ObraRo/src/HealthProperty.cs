using UnityEngine;

public class HealthProperty : Property
{
	public HealthProperty(AIObject ao):base(ao)
	{

	}

    public override int GetBaseHealth()
	{
        return m_AO.m_ObjectLevelRecord.m_HitPoints;
	}
	
    /// <summary>
    /// Equipment bonus to health, or 0 when the unit has no enchant item.
    /// </summary>
    public override int GetEnchantHealth()
	{
		if( m_AO.m_EnchantRetItem == null )
			return 0;
		else
			return m_AO.m_EnchantRetItem.GetValueByEnchantType( ObjectTypeEnum.ADDHP );
	}
	public int CurrentValue { get { return GetCurrentHp(); } }
	public int curHealth { get { return GetCurrentHp(); } }
	public bool m_bDead { get { return IsZeroHp(); } }

	// Share of health left, 0..1.
	public float GetRatio()
	{
		int max = GetMaxHp();
		if (max <= 0)
			return 0f;
		return (float)GetCurrentHp() / (float)max;
	}

	public bool IsImmune()
	{
		return m_AO.m_Immune;
	}

	// A unit that is going away (e.g. a blast caught by a mine) is no longer a target.
	public bool isDisappear()
	{
		return m_AO.WantToDespawn;
	}

	// A resurrected unit comes back with hp health.
	public void SetMaxHP(int hp)
	{
		SetDamagedHp(hp);
	}

	public void HideHealthBar()
	{
		if (MyUIManager.instance != null && MyUIManager.instance.m_tkOverlayManager != null)
			MyUIManager.instance.m_tkOverlayManager.UnRegister(OverlayKind.HP, m_AO.m_IO);
	}
}
