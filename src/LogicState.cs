/// <summary>
/// A character's state as its logic keeps it (ICharacter.getLogicState): what it is doing and the
/// minor action holding it, if any.
/// </summary>
public class LogicState
{
	public LogicMainState mainState;
	public LogicMinorAction minorAction;
}
