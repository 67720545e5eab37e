/// <summary>
/// Battle strategy with start and finish hooks and an update call.
/// </summary>
public interface IStrategy
{
	void battleStart();

	void battleFinish();

	void update();
}
