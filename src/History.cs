/// <summary>
/// Value sets for medals, race distances and race types; Medal.None is zero, the default.
/// </summary>
public enum Medal
{
    None,
    Bronze,
    Silver,
    Gold
}
public enum RaceDistance
{
    E50,
    E100,
    E200,
    E400
}


public enum RaceType
{
    FastTap,
    BoneTap,
    NumberTap,
    PawTap
}
