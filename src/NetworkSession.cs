using System;
using System.Collections.Generic;
using System.Threading;
using Protocol;

namespace xclient
{
    /// <summary>
    /// The client's session with the game server. Requests wait in the PendingQueue and go out one
    /// at a time (PendingQueue.MaxWaitCount); a reply finds its request by request id and goes to
    /// its handler with the error code, a push (request id 0) goes to every handler registered for
    /// its command. update() does all of it on the main thread, once a frame. When the connection
    /// closes, the session connects again and sends the login first, then the requests that were
    /// waiting; a request that still finds no connection after PendingQueue.MaxRetryCount tries
    /// gets Errors.NetworkFailed.
    /// </summary>
    public class NetworkSession
    {
        public delegate void NetworkMsgHandler(object resp, int errCode);
        public delegate void ServerInformHandler(object packet);
        public delegate object LocalAnswer(int command, object message, out int errCode);

        // The session NetworkMsg sends through.
        public static NetworkSession instance = new NetworkSession();

        // The message type of each push the client listens for.
        static readonly Dictionary<int, Type> informTypes = new Dictionary<int, Type>
        {
            { MessageCommand.NotifyUpdateTasksCommand, typeof(TaskDataUpdateInform) },
            { MessageCommand.BecomeFriendsCommand, typeof(BecomeFriendResp) },
            { MessageCommand.DefriendCommmand, typeof(DefriendResp) },
            { MessageCommand.FriendInviteCommand, typeof(FriendInviteResp) },
            { MessageCommand.RobbedPostCommand, typeof(RobbedPostResp) },
            { MessageCommand.WBPostKilledCommand, typeof(KilledPost) },
            { MessageCommand.WBPostEndCommand, typeof(WBPostEndResp) },
        };

        // The skill actors' messages (GenSkillActor sends them, SyncSkillActor listens): the server
        // passes each on to the other players. Each goes as its own command past SyncPrimitiveBegin.
        public static readonly Type[] syncTypes =
        {
            typeof(SyncPrimCasterSkill), typeof(SyncPrimFeedTargets), typeof(SyncPrimFeedPosition), typeof(SyncPrimFeedTargetStep),
            typeof(SyncPrimFeedFinish), typeof(SyncPrimFeedArbits), typeof(SyncPrimFeedOTArbits),
        };

        public static int syncCommand(Type type)
        {
            return MessageCommand.SyncPrimitiveBegin + 1 + Array.IndexOf(syncTypes, type);
        }

        static NetworkSession()
        {
            foreach (Type type in syncTypes)
            {
                informTypes.Add(syncCommand(type), type);
            }
        }

        public PendingQueue queue = new PendingQueue();
        Dictionary<int, ServerInformHandler> informHandlers = new Dictionary<int, ServerInformHandler>();
        TcpChannel channel;
        string host;
        int port;
        int nextRequestId = 1;
        Request login;
        bool lost;
        // Set on a session that answers at once from data it keeps (TestData) instead of a server.
        public LocalAnswer localAnswer;

        public bool connected
        {
            get { return channel != null; }
        }

        public bool connect(string host, int port)
        {
            this.host = host;
            this.port = port;
            return reconnect();
        }

        bool reconnect()
        {
            channel = TcpChannel.connect(host, port);
            if (channel == null)
            {
                return false;
            }
            channel.OnClose += onClose;
            return true;
        }

        public Request send(int command, object message, Type respType, NetworkMsgHandler handler)
        {
            Request request = new Request();
            request.command = command;
            request.requestId = nextRequestId++;
            request.message = message;
            request.respType = respType;
            request.handler = handler;
            if (localAnswer != null)
            {
                int errCode;
                object resp = localAnswer(command, message, out errCode);
                handler(resp, errCode);
                return request;
            }
            if (command == MessageCommand.LoginCommand)
            {
                login = request;
            }
            queue.addQueue(request);
            return request;
        }

        /// <summary>
        /// Handlers add up: each one registered for the command gets the push.
        /// </summary>
        public void registerServerInformHandler(int command, ServerInformHandler handler)
        {
            ServerInformHandler handlers;
            informHandlers.TryGetValue(command, out handlers);
            informHandlers[command] = handlers + handler;
        }

        public void update()
        {
            if (channel == null)
            {
                if (host == null || queue.queueCount() == 0)
                {
                    return;
                }
                if (!reconnect())
                {
                    // Each failed try counts against every request that waits to go out.
                    retryAll(new List<Request>(queue.pendingMsg));
                    return;
                }
                // The server knows the player only after a login on this connection.
                if (login != null && queue.pendingMsg.First.Value.command != MessageCommand.LoginCommand)
                {
                    send(login.command, login.message, login.respType, login.handler);
                }
            }
            foreach (Frame frame in channel.receive())
            {
                dispatch(frame);
            }
            while (!lost && queue.queueCount() > 0 && queue.waitRespCount() < PendingQueue.MaxWaitCount)
            {
                Request request = queue.moveToWaitList();
                channel.send(request.command, request.requestId, request.message);
            }
            if (lost)
            {
                requeueWaiting();
            }
        }

        /// <summary>
        /// Runs the session until the request has been answered or has failed, or the time is up.
        /// The start waits for the login this way before it goes on.
        /// </summary>
        public bool waitFor(Request request, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (queue.pendingMsg.Contains(request) || queue.peekWaitingMsg(request.requestId) != null)
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                update();
                Thread.Sleep(1);
            }
            return true;
        }

        void dispatch(Frame frame)
        {
            if (frame.requestId == 0)
            {
                Type type;
                ServerInformHandler handlers;
                if (!informTypes.TryGetValue(frame.command, out type) || !informHandlers.TryGetValue(frame.command, out handlers))
                {
                    Log.trace("net", "push " + MessageCommand.codeToString(frame.command) + " has no handler");
                    return;
                }
                handlers(frame.decode(type));
                return;
            }
            Request request = queue.getWaitingMsg(frame.requestId);
            if (request == null)
            {
                Log.error("net", "reply to unknown request " + frame.requestId);
                return;
            }
            if (request.handler != null)
            {
                request.handler(frame.decode(request.respType), frame.errCode);
            }
        }

        // Replies already read are handed out first; update() then sends the waiting requests again.
        void onClose()
        {
            lost = true;
        }

        void requeueWaiting()
        {
            lost = false;
            Log.yellow("net", "connection to " + host + ":" + port + " closed");
            channel = null;
            List<Request> waiting = new List<Request>(queue.waitResponseList.Values);
            queue.waitResponseList.Clear();
            // Sent again first, in the order they went out.
            for (int i = waiting.Count - 1; i >= 0; --i)
            {
                queue.pendingMsg.AddFirst(waiting[i]);
            }
            retryAll(waiting);
        }

        void retryAll(List<Request> requests)
        {
            foreach (Request request in requests)
            {
                if (++request.retryCount > PendingQueue.MaxRetryCount)
                {
                    queue.pendingMsg.Remove(request);
                    Log.error("net", MessageCommand.codeToString(request.command) + " failed after " + PendingQueue.MaxRetryCount + " retries");
                    if (request.handler != null)
                    {
                        request.handler(null, Errors.NetworkFailed);
                    }
                }
            }
        }

        public void close()
        {
            if (channel != null)
            {
                channel.destroy();
                channel = null;
            }
            host = null;
        }
    }
}
