/// <summary>
/// AI switch between battle and non-battle mode, plus a fight start call.
/// </summary>
public interface IAI
{
	void battleMode(bool flag);

	void startFight();

	bool isBattleMode();
}
