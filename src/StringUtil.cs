/// <summary>
/// String helpers for config values that may be absent (null).
/// </summary>
public static class StringUtil
{
    public static int integer(string value)
    {
        return XmlLoad.convertInt(value);
    }
}
