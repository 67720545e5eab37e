using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

/// <summary>
/// One frame on the wire: [length][command][request id][error code][protobuf body], each int
/// big-endian, length counting the twelve header bytes after it plus the body. Requests carry error
/// code 0; request id 0 marks a push from the server.
/// </summary>
public class Frame
{
    public const int HeaderSize = 12;
    public int command;
    public int requestId;
    public int errCode;
    public byte[] body;

    public static byte[] pack(int command, int requestId, int errCode, object message)
    {
        MemoryStream stream = new MemoryStream();
        byte[] header = new byte[4 + HeaderSize];
        stream.Write(header, 0, header.Length);
        if (message != null)
        {
            ProtoBuf.Serializer.NonGeneric.Serialize(stream, message);
        }
        byte[] data = stream.ToArray();
        writeInt(data, 0, data.Length - 4);
        writeInt(data, 4, command);
        writeInt(data, 8, requestId);
        writeInt(data, 12, errCode);
        return data;
    }

    // An empty body with an error code is no message; otherwise the body decodes into the type.
    public object decode(Type type)
    {
        if (type == null || (body.Length == 0 && errCode != Errors.OK))
        {
            return null;
        }
        return ProtoBuf.Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
    }

    static void writeInt(byte[] data, int at, int value)
    {
        data[at] = (byte)(value >> 24);
        data[at + 1] = (byte)(value >> 16);
        data[at + 2] = (byte)(value >> 8);
        data[at + 3] = (byte)value;
    }

    static int readInt(byte[] data, int at)
    {
        return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
    }

    /// <summary>
    /// Cuts the whole frames off the front of the bytes received so far and keeps the rest.
    /// </summary>
    public class Reader
    {
        byte[] buffer = new byte[4096];
        int used;

        public void append(byte[] data, int count)
        {
            if (used + count > buffer.Length)
            {
                Array.Resize(ref buffer, Math.Max(buffer.Length * 2, used + count));
            }
            Array.Copy(data, 0, buffer, used, count);
            used += count;
        }

        public List<Frame> frames()
        {
            List<Frame> result = new List<Frame>();
            int at = 0;
            while (used - at >= 4 + HeaderSize && used - at >= 4 + readInt(buffer, at))
            {
                int length = readInt(buffer, at);
                Frame frame = new Frame();
                frame.command = readInt(buffer, at + 4);
                frame.requestId = readInt(buffer, at + 8);
                frame.errCode = readInt(buffer, at + 12);
                frame.body = new byte[length - HeaderSize];
                Array.Copy(buffer, at + 4 + HeaderSize, frame.body, 0, frame.body.Length);
                result.Add(frame);
                at += 4 + length;
            }
            Array.Copy(buffer, at, buffer, 0, used - at);
            used -= at;
            return result;
        }
    }
}

/// <summary>
/// The TCP connection to the game server. It never blocks the main thread after connecting:
/// receive() takes only the bytes already there. OnClose fires once, when the server closes the
/// connection or a send fails; destroy() closes it without firing.
/// </summary>
public class TcpChannel : Channel
{
    public const int ConnectTimeoutMs = 2000;
    public event Action OnClose;

    Socket socket;
    Frame.Reader reader = new Frame.Reader();
    byte[] chunk = new byte[4096];

    /// <summary>
    /// Null when the server can't be reached.
    /// </summary>
    public static TcpChannel connect(string host, int port)
    {
        Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        try
        {
            if (!socket.ConnectAsync(host, port).Wait(ConnectTimeoutMs))
            {
                socket.Dispose();
                return null;
            }
        }
        catch (Exception)
        {
            socket.Dispose();
            return null;
        }
        socket.NoDelay = true;
        TcpChannel channel = new TcpChannel();
        channel.socket = socket;
        return channel;
    }

    public void send(int command, int requestId, object message)
    {
        if (socket == null)
        {
            return;
        }
        try
        {
            socket.Send(Frame.pack(command, requestId, Errors.OK, message));
        }
        catch (SocketException)
        {
            closed();
        }
    }

    public List<Frame> receive()
    {
        try
        {
            while (socket != null && socket.Poll(0, SelectMode.SelectRead))
            {
                int count = socket.Receive(chunk);
                if (count == 0)
                {
                    closed();
                    break;
                }
                reader.append(chunk, count);
            }
        }
        catch (SocketException)
        {
            closed();
        }
        return reader.frames();
    }

    void closed()
    {
        destroy();
        if (OnClose != null)
        {
            OnClose();
        }
    }

    public void destroy()
    {
        if (socket != null)
        {
            socket.Dispose();
            socket = null;
        }
    }
}
