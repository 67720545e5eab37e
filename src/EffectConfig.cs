/// <summary>
/// Plain data holder carrying only a single string field, effectName.
/// </summary>
public class EffectConfig
{
    public string effectName;
}
