/// <summary>
/// Game detail adding getFinishFlush, an integer the dungeon reports.
/// </summary>
public interface IDungeonDetail : IGameDetail
{
	int getFinishFlush();
}
