/// <summary>
/// The way out of a flee stage: a place, not a fight, so it is done as soon as it starts.
/// </summary>
public class StageFleeExit : StageBase
{
	public override bool isFinish()
	{
		return started;
	}
}
