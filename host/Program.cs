// The example that does the engine's part: it will create the start object and run frames.
public static class Program
{
    public static int Main(string[] args)
    {
        Log.trace("host", "host started");
        return 0;
    }
}
