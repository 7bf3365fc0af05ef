/*
 * Holds a static Instance slot and a private map from guild id to Guild.
 */
using System.Collections.Generic;

public class GuildServerManager
{
	public static GuildServerManager Instance;
	private readonly Dictionary<int, Guild> m_Guilds = new Dictionary<int, Guild>();
}
