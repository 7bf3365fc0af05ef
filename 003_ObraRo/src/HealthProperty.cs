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
}
