// The example that does the engine's part: it puts the start object (GameMain) in a scene and runs the frame loop
// with a fixed Time.deltaTime, for --frames N frames or until the program quits. The log goes to standard output.
//   dotnet run --project host -- [--frames N] [--data DIR]
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = -1;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--frames") frames = int.Parse(args[++i]);
            else if (args[i] == "--data") EngineLoop.dataPath = args[++i];
        }
        new GameObject("GameMain").AddComponent<GameMain>();
        if (frames >= 0) EngineLoop.Run(frames);
        else while (!EngineLoop.quit) EngineLoop.Frame();
        return 0;
    }
}
