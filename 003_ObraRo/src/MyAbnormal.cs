/*
 * Holds the abnormal effects on one object, keyed by effect type, and expires them over time. Both
 * Add paths return once the container is non-empty, so at most one abnormal is held at a time. The
 * public Add with an explicit duration refreshes an abnormal of the same type instead. Despelling
 * abnormals first strip the despellable ones through Despell. _UpdateAbnormalProcess, driven by
 * AbnormalManager, destroys an entry once m_Duration plus m_Timing is earlier than Time.time, and
 * otherwise repositions its effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyAbnormal
{
	private AIObject m_aIOwner;

	/// <summary>
	/// Never holds more than one entry, because both Add paths return when it is non-empty.
	/// </summary>
	private Dictionary<ObjectTypeEnum, Abnormal> m_abnormals = new Dictionary<ObjectTypeEnum, Abnormal>();

	public MyAbnormal(AIObject aIOwner)
	{
		this.m_aIOwner = aIOwner;
	}

	/// <summary>
	/// Nothing counts as a buff, so Despell's bBuff flag removes nothing. Only despellable entries
	/// are ever stripped.
	/// </summary>
	public bool _checkBuff(Abnormal _abnormal)
	{
		return false;
	}

	public bool _checkDebuff(Abnormal _abnormal)
	{
		return _abnormal.m_AIRecordXmlData.m_Despellable;
	}

	public bool _CheckDespell()
	{
		Dictionary<ObjectTypeEnum, Abnormal>.Enumerator enumerator = m_abnormals.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Abnormal> current = enumerator.Current;
				if (this._checkDebuff(current.Value))
				{
					return true;
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		return false;
	}

	/// <summary>
	/// Destroys matching entries, then removes their keys after the loop, because removing from a
	/// Dictionary while enumerating it throws. It returns true and shows the despell effect only
	/// when something was removed.
	/// </summary>
	public bool Despell(bool bBuff, bool bDebuff)
	{
		bool result = false;
		List<ObjectTypeEnum> list = null;
		Dictionary<ObjectTypeEnum, Abnormal>.Enumerator enumerator = m_abnormals.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Abnormal> current = enumerator.Current;
				bool flag = false;
				Abnormal value = current.Value;
				if (bBuff && this._checkBuff(current.Value))
				{
					flag = true;
				}
				if (bDebuff && this._checkDebuff(current.Value))
				{
					flag = true;
				}
				if (flag)
				{
					value._OnDestroy();
					if (list == null)
					{
						list = new List<ObjectTypeEnum>();
					}
					list.Add(current.Key);
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		if (list != null)
		{
			List<ObjectTypeEnum>.Enumerator enumerator2 = list.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					ObjectTypeEnum current2 = enumerator2.Current;
					bool flag2 = this.m_abnormals.Remove(current2);
				}
			}
			finally
			{
				((IDisposable)enumerator2).Dispose();
			}
			list.Clear();
			result = true;
			this._ShowDespellEffect();
		}
		return result;
	}

	public void _ShowDespellEffect()
	{
		if (this.m_aIOwner == null)
		{
			return;
		}
		GameObject effectObject = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.EACHCUREDESPELL_EFFECT);
		if (effectObject == null)
		{
			return;
		}
		Vector3 vector = this.m_aIOwner.m_IO.m_CurrentMapLoc;
		vector = IsoObjectHelper.GetEffectPosOnHead(this.m_aIOwner);
		// Spawns the effect from the "p" pool at the owner's head position.
		GameObject spawned = PoolManager.mgrs["p"].Spawn(effectObject, vector, effectObject.transform.localRotation);
	}

	/// <summary>
	/// Used for skill objects. The level record's m_AbnormalValue is passed as the duration.
	/// </summary>
	public void Add(AIObject aiTarget)
	{
		if (aiTarget.m_AIRecord.m_AbnormalType == ObjectTypeEnum.NONE)
		{
			return;
		}
		this.Add(aiTarget, aiTarget.m_AIRecord.m_AbnormalType, aiTarget.m_ObjectLevelRecord.m_AbnormalValue);
	}

	public static bool _CheckForOverlay(ObjectTypeEnum _objectType)
	{
		ObjectTypeEnum objectTypeEnum = _objectType;
		switch (objectTypeEnum)
		{
		case ObjectTypeEnum.DESPELLAREA_ABNORMAL:
		case ObjectTypeEnum.DESPELL_ADDED_ABNORMAL:
		case ObjectTypeEnum.EACHCUREDDESPELL_ABNORMAL:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Uses the caster's immunity: an immune caster blocks any despellable abnormal. For the three
	/// despell types, nothing is added unless something despellable is present. Otherwise that is
	/// stripped first, which empties the container so the despell abnormal itself is added. For
	/// example, a despellable FROST is removed and DESPELLAREA then takes its place.
	/// </summary>
	public void Add(ObjectTypeEnum _con, AIObject _caster, float _duration, float _abValue2)
	{
		AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_con);
		if (data.m_Despellable && _caster.m_Immune)
		{
			return;
		}
		if (MyAbnormal._CheckForOverlay(_con))
		{
			if (!this._CheckDespell())
			{
				return;
			}
			bool despelled = this.Despell(true, true);
		}
		// Polymorph abnormals never land on UNITONWALL objects.
		if (_con == ObjectTypeEnum.POLYMORP_ABNORMAL || _con == ObjectTypeEnum.POLYMORPH_ADDED_ABNORMAL || _con == ObjectTypeEnum.POLYMORPH_AREA_ABNORMAL)
		{
			if (this.m_aIOwner.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
			{
				return;
			}
		}
		if (this.m_abnormals.Count > 0)
		{
			if (this.m_abnormals.ContainsKey(_con))
			{
				// m_Duration is reset to the current time, so the refreshed entry expires at now
				// plus the new _duration.
				this.m_abnormals[_con].m_Duration = Time.time;
				this.m_abnormals[_con].m_Timing = _duration;
				this.m_abnormals[_con].m_AbValue2 = _abValue2;
			}
			return;
		}
		Abnormal abnormal = new Abnormal();
		abnormal.m_ObjectTypeEnum = _con;
		abnormal.m_Duration = Time.time;
		abnormal.m_StartTime = Time.time;
		abnormal.m_Timing = _duration;
		abnormal.m_SkillCaster = null;
		abnormal.m_AIRecordXmlData = data;
		if (abnormal.m_AIRecordXmlData == null)
		{
			int num = (int)_con;
			throw new Exception();
		}
		abnormal.m_AbValue2 = _abValue2;
		// The effect position is taken from the caster's transform.
		abnormal.m_vCasterPos = _caster.m_IO.gameObject.transform.position;
		abnormal._AttachToOwner(this.m_aIOwner, true);
		this.m_abnormals.Add(_con, abnormal);
		this.m_aIOwner.m_CurrentAbnormal = _con;
		abnormal._UpdateEffectPos(true);
	}

	/// <summary>
	/// Differs from the public overload in several ways. Despell types strip despellables only when
	/// any exist and continue either way. The source must be an AISkill or this throws. m_AbValue2
	/// comes from the skill's level record, and the same type is never refreshed.
	/// </summary>
	private void Add(AIObject aiTarget, ObjectTypeEnum _con, float _duration)
	{
		if (MyAbnormal._CheckForOverlay(_con))
		{
			if (this._CheckDespell())
			{
				bool despelled = this.Despell(true, true);
			}
		}
		bool bLocal = true;
		if (_con == ObjectTypeEnum.POLYMORP_ABNORMAL || _con == ObjectTypeEnum.POLYMORPH_ADDED_ABNORMAL || _con == ObjectTypeEnum.POLYMORPH_AREA_ABNORMAL)
		{
			if (this.m_aIOwner.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
			{
				return;
			}
		}
		if (this.m_abnormals.Count > 0)
		{
			return;
		}
		AISkill aISkill = aiTarget as AISkill;
		if (aISkill == null)
		{
			throw new Exception();
		}
		Abnormal abnormal = new Abnormal();
		abnormal.m_ObjectTypeEnum = _con;
		abnormal.m_Duration = Time.time;
		abnormal.m_StartTime = Time.time;
		abnormal.m_Timing = _duration;
		abnormal.m_SkillCaster = aISkill;
		abnormal.m_AbValue2 = aISkill.m_ObjectLevelRecord.m_AbnormalValue2;
		abnormal.m_AIRecordXmlData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_con);
		if (abnormal.m_AIRecordXmlData == null)
		{
			int num = (int)_con;
			throw new Exception();
		}
		// Zone or parent-attached skills place the effect at the skill's m_TargetPosForZoneEffect.
		// Others place it at the owner's position.
		if (abnormal.m_AIRecordXmlData.m_IsZoneAbnormal || aISkill.m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.PARENT)
		{
			if (aISkill)
			{
				abnormal.m_vCasterPos = aISkill.m_TargetPosForZoneEffect;
			}
			else
			{
				abnormal.m_vCasterPos = this.m_aIOwner.m_IO.gameObject.transform.position;
			}
		}
		else
		{
			abnormal.m_vCasterPos = this.m_aIOwner.m_IO.gameObject.transform.position;
		}
		abnormal._AttachToOwner(this.m_aIOwner, bLocal);
		this.m_abnormals.Add(_con, abnormal);
		this.m_aIOwner.m_CurrentAbnormal = _con;
		abnormal._UpdateEffectPos(true);
	}

	public bool CheckForAbnormals()
	{
		return !this.m_abnormals.ContainsKey(ObjectTypeEnum.FROST_ABNORMAL) && !this.m_abnormals.ContainsKey(ObjectTypeEnum.SLEEP_ABNORMAL);
	}

	/// <summary>
	/// Always false, whatever the type or attacker.
	/// </summary>
	public bool CheckForAbnormals(ObjectTypeEnum _objectTypeEnum, AIObject _attacker)
	{
		return false;
	}

	public void Destroy(ObjectTypeEnum _con)
	{
		if (!this.m_abnormals.ContainsKey(_con))
		{
			return;
		}
		this.m_abnormals[_con]._OnDestroy();
		bool flag = this.m_abnormals.Remove(_con);
	}

	/// <summary>
	/// An entry applied at time 10.0 with m_Timing 3 is destroyed on the first update after 13.0.
	/// Expired keys are removed after the loop for the same enumeration reason as in Despell.
	/// </summary>
	public void _UpdateAbnormalProcess()
	{
		if (this.m_abnormals.Count == 0)
		{
			return;
		}
		List<ObjectTypeEnum> list = null;
		Dictionary<ObjectTypeEnum, Abnormal>.Enumerator enumerator = this.m_abnormals.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Abnormal> current = enumerator.Current;
				Abnormal value = current.Value;
				if (value.m_Duration + value.m_Timing < Time.time)
				{
					value._OnDestroy();
					if (list == null)
					{
						list = new List<ObjectTypeEnum>();
					}
					list.Add(current.Key);
				}
				else
				{
					value._UpdateEffectPos(false);
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		if (list != null)
		{
			List<ObjectTypeEnum>.Enumerator enumerator2 = list.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					ObjectTypeEnum current2 = enumerator2.Current;
					bool flag = this.m_abnormals.Remove(current2);
				}
			}
			finally
			{
				((IDisposable)enumerator2).Dispose();
			}
			list.Clear();
		}
	}

	/// <summary>
	/// Destroys every entry's effects and then empties the map. AbnormalManager calls this before
	/// dropping or resetting the container.
	/// </summary>
	public void _OnDestroy()
	{
		Dictionary<ObjectTypeEnum, Abnormal>.Enumerator enumerator = this.m_abnormals.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Abnormal> current = enumerator.Current;
				Abnormal value = current.Value;
				value._OnDestroy();
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		this.m_abnormals.Clear();
	}
}
