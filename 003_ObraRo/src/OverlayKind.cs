public enum OverlayKind
{
	kBuild,
	kMyHP,
	kSkill,
	kEnemyHP,
	kProduction,
	kCastle_Normal_Chest,
	kCastle_Rare_Chest,
	kCastle_Unique_Chest,
	kHeroState,
	// OverlayManager keeps one bar per kind above; tkOverlayManager (HP and skill bars in battle)
	// keeps MyTeamHp, SkillTime and EnemyHp. The callers name those bars as follows.
	MyTeamHp = kMyHP,
	SkillTime = kSkill,
	EnemyHp = kEnemyHP,
	Green = kMyHP,
	ALLY_INFO = kMyHP,
	Red = kEnemyHP,
	ENEMY_INFO = kEnemyHP,
	HP = kEnemyHP,
	SKILL1 = kSkill,
	// Timed work on a building: build, upgrade, removal, canal, fence, guild request, worker job.
	BuildTime = kBuild,
	BuildBar = kBuild,
	UPGRADE = kBuild,
	SELFBUILD = kBuild,
	PROGRESS = kBuild,
	TIMER_BAR = kBuild,
	ENV_REMOVE = kBuild,
	GUILD_REQUEST = kBuild,
	WORK = kBuild,
	// Production in academies and army camps.
	Production = kProduction,
	ProduceTime = kProduction,
	ARMYCAMP_UNIT_PRODUCING = kProduction,
	// The hero altar's state (a sleeping hero).
	Hero = kHeroState,
	HEROSLEEP = kHeroState,
}
