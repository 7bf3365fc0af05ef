/*
 * Holds per-friend records (db key, names, type id, level defaulting to 1) and a manager whose
 * m_FriendList returns the same list as m_Friends.
 */
using System.Collections.Generic;
using UnityEngine;
public class Friend{
public ulong m_PlayerDbKey;
public string m_PlayerName;
public string m_MueangName;
public ObjectTypeEnum m_ThrId = ObjectTypeEnum.NONE;
public int m_Lv = 1;
public ulong Userdbkey { get { return m_PlayerDbKey; } set { m_PlayerDbKey = value; } }
public Friend()
{
}
}
public class FriendManager{
public List<Friend> m_Friends = new List<Friend>();
public bool m_Loaded;
public List<Friend> m_FriendList { get { return m_Friends; } }
public FriendManager()
{
}
}
