/// <summary>
/// The summon screen (the summon building's). When a summon's reveal ends it asks the summon
/// kinds again, as their free draws and counts changed.
/// </summary>
public class SummonData : UIViewBase
{
    public void summonResponse()
    {
        Player.getSummonManager().GetSummonData();
    }
}
