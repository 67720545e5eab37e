// Stands in for the game server: listens on 127.0.0.1, reads the client's frames, answers each
// request from the player's state and can push messages to the client; a skill actor's sync
// message (NetworkSession.syncTypes) it passes on to the other logged-in players.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Protocol;

namespace GameServerStub
{
    public class Reply
    {
        public object body;
        public int errCode;

        public Reply(object body, int errCode = Errors.OK)
        {
            this.body = body;
            this.errCode = errCode;
        }
    }

    public class GameServer
    {
        public delegate Reply Handler(PlayerState player, object request, Connection connection);

        class Command
        {
            public Type requestType;
            public Handler handler;
        }

        readonly string worldText;
        readonly Dictionary<string, PlayerState> players = new Dictionary<string, PlayerState>();
        readonly Dictionary<int, Command> commands = new Dictionary<int, Command>();
        readonly List<Connection> connections = new List<Connection>();
        TcpListener listener;
        // The quests' conditions (quest.xml), which the requests the server handles advance.
        public readonly TaskDataManager quests = new TaskDataManager();
        // Today's world boss, whose health every player's damage lowers.
        public readonly WorldBossData worldBoss;

        public GameServer(string worldText)
        {
            this.worldText = worldText;
            worldBoss = WorldData.parse(worldText).worldBoss;
            // The client's tables, whose rules the answers follow.
            TableLoader.loadAll();
            quests.Init();
            on(MessageCommand.LoginCommand, typeof(LoginReq), login);
            Handlers.register(this);
            foreach (Type type in xclient.NetworkSession.syncTypes)
            {
                int command = xclient.NetworkSession.syncCommand(type);
                on(command, type, (player, message, connection) => relay(connection, command, message));
            }
        }

        // A skill actor's message goes on, as it came, to the other logged-in players.
        Reply relay(Connection from, int command, object message)
        {
            pushWhere(c => c.player != null && c.player != from.player, command, message);
            return new Reply(null);
        }

        public void on(int command, Type requestType, Handler handler)
        {
            Command c = new Command();
            c.requestType = requestType;
            c.handler = handler;
            commands[command] = c;
        }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 picks a free one) and returns the port.
        /// </summary>
        public int start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            this.listener = listener;
            Thread accept = new Thread(() => acceptLoop(listener));
            accept.IsBackground = true;
            accept.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void stop()
        {
            listener.Stop();
            lock (connections)
            {
                foreach (Connection c in connections)
                {
                    c.close();
                }
                connections.Clear();
            }
        }

        void acceptLoop(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    Connection c = new Connection(this, listener.AcceptSocket());
                    lock (connections)
                    {
                        connections.Add(c);
                    }
                    Thread reader = new Thread(c.readLoop);
                    reader.IsBackground = true;
                    reader.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        // One request: an unknown command gets an error code and an empty body, and so does any
        // command but login before the connection has logged in.
        internal void handle(Connection connection, Frame frame)
        {
            Reply reply;
            Command command;
            lock (this)
            {
                if (!commands.TryGetValue(frame.command, out command))
                {
                    reply = new Reply(null, Errors.UnknownCommand);
                }
                else if (connection.player == null && frame.command != MessageCommand.LoginCommand)
                {
                    reply = new Reply(null, Errors.Refused);
                }
                else
                {
                    // What the player missed goes out with the first answer after the login: by
                    // then the client listens for its pushes.
                    if (frame.command != MessageCommand.LoginCommand && !connection.greeted)
                    {
                        connection.greeted = true;
                        Handlers.greet(connection.player, connection);
                    }
                    reply = command.handler(connection.player, frame.decode(command.requestType), connection);
                }
            }
            connection.send(frame.command, frame.requestId, reply);
        }

        // The state of the world's player with that platform id, made from the world data at its
        // first need; null for one the world does not hold.
        PlayerState state(string platformId)
        {
            PlayerState player;
            if (!players.TryGetValue(platformId, out player))
            {
                player = PlayerState.create(worldText, platformId);
                if (player != null)
                {
                    players[platformId] = player;
                }
            }
            return player;
        }

        /// <summary>The state of the world's player with that user id; null for the other players.</summary>
        public PlayerState player(int userId)
        {
            PlayerData data = WorldData.parse(worldText).players.Find(p => p.userId == userId);
            return data == null ? null : state(data.platformId);
        }

        /// <summary>Pushes a message to every connection logged in as that player.</summary>
        public void push(PlayerState player, int command, object message)
        {
            pushWhere(c => c.player == player, command, message);
        }

        /// <summary>Pushes a message to every logged-in player.</summary>
        public void pushAll(int command, object message)
        {
            pushWhere(c => c.player != null, command, message);
        }

        void pushWhere(Func<Connection, bool> to, int command, object message)
        {
            lock (connections)
            {
                foreach (Connection c in connections)
                {
                    if (to(c))
                    {
                        c.push(command, message);
                    }
                }
            }
        }

        Reply login(PlayerState unused, object request, Connection connection)
        {
            PlayerState player = state(((LoginReq)request).platformId);
            if (player == null)
            {
                return new Reply(null, Errors.Refused);
            }
            connection.player = player;
            PlayerData p = player.data;
            LoginResp resp = new LoginResp();
            resp.userId = p.userId;
            resp.name = p.name;
            resp.lv = p.level;
            resp.diamond = player.diamond;
            resp.gold = p.gold;
            resp.staminaPoint = p.stamina;
            resp.friendPoint = player.friendNumMax;
            resp.guildId = p.guildId;
            resp.vipLevel = p.vipLevel;
            resp.heroes.AddRange(p.heroes);
            Console.WriteLine("login " + p.platformId + ": " + resp.gold + " gold, " + resp.diamond + " diamonds, " + resp.staminaPoint + " stamina, heroes " + string.Join(" ", p.heroes.ConvertAll(h => h.UID)));
            return new Reply(resp);
        }
    }

    public class Connection
    {
        public readonly GameServer server;
        readonly Socket socket;
        public PlayerState player;
        public bool greeted;

        public Connection(GameServer server, Socket socket)
        {
            this.server = server;
            this.socket = socket;
        }

        internal void readLoop()
        {
            Frame.Reader reader = new Frame.Reader();
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                while ((count = socket.Receive(chunk)) > 0)
                {
                    reader.append(chunk, count);
                    foreach (Frame frame in reader.frames())
                    {
                        server.handle(this, frame);
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            close();
        }

        public void send(int command, int requestId, Reply reply)
        {
            try
            {
                lock (socket)
                {
                    socket.Send(Frame.pack(command, requestId, reply.errCode, reply.body));
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void push(int command, object message)
        {
            send(command, 0, new Reply(message));
        }

        public void close()
        {
            socket.Dispose();
        }
    }
}
