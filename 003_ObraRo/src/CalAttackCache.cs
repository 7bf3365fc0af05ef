using UnityEngine;

/// <summary>
/// Remembers the last target chosen for one attacker type so nearby attackers of that type can
/// reuse it.
/// </summary>
public class CalAttackCache
{
	/// <summary>
	/// An x of -1 marks the cache as empty.
	/// </summary>
	public Vector2 m_vSourcePos = new Vector2(-1f, -1f);

	public ObjectTypeEnum m_type;

	public ulong m_uid;

	public Vector3 m_targetPos;

	public void ResetAll()
	{
		this.m_vSourcePos = new Vector2(-1f, -1f);
		this.m_type = ObjectTypeEnum.NONE;
		this.m_uid = 0ul;
		this.m_targetPos.Set(-1f, -1f, -1f);
	}

	public bool Calculate(IsoObject newObj, Vector2 _vSourcePos)
	{
		if (this.m_vSourcePos.x == -1f)
		{
			return false;
		}
		if (newObj.m_AIO.m_AIRecord.m_ObjectTypeEnum != this.m_type)
		{
			return false;
		}
		Vector2 vector = _vSourcePos - this.m_vSourcePos;
		// Reuse is allowed only within 2 units of the cached source: squared distance 4 or less,
		// e.g. an offset of (1.2, 1.6) gives 4.
		if (vector.sqrMagnitude > 4f)
		{
			return false;
		}
		IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager._MMFromObjectUID(this.m_uid);
		// A vanished or dead target clears the cache so it is not tried again.
		if (isoObject == null || isoObject.m_AIO.IsDead())
		{
			this.ResetAll();
			return false;
		}
		return AttackHelper._CanIAttackWithAC(newObj, isoObject);
	}

	public void Init(IsoObject attacker, Vector2 _vSourcePos, IsoObject target, Vector3 _targetPos)
	{
		this.m_vSourcePos = _vSourcePos;
		this.m_type = attacker.m_AIO.m_AIRecord.m_ObjectTypeEnum;
		this.m_uid = target.m_UniqueId;
		this.m_targetPos = _targetPos;
	}
}
