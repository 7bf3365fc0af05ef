/// <summary>
/// 战士英雄
/// </summary>
internal sealed class WarriorHero : HeroMan
{
    public WarriorHero()
    {
    }

    /// <summary>
    /// Runs TryLateInit every frame, like the other hero classes.
    /// </summary>
    private void Update()
    {
        TryLateInit();
    }
}
