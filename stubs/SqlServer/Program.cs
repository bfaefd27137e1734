// A stand-in for Microsoft SQL Server's login (TDS), used by AutoService's DataBase form: it is not a database.
// It only accepts or refuses a login, and answers any later request with an empty DONE.
// Written from the published MS-TDS protocol specification ([MS-TDS]: Tabular Data Stream Protocol).
//
// Usage: SqlServer.exe <port> <login> <password> <database>

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal static class Program
{
    // Packet types ([MS-TDS] 2.2.3.1.1).
    private const byte TabularResult = 0x04;
    private const byte Attention = 0x06;
    private const byte Login7 = 0x10;
    private const byte PreLogin = 0x12;

    // Token types ([MS-TDS] 2.2.7).
    private const byte ErrorToken = 0xAA;
    private const byte LoginAckToken = 0xAD;
    private const byte EnvChangeToken = 0xE3;
    private const byte DoneToken = 0xFD;

    // DONE status bits ([MS-TDS] 2.2.7.6).
    private const ushort DoneFinal = 0x0000;
    private const ushort DoneError = 0x0002;
    private const ushort DoneAttention = 0x0020;

    private const uint Tds74 = 0x74000004;
    private static readonly byte[] ProductVersion = { 15, 0, 0x07, 0xD0 }; // 15.0.2000

    private static string expectedLogin;
    private static string expectedPassword;
    private static string expectedDatabase;
    private static int nextSpid = 50;

    private static int Main(string[] args)
    {
        if (args.Length != 4 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServer.exe <port> <login> <password> <database>");
            return 2;
        }
        expectedLogin = args[1];
        expectedPassword = args[2];
        expectedDatabase = args[3];

        TcpListener listener;
        try
        {
            listener = Listen(port);
        }
        catch (SocketException e)
        {
            Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + e.Message);
            return 1;
        }
        Console.WriteLine("listening on 127.0.0.1:" + port);
        Console.Out.Flush();

        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // Listens on 127.0.0.1:port. Address reuse lets a restarted server bind while connections of an earlier run
    // are still in TIME_WAIT; as on Mono it also lets two servers share a port, a port that already answers is refused.
    private static TcpListener Listen(int port)
    {
        if (Answers(port))
        {
            throw new SocketException((int)SocketError.AddressAlreadyInUse);
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
        return listener;
    }

    // Whether some server already accepts connections on the port.
    private static bool Answers(int port)
    {
        try
        {
            using (var probe = new TcpClient())
            {
                probe.Connect(IPAddress.Loopback, port);
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }

    private sealed class Session
    {
        public Stream Stream;
        public ushort Spid;
        public byte PacketId;
        public uint TdsVersion = Tds74;
        public int PacketSize = 4096;

        // From TDS 7.2 on, DONE row counts take 8 bytes (4 before) and ERROR line numbers 4 bytes (2 before).
        public bool Tds72 => TdsVersion >= 0x72000000;
    }

    // One client connection: request messages, each answered with one response message.
    private static void Serve(TcpClient client)
    {
        var session = new Session { Spid = (ushort)Interlocked.Increment(ref nextSpid) };
        try
        {
            using (client)
            {
                session.Stream = client.GetStream();
                while (ReadMessage(session.Stream, out byte type, out byte[] payload))
                {
                    if (type == PreLogin)
                    {
                        Send(session, PreLoginResponse);
                    }
                    else if (type == Login7)
                    {
                        if (!Login(session, payload))
                        {
                            return; // a refused login ends the connection
                        }
                    }
                    else if (type == Attention)
                    {
                        Send(session, w => Done(session, w, DoneAttention));
                    }
                    else
                    {
                        // SQL_BATCH, RPC (e.g. sp_reset_connection) and anything else: an empty, final DONE.
                        Send(session, w => Done(session, w, DoneFinal));
                    }
                }
            }
        }
        catch (IOException)
        {
            // The client went away: nothing to do.
        }
        catch (Exception e)
        {
            // A malformed message ends only its own connection.
            Console.Error.WriteLine("connection closed: " + e.Message);
        }
    }

    // Reads one message: packets up to the one with the EOM bit (0x01) in its status ([MS-TDS] 2.2.3.1).
    private static bool ReadMessage(Stream stream, out byte type, out byte[] payload)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = 0;
        payload = null;
        do
        {
            if (!ReadExactly(stream, header, 8))
            {
                return false;
            }
            type = header[0];
            int length = (header[2] << 8) | header[3]; // big-endian, header included
            var body = new byte[Math.Max(0, length - 8)];
            if (!ReadExactly(stream, body, body.Length))
            {
                return false;
            }
            message.Write(body, 0, body.Length);
        }
        while ((header[1] & 0x01) == 0);
        payload = message.ToArray();
        return true;
    }

    private static bool ReadExactly(Stream stream, byte[] buffer, int count)
    {
        for (int offset = 0, read; offset < count; offset += read)
        {
            read = stream.Read(buffer, offset, count - offset);
            if (read <= 0)
            {
                return false;
            }
        }
        return true;
    }

    // Builds a response message and writes it as tabular result packets no larger than the packet size.
    private static void Send(Session session, Action<BinaryWriter> build)
    {
        var buffer = new MemoryStream();
        build(new BinaryWriter(buffer));
        byte[] message = buffer.ToArray();
        int offset = 0;
        do
        {
            int size = Math.Min(session.PacketSize - 8, message.Length - offset);
            bool last = offset + size == message.Length;
            var packet = new byte[size + 8];
            packet[0] = TabularResult;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[4] = (byte)(session.Spid >> 8);
            packet[5] = (byte)session.Spid;
            packet[6] = ++session.PacketId;
            Buffer.BlockCopy(message, offset, packet, 8, size);
            session.Stream.Write(packet, 0, packet.Length);
            offset += size;
        }
        while (offset < message.Length);
    }

    // PRELOGIN response ([MS-TDS] 2.2.6.5): an option table (token, big-endian offset and length), then the data.
    private static void PreLoginResponse(BinaryWriter w)
    {
        w.Write(new byte[]
        {
            0x00, 0, 26, 0, 6, // VERSION at 26, 6 bytes
            0x01, 0, 32, 0, 1, // ENCRYPTION at 32, 1 byte
            0x02, 0, 33, 0, 1, // INSTOPT at 33, 1 byte
            0x03, 0, 34, 0, 0, // THREADID: empty from a server
            0x04, 0, 34, 0, 1, // MARS at 34, 1 byte
            0xFF,              // TERMINATOR
        });
        w.Write(ProductVersion);
        w.Write((ushort)0); // sub-build
        w.Write((byte)0x02); // ENCRYPT_NOT_SUP: no TLS at all
        w.Write((byte)0x00); // INSTOPT: empty instance name, NUL-terminated
        w.Write((byte)0x00); // MARS off
    }

    // LOGIN7 ([MS-TDS] 2.2.6.4): checks user, password and database; returns false if the login was refused.
    private static bool Login(Session session, byte[] login)
    {
        uint clientVersion = BitConverter.ToUInt32(login, 4);
        int requestedPacketSize = BitConverter.ToInt32(login, 8);
        string user = LoginString(login, 40, false);
        string password = LoginString(login, 44, true);
        string database = LoginString(login, 68, false); // empty: the login's default, which matches only an empty name

        session.TdsVersion = Math.Min(clientVersion, Tds74);
        bool ok = string.Equals(user, expectedLogin, StringComparison.OrdinalIgnoreCase)
            && string.Equals(password, expectedPassword, StringComparison.Ordinal)
            && string.Equals(database, expectedDatabase, StringComparison.OrdinalIgnoreCase);
        if (!ok)
        {
            Send(session, w =>
            {
                Error(session, w, 18456, 1, 14, "Login failed for user '" + user + "'.");
                Done(session, w, DoneError);
            });
            return false;
        }

        bool newPacketSize = requestedPacketSize >= 512 && requestedPacketSize <= 32767;
        Send(session, w =>
        {
            EnvChange(w, 1, database, "master");
            // Collation SQL_Latin1_General_CP1_CI_AS (5 bytes), none before.
            Token(w, EnvChangeToken, b => b.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }));
            LoginAck(session, w);
            if (newPacketSize)
            {
                EnvChange(w, 4, requestedPacketSize.ToString(), session.PacketSize.ToString());
            }
            Done(session, w, DoneFinal);
        });
        if (newPacketSize)
        {
            session.PacketSize = requestedPacketSize;
        }
        return true;
    }

    // Reads the (offset, length in characters) pair at 'position' and the UTF-16LE text it points to.
    // The client obfuscates the password by swapping each byte's nibbles and then XOR-ing it with 0xA5;
    // this undoes both steps in reverse order.
    private static string LoginString(byte[] login, int position, bool obfuscated)
    {
        int offset = BitConverter.ToUInt16(login, position);
        int length = BitConverter.ToUInt16(login, position + 2) * 2;
        if (length == 0 || offset + length > login.Length)
        {
            return "";
        }
        var bytes = new byte[length];
        Buffer.BlockCopy(login, offset, bytes, 0, length);
        if (obfuscated)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i] ^ 0xA5;
                bytes[i] = (byte)(((b << 4) & 0xF0) | (b >> 4));
            }
        }
        return Encoding.Unicode.GetString(bytes);
    }

    // A token with a USHORT length: its body is built first to learn that length.
    private static void Token(BinaryWriter w, byte tokenType, Action<BinaryWriter> build)
    {
        var body = new MemoryStream();
        build(new BinaryWriter(body));
        w.Write(tokenType);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }

    // B_VARCHAR: a length in characters (one byte), then UTF-16LE text.
    private static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }

    // ENVCHANGE ([MS-TDS] 2.2.7.9) of a string value: 1 = database, 4 = packet size.
    private static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
    {
        Token(w, EnvChangeToken, b =>
        {
            b.Write(type);
            BVarChar(b, newValue);
            BVarChar(b, oldValue);
        });
    }

    // LOGINACK ([MS-TDS] 2.2.7.14): interface SQL_TSQL, TDS version (big-endian), program name and version.
    private static void LoginAck(Session session, BinaryWriter w)
    {
        Token(w, LoginAckToken, b =>
        {
            uint v = session.TdsVersion;
            b.Write((byte)1);
            b.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
            BVarChar(b, "Microsoft SQL Server");
            b.Write(ProductVersion);
        });
    }

    // ERROR ([MS-TDS] 2.2.7.10): number, state, class, message, server name, procedure name, line number.
    private static void Error(Session session, BinaryWriter w, int number, byte state, byte severity, string message)
    {
        Token(w, ErrorToken, b =>
        {
            b.Write(number);
            b.Write(state);
            b.Write(severity);
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(b, "SqlServer");
            BVarChar(b, "");
            if (session.Tds72)
            {
                b.Write(1);
            }
            else
            {
                b.Write((ushort)1);
            }
        });
    }

    // DONE ([MS-TDS] 2.2.7.6): status, current command, row count.
    private static void Done(Session session, BinaryWriter w, ushort status)
    {
        w.Write(DoneToken);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(new byte[session.Tds72 ? 8 : 4]);
    }
}
