// SQL Server stand-in: the TDS side. Speaks enough of TDS 7.4 for SqlClient: PRELOGIN with
// encryption not supported, LOGIN7 (SQL credentials or an SSPI blob, taken unchecked), SQL
// batches and sp_executesql RPCs, and answers with result sets, row counts, messages and errors.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Reads TDS messages from one client stream and answers each with a single reply that TokenWriter
/// builds. SQL batches go straight to the Engine session opened at login. RPC requests first pass
/// through RpcReader, which yields the SQL text and parameters. Run keeps looping until the stream
/// ends or a login fails. When a request carries the reset-connection status bit, the session is
/// reset before that request runs.
/// </summary>
sealed class TdsSession
{
    const byte PacketSqlBatch = 0x01, PacketRpc = 0x03, PacketReply = 0x04, PacketAttention = 0x06,
        PacketLogin7 = 0x10, PacketPrelogin = 0x12;

    readonly Stream stream;
    readonly Engine engine;
    Session? session;

    public TdsSession(Stream stream, Engine engine)
    {
        this.stream = stream;
        this.engine = engine;
    }

    public void Run()
    {
        while (true)
        {
            var (type, status, data) = ReadMessage();
            if (type < 0) return;
            if ((status & 0x08) != 0 && session != null) session.Reset();
            var reply = new TokenWriter();
            switch (type)
            {
                case PacketPrelogin:
                    Send(Prelogin());
                    continue;
                case PacketLogin7:
                    Login(data, reply);
                    break;
                case PacketSqlBatch:
                    if ((status & 0x08) != 0) reply.ResetAck();
                    Execute(ReadBatch(data), new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase), reply, false);
                    break;
                case PacketRpc:
                    if ((status & 0x08) != 0) reply.ResetAck();
                    Rpc(data, reply);
                    break;
                case PacketAttention:
                    reply.Done(0x0020, 0, 0xFD);
                    break;
                default:
                    reply.Done(0, 0, 0xFD);
                    break;
            }
            Send(reply.ToArray());
            if (type == PacketLogin7 && session == null) return;
        }
    }

    (int, int, byte[]) ReadMessage()
    {
        var data = new MemoryStream();
        int type = -1, status = 0;
        var header = new byte[8];
        do
        {
            if (!ReadExactly(header)) return (-1, 0, Array.Empty<byte>());
            type = header[0];
            status |= header[1];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(body)) return (-1, 0, Array.Empty<byte>());
            data.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (type, status, data.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        try
        {
            stream.ReadExactly(buffer);
            return true;
        }
        catch (Exception e) when (e is EndOfStreamException or IOException)
        {
            return false;
        }
    }

    void Send(byte[] payload)
    {
        const int size = 4096;
        int offset = 0;
        byte id = 1;
        do
        {
            int chunk = Math.Min(size - 8, payload.Length - offset);
            bool last = offset + chunk >= payload.Length;
            var packet = new byte[chunk + 8];
            packet[0] = PacketReply;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            // Bytes 4 and 5 of the header, the SPID, are left zero in this stub, whereas SQL
            // Server puts the session's process ID there.
            packet[6] = id++;
            Array.Copy(payload, offset, packet, 8, chunk);
            stream.Write(packet);
            offset += chunk;
        } while (offset < payload.Length);
        stream.Flush();
    }

    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION (0x02: not supported), INSTOPT, THREADID, MARS, terminator.
        byte[][] values = { new byte[] { 13, 0, 0x06, 0x41, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var table = new MemoryStream();
        var body = new MemoryStream();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            table.Write(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)values[i].Length });
            body.Write(values[i]);
            offset += values[i].Length;
        }
        table.WriteByte(0xFF);
        body.WriteTo(table);
        return table.ToArray();
    }

    void Login(byte[] data, TokenWriter reply)
    {
        string Field(int at)
        {
            int offset = BitConverter.ToUInt16(data, at), length = BitConverter.ToUInt16(data, at + 2);
            return Encoding.Unicode.GetString(data, offset, length * 2);
        }
        string database = Field(68);
        bool featureExt = (data[27] & 0x10) != 0;
        try
        {
            session = engine.Open(database == "" ? "master" : database);
        }
        catch (SqlError e)
        {
            reply.Error(e.Number, e.Message, engine.ServerName);
            reply.Done(0x0002, 0, 0xFD);
            return;
        }
        reply.EnvChange(1, session.Database, "master");
        // The packet size is always reported as 4096, whatever the client asked for in LOGIN7,
        // whereas SQL Server reports the size it agreed to.
        reply.EnvChange(4, "4096", "4096");
        reply.CollationChange();
        reply.LoginAck(engine.Version);
        if (featureExt) reply.FeatureExtAck();
        reply.Done(0, 0, 0xFD);
    }

    static string ReadBatch(byte[] data)
    {
        int skip = BitConverter.ToInt32(data, 0);
        return Encoding.Unicode.GetString(data, skip, data.Length - skip);
    }

    void Rpc(byte[] data, TokenWriter reply)
    {
        var reader = new RpcReader(data);
        var (procedure, parameters) = reader.Read();
        // Only sp_executesql is run. Every other procedure, including any numbered one that
        // RpcReader turns into "?", gets error 2812, whereas SQL Server runs procedures that
        // exist.
        if (procedure != "sp_executesql")
        {
            reply.Error(2812, $"Could not find stored procedure '{procedure}'.", engine.ServerName);
            reply.Done(0x0002, 0, 0xFE);
            return;
        }
        string sql = Convert.ToString(parameters[0].Value) ?? "";
        var values = parameters.Skip(2).ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
        Execute(sql, values, reply, true);
    }

    void Execute(string sql, Dictionary<string, object?> parameters, TokenWriter reply, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        bool failed = false;
        try
        {
            foreach (var result in session!.Execute(sql, parameters))
            {
                foreach (var message in result.Messages) reply.Info(message, engine.ServerName);
                if (result.Columns != null)
                {
                    reply.Columns(result.Columns);
                    foreach (var row in result.Rows) reply.Row(result.Columns, row);
                    reply.Done(0x0011, 0xC1, done, result.Rows.Count);
                }
                else if (result.RowCount >= 0)
                {
                    reply.Done(0x0011, 0xC3, done, result.RowCount);
                }
            }
        }
        catch (SqlError e)
        {
            reply.Error(e.Number, e.Message, engine.ServerName);
            failed = true;
        }
        if (rpc)
        {
            reply.ReturnStatus(failed ? -6 : 0);
            reply.Done((ushort)(failed ? 0x0002 : 0), 0, 0xFE);
        }
        else
        {
            reply.Done((ushort)(failed ? 0x0002 : 0), 0, 0xFD);
        }
    }
}

/// <summary>Reads the procedure and parameters of an RPC request.</summary>
sealed class RpcReader
{
    readonly byte[] data;
    int at;

    public RpcReader(byte[] data)
    {
        this.data = data;
        at = BitConverter.ToInt32(data, 0);
    }

    public (string, List<KeyValuePair<string, object?>>) Read()
    {
        string procedure;
        int nameLength = U16();
        if (nameLength == 0xFFFF)
            procedure = U16() == 10 ? "sp_executesql" : "?";
        else
            procedure = Chars(nameLength);
        at += 2;
        var parameters = new List<KeyValuePair<string, object?>>();
        while (at < data.Length && data[at] != 0xFF && data[at] != 0xFE)
        {
            string name = Chars(data[at++]);
            at++;
            parameters.Add(new(name, Value()));
        }
        return (procedure, parameters);
    }

    int U16() { int v = BitConverter.ToUInt16(data, at); at += 2; return v; }

    string Chars(int count) { string s = Encoding.Unicode.GetString(data, at, count * 2); at += count * 2; return s; }

    object? Value()
    {
        byte type = data[at++];
        switch (type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool text = type != 0xA5 && type != 0xAD;
                if (text) at += 5;
                byte[]? bytes = max == 0xFFFF ? Plp() : Short();
                if (bytes == null) return null;
                if (!text) return bytes;
                return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
            {
                at++;
                int length = data[at++];
                if (length == 0) return null;
                var span = data.AsSpan(at, length);
                at += length;
                return type switch
                {
                    0x26 => length switch { 1 => (long)span[0], 2 => BitConverter.ToInt16(span), 4 => BitConverter.ToInt32(span), _ => BitConverter.ToInt64(span) },
                    0x68 => span[0] != 0,
                    0x6D => length == 4 ? BitConverter.ToSingle(span) : BitConverter.ToDouble(span),
                    0x24 => new Guid(span),
                    _ => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(span)).AddMilliseconds(BitConverter.ToUInt32(span[4..]) * 10 / 3.0),
                };
            }
            default:
                throw new SqlError(8016, $"The incoming RPC request has a parameter of type 0x{type:X2} that this server does not take.");
        }
    }

    byte[]? Short()
    {
        int length = U16();
        if (length == 0xFFFF) return null;
        var bytes = data[at..(at + length)];
        at += length;
        return bytes;
    }

    byte[]? Plp()
    {
        ulong total = BitConverter.ToUInt64(data, at);
        at += 8;
        if (total == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        while (true)
        {
            int chunk = BitConverter.ToInt32(data, at);
            at += 4;
            if (chunk == 0) break;
            bytes.Write(data, at, chunk);
            at += chunk;
        }
        return bytes.ToArray();
    }
}

/// <summary>Builds the tokens of a reply.</summary>
sealed class TokenWriter
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream buffer = new();
    readonly BinaryWriter w;

    public TokenWriter() => w = new BinaryWriter(buffer, Encoding.Unicode);

    public byte[] ToArray() => buffer.ToArray();

    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    void UsVarChar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string value, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + (value.Length + old.Length) * 2));
        w.Write(type);
        BVarChar(value);
        BVarChar(old);
    }

    public void CollationChange()
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + Collation.Length));
        w.Write((byte)7);
        w.Write((byte)Collation.Length);
        w.Write(Collation);
        w.Write((byte)0);
    }

    public void ResetAck()
    {
        w.Write((byte)0xE3);
        w.Write((ushort)3);
        w.Write((byte)18);
        w.Write((ushort)0);
    }

    public void LoginAck(Version version)
    {
        const string name = "Microsoft SQL Server";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(name);
        w.Write(new[] { (byte)version.Major, (byte)version.Minor, (byte)(version.Build >> 8), (byte)version.Build });
    }

    public void FeatureExtAck()
    {
        w.Write((byte)0xAE);
        w.Write((byte)0xFF);
    }

    public void Error(int number, string message, string server) => Message(0xAA, number, 16, message, server);

    public void Info(string message, string server) => Message(0xAB, 0, 0, message, server);

    void Message(byte token, int number, byte severity, string message, string server)
    {
        w.Write(token);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write(severity);
        UsVarChar(message);
        BVarChar(server);
        w.Write((byte)0);
        w.Write(1);
    }

    public void Columns(List<Column> columns)
    {
        w.Write((byte)0x81);
        w.Write((ushort)columns.Count);
        foreach (var c in columns)
        {
            w.Write(0);
            w.Write((ushort)0x0001);
            switch (c.Kind)
            {
                // Every integer column is described as an 8-byte bigint, and every text column as
                // nvarchar(max) sent in chunks. SQL Server instead describes each column by its
                // declared type and length.
                case ColumnKind.Int: w.Write((byte)0x26); w.Write((byte)8); break;
                case ColumnKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case ColumnKind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case ColumnKind.Binary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(List<Column> columns, object?[] row)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < columns.Count; i++)
        {
            object? v = row[i];
            switch (columns[i].Kind)
            {
                case ColumnKind.Int:
                    if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                    break;
                case ColumnKind.Float:
                    if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                    break;
                case ColumnKind.DateTime:
                    if (v == null) { w.Write((byte)0); break; }
                    var time = v as DateTime? ?? DateTime.Parse(Convert.ToString(v)!);
                    w.Write((byte)8);
                    w.Write((int)(time.Date - new DateTime(1900, 1, 1)).TotalDays);
                    w.Write((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 3 / 10));
                    break;
                default:
                    byte[]? bytes = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v)!);
                    if (bytes == null) { w.Write(ulong.MaxValue); break; }
                    w.Write((ulong)bytes.Length);
                    if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                    w.Write(0);
                    break;
            }
        }
    }

    public void ReturnStatus(int value)
    {
        w.Write((byte)0x79);
        w.Write(value);
    }

    public void Done(ushort status, ushort command, byte token, long count = 0)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }
}
