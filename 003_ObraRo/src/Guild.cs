/*
 * Two plain data holders: GuildMember links a player id to a guild id with ranking, position,
 * troop counters and state, and Guild carries a guild's listing, join settings, ranking, points
 * and experience.
 */
using System;

[Serializable]
public class GuildMember
{
	public ulong m_PlayerId;
	public int m_GuildId;
	public int m_Ranking;
	public int m_PrevRanking;
	public GuildPositionEnum m_Position;
	public int m_RecvTroop;
	public int m_SendTroop;
	public GuildMemberStateEnum m_State;
}

public class Guild
{
	public int m_GuildId;
	public int m_Emblem;
	public string m_Name;
	public int m_Level;
	public int m_MemberCount;
	public GuildJoinMethodEnum m_JoinMethod;
	public GuildJoinConditionEnum m_JoinCondition;
	public int m_LimitRank;
	public int m_Ranking;
	public int m_PrevRanking;
	public int m_Point;
	public int m_Exp;
	public int m_CreateTime;
}
