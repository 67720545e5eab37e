/// <summary>
/// The running lane-battle game that star criteria (IStarCriteria.init) are bound to and check
/// against.
/// </summary>
public class MOBAControl
{
}
