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
}
