// The example that does the engine's part: it puts the start object (GameMain) in a scene and runs the frame loop
// with a fixed Time.deltaTime, applying the user's input in the order given (HostInput); without --frames it runs
// until stopped. The log goes to standard output.
//   dotnet run --project host -- [--data DIR] [--platform ID] [--frames N] [--click PATH] [--tap PATH] [--screen] ...
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--data") EngineLoop.dataPath = args[++i];
            // The account this device last logged in with, which the start logs in as (else "guest").
            else if (args[i] == "--platform") LocalStorage.lastLoginplatformId = args[++i];
        }
        new GameObject("GameMain").AddComponent<GameMain>();
        if (!HostInput.apply(args))
        {
            while (true) HostInput.frames(1);
        }
        return 0;
    }
}
