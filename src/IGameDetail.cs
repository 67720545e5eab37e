/// <summary>
/// What a running game tells about its own kind (dungeon, expedition, PvP, trial); callers cast
/// IGame.getGameDetail() to the detail interface they need.
/// </summary>
public interface IGameDetail
{
}
