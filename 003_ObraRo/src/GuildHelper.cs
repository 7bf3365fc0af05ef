/*
 * Static guild rules and display helpers: limits and wait times, a creation check, permission
 * checks by position, join checks that pop a message box on the first failing rule, localized
 * labels, and wrapping steppers over the rank table and enum values.
 */
using System;
using System.Collections.Generic;

public class GuildHelper
{
	/// <summary>
	/// Gold needed to create a guild; CheckCreateGuild waives it when cash is nonzero.
	/// </summary>
	public const int CREATE_GUILD_GOLD = 30000;

	public static int s_MaxMemberCount = 50;
	public static int s_MaxSeniorCount = 5;
	/// <summary>
	/// Equal to s_DaySec (86400); s_KickWaitSec is three times that (259200).
	/// </summary>
	public static int s_RejoinWaitSec = 86400;
	public static int s_TroopRequestCount = 60;
	public static int s_TroopRequestCoolTime = 1800;
	public static int s_KickWaitSec = 259200;
	public static int s_DaySec = 86400;
	// Guild mark sprites icon_guildmark001 and up; 0 or less means no guild.
	public const int c_MinGuildMarkID = 1;
	public const int c_MaxGuildMarkID = 20;

	/// <summary>
	/// Name length must be 2 to 12 inclusive and the gold check only fails when cash is also 0.
	/// Example: name "ab", gold 0 and cash 5 reaches the name check.
	/// </summary>
	public static bool CheckCreateGuild(int gold, string name, int cash, Dictionary<int, Guild> guilds)
	{
		if (name.Length < 2 || name.Length > 12)
			return false;

		if (gold < CREATE_GUILD_GOLD && cash == 0)
			return false;

		if (StringHelper.IsNameCheck(name) == false)
			return false;

		return true;
	}

	/// <summary>
	/// A Leader may kick anyone, a Senior only positions below Leader and Senior, and Member or
	/// Junior nobody; any other position falls through to true.
	/// </summary>
	public static bool CanKickMember(GuildPositionEnum target, GuildPositionEnum myPosition)
	{
		switch (myPosition)
		{
		case GuildPositionEnum.Leader:
			return true;
		case GuildPositionEnum.Senior:
			if (target == GuildPositionEnum.Leader || target == GuildPositionEnum.Senior)
				return false;
			break;
		case GuildPositionEnum.Member:
			return false;
		case GuildPositionEnum.Junior:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Checks run in order: invitation-only without an invite, closed guild, then the honor floor.
	/// Only the first failure shows a message. When the rank index is unknown the floor is 0, so
	/// any non-negative honor passes.
	/// </summary>
	public static bool CheckJoinGuild(int guildId, ulong playerId, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCondition, int limitRankIndex, int honorPoint, bool bInvited = false)
	{
		if (joinMethod == GuildJoinMethodEnum.OnlyInvitation && bInvited == false)
		{
			string msg = Localization.instance.Get("ERR_Guild_Join_Only_Invitation");
			MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.Normal);
			return false;
		}

		if (joinMethod == GuildJoinMethodEnum.NoJoin)
		{
			string msg = Localization.instance.Get("ERR_Guild_Join_No_Join");
			MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.Normal);
			return false;
		}

		if (joinCondition == GuildJoinConditionEnum.LimitHonorPoint)
		{
			if (honorPoint < GetRankMinPoint(limitRankIndex))
			{
				string msg = Localization.instance.Get("ERR_Guild_Join_Invalid_LimitHonorPoint");
				MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.Normal);
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Leader and Senior may invite; positions outside the four listed default to true.
	/// </summary>
	public static bool CanInvite(GuildPositionEnum position)
	{
		switch (position)
		{
		case GuildPositionEnum.Leader:
			return true;
		case GuildPositionEnum.Senior:
			return true;
		case GuildPositionEnum.Member:
			return false;
		case GuildPositionEnum.Junior:
			return false;
		default:
			return true;
		}
	}

	/// <summary>
	/// Only a Leader may appoint, and only to Senior or Member.
	/// </summary>
	public static bool CanAppoint(GuildPositionEnum myPosition, GuildPositionEnum newPosition)
	{
		switch (myPosition)
		{
		case GuildPositionEnum.Leader:
			if (newPosition == GuildPositionEnum.Senior || newPosition == GuildPositionEnum.Member)
				return true;
			break;
		case GuildPositionEnum.Senior:
			return false;
		case GuildPositionEnum.Member:
			return false;
		case GuildPositionEnum.Junior:
			return false;
		}
		return false;
	}

	/// <summary>
	/// Returns an empty string for a method not listed.
	/// </summary>
	public static string GetJoinMethodText(GuildJoinMethodEnum joinMethod)
	{
		string text = string.Empty;
		switch (joinMethod)
		{
		case GuildJoinMethodEnum.NeedAllow:
			text = Localization.Localize("NEED_ALLOW_JOIN");
			break;
		case GuildJoinMethodEnum.Immediate:
			text = Localization.Localize("IMMEDIATE_JOIN");
			break;
		case GuildJoinMethodEnum.OnlyInvitation:
			text = Localization.Localize("ONLY_INVITATION_JOIN");
			break;
		case GuildJoinMethodEnum.NoJoin:
			text = Localization.Localize("NO_JOIN");
			break;
		}
		return text;
	}

	/// <summary>
	/// Returns an empty string for an unknown rank index; a rank whose minimum is 0 is shown as the
	/// no-limit label instead of the number.
	/// </summary>
	public static string GetLimitRankText(int rankIndex)
	{
		string text = string.Empty;
		RankXml rank = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(rankIndex);
		if (rank == null)
			return text;

		if (rank.m_Min == 0)
			text = Localization.Localize("NO_LIMIT");
		else
			text = rank.m_Min.ToString();

		return text;
	}

	public static string GetPositionText(GuildPositionEnum position)
	{
		string text = string.Empty;
		switch (position)
		{
		case GuildPositionEnum.Leader:
			text = Localization.Localize("GUILD_POS_LEADER");
			break;
		case GuildPositionEnum.Senior:
			text = Localization.Localize("GUILD_POS_SENIOR");
			break;
		case GuildPositionEnum.Member:
			text = Localization.Localize("GUILD_POS_MEMBER");
			break;
		case GuildPositionEnum.Junior:
			text = Localization.Localize("GUILD_POS_JUNIOR");
			break;
		}
		return text;
	}

	/// <summary>
	/// Steps through rank indexes 1..count and wraps at either end. Example: with 10 ranks, (10,
	/// +1) gives 1, (1, -1) gives 10 and (4, +2) gives 6. Any overshoot lands on the far end rather
	/// than wrapping by the remainder, so (9, +5) gives 1.
	/// </summary>
	public static int GetNextRankIndex(int rankIndex, int offset)
	{
		int next = 0;
		int count = MyGameManager.instance.m_XmlDb.m_RankXmlDb.m_List.Count;
		if (rankIndex + offset < 1)
			next = count;
		else if (count < rankIndex + offset)
			next = 1;
		else
			next = rankIndex + offset;

		return next;
	}

	/// <summary>
	/// Distinct drops enum names that share a value, and Enum.GetValues orders by value. An index
	/// outside the list wraps to the other end. Example: for [A, B, C], (C, +1) gives A and (A, -1)
	/// gives C. A value not found leaves index at count, so +1 gives the first value.
	/// </summary>
	public static T GetNextEnum<T>(T value, int offset)
	{
		Array values = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<T>(Enum.GetValues(typeof(T)))));
		int count = values.Length;
		int index = 0;
		for (; index < count; index++)
		{
			if (object.Equals(value, values.GetValue(index)))
				break;
		}

		int next = index + offset;
		if (next < 0)
			return (T)values.GetValue(values.Length - 1);

		if (values.Length <= next)
			return (T)values.GetValue(0);

		return (T)values.GetValue(next);
	}

	/// <summary>
	/// Returns 0 when the rank index is not in the rank table.
	/// </summary>
	public static int GetRankMinPoint(int rankIndex)
	{
		RankXml rank = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(rankIndex);
		if (rank != null)
			return rank.m_Min;

		return 0;
	}
}
