/// <summary>
/// The game being played and its level: what the battle classes ask about the current game.
/// </summary>
public static class PlayerGame
{
	/// <summary>The first level of the campaign (PVEManager's first normal level).</summary>
	private const int firstFightLevel = 10100;

	private static IGame currentGame;
	private static LevelDetailConfig currentLevel;

	/// <summary>level is null for a fight without a level (a test fight).</summary>
	public static void setCurrentGame(IGame game, LevelDetailConfig level)
	{
		currentGame = game;
		currentLevel = level;
	}

	public static IGame getCurrentGame()
	{
		return currentGame;
	}

	public static LevelDetailConfig getCurrentLevelDetailConfig()
	{
		return currentLevel;
	}

	public static LevelTypeEnum getCurrentLevelType()
	{
		LevelConfig config = currentLevel == null ? null : LevelTable.getLevelConfig(currentLevel.Id);
		return config == null ? LevelTypeEnum.TestGame : config.levelType;
	}

	public static bool isPVPGame()
	{
		return getCurrentLevelType() == LevelTypeEnum.PVP;
	}

	public static bool isFirstFightLevel()
	{
		return currentLevel != null && currentLevel.Id == firstFightLevel;
	}
}
