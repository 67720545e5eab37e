// Stands in for the game server: the console program that serves the client on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

namespace GameServerStub
{
    public static class Program
    {
        // GameServer [port] [world data file]; defaults: 7100 and world.json beside the program.
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7100;
            string world = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "world.json");
            GameServer server = new GameServer(File.ReadAllText(world));
            port = server.start(port);
            Console.WriteLine("game server listening on 127.0.0.1:" + port + " with " + world);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
