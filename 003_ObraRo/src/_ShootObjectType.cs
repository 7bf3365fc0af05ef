public enum _ShootObjectType
{
	/// <summary>
	/// Projectile is 0, the default; reordering members changes every value.
	/// </summary>
	Projectile,
	Missile,
	Beam,
	Parabolic,
	Effect,
	ParabolicDirectional,
}
