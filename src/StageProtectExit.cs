/// <summary>
/// Where an escort ends: a place, like a flee stage's exit.
/// </summary>
public class StageProtectExit : StageFleeExit
{
}
