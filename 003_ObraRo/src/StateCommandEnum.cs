/// <summary>
/// Kind of a recorded replay command (the command id StateCommand.DoAction switches on). The
/// values follow DoAction's order from 0; StateCommandQueue opens every recording with 12, GoOut
/// (the sortie). MOVE and FLY are other spellings of Move and Fly.
/// </summary>
public enum StateCommandEnum
{
	BornSiege,
	Move,
	ShortAttack,
	TowerAttack,
	Dead,
	RotateTurret,
	LongAttack,
	Fly,
	MineBombExplode,
	SkillExecute,
	TowerSkillExecute,
	ReturnToBase,
	GoOut,
	DisableSkill,
	Idle,
	MoveOnWall,
	MOVE = Move,
	FLY = Fly,
}
