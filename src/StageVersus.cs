/// <summary>
/// A duel stage: the opposing heroes come out fighting, as battle-born mobs do.
/// </summary>
public class StageVersus : StageBattleBorn
{
}
