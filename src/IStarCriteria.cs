/// <summary>
/// Star condition taking string parameters, initialised with a MOBAControl, checked and described.
/// </summary>
public interface IStarCriteria
{
	void setParam(string[] args);

	void init(MOBAControl mobaGame);

	bool check();

	string getText();
}
