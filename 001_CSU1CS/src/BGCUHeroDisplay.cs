/// <summary>
/// Hero part of a unit: whether the hero skill can be cast now.
/// </summary>
public class BGCUHeroDisplay : BGCUCompElement
{
    public bool canCastHeroSkill = false;

    public BGCUHeroDisplay(BGCUCompCache compCache) : base(compCache) {}

    public override void OnDisable()
    {
        canCastHeroSkill = false;
    }
}
