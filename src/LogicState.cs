/// <summary>
/// A character's state as its logic keeps it (ICharacter.getLogicState): what it is doing.
/// </summary>
public class LogicState
{
	public LogicMainState mainState;
}
