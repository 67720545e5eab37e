/// <summary>
/// The player's commands in a fight: a tap on a target sets the player's team on it.
/// </summary>
public static class GameInput
{
    public static void userInput(UserInputEvent inputEvent, object[] param)
    {
        if (inputEvent == UserInputEvent.TapTarget)
        {
            foreach (ICharacter hero in UnitSpawner.getPlayerChars())
            {
                hero.MyTeam.focusOn((ITarget)param[0]);
                return;
            }
        }
    }
}

public enum UserInputEvent
{
    TapTarget,
}
