/// <summary>
/// Scene measures: level layouts and formations are written in scene length units.
/// </summary>
public static class SceneConst
{
    /// <summary>World units per scene length unit.</summary>
    public const float LENGTH_UNIT = 1f;

    public static float lengthUnit(float length)
    {
        return length * LENGTH_UNIT;
    }
}
