/*
 * Builds per-relation lookup tables of map objects grouped by object type, used by attack target
 * searches. ResetCache reads the relation manager's location objects and fills three tables. The
 * first holds map boundaries. The second maps each attacker type to the subset of its proper
 * target types present on the map. The third holds the types of objects that can move. The tables
 * share the inner id-to-object dictionaries returned by _GetLocationObjects rather than copying
 * them. m_GeneralAttackInfo is a working subset filled by CopyFirstPriorityAttackInfo. ResetAll
 * nulls the three tables, so ResetCache has to run again before they are read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AttackCache
{
	/// <summary>
	/// Holds only the WATERCANAL, FENCE, OUTERFENCE and WALLGATE entries found by ResetCache.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> mapBoundaryList = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);

	/// <summary>
	/// Every non-NONE location type that _CheckAINotMove does not flag, filled by ResetCache.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_NormalAttackInfo = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);

	/// <summary>
	/// Attacker type, then proper target type, then unique id, then object. Only target types that
	/// have location entries are included.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>> m_PriorityAttackInfo = new Dictionary<ObjectTypeEnum, Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>>(ObjectTypeEnumComparer.Instance);

	/// <summary>
	/// Emptied by ClearCurrentAttackInfo and refilled with the non-empty entries of
	/// m_NormalAttackInfo.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_GeneralAttackInfo = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);

	// The lists under the names the PvE zone reads: per attacker type its proper targets, the
	// moving objects, and everything (moving objects and map boundaries).
	public Dictionary<ObjectTypeEnum, Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>> m_DicTypeObjectCache { get { return this.m_PriorityAttackInfo; } }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_DicClassTypeObjectCache { get { return this.m_NormalAttackInfo; } }
	/// <summary>
	/// Builds a new dictionary on every read. Boundary entries are written second, so on a key
	/// present in both tables the boundary list wins.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_AllObjectCache
	{
		get
		{
			Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> all = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);
			if (this.m_NormalAttackInfo != null)
				foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> kv in this.m_NormalAttackInfo)
					all[kv.Key] = kv.Value;
			if (this.mapBoundaryList != null)
				foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> kv in this.mapBoundaryList)
					all[kv.Key] = kv.Value;
			return all;
		}
	}

	// _types has a non-empty list of a proper target type.
	public bool ContainsType(ObjectTypeEnum _types) { return this.IsSplashUnderConstruction(_types); }

	public void ClearCurrentAttackInfo()
	{
		this.m_GeneralAttackInfo.Clear();
	}

	/// <summary>
	/// Copies only non-empty type lists into m_GeneralAttackInfo; the inner dictionaries are shared, not
	/// copied.
	/// </summary>
	public void CopyFirstPriorityAttackInfo()
	{
		if (this.m_NormalAttackInfo == null)
		{
			return;
		}
		this.m_GeneralAttackInfo.Clear();
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>.Enumerator enumerator = this.m_NormalAttackInfo.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> current = enumerator.Current;
				if (current.Value.Count > 0)
				{
					this.m_GeneralAttackInfo.Add(current.Key, current.Value);
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
	}

	/// <summary>
	/// Returns true as soon as any target type other than NONE under this attacker has at least one
	/// object. An attacker type with no entry makes the indexer throw KeyNotFoundException.
	/// </summary>
	public bool IsSplashUnderConstruction(ObjectTypeEnum _types)
	{
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> dictionary = this.m_PriorityAttackInfo[_types];
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>.Enumerator enumerator = dictionary.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> current = enumerator.Current;
				if (current.Key != ObjectTypeEnum.NONE)
				{
					if (current.Value.Count > 0)
					{
						return true;
					}
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		return false;
	}

	public void ResetAll()
	{
		this._OnClear();
	}

	/// <summary>
	/// Does nothing unless the global cache flag is set. mapBoundaryList and m_NormalAttackInfo are not
	/// cleared first, so a second ResetCache without ResetAll throws on duplicate keys.
	/// </summary>
	public void ResetCache(Relation _relation)
	{
		if (!MyDefinition.g_bUseAC)
		{
			return;
		}
		// Location objects for the given relation. Without them nothing is rebuilt and the old
		// tables stay as they were.
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> dictionary = MyGameManager.instance.m_ActivePlayer.relationManager._GetLocationObjects(_relation);
		if (dictionary == null)
		{
			return;
		}
		// Each boundary type present is added by reference. If the field is null it is recreated
		// with the default comparer, not ObjectTypeEnumComparer.
		if (dictionary.ContainsKey(ObjectTypeEnum.WATERCANAL))
		{
			if (this.mapBoundaryList == null)
			{
				this.mapBoundaryList = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>();
			}
			this.mapBoundaryList.Add(ObjectTypeEnum.WATERCANAL, dictionary[ObjectTypeEnum.WATERCANAL]);
		}
		if (dictionary.ContainsKey(ObjectTypeEnum.FENCE))
		{
			if (this.mapBoundaryList == null)
			{
				this.mapBoundaryList = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>();
			}
			this.mapBoundaryList.Add(ObjectTypeEnum.FENCE, dictionary[ObjectTypeEnum.FENCE]);
		}
		if (dictionary.ContainsKey(ObjectTypeEnum.OUTERFENCE))
		{
			if (this.mapBoundaryList == null)
			{
				this.mapBoundaryList = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>();
			}
			this.mapBoundaryList.Add(ObjectTypeEnum.OUTERFENCE, dictionary[ObjectTypeEnum.OUTERFENCE]);
		}
		if (dictionary.ContainsKey(ObjectTypeEnum.WALLGATE))
		{
			if (this.mapBoundaryList == null)
			{
				this.mapBoundaryList = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>();
			}
			this.mapBoundaryList.Add(ObjectTypeEnum.WALLGATE, dictionary[ObjectTypeEnum.WALLGATE]);
		}
		// Walks every AI record, skipping EFFECT-group records and class type NONE, and keeps
		// those with a non-empty proper-target list. For example, attacker A with proper targets
		// [B, C] while only B has location objects gives m_PriorityAttackInfo[A] = { B: those
		// objects }.
		Dictionary<ObjectTypeEnum, AIRecordXml> dic = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.m_Dic;
		// Unlike the other two tables, this one is replaced on every call, so it never collects
		// duplicates.
		this.m_PriorityAttackInfo = new Dictionary<ObjectTypeEnum, Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>>();
		Dictionary<ObjectTypeEnum, AIRecordXml>.Enumerator enumerator = dic.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, AIRecordXml> current = enumerator.Current;
				if (current.Value.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
				{
				}
				else if (current.Value.m_ObjectClassType != ObjectClassTypeEnum.NONE)
				{
					AIRecordXml value = current.Value;
					List<ObjectTypeEnum> data = MyGameManager.instance.m_XmlDb.m_ProperTargetXmlDb.GetData(value.m_ObjectTypeEnum);
					if (data != null)
					{
						if (data.Count > 0)
						{
							// Records sharing an object type are built only once. The first record
							// seen wins.
							if (!this.m_PriorityAttackInfo.ContainsKey(current.Value.m_ObjectTypeEnum))
							{
								Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> dictionary2 = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);
								this.m_PriorityAttackInfo.Add(current.Value.m_ObjectTypeEnum, dictionary2);
								List<ObjectTypeEnum>.Enumerator enumerator2 = data.GetEnumerator();
								try
								{
									while (enumerator2.MoveNext())
									{
										ObjectTypeEnum current2 = enumerator2.Current;
										if (dictionary.ContainsKey(current2))
										{
											// A proper-target list naming the same type twice
											// throws here.
											if (dictionary2.ContainsKey(current2))
											{
												throw new Exception();
											}
											dictionary2.Add(current2, dictionary[current2]);
										}
									}
								}
								finally
								{
									((IDisposable)enumerator2).Dispose();
								}
							}
						}
					}
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		// Collects the moving types into m_NormalAttackInfo. NONE is skipped.
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>.Enumerator enumerator3 = dictionary.GetEnumerator();
		try
		{
			while (enumerator3.MoveNext())
			{
				KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> current3 = enumerator3.Current;
				if (current3.Key == ObjectTypeEnum.NONE)
				{
				}
				else if (!IsoObjectHelper._CheckAINotMove(current3.Key))
				{
					if (this.m_NormalAttackInfo == null)
					{
						this.m_NormalAttackInfo = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>();
					}
					this.m_NormalAttackInfo.Add(current3.Key, current3.Value);
				}
			}
		}
		finally
		{
			((IDisposable)enumerator3).Dispose();
		}
	}

	public void OnDestroy(Relation _relation)
	{
	}

	/// <summary>
	/// Leaves the lists null; CopyFirstPriorityAttackInfo then returns early, and IsSplashUnderConstruction throws, until ResetCache
	/// runs again.
	/// </summary>
	private void _OnClear()
	{
		this.mapBoundaryList = null;
		this.m_NormalAttackInfo = null;
		this.m_PriorityAttackInfo = null;
	}
}
