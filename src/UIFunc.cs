/// <summary>
/// Helpers shared by the screens and the tables that feed them.
/// </summary>
public static class UIFunc
{
    /// <summary>
    /// Config text marks line breaks with a literal \r\n or \n; this turns them into real ones
    /// (\r\n first, so no stray \r is left).
    /// </summary>
    public static string LoadConfigNewline(string text)
    {
        if (text == null)
            return null;
        return text.Replace("\\r\\n", "\r\n").Replace("\\n", "\n");
    }

    /// <summary>
    /// The icon of a buff on a unit's bar: the attribute's up or down arrow by the sign of the
    /// value; none (empty) for a buff that changes nothing.
    /// </summary>
    public static string getBuffSprite(int attribute, float value)
    {
        if (value == 0)
            return string.Empty;
        return "buff_" + attribute + (value > 0 ? "_up" : "_down");
    }
}
