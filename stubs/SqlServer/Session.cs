// Part of the SQL Server stand-in: one client connection. Reads TDS 7.4 messages (PRELOGIN, LOGIN7,
// SQL batch, RPC, transaction manager, attention), runs the statements on its own SQLite connection and
// answers with COLMETADATA, ROW, DONE, ENVCHANGE and ERROR tokens.
using System.Data;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public class Session
{
    const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
    const int PacketSize = 4096;
    public static readonly DateTime SqlEpoch = new(1900, 1, 1);
    static long transactionNumber;

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly SqliteConnection db;
    readonly Schema schema;
    long transactionId;

    public Session(TcpClient client, string connectionString, Schema schema)
    {
        this.client = client;
        stream = client.GetStream();
        db = new SqliteConnection(connectionString);
        this.schema = schema;
    }

    public void Run()
    {
        try
        {
            db.Open();
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                // A reset-connection request only undoes an open transaction. Any other session
                // state on the SQLite connection carries over, unlike SQL Server's reset.
                if ((status & 0x08) != 0 && transactionId != 0) { Program.Execute(db, "ROLLBACK"); transactionId = 0; }
                var reply = new Tokens();
                switch (type)
                {
                    case PreLogin: Send(PreLoginReply()); continue;
                    // The LOGIN7 payload is never read, so any credentials are accepted and the
                    // client's packet size and database are ignored. The reply always names 4096
                    // and master.
                    case Login7: LoginReply(reply); break;
                    case Batch: RunBatch(payload, reply); break;
                    case Rpc: RunRpc(payload, reply); break;
                    case TransactionManager: RunTransaction(payload, reply); break;
                    // Statements run to the end before the next message is read, so an attention
                    // cancels nothing and only gets its acknowledging DONE. SQL Server stops the
                    // running batch.
                    case Attention: reply.Done(0xFD, 0x20, 0, 0); break;
                    default: throw new InvalidDataException("TDS message type " + type);
                }
                Send(reply.ToArray());
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            db.Dispose();
            client.Dispose();
        }
    }

    (byte type, byte status, byte[] payload) ReadMessage()
    {
        var payload = new MemoryStream();
        var header = new byte[8];
        byte type, status, firstStatus = 0;
        bool first = true;
        do
        {
            stream.ReadExactly(header);
            type = header[0];
            status = header[1];
            if (first) firstStatus = status;
            first = false;
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            stream.ReadExactly(body);
            payload.Write(body);
        } while ((status & 0x01) == 0);
        return (type, firstStatus, payload.ToArray());
    }

    void Send(byte[] message)
    {
        byte packetId = 1;
        for (int offset = 0; offset < message.Length || offset == 0; offset += PacketSize - 8)
        {
            int length = Math.Min(PacketSize - 8, message.Length - offset);
            bool last = offset + length >= message.Length;
            var packet = new byte[length + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(message, offset, packet, 8, length);
            stream.Write(packet);
            if (last) break;
        }
    }

    static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS, terminator, then the data.
        return new byte[]
        {
            0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
            16, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00,
        };
    }

    static void LoginReply(Tokens reply)
    {
        var ack = new Tokens();
        ack.Byte(1);
        ack.Bytes(0x74, 0x00, 0x00, 0x04);
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(16, 0, 0, 0);
        reply.Byte(0xAD);
        reply.UShort(ack.Length);
        reply.Bytes(ack.ToArray());
        reply.EnvChange(1, Tokens.BVarCharBytes("WebService1"), Tokens.BVarCharBytes("master"));
        reply.EnvChange(7, new byte[] { 5 }.Concat(Tokens.Collation).ToArray(), new byte[] { 0 });
        reply.EnvChange(4, Tokens.BVarCharBytes(PacketSize.ToString()), Tokens.BVarCharBytes(PacketSize.ToString()));
        reply.Done(0xFD, 0, 0, 0);
    }

    static int SkipHeaders(byte[] payload) => BitConverter.ToInt32(payload, 0);

    void RunBatch(byte[] payload, Tokens reply)
    {
        int offset = SkipHeaders(payload);
        string sql = Encoding.Unicode.GetString(payload, offset, payload.Length - offset);
        RunStatements(TSql.Statements(sql, schema), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), reply, false);
    }

    void RunRpc(byte[] payload, Tokens reply)
    {
        var reader = new PayloadReader(payload, SkipHeaders(payload));
        ushort nameLength = reader.UShort();
        string procedure = nameLength == 0xFFFF ? "#" + reader.UShort() : reader.Chars(nameLength);
        reader.UShort();
        var parameters = new List<(string Name, object Value)>();
        while (!reader.End)
        {
            string name = reader.Chars(reader.Byte());
            byte flags = reader.Byte();
            object value = reader.TypedValue();
            if ((flags & 0x02) == 0) parameters.Add((name, value));
        }
        List<string> statements;
        // Of the special procedure ids only sp_executesql (10) is served, and its first two
        // parameters, the statement and its declarations, are dropped. Other ids get a not-found
        // error that SQL Server would not give.
        if (procedure == "#10")
        {
            statements = TSql.Statements((string)parameters[0].Value, schema);
            parameters.RemoveRange(0, Math.Min(2, parameters.Count));
        }
        else if (schema.Procedures.TryGetValue(procedure.Replace("dbo.", ""), out var stored)) statements = stored.Statements;
        else
        {
            reply.Error($"Could not find stored procedure '{procedure}'.");
            reply.Done(0xFE, 0x02, 0, 0);
            return;
        }
        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var (name, value) in parameters) values[name] = value;
        RunStatements(statements, values, reply, true);
    }

    void RunStatements(List<string> statements, Dictionary<string, object> parameters, Tokens reply, bool inProcedure)
    {
        byte done = inProcedure ? (byte)0xFF : (byte)0xFD;
        bool failed = false;
        foreach (string sql in statements)
        {
            try
            {
                RunStatement(sql, parameters, reply, done);
            }
            catch (Exception e) when (e is SqliteException or InvalidOperationException or FormatException or InvalidCastException)
            {
                reply.Error(e.Message);
                reply.Done(done, 0x03, 0, 0);
                failed = true;
                // The first failing statement ends the whole batch or procedure, while SQL Server
                // goes on after many errors of this class.
                break;
            }
        }
        if (inProcedure)
        {
            // The return status is always 0 and output parameters get no RETURNVALUE tokens,
            // unlike SQL Server.
            reply.Byte(0x79);
            reply.Int(0);
            reply.Done(0xFE, (ushort)(failed ? 0x02 : 0), 0xE0, 0);
        }
        else if (statements.Count == 0 || failed) reply.Done(0xFD, (ushort)(failed ? 0x02 : 0), 0, 0);
        else reply.FinalDone();
    }

    void RunStatement(string sql, Dictionary<string, object> parameters, Tokens reply, byte done)
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        foreach (Match m in Regex.Matches(sql, @"@\w+"))
            if (!command.Parameters.Contains(m.Value) && parameters.TryGetValue(m.Value, out object value))
                command.Parameters.AddWithValue(m.Value, ToSqlite(value));
        using var reader = command.ExecuteReader();
        if (reader.FieldCount == 0)
        {
            while (reader.NextResult()) { }
            string verb = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
            ushort curCmd = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            reply.Done(done, (ushort)(curCmd == 0 ? 0x01 : 0x11), curCmd, Math.Max(0, reader.RecordsAffected));
            return;
        }
        var rows = new List<object[]>();
        var declared = new string[reader.FieldCount];
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
            for (int i = 0; i < row.Length; i++)
                if (declared[i] == null && row[i] is not DBNull) declared[i] = reader.GetDataTypeName(i);
        }
        var columns = Enumerable.Range(0, reader.FieldCount)
            .Select(i => Column.For(reader.GetName(i), declared[i] ?? DeclaredType(reader, i), rows.Select(r => r[i]))).ToList();
        reply.ColumnMetadata(columns);
        foreach (var row in rows) reply.Row(columns, row);
        reply.Done(done, 0x11, 0xC1, rows.Count);
    }

    static string DeclaredType(SqliteDataReader reader, int ordinal)
    {
        try { return reader.GetDataTypeName(ordinal); } catch (InvalidOperationException) { return "BLOB"; }
    }

    static object ToSqlite(object value) => value switch
    {
        null => DBNull.Value,
        bool b => b ? 1L : 0L,
        decimal d => (double)d,
        DateTime t => t.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        _ => value,
    };

    void RunTransaction(byte[] payload, Tokens reply)
    {
        var reader = new PayloadReader(payload, SkipHeaders(payload));
        ushort request = reader.UShort();
        var descriptor = new byte[9];
        descriptor[0] = 8;
        if (request == 5)
        {
            Program.Execute(db, "BEGIN");
            transactionId = Interlocked.Increment(ref transactionNumber);
            BitConverter.GetBytes(transactionId).CopyTo(descriptor, 1);
            reply.EnvChange(8, descriptor, new byte[] { 0 });
        }
        else if (request == 7 || request == 8)
        {
            BitConverter.GetBytes(transactionId).CopyTo(descriptor, 1);
            // A failing COMMIT or ROLLBACK is swallowed and still answered as done. Requests other
            // than begin, commit and rollback, such as save points, only get a bare DONE.
            try { Program.Execute(db, request == 7 ? "COMMIT" : "ROLLBACK"); } catch (SqliteException) { }
            transactionId = 0;
            reply.EnvChange((byte)(request == 7 ? 9 : 10), new byte[] { 0 }, descriptor);
        }
        reply.Done(0xFD, 0, 0, 0);
    }
}

/// <summary>The type that a result column is answered with, as SQL Server gives it for the declared type.</summary>
public class Column
{
    public enum Kind { Int, BigInt, Bit, Decimal, NVarChar, DateTime, VarBinary, Real, Float }
    public string Name;
    public Kind Type;
    public int Scale;
    public bool Max;

    public static Column For(string name, string declared, IEnumerable<object> values)
    {
        var column = new Column { Name = name };
        var present = values.Where(v => v is not DBNull).ToList();
        string d = declared.ToLowerInvariant();
        var decimalType = Regex.Match(d, @"_s(\d+)_real$");
        if (declared is "INTEGER" or "REAL" or "TEXT" or "BLOB")
            column.Type = present.Any(v => v is double) ? Kind.Decimal
                : present.Any(v => v is long) ? (present.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? Kind.Int : Kind.BigInt)
                : present.Any(v => v is byte[]) ? Kind.VarBinary : Kind.NVarChar;
        else if (decimalType.Success) { column.Type = Kind.Decimal; column.Scale = int.Parse(decimalType.Groups[1].Value); }
        else if (d == "bigint") column.Type = Kind.BigInt;
        else if (d.Contains("int")) column.Type = Kind.Int;
        else if (d == "bit") column.Type = Kind.Bit;
        else if (d == "real") column.Type = Kind.Real;
        else if (d == "float") column.Type = Kind.Float;
        else if (d.Contains("date")) column.Type = Kind.DateTime;
        else if (d.Contains("char") || d.Contains("text")) column.Type = Kind.NVarChar;
        else column.Type = Kind.VarBinary;
        if (column.Type == Kind.Decimal && !decimalType.Success)
            column.Scale = present.Select(v => (int)((decimal.GetBits(Normal(ToDecimal(v)))[3] >> 16) & 0xFF)).DefaultIfEmpty(0).Max();
        column.Max = present.Any(v => (v is string s && s.Length > 4000) || (v is byte[] b && b.Length > 8000));
        return column;
    }

    public static decimal ToDecimal(object v) => v is double d ? Convert.ToDecimal(d) : Convert.ToDecimal(v);
    static decimal Normal(decimal d) => d / 1.000000000000000000000000000000000m;
}

/// <summary>TDS tokens, little-endian, for one reply message.</summary>
public class Tokens
{
    readonly MemoryStream buffer = new();
    public int Length => (int)buffer.Length;
    public byte[] ToArray() => buffer.ToArray();
    public void Byte(byte b) => buffer.WriteByte(b);
    public void Bytes(params byte[] bytes) => buffer.Write(bytes);
    public void UShort(int v) => Bytes(BitConverter.GetBytes((ushort)v));
    public void Int(int v) => Bytes(BitConverter.GetBytes(v));
    public void Long(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) => Bytes(BVarCharBytes(s));
    public static byte[] BVarCharBytes(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    int lastDone = -1;

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        lastDone = Length;
        Byte(token);
        UShort(status);
        UShort(curCmd);
        Long(count);
    }

    /// <summary>The last DONE of a batch has no DONE_MORE.</summary>
    public void FinalDone()
    {
        var bytes = buffer.GetBuffer();
        bytes[lastDone + 1] &= 0xFE;
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UShort(1 + newValue.Length + oldValue.Length);
        Byte(type);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Error(string message)
    {
        var body = new Tokens();
        body.Int(50000);
        body.Byte(1);
        body.Byte(16);
        body.UShort(message.Length);
        body.Bytes(Encoding.Unicode.GetBytes(message));
        body.BVarChar("127.0.0.1");
        body.BVarChar("");
        body.Int(1);
        Byte(0xAA);
        UShort(body.Length);
        Bytes(body.ToArray());
    }

    public void ColumnMetadata(List<Column> columns)
    {
        Byte(0x81);
        UShort(columns.Count);
        foreach (var c in columns)
        {
            // Every column is flagged nullable with user type 0. Decimals always claim precision
            // 38, and short strings and binaries always claim length 8000, unlike SQL Server's
            // declared values.
            Int(0);
            UShort(0x0001);
            switch (c.Type)
            {
                case Column.Kind.Int: Bytes(0x26, 4); break;
                case Column.Kind.BigInt: Bytes(0x26, 8); break;
                case Column.Kind.Bit: Bytes(0x68, 1); break;
                case Column.Kind.Decimal: Bytes(0x6A, 17, 38, (byte)c.Scale); break;
                case Column.Kind.DateTime: Bytes(0x6F, 8); break;
                case Column.Kind.Real: Bytes(0x6D, 4); break;
                case Column.Kind.Float: Bytes(0x6D, 8); break;
                case Column.Kind.NVarChar: Byte(0xE7); UShort(c.Max ? 0xFFFF : 8000); Bytes(Collation); break;
                case Column.Kind.VarBinary: Byte(0xA5); UShort(c.Max ? 0xFFFF : 8000); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(List<Column> columns, object[] row)
    {
        Byte(0xD1);
        for (int i = 0; i < columns.Count; i++) Value(columns[i], row[i]);
    }

    void Value(Column c, object v)
    {
        bool isNull = v is DBNull || v == null;
        switch (c.Type)
        {
            case Column.Kind.Int: if (isNull) Byte(0); else { Byte(4); Int(Convert.ToInt32(v)); } break;
            case Column.Kind.BigInt: if (isNull) Byte(0); else { Byte(8); Long(Convert.ToInt64(v)); } break;
            case Column.Kind.Bit: if (isNull) Byte(0); else { Byte(1); Byte((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); } break;
            case Column.Kind.Real: if (isNull) Byte(0); else { Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
            case Column.Kind.Float: if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            case Column.Kind.Decimal:
                if (isNull) { Byte(0); break; }
                decimal d = Math.Round(Column.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                var magnitude = BigInteger.Abs(new BigInteger(Math.Abs(d) * Pow10(c.Scale)));
                var bytes = new byte[16];
                magnitude.ToByteArray(isUnsigned: true).CopyTo(bytes, 0);
                Byte(17);
                Byte((byte)(d < 0 ? 0 : 1));
                Bytes(bytes);
                break;
            case Column.Kind.DateTime:
                if (isNull) { Byte(0); break; }
                DateTime t = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v), System.Globalization.CultureInfo.InvariantCulture);
                Byte(8);
                Int((t.Date - Session.SqlEpoch).Days);
                Int((int)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            case Column.Kind.NVarChar:
                Variable(c.Max, isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                break;
            case Column.Kind.VarBinary:
                Variable(c.Max, isNull ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v)));
                break;
        }
    }

    static decimal Pow10(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }

    void Variable(bool max, byte[] data)
    {
        if (!max)
        {
            if (data == null) UShort(0xFFFF);
            else { UShort(data.Length); Bytes(data); }
            return;
        }
        if (data == null) { Long(-1); return; }
        Long(data.Length);
        if (data.Length > 0) { Int(data.Length); Bytes(data); }
        Int(0);
    }
}

/// <summary>Reads the values of an RPC request: names, TYPE_INFO and values.</summary>
public class PayloadReader
{
    readonly byte[] data;
    int offset;
    public PayloadReader(byte[] data, int offset) { this.data = data; this.offset = offset; }
    public bool End => offset >= data.Length;
    public byte Byte() => data[offset++];
    public ushort UShort() { ushort v = BitConverter.ToUInt16(data, offset); offset += 2; return v; }
    int Int() { int v = BitConverter.ToInt32(data, offset); offset += 4; return v; }
    byte[] Take(int n) { var v = data.AsSpan(offset, n).ToArray(); offset += n; return v; }
    public string Chars(int count) => Encoding.Unicode.GetString(Take(count * 2));

    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: // INTN, BITN, FLTN, MONEYN, DATETIMN
            {
                Byte();
                int length = Byte();
                return length == 0 ? null : Fixed(type, Take(length));
            }
            case 0x30: return (long)Byte();
            case 0x32: return Byte() != 0;
            case 0x34: return (long)BitConverter.ToInt16(Take(2));
            case 0x38: return (long)Int();
            case 0x7F: return BitConverter.ToInt64(Take(8));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3D: return Fixed(0x6F, Take(8));
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                Byte(); Byte();
                int scale = Byte();
                int length = Byte();
                if (length == 0) return null;
                bool positive = Byte() == 1;
                var magnitude = new BigInteger(Take(length - 1), isUnsigned: true);
                decimal value = (decimal)magnitude;
                for (int i = 0; i < scale; i++) value /= 10;
                return positive ? value : -value;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
            {
                ushort max = UShort();
                bool text = type != 0xA5 && type != 0xAD;
                // The client's collation is skipped, so VARCHAR and CHAR are always decoded as
                // Latin-1, where SQL Server uses the collation's code page.
                if (text) Take(5);
                byte[] bytes;
                if (max == 0xFFFF) bytes = Plp();
                else { ushort length = UShort(); bytes = length == 0xFFFF ? null : Take(length); }
                if (bytes == null) return null;
                return !text ? bytes : type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0x22: case 0x23: case 0x63: // IMAGE, TEXT, NTEXT
            {
                Int();
                if (type != 0x22) Take(5);
                int length = Int();
                if (length == -1) return null;
                byte[] bytes = Take(length);
                return type == 0x22 ? bytes : type == 0x63 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            // Other types, such as uniqueidentifier, date or datetime2, throw here. Run then ends
            // the session, where SQL Server would accept the parameter.
            default: throw new InvalidDataException($"TDS parameter type 0x{type:X2}");
        }
    }

    byte[] Plp()
    {
        long total = BitConverter.ToInt64(Take(8));
        if (total == -1) return null;
        var bytes = new MemoryStream();
        for (int chunk = Int(); chunk != 0; chunk = Int()) bytes.Write(Take(chunk));
        return bytes.ToArray();
    }

    static object Fixed(byte type, byte[] b)
    {
        switch (type)
        {
            case 0x26: return b.Length switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x68: return b[0] != 0;
            case 0x6D: return b.Length == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6E: return b.Length == 4 ? BitConverter.ToInt32(b) / 10000m : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
            default:
                if (b.Length == 4) return Session.SqlEpoch.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return Session.SqlEpoch.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
        }
    }
}
