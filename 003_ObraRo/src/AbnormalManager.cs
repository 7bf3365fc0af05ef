/*
 * Keeps one MyAbnormal container per registered object, keyed by the object's unique id, and
 * advances all of them on each update. LetBeAbnormalRelative registers an object after filtering
 * by the relation manager's check and the object's kind. RemoveAbnormal or Reset drop objects
 * again. The Decorate overloads send a new abnormal either to the target's container or, for zone
 * and parent-attached skills, to the skill object's own container. m_Owners and
 * m_NeedToUpdateAbnormals hold the same MyAbnormal instances, so every add and remove touches
 * both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AbnormalManager
{
	/// <summary>
	/// Every lookup in this class goes through this map. Calls for an object that was never
	/// registered are ignored without error.
	/// </summary>
	private Dictionary<ulong, MyAbnormal> m_Owners = new Dictionary<ulong, MyAbnormal>();

	/// <summary>
	/// The list that _UpdateAbnormal walks, kept in step with m_Owners.
	/// </summary>
	private List<MyAbnormal> m_NeedToUpdateAbnormals = new List<MyAbnormal>();

	public AbnormalManager()
	{
	}

	public static AbnormalManager instance = new AbnormalManager();

	/// <summary>
	/// Registration is skipped while the relation manager's check returns false. It is also skipped
	/// for lambs, for the EFFECT and MISC groups, and for class types that _CheckNoNeedCheckType
	/// flags.
	/// </summary>
	public void LetBeAbnormalRelative(AIObject aiOwner)
	{
		if (!MyGameManager.instance.m_ActivePlayer.relationManager.canUseAbnormalMaiFu())
		{
			return;
		}
		if (aiOwner.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LAMB)
		{
			return;
		}
		if (aiOwner.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
		{
			return;
		}
		if (aiOwner.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MISC)
		{
			return;
		}
		if (IsoObjectHelper._CheckNoNeedCheckType(aiOwner.m_AIRecord.m_ObjectClassType))
		{
			return;
		}
		// Registering the same unique id twice throws. TryEnableWarnIcon checks the key first to
		// avoid this.
		if (this.m_Owners.ContainsKey(aiOwner.m_IO.m_UniqueId))
		{
			throw new Exception();
		}
		MyAbnormal myAbnormal = new MyAbnormal(aiOwner);
		this.m_Owners.Add(aiOwner.m_IO.m_UniqueId, myAbnormal);
		this.m_NeedToUpdateAbnormals.Add(myAbnormal);
	}

	/// <summary>
	/// Gated by the same relation-manager check as registration, so nothing is removed while that
	/// check returns false.
	/// </summary>
	public void RemoveAbnormal(AIObject _owner)
	{
		if (!MyGameManager.instance.m_ActivePlayer.relationManager.canUseAbnormalMaiFu())
		{
			return;
		}
		if (!this.m_Owners.ContainsKey(_owner.m_IO.m_UniqueId))
		{
			return;
		}
		// Takes the container out of the update list, then destroys its effects, then drops the
		// key.
		bool flag = this.m_NeedToUpdateAbnormals.Remove(this.m_Owners[_owner.m_IO.m_UniqueId]);
		this.m_Owners[_owner.m_IO.m_UniqueId]._OnDestroy();
		bool flag2 = this.m_Owners.Remove(_owner.m_IO.m_UniqueId);
	}

	/// <summary>
	/// Unlike RemoveAbnormal, this is not gated: it destroys every container's effects and then
	/// empties both collections.
	/// </summary>
	public void Reset()
	{
		Dictionary<ulong, MyAbnormal>.Enumerator enumerator = this.m_Owners.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ulong, MyAbnormal> current = enumerator.Current;
				current.Value._OnDestroy();
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		this.m_Owners.Clear();
		this.m_NeedToUpdateAbnormals.Clear();
	}

	public void _UpdateAbnormal()
	{
		// Iterates a copy, so a change to the list during an update does not break the loop.
		MyAbnormal[] array = this.m_NeedToUpdateAbnormals.ToArray();
		if (array == null || array.Length == 0)
		{
			return;
		}
		MyAbnormal[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			MyAbnormal myAbnormal = array2[i];
			myAbnormal._UpdateAbnormalProcess();
		}
	}

	/// <summary>
	/// Drops the request for a null target, NONE type, dead or dying target, EFFECT group, skipped
	/// class type, or unregistered target. Note that the target itself is passed to MyAbnormal.Add
	/// as the caster.
	/// </summary>
	public void Decorate(ObjectTypeEnum _abnormalType, AIObject _target, float _duration, float _abValue2)
	{
		if (_target == null)
		{
			return;
		}
		if (_abnormalType == ObjectTypeEnum.NONE)
		{
			return;
		}
		if (_target.IsDead() || _target.IsDeadEffectState())
		{
			return;
		}
		if (_target.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
		{
			return;
		}
		if (IsoObjectHelper._CheckNoNeedCheckType(_target.m_AIRecord.m_ObjectClassType))
		{
			return;
		}
		if (!this.m_Owners.ContainsKey(_target.m_IO.m_UniqueId))
		{
			return;
		}
		this.m_Owners[_target.m_IO.m_UniqueId].Add(_abnormalType, _target, _duration, _abValue2);
	}

	/// <summary>
	/// The abnormal type comes from _owner's record. When the matching record is a zone abnormal,
	/// or the owner attaches to PARENT, the target checks are skipped and the abnormal goes to the
	/// owner's own container.
	/// </summary>
	public void Decorate(AIObject _owner, AIObject _target, AIObject _caster)
	{
		AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_owner.m_AIRecord.m_AbnormalType);
		if (data == null)
		{
			return;
		}
		bool flag = false;
		if (data.m_IsZoneAbnormal || _owner.m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.PARENT)
		{
			flag = true;
		}
		if (!flag)
		{
			if (_target == null)
			{
				return;
			}
			if (_target.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LAMB)
			{
				return;
			}
			if (_owner.m_AIRecord.m_AbnormalType == ObjectTypeEnum.NONE)
			{
				return;
			}
			if (_target.IsDead() || _target.IsDeadEffectState())
			{
				return;
			}
			if (_target.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
			{
				return;
			}
		}
		// Filters on the caster's group. WALL rejects building casters, NONWALL accepts only
		// buildings, NOSKY rejects buildings and APPEAR movers, and SKY accepts only APPEAR
		// movers. Any other group value passes.
		switch (data.m_AbnormalTargetGroup)
		{
		case AIAbnormalTargetGroupType.WALL:
			if (_caster.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
			{
				return;
			}
			break;
		case AIAbnormalTargetGroupType.NONWALL:
			if (_caster.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
			{
				return;
			}
			break;
		case AIAbnormalTargetGroupType.NOSKY:
			if (_caster.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING || _caster.m_AIRecord.m_MoveTypeEnum == MOVETYPE.APPEAR)
			{
				return;
			}
			break;
		case AIAbnormalTargetGroupType.SKY:
			if (_caster.m_AIRecord.m_MoveTypeEnum != MOVETYPE.APPEAR)
			{
				return;
			}
			break;
		}
		if (flag)
		{
			if (!this.m_Owners.ContainsKey(_owner.m_IO.m_UniqueId))
			{
				return;
			}
			this.m_Owners[_owner.m_IO.m_UniqueId].Add(_owner);
		}
		else
		{
			if (_target && IsoObjectHelper._CheckNoNeedCheckType(_target.m_AIRecord.m_ObjectClassType))
			{
				return;
			}
			if (!this.m_Owners.ContainsKey(_target.m_IO.m_UniqueId))
			{
				return;
			}
			this.m_Owners[_target.m_IO.m_UniqueId].Add(_owner);
		}
	}

	public void DestroyAbnormal(AIObject _target, ObjectTypeEnum _con)
	{
		if (!this.m_Owners.ContainsKey(_target.m_IO.m_UniqueId))
		{
			return;
		}
		this.m_Owners[_target.m_IO.m_UniqueId].Destroy(_con);
	}

	/// <summary>
	/// Returns true when the target is unregistered or has neither FROST nor SLEEP. It returns
	/// false only for a registered target holding one of them.
	/// </summary>
	public bool HaveForceStopAbnormal(AIObject _target)
	{
		return !this.m_Owners.ContainsKey(_target.m_IO.m_UniqueId) || this.m_Owners[_target.m_IO.m_UniqueId].CheckForAbnormals();
	}

	/// <summary>
	/// The Despell result is discarded here.
	/// </summary>
	public void Despell(AIObject _target, bool bBuff, bool bDebuff)
	{
		if (!this.m_Owners.ContainsKey(_target.m_IO.m_UniqueId))
		{
			return;
		}
		bool flag = this.m_Owners[_target.m_IO.m_UniqueId].Despell(bBuff, bDebuff);
	}
	// Other names callers use for the calls above.
	public void OnObjectDespawning(AIObject _owner) { RemoveAbnormal(_owner); }
	public void RemoveCache(AIObject _owner) { RemoveAbnormal(_owner); }
	// The object came back under a new id: register it again.
	public void ResetCache(AIObject aiOwner) { LetBeAbnormalRelative(aiOwner); }
	// Registers a newly spawned object unless it already is.
	public void TryEnableWarnIcon(AIObject aiOwner)
	{
		if (aiOwner.m_IO != null && !this.m_Owners.ContainsKey(aiOwner.m_IO.m_UniqueId))
			LetBeAbnormalRelative(aiOwner);
	}
	// A disabling skill strips the target's buffs and debuffs.
	public void DoDisableState(AIObject _target, bool bBuff, bool bDebuff) { Despell(_target, bBuff, bDebuff); }
}
