/*
 * Remembers the last attack search result: the source cell, attacker type, target id and target
 * tile. Check lets an attacker of the same type standing within two cells reuse that target. For a
 * saved cell (10,10), source (11,11) gives a squared distance of 2 and passes, while (12,11) gives
 * 5 and fails. An x of -1 marks the cache as empty, and a missing or dead target clears it.
 */
using UnityEngine;

public class CalAttackCache
{
	public Vector2 cursorIndex = new Vector2(-1f, -1f);

	public ObjectTypeEnum ownerTypeEunm;

	public ulong targetId;

	public Vector3 cursorTilePos;

	public void Clear()
	{
		this.cursorIndex = new Vector2(-1f, -1f);
		this.ownerTypeEunm = ObjectTypeEnum.NONE;
		this.targetId = 0ul;
		this.cursorTilePos.Set(-1f, -1f, -1f);
	}

	public bool Check(IsoObject newObj, Vector2 _vSourcePos)
	{
		if (this.cursorIndex.x == -1f)
		{
			return false;
		}
		if (newObj.m_AIO.m_AIRecord.m_ObjectTypeEnum != this.ownerTypeEunm)
		{
			return false;
		}
		Vector2 vector = _vSourcePos - this.cursorIndex;
		if (vector.sqrMagnitude > 4f)
		{
			return false;
		}
		IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(this.targetId);
		if (isoObject == null || isoObject.m_AIO.IsDead())
		{
			this.Clear();
			return false;
		}
		return AttackHelper._CanIAttackWithAC(newObj, isoObject);
	}

	public void Save(IsoObject attacker, Vector2 _vSourcePos, IsoObject target, Vector3 _targetPos)
	{
		this.cursorIndex = _vSourcePos;
		this.ownerTypeEunm = attacker.m_AIO.m_AIRecord.m_ObjectTypeEnum;
		this.targetId = target.m_UniqueId;
		this.cursorTilePos = _targetPos;
	}
}
