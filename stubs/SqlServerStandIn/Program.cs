// A stand-in for Microsoft SQL Server, NOT SQL Server itself: SQL Server cannot be had on this machine, so
// this small TDS 7.4 server listens on 127.0.0.1 and hands every request on to MariaDB (via MySqlConnector),
// so that the site's System.Data.SqlClient (Mono's managed TDS client) can run against it.
// It supports only what the site's calls need:
// - PRELOGIN (encryption not supported, so no TLS), LOGIN7 (any login accepted), attention;
// - SQL batches, and RPC requests: procedures by name become CALL name(...) with the parameters matched by
//   name to the procedure's declared ones (a "p_" prefix on the MariaDB side is ignored), and sp_executesql;
// - parameters of type int, bit, decimal, float, money, datetime, date, datetime2, time, (n)varchar, (n)char,
//   (max) included, and varbinary;
// - result sets with int, bigint, decimal (precision clamped to 38), float, bit, datetime and nvarchar
//   columns, row counts, and MariaDB errors as ERROR tokens (SqlException with MariaDB's message);
// - T-SQL only as the code writes it: [x] -> `x`, [JewelPOS].[dbo]. prefixes dropped, "exec p @a" and a batch
//   that is just "p '12'" become CALL p(...). Anything else is passed to MariaDB as it is.
// Usage: SqlServerStandIn <port> "<MySqlConnector connection string>"
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

if (args.Length != 2)
{
    Console.Error.WriteLine("usage: SqlServerStandIn <port> \"<MariaDB connection string>\"");
    return 2;
}
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, args[1]).Run()) { IsBackground = true }.Start();
}

/// <summary>One client connection, with its own MariaDB connection; its requests are served in turn.</summary>
sealed class Session(TcpClient client, string connectionString)
{
    const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    static readonly Encoding VarcharEncoding = Encoding.GetEncoding(1252);
    static readonly ConcurrentDictionary<string, string[]> ProcParams = new(StringComparer.OrdinalIgnoreCase);

    readonly NetworkStream net = client.GetStream();
    MySqlConnection? db;
    int packetSize = 4096;

    public void Run()
    {
        try
        {
            while (ReadMessage() is (int type, byte[] msg))
            {
                var w = new Tds();
                try { Handle(type, msg, w); }
                catch (Exception e)
                {
                    w = new Tds();
                    w.Error(e.Message);
                    w.Done(0xFD, DoneError, 0, 0);
                }
                Send(w.ToArray());
                if (type == 0x10 && db != null) packetSize = NegotiatedPacketSize(msg);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine($"connection ended: {e}"); }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    void Handle(int type, byte[] msg, Tds w)
    {
        switch (type)
        {
            case 0x12: PreLogin(w); break;
            case 0x10: Login(msg, w); break;
            case 0x01: Batch(msg, w); break;
            case 0x03: Rpc(msg, w); break;
            case 0x06: w.Done(0xFD, DoneAttention, 0, 0); break;
            default: throw new NotSupportedException($"TDS message type {type} is not supported by the stand-in");
        }
    }

    // A message is one or more packets; the last has the EOM bit (0x01) in its status. Null at end of stream.
    (int, byte[])? ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (net.ReadAtLeast(header, 8, throwOnEndOfStream: false) < 8) return null;
            var data = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            net.ReadExactly(data);
            body.Write(data);
            if ((header[1] & 0x01) != 0) return (header[0], body.ToArray());
        }
    }

    // Sends a response (packet type 4, tabular result) in packets no larger than the negotiated size.
    void Send(byte[] payload)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, payload.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 4;
            packet[1] = (byte)(offset + n == payload.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            packet[6] = id++;
            payload.AsSpan(offset, n).CopyTo(packet.AsSpan(8));
            net.Write(packet);
            offset += n;
        } while (offset < payload.Length);
    }

    static void PreLogin(Tds w)
    {
        // VERSION 15.0.2000, ENCRYPTION = not supported, INSTOPT = 0 (instance ok), MARS = off.
        (byte Token, byte[] Data)[] options =
            [(0, [15, 0, 0x07, 0xD0, 0, 0]), (1, [0x02]), (2, [0]), (4, [0])];
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Write(token);
            w.WriteBigEndian((ushort)offset);
            w.WriteBigEndian((ushort)data.Length);
            offset += data.Length;
        }
        w.Write((byte)0xFF);
        foreach (var (_, data) in options) w.Write(data);
    }

    static int NegotiatedPacketSize(byte[] login7) => Math.Clamp(BitConverter.ToInt32(login7, 8), 512, 32767);

    void Login(byte[] msg, Tds w)
    {
        db = new MySqlConnection(connectionString);
        try { db.Open(); }
        catch { db.Dispose(); db = null; throw; }
        EnvChange(w, 1, db.Database, "master");
        w.Token(0xE3, t => { t.Write((byte)7); t.Write((byte)Columns.Collation.Length); t.Write(Columns.Collation); t.Write((byte)0); });
        w.Token(0xAD, t =>
        {
            t.Write((byte)1); // interface: T-SQL
            t.WriteBigEndian(0x74000004u); // TDS 7.4
            t.BVarChar("Microsoft SQL Server");
            t.Write([15, 0, 0x07, 0xD0]);
        });
        EnvChange(w, 4, NegotiatedPacketSize(msg).ToString(CultureInfo.InvariantCulture), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    static void EnvChange(Tds w, byte type, string value, string old) =>
        w.Token(0xE3, t => { t.Write(type); t.BVarChar(value); t.BVarChar(old); });

    void Batch(byte[] msg, Tds w)
    {
        int start = BitConverter.ToInt32(msg, 0); // skip ALL_HEADERS, whose first DWORD is its total length
        Execute(w, Translate(Encoding.Unicode.GetString(msg, start, msg.Length - start)), [], rpc: false);
    }

    void Rpc(byte[] msg, Tds w)
    {
        var r = new Reader(msg, BitConverter.ToInt32(msg, 0));
        int nameLength = r.UShort();
        string proc;
        if (nameLength == 0xFFFF)
        {
            int id = r.UShort();
            proc = id == 10 ? "sp_executesql" : throw new NotSupportedException($"RPC procedure id {id} is not supported by the stand-in");
        }
        else proc = ProcName(r.Chars(nameLength));
        r.UShort(); // option flags
        var sent = new List<(string Name, object? Value)>();
        while (!r.AtEnd)
        {
            string name = r.Chars(r.Byte());
            r.Byte(); // status flags (output parameters are not supported)
            sent.Add((name, r.Value()));
        }

        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            // Statement, declarations, then the named parameters, which MySqlConnector takes as @name directly.
            var statement = sent.Count > 0 ? sent[0].Value as string : null;
            if (statement == null) throw new InvalidDataException("sp_executesql without a statement");
            Execute(w, Translate(statement), sent.Skip(2).Select(p => new MySqlParameter(p.Name, p.Value ?? DBNull.Value)), rpc: true);
            return;
        }
        var declared = DeclaredParams(proc);
        var args = declared.Select((d, i) => new MySqlParameter("@p" + i,
            sent.FirstOrDefault(s => SameParam(s.Name, d)).Value ?? DBNull.Value));
        Execute(w, $"CALL `{proc}`({string.Join(", ", declared.Select((_, i) => "@p" + i))})", args, rpc: true);
    }

    // "[dbo].[Name] " or "JewelPOS.dbo.Name" -> "Name".
    static string ProcName(string name) => name.Replace("[", "").Replace("]", "").Split('.')[^1].Trim();

    // The client sends "@UserProfile_Id"; MariaDB may declare "p_UserProfile_Id" to keep it apart from a column.
    static bool SameParam(string sent, string declared)
    {
        sent = sent.TrimStart('@');
        return sent.Equals(declared, StringComparison.OrdinalIgnoreCase)
            || (declared.StartsWith("p_", StringComparison.OrdinalIgnoreCase) && sent.Equals(declared[2..], StringComparison.OrdinalIgnoreCase));
    }

    string[] DeclaredParams(string proc)
    {
        if (ProcParams.TryGetValue(proc, out var cached)) return cached;
        using var cmd = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
            "AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", db);
        cmd.Parameters.AddWithValue("@name", proc);
        var names = new List<string>();
        using (var r = cmd.ExecuteReader())
            while (r.Read()) names.Add(r.GetString(0));
        if (names.Count > 0) ProcParams[proc] = [.. names]; // a missing procedure is looked up again next time
        return [.. names];
    }

    // Runs the statement(s) and writes every result set, then the closing DONE (batch) or RETURNSTATUS + DONEPROC (RPC).
    void Execute(Tds w, string sql, IEnumerable<MySqlParameter> parameters, bool rpc)
    {
        if (db == null) throw new InvalidOperationException("not logged in");
        long complete = w.Length; // end of the last complete result set, kept if a later one fails
        int status = 0;
        long affected = 0;
        try
        {
            using var cmd = new MySqlCommand(sql, db);
            foreach (var p in parameters) cmd.Parameters.Add(p);
            using var r = cmd.ExecuteReader();
            do
            {
                if (r.FieldCount == 0) continue;
                var cols = Columns.Write(w, r);
                long rows = 0;
                while (r.Read()) { Columns.WriteRow(w, r, cols); rows++; }
                w.Done(rpc ? (byte)0xFF : (byte)0xFD, DoneCount | DoneMore, 0xC1, rows);
                complete = w.Length;
            } while (r.NextResult());
            if (r.RecordsAffected >= 0) (status, affected) = (DoneCount, r.RecordsAffected);
        }
        catch (Exception e)
        {
            w.Truncate(complete);
            w.Error(e.Message);
            (status, affected) = (DoneError, 0);
        }
        if (rpc)
        {
            w.Write((byte)0x79); // RETURNSTATUS
            w.Write(0);
            w.Done(0xFE, status, 0xE0, affected);
        }
        else w.Done(0xFD, status, 0, affected);
    }

    static readonly Regex LiteralOrCode = new(@"'(?:[^']|'')*'|[^']+|'", RegexOptions.Compiled);
    static readonly Regex Bracketed = new(@"\[([^\]]*)\]", RegexOptions.Compiled);
    static readonly Regex Prefix = new(@"(?:`JewelPOS`|\bJewelPOS)\s*\.\s*(?:`dbo`|dbo)?\s*\.|(?:`dbo`|\bdbo)\s*\.",
        RegexOptions.Compiled | RegexOptions.IgnoreCase);
    static readonly Regex Exec = new(@"^exec(?:ute)?\s+([\w`$]+)\s*(.*?)[\s;]*$",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
    const string Arg = @"(?:N?'(?:[^']|'')*'|-?\d+(?:\.\d+)?|@\w+|null)";
    static readonly Regex BareCall = new($@"^(\w+)(?:\s+({Arg}(?:\s*,\s*{Arg})*))?[\s;]*$",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
        { "select", "set", "do", "values", "call", "use", "show", "kill", "describe", "desc", "explain", "help",
          "table", "begin", "commit", "rollback", "start", "flush", "unlock", "return", "declare", "print" };

    // T-SQL as the site writes it -> MariaDB. String literals are left alone.
    internal static string Translate(string sql)
    {
        sql = LiteralOrCode.Replace(sql, m => m.Value.StartsWith('\'') ? m.Value
            : Prefix.Replace(Bracketed.Replace(m.Value, "`$1`"), "")).Trim();
        var exec = Exec.Match(sql);
        if (exec.Success) return $"CALL {exec.Groups[1].Value}({exec.Groups[2].Value})";
        var bare = BareCall.Match(sql);
        if (bare.Success && !Keywords.Contains(bare.Groups[1].Value)) return $"CALL {bare.Groups[1].Value}({bare.Groups[2].Value})";
        return sql;
    }

    /// <summary>Reads the parts of a client message: little-endian numbers, UTF-16 names, RPC parameter values.</summary>
    sealed class Reader(byte[] b, int pos)
    {
        public bool AtEnd => pos >= b.Length;
        public byte Byte() => b[pos++];
        public int UShort() => BinaryPrimitives.ReadUInt16LittleEndian(Take(2));
        public uint UInt() => BinaryPrimitives.ReadUInt32LittleEndian(Take(4));
        public ulong ULong() => BinaryPrimitives.ReadUInt64LittleEndian(Take(8));
        public string Chars(int n) => Encoding.Unicode.GetString(Take(2 * n));
        public byte[] Take(int n) { var s = b.AsSpan(pos, n).ToArray(); pos += n; return s; }

        static long LittleEndian(byte[] s) { long v = 0; for (int i = s.Length - 1; i >= 0; i--) v = v << 8 | s[i]; return v; }

        // One parameter: TYPE_INFO then its value. Null for SQL NULL.
        public object? Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24: // INTN BITN FLTN MONEYN DATETIMEN GUID
                {
                    Byte(); // max length
                    int n = Byte();
                    if (n == 0) return null;
                    var s = Take(n);
                    return type switch
                    {
                        0x26 => n switch { 1 => s[0], 2 => BitConverter.ToInt16(s), 4 => BitConverter.ToInt32(s), _ => BitConverter.ToInt64(s) },
                        0x68 => s[0] != 0,
                        0x6D => n == 4 ? (double)BitConverter.ToSingle(s) : BitConverter.ToDouble(s),
                        0x6E => n == 4 ? BitConverter.ToInt32(s) / 10000m : ((long)BitConverter.ToInt32(s) << 32 | BitConverter.ToUInt32(s, 4)) / 10000m,
                        0x6F => n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(s)).AddMinutes(BitConverter.ToUInt16(s, 2))
                                       : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(s)).AddTicks(BitConverter.ToUInt32(s, 4) * 100_000L / 3),
                        _ => new Guid(s),
                    };
                }
                case 0x6A or 0x6C: // DECIMALN NUMERICN
                {
                    Byte(); Byte(); // max length, precision
                    byte scale = Byte();
                    int n = Byte();
                    if (n == 0) return null;
                    bool positive = Byte() == 1;
                    var bits = new int[4];
                    Buffer.BlockCopy(Take(n - 1), 0, bits, 0, n - 1);
                    return new decimal(bits[0], bits[1], bits[2], !positive, scale);
                }
                case 0x28: // DATEN
                {
                    int n = Byte();
                    return n == 0 ? null : DateTime.MinValue.AddDays(LittleEndian(Take(3)));
                }
                case 0x29 or 0x2A: // TIMEN DATETIME2N
                {
                    int scale = Byte(), n = Byte();
                    if (n == 0) return null;
                    int timeLength = type == 0x29 ? n : n - 3;
                    var time = TimeSpan.FromTicks(LittleEndian(Take(timeLength)) * (long)Math.Pow(10, 7 - scale));
                    return type == 0x29 ? time : DateTime.MinValue.AddDays(LittleEndian(Take(3))).Add(time);
                }
                case 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
                {
                    int max = UShort();
                    bool unicode = type is 0xE7 or 0xEF, binary = type is 0xA5 or 0xAD;
                    if (!binary) Take(5); // collation: varchar is sent in the login's default collation (code page 1252)
                    byte[]? data;
                    if (max == 0xFFFF) data = Plp();
                    else { int n = UShort(); data = n == 0xFFFF ? null : Take(n); }
                    if (data == null) return null;
                    return binary ? data : unicode ? Encoding.Unicode.GetString(data) : VarcharEncoding.GetString(data);
                }
                default:
                    throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
            }
        }

        // Partially length-prefixed bytes: total length (all ones = NULL), then chunks each with its length, ending with 0.
        byte[]? Plp()
        {
            if (ULong() == ulong.MaxValue) return null;
            var data = new MemoryStream();
            for (uint n; (n = UInt()) != 0;) data.Write(Take((int)n));
            return data.ToArray();
        }
    }
}

/// <summary>COLMETADATA and ROW tokens for a MariaDB result set.</summary>
static class Columns
{
    // Kind: I int, L bigint, D decimal, F float, B bit, T datetime, S nvarchar(4000), M nvarchar(max)
    internal readonly record struct Col(char Kind, byte Length = 0, byte Scale = 0);

    // Latin1_General_CI_AS (LCID 0x0409, sort id 52, code page 1252): the default collation sent at login.
    internal static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static readonly DateTime Epoch = new(1900, 1, 1), MinDate = new(1753, 1, 1);

    public static Col[] Write(Tds w, MySqlDataReader r)
    {
        var schema = r.GetColumnSchema();
        var cols = new Col[schema.Count];
        w.Write((byte)0x81);
        w.Write((ushort)schema.Count);
        for (int i = 0; i < cols.Length; i++)
        {
            var c = schema[i];
            var t = c.DataType;
            w.Write(0); // user type
            w.Write((ushort)0x0001); // flags: nullable
            if (t == typeof(bool) || (c.DataTypeName == "BIT" && c.ColumnSize == 1))
            {
                cols[i] = new('B');
                w.Write([0x68, 1]);
            }
            else if (t == typeof(sbyte) || t == typeof(byte) || t == typeof(short) || t == typeof(ushort) || t == typeof(int))
            {
                cols[i] = new('I');
                w.Write([0x26, 4]);
            }
            else if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong))
            {
                cols[i] = new('L');
                w.Write([0x26, 8]);
            }
            else if (t == typeof(float) || t == typeof(double))
            {
                cols[i] = new('F');
                w.Write([0x6D, 8]);
            }
            else if (t == typeof(decimal))
            {
                byte precision = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                byte scale = (byte)Math.Min(c.NumericScale ?? 0, precision);
                byte length = precision <= 9 ? (byte)5 : precision <= 19 ? (byte)9 : precision <= 28 ? (byte)13 : (byte)17;
                cols[i] = new('D', length, scale);
                w.Write([0x6A, length, precision, scale]);
            }
            else if (t == typeof(DateTime))
            {
                cols[i] = new('T');
                w.Write([0x6F, 8]);
            }
            else
            {
                bool max = !(c.ColumnSize is > 0 and <= 4000);
                cols[i] = new(max ? 'M' : 'S');
                w.Write((byte)0xE7);
                w.Write((ushort)(max ? 0xFFFF : 8000));
                w.Write(Collation);
            }
            var name = c.ColumnName;
            w.BVarChar(name.Length > 128 ? name[..128] : name);
        }
        return cols;
    }

    public static void WriteRow(Tds w, MySqlDataReader r, Col[] cols)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            object? v = r.IsDBNull(i) ? null : r.GetValue(i);
            var c = cols[i];
            if (v is DateTime d && (d < MinDate || d.Year > 9999)) v = null; // outside SQL Server's datetime
            if (v == null)
            {
                if (c.Kind == 'S') w.Write((ushort)0xFFFF);
                else if (c.Kind == 'M') w.Write(ulong.MaxValue);
                else w.Write((byte)0);
                continue;
            }
            switch (c.Kind)
            {
                case 'B': w.Write((byte)1); w.Write((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); break;
                case 'I': w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
                case 'L': w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
                case 'F': w.Write((byte)8); w.Write(v is float f ? (double)(decimal)f : Convert.ToDouble(v)); break;
                case 'D': WriteDecimal(w, (decimal)v, c); break;
                case 'T':
                    var dt = (DateTime)v;
                    w.Write((byte)8);
                    w.Write((dt.Date - Epoch).Days);
                    w.Write((uint)(dt.TimeOfDay.Ticks * 3 / 100_000)); // 1/300 s
                    break;
                default:
                    var bytes = Encoding.Unicode.GetBytes(Text(v));
                    if (c.Kind == 'S')
                    {
                        w.Write((ushort)Math.Min(bytes.Length, 8000));
                        w.Write(bytes, 0, Math.Min(bytes.Length, 8000));
                        break;
                    }
                    w.Write((ulong)bytes.Length); // PLP: total length, one chunk, terminator
                    if (bytes.Length > 0) { w.Write((uint)bytes.Length); w.Write(bytes); }
                    w.Write(0u);
                    break;
            }
        }
    }

    // Sign byte, then the value times 10^scale as an unsigned little-endian integer.
    static void WriteDecimal(Tds w, decimal d, Col c)
    {
        int[] bits = decimal.GetBits(d);
        int scale = (bits[3] >> 16) & 0xFF;
        var magnitude = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
        magnitude = scale <= c.Scale ? magnitude * BigInteger.Pow(10, c.Scale - scale) : magnitude / BigInteger.Pow(10, scale - c.Scale);
        var bytes = magnitude.ToByteArray(isUnsigned: true);
        if (bytes.Length > c.Length - 1) throw new OverflowException($"decimal value {d} does not fit the column's precision");
        w.Write(c.Length);
        w.Write((byte)(d < 0 ? 0 : 1));
        w.Write(bytes);
        w.Write(new byte[c.Length - 1 - bytes.Length]);
    }

    static string Text(object v) => v switch
    {
        string s => s,
        byte[] b => Encoding.UTF8.GetString(b),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString() ?? "",
    };
}

/// <summary>Builds a TDS response: little-endian numbers, UTF-16 strings, tokens.</summary>
sealed class Tds() : BinaryWriter(new MemoryStream())
{
    public long Length { get { Flush(); return BaseStream.Length; } }
    public byte[] ToArray() { Flush(); return ((MemoryStream)BaseStream).ToArray(); }
    public void Truncate(long length) { Flush(); BaseStream.SetLength(length); BaseStream.Position = length; }
    public void WriteBigEndian(ushort v) { Write((byte)(v >> 8)); Write((byte)v); }
    public void WriteBigEndian(uint v) { WriteBigEndian((ushort)(v >> 16)); WriteBigEndian((ushort)v); }
    public void BVarChar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    // A token whose body is preceded by its length (USHORT).
    public void Token(byte type, Action<Tds> body)
    {
        var t = new Tds();
        body(t);
        var bytes = t.ToArray();
        Write(type);
        Write((ushort)bytes.Length);
        Write(bytes);
    }

    // DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).
    public void Done(byte token, int status, int curCmd, long count)
    {
        Write(token);
        Write((ushort)status);
        Write((ushort)curCmd);
        Write(count);
    }

    // ERROR: number 50000, state 1, class 16 (a user error: SqlClient throws SqlException, the connection stays).
    public void Error(string message) => Token(0xAA, t =>
    {
        t.Write(50000);
        t.Write((byte)1);
        t.Write((byte)16);
        t.UsVarChar(message.Length > 4000 ? message[..4000] : message);
        t.BVarChar("SqlServerStandIn");
        t.BVarChar("");
        t.Write(1); // line number
    });
}
