// Stand-in for SQL Server, for tests and local runs; it is not the real server. It answers the SQL
// Browser lookup (UDP 1434) for the instances JKSOFT and GARLATO and speaks enough of TDS 7.4 on one
// loopback TCP port per instance for System.Data.SqlClient: prelogin, a login taken as it comes
// (Windows authentication is not checked), SQL batches and sp_executesql calls. Each statement runs
// in SQLite, one file per database in the folder given at start, its tables made from <database>.sql.
//   dotnet SqlServer.dll <data folder>
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Unlike SQL Server, each instance listens only on loopback, on a port the system picks anew at
// every start and which clients learn from the Browser answer; each start runs the script against
// whatever file earlier runs left in the data folder.
var dataFolder = Path.GetFullPath(args.Length > 0 ? args[0] : "sqldata");
Directory.CreateDirectory(dataFolder);
var ports = new Dictionary<string, int>();
foreach (var (instance, database) in new[] { ("JKSOFT", "JKRTDB"), ("GARLATO", "JKTTDB") })
{
    string file = Path.Combine(dataFolder, database + ".db");
    using (var conn = new SqliteConnection("Data Source=" + file))
    using (var create = conn.CreateCommand())
    {
        conn.Open();
        create.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, database + ".sql"));
        create.ExecuteNonQuery();
    }
    var listener = new TcpListener(IPAddress.Loopback, 0);
    listener.Start();
    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
    Accept(listener, file, database);
    try
    {
        var listener6 = new TcpListener(IPAddress.IPv6Loopback, port);
        listener6.Start();
        Accept(listener6, file, database);
    }
    catch (SocketException) { }
    ports[instance] = port;
    Console.WriteLine($"{instance} ({database}) on port {port}, file {file}");
}
Browse(new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)));
try { Browse(new UdpClient(new IPEndPoint(IPAddress.IPv6Loopback, 1434))); } catch (SocketException) { }
Console.WriteLine("ready");
Thread.Sleep(Timeout.Infinite);

// SQL Browser: 0x04 + instance name asks for the instance's port; the answer is 0x05, its length and the text.
void Browse(UdpClient udp) => Task.Run(async () =>
{
    while (true)
    {
        var request = await udp.ReceiveAsync();
        string name = Encoding.ASCII.GetString(request.Buffer, 1, request.Buffer.Length - 1).TrimEnd('\0').ToUpperInvariant();
        if (request.Buffer[0] != 4 || !ports.TryGetValue(name, out int port))
            continue;
        var text = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{name};IsClustered;No;Version;15.0.2000.5;tcp;{port};;");
        var answer = new byte[] { 5, (byte)text.Length, (byte)(text.Length >> 8) }.Concat(text).ToArray();
        await udp.SendAsync(answer, answer.Length, request.RemoteEndPoint);
    }
});

void Accept(TcpListener listener, string file, string database) => Task.Run(async () =>
{
    while (true)
    {
        var client = await listener.AcceptTcpClientAsync();
        _ = Task.Run(() => Serve(client, file, database));
    }
});

static void Serve(TcpClient client, string file, string database)
{
    using var stream = client.GetStream();
    using var conn = new SqliteConnection("Data Source=" + file);
    conn.Open();
    try
    {
        while (true)
        {
            var (type, message) = Tds.ReadMessage(stream);
            var reply = new Tds();
            try
            {
                switch (type)
                {
                    case 0x12: reply.PreLogin(); break;
                    // Any login is accepted, and the session always gets this instance's one
                    // database, whatever database the login asks for; SQL Server checks the
                    // credentials and opens the database that was requested.
                    case 0x10: reply.Login(database); break;
                    case 0x01: Run(conn, Encoding.Unicode.GetString(message, BitConverter.ToInt32(message, 0), message.Length - BitConverter.ToInt32(message, 0)), [], reply); break;
                    case 0x03: var (sql, parameters) = Tds.ReadExecuteSql(message); Run(conn, sql, parameters, reply); break;
                    default: reply.Done(type == 0x06 ? 0x20 : 0, 0, 0); break;
                }
            }
            catch (Exception e)
            {
                reply = new Tds();
                reply.Error(e.Message);
                reply.Done(0x02, 0, 0);
            }
            reply.Send(stream);
        }
    }
    catch (IOException) { }
}

// Runs one batch in SQLite; each result set goes back as COLMETADATA, ROWs and DONE with its count.
static void Run(SqliteConnection conn, string sql, List<(string Name, object Value)> parameters, Tds reply)
{
    using var cmd = conn.CreateCommand();
    cmd.CommandText = Translate(sql);
    foreach (var (name, value) in parameters)
        cmd.Parameters.AddWithValue(name, value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : value);
    var sets = new List<(string[] Names, List<object[]> Rows)>();
    int affected;
    using (var reader = cmd.ExecuteReader())
    {
        do
        {
            if (reader.FieldCount == 0)
                continue;
            var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            sets.Add((names, rows));
        } while (reader.NextResult());
        affected = Math.Max(reader.RecordsAffected, 0);
    }
    if (sets.Count == 0)
        reply.Done(0x10, 0xC5, affected);
    for (int i = 0; i < sets.Count; i++)
    {
        reply.Result(sets[i].Names, sets[i].Rows);
        reply.Done(i < sets.Count - 1 ? 0x11 : 0x10, 0xC1, sets[i].Rows.Count);
    }
}

// The rewrites SQLite needs: three-part names, ISNULL, TOP n and sp_updatestats.
static string Translate(string sql)
{
    sql = Regex.Replace(sql, @"\bexec(ute)?\s+sp_updatestats\b", "ANALYZE", RegexOptions.IgnoreCase);
    // Every three-part name is dropped, whatever database it names, so a query that names another
    // database still reads this instance's file; SQL Server would read the named database.
    sql = Regex.Replace(sql, @"\[?\w+\]?\.\[?dbo\]?\.", " ", RegexOptions.IgnoreCase);
    sql = Regex.Replace(sql, @"\bISNULL\(", "IFNULL(", RegexOptions.IgnoreCase);
    var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    return top.Success ? "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value : sql;
}

// One TDS message: reads requests from the client and builds the tokens of the answer.
class Tds
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream body = new();
    readonly BinaryWriter w;

    public Tds() => w = new BinaryWriter(body);

    public static (byte Type, byte[] Message) ReadMessage(Stream stream)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var part = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(part);
            message.Write(part);
        } while ((header[1] & 1) == 0);
        return (header[0], message.ToArray());
    }

    // RPC: ALL_HEADERS, the procedure (sp_executesql), then @stmt, @params and the named values.
    public static (string Sql, List<(string, object)> Parameters) ReadExecuteSql(byte[] message)
    {
        var r = new BinaryReader(new MemoryStream(message));
        r.BaseStream.Position = r.ReadInt32();
        int nameLength = r.ReadUInt16();
        r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
        r.ReadUInt16();
        var values = new List<(string, object)>();
        while (r.BaseStream.Position < message.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add((name, ReadValue(r)));
        }
        return ((string)values[0].Item2, values.Skip(2).ToList());
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                r.ReadByte();
                var b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0)
                    return DBNull.Value;
                if (type == 0x6D)
                    return b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                if (type == 0x6F)
                    return b.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                return (long)new BigInteger(b);
            }
            case 0x6A: case 0x6C:
            {
                r.ReadBytes(2);
                byte scale = r.ReadByte();
                var b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0)
                    return DBNull.Value;
                // Decimal and numeric parameters arrive as double, so digits beyond a double's
                // precision are lost, unlike SQL Server, which keeps them exact.
                return (b[0] == 1 ? 1 : -1) * (double)new BigInteger(b.AsSpan(1), isUnsigned: true) / Math.Pow(10, scale);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                var data = new MemoryStream();
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue)
                        return DBNull.Value;
                    for (int chunk; (chunk = r.ReadInt32()) > 0;)
                        data.Write(r.ReadBytes(chunk));
                }
                else
                {
                    int length = r.ReadUInt16();
                    if (length == 0xFFFF)
                        return DBNull.Value;
                    data.Write(r.ReadBytes(length));
                }
                return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(data.ToArray());
            }
            default:
                // SQL Server accepts parameter types beyond these (bit or uniqueidentifier, for
                // example); here any other type makes the whole call answer with an error.
                throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    // VERSION, ENCRYPTION (0x02: not supported, so the connection stays plain), INSTOPT and MARS.
    public void PreLogin()
    {
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF });
        w.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
    }

    public void Login(string database)
    {
        EnvChange(1, database, "master");
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)5);
        w.Write(Collation);
        w.Write((byte)0);
        const string server = "Microsoft SQL Server";
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + server.Length * 2));
        w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
        BVarChar(server);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        EnvChange(4, "4096", "4096");
        Done(0, 0, 0);
    }

    void EnvChange(byte type, string value, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + (value.Length + old.Length) * 2));
        w.Write(type);
        BVarChar(value);
        BVarChar(old);
    }

    /// <summary>
    /// Every failure goes out as error 50000, state 1, severity 16, with no server or procedure
    /// name and the SQLite message as its text; SQL Server sends each error's own number and
    /// severity.
    /// </summary>
    public void Error(string message)
    {
        w.Write((byte)0xAA);
        w.Write((ushort)(14 + message.Length * 2));
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        w.Write((ushort)0);
        w.Write(1);
    }

    public void Done(int status, int command, long rows)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)status);
        w.Write((ushort)command);
        w.Write(rows);
    }

    // Column types follow the values SQLite gave: bigint, float or nvarchar.
    public void Result(string[] names, List<object[]> rows)
    {
        var kinds = new byte[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            var values = rows.Select(row => row[i]).Where(v => v is not DBNull).ToList();
            kinds[i] = values.Count == 0 || values.Any(v => v is string || v is byte[]) ? (byte)0xE7
                : values.All(v => v is long) ? (byte)0x26 : (byte)0x6D;
        }
        w.Write((byte)0x81);
        w.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            w.Write(0);
            w.Write((ushort)1);
            w.Write(kinds[i]);
            if (kinds[i] == 0xE7)
            {
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            else
                w.Write((byte)8);
            BVarChar(names[i]);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < names.Length; i++)
            {
                if (kinds[i] == 0xE7)
                {
                    if (row[i] is DBNull)
                        w.Write((ushort)0xFFFF);
                    else
                    {
                        var text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], CultureInfo.InvariantCulture));
                        w.Write((ushort)text.Length);
                        w.Write(text);
                    }
                }
                else if (row[i] is DBNull)
                    w.Write((byte)0);
                else
                {
                    w.Write((byte)8);
                    if (kinds[i] == 0x26)
                        w.Write((long)row[i]);
                    else
                        w.Write(Convert.ToDouble(row[i]));
                }
            }
        }
    }

    void BVarChar(string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    // The answer goes back in packets of type 0x04 of at most 4096 bytes, the last one marked.
    public void Send(Stream stream)
    {
        var data = body.ToArray();
        int offset = 0;
        byte id = 1;
        do
        {
            int size = Math.Min(4088, data.Length - offset);
            bool last = offset + size == data.Length;
            stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id++, 0 });
            stream.Write(data, offset, size);
            offset += size;
        } while (offset < data.Length);
    }
}
