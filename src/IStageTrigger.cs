/// <summary>
/// Trigger set with a StageConfig, with start and a finish check.
/// </summary>
public interface IStageTrigger
{
	void start();

	bool isFinish();

	void setStage(StageConfig stageConfig);
}
