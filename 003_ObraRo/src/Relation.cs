/// <summary>
/// Side an object belongs to. Callers spell the same side several ways, so those names are
/// aliases of one value: ME (own side), ENEMY, FRIEND and NEUTRAL. PLAYER_SIDE, ENEMY_SIDE and
/// NATURE are the three team seeds of GenerateID.
/// </summary>
public enum Relation
{
	ME = 0,
	MY = ME,
	OUR = ME,
	OWN = ME,
	MINE = ME,
	RLTN_SELF = ME,
	RELATION_SELF = ME,
	Relation_Self = ME,
	COMBAT_ME = ME,
	PLAYER_SIDE = ME,
	// The own-village handlers (GamePacketRecvDef.GuildMembership: end of build/upgrade, item exp, guild create)
	// build the ids of the player's own buildings with this name; LoadZone spawns them as OWN.
	MY_ENEMY = ME,

	ENEMY = 1,
	Enemy = ENEMY,
	enemy = ENEMY,
	HOSTILE = ENEMY,
	cEnemy = ENEMY,
	ENEMY_SIDE = ENEMY,
	RELATION_ENEMY = ENEMY,
	ENEMIES = ENEMY,
	// A replay's recorded village (Handle_SLoadReplayResponse loads it so): the enemy side, as when it was
	// recorded (ReplayZone takes OUR and ENEMY; its objects' ids are the ones the recording names).
	REPLAY = ENEMY,

	// The player's own side: new buildings spawn as FRIEND, huts are found as cAlliance and
	// IsServerItem/LoadZone name the same objects MINE/OWN.
	FRIEND = ME,
	FRIENDS = FRIEND,
	RLTN_FRIEND = FRIEND,
	RELATION_FRIEND = FRIEND,
	cAlliance = FRIEND,
	// The item window's names for a building of the own village (the equip replies and the parent
	// building it finds again by the server's id).
	NORMAL_BUILDING = ME,
	SEED = ME,

	NEUTRAL = 3,
	NATURE = NEUTRAL,

	NONE,
	OBJECT,
	// The side that fights the ENEMY (AttackHelper pairs ENEMY with MAN): the player's own.
	MAN = ME,
	HUMAN = OBJECT + 2,
	CLIENT_ITEM,
	CHILD,
	PARENT,
	OTHER,
	OWNER,
	USER,
	// A PvE map's defender (PveAttackZone): the enemy side, as the map's village is loaded.
	CHAMPION = ENEMY,
	PVE = USER + 4,
	MYGUILD,
	ENEMYGUILD,
	RELATION_1,
	DATA = RELATION_1 + 2,
	FAREAST,
	AttackCampItem,
	// The own village as a guild mate's troops reach its guild house (Handle_SNGuildReceiveTroopServerSend).
	defender = ME,
	MAX = AttackCampItem + 2,
}

public static class RelationExtensions
{
	extension(Relation)
	{
		/// <summary>
		/// The side of the local player's own objects.
		/// </summary>
		public static Relation GetSelfRelation()
		{
			return Relation.ME;
		}
	}
}
