/// <summary>
/// Game-mode lifecycle: init, start play on a scene and team, battle start and end, stage and boss
/// hooks, finishing.
/// </summary>
public interface IGameProcess : IGameDetail
{
	bool couldNavFlag
	{
		get;
		set;
	}

	void gameInit();

	void startPlay(SceneBuilder scene, Team team);

	void onBattleStart();

	void onBattleEnd();

	void goNextStage();

	void onBossAlert();

	bool isFinish();

	bool isWin();

	void finishGame(bool userCommand = false);

	void setFinishFlag(bool flag);
}
