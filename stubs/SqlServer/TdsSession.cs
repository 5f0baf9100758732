// Stand-in for Microsoft SQL Server: one client connection with its own SQLite connection; answers
// prelogin, login, SQL batches, sp_executesql and transaction requests.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

internal sealed class TdsSession(TcpClient client)
{
    public const int ErrorNumber = 50000;

    // Matched in order against the declared type name (BIGINT and INTEGER before INT).
    private static readonly (string Name, byte Type, ushort Size)[] Types =
    [
        ("CHAR", 0xE7, 8000), ("TEXT", 0xE7, 8000), ("BIGINT", 0x26, 8), ("INTEGER", 0x26, 8), ("INT", 0x26, 4),
        ("FLOA", 0x6D, 8), ("REAL", 0x6D, 8), ("DOUB", 0x6D, 8), ("DATE", 0x6F, 8), ("BIT", 0x68, 1),
    ];

    private SqliteConnection? Database;

    public void Run()
    {
        client.NoDelay = true;
        var stream = client.GetStream();
        try
        {
            while (true)
            {
                var (type, body) = ReadMessage(stream);
                var reply = new TdsWriter();
                try
                {
                    Handle(type, body, reply);
                }
                catch (Exception e)
                {
                    // Drops any partial reply: the client gets only the error.
                    reply = new TdsWriter();
                    reply.Error(ErrorNumber, e.Message);
                    reply.Done(0x02, 0xC1, 0);
                }
                reply.Send(stream);
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            Database?.Dispose();
            client.Dispose();
        }
    }

    // Joins the packets of one message; only status bit 0x01 marks the last one.
    private static (byte Type, byte[] Body) ReadMessage(Stream stream)
    {
        var header = new byte[8];
        var message = new MemoryStream();
        do
        {
            stream.ReadExactly(header);
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(payload);
            message.Write(payload);
        }
        while ((header[1] & 0x01) == 0);
        return (header[0], message.ToArray());
    }

    // Batches and RPCs start with ALL_HEADERS, whose first 4 bytes give its length.
    private void Handle(byte type, byte[] body, TdsWriter reply)
    {
        int headers = type is 0x01 or 0x03 ? BitConverter.ToInt32(body, 0) : 0;
        if (type == 0x12)
        {
            // VERSION and ENCRYPTION options, then their data: 15.0.0.0 and 2 (not supported).
            reply.Hex("00000B0006" + "0100110001" + "FF" + "0F00000A0000" + "02");
        }
        else if (type == 0x10)
        {
            Database ??= Program.OpenDatabase();
            reply.LoginAck();
        }
        else if (type == 0x01)
            RunBatch(Encoding.Unicode.GetString(body, headers, body.Length - headers), [], reply);
        else if (type == 0x03)
            RunRpc(new BinaryReader(new MemoryStream(body, headers, body.Length - headers)), reply);
        else
            reply.Done(0, 0, 0);
    }

    // sp_executesql: @stmt, @params (not needed), then the values, named as in the SQL.
    private void RunRpc(BinaryReader reader, TdsWriter reply)
    {
        reader.ReadBytes(6); // FF FF 0A 00 (sp_executesql), option flags
        var values = new List<(string Name, object? Value)>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte();
            values.Add((name, ReadValue(reader)));
        }
        RunBatch((string)values[0].Value!, values[2..], reply);
    }

    private static object? ReadValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        if (type == 0xE7)
        {
            ushort max = reader.ReadUInt16();
            reader.ReadBytes(5);
            if (max != 0xFFFF)
            {
                ushort length = reader.ReadUInt16();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
            }
            // nvarchar(max): total length (all ones for null), chunks, zero terminator.
            if (reader.ReadUInt64() == ulong.MaxValue)
                return null;
            var text = new MemoryStream();
            for (int chunk; (chunk = reader.ReadInt32()) > 0;)
                text.Write(reader.ReadBytes(chunk));
            return Encoding.Unicode.GetString(text.ToArray());
        }
        reader.ReadByte();
        int size = reader.ReadByte();
        return (type, size) switch
        {
            (_, 0) => null,
            (0x26, 4) => reader.ReadInt32(),
            (0x26, 8) => reader.ReadInt64(),
            (0x68, 1) => reader.ReadByte() != 0,
            (0x6D, 8) => reader.ReadDouble(),
            (0x6F, 8) => TdsWriter.BaseDate.AddDays(reader.ReadInt32()).AddTicks((long)Math.Round(reader.ReadUInt32() / 0.00003)),
            _ => throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported."),
        };
    }

    private void RunBatch(string sql, List<(string Name, object? Value)> parameters, TdsWriter reply)
    {
        var statements = SqlText.Split(sql);
        if (statements.Count == 0)
            reply.Done(0, 0, 0);
        for (int i = 0; i < statements.Count; i++)
        {
            using var command = Database!.CreateCommand();
            command.CommandText = SqlText.Translate(statements[i]);
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            int more = i < statements.Count - 1 ? 0x01 : 0;
            using var reader = command.ExecuteReader();
            bool dml = SqlText.IsDml(statements[i]);
            if (reader.FieldCount == 0)
                reply.Done(more | (dml ? 0x10 : 0), 0xC3, dml ? reader.RecordsAffected : 0);
            else
                WriteResult(reader, reply, more);
        }
    }

    private static void WriteResult(SqliteDataReader reader, TdsWriter reply, int more)
    {
        // Before Read, an expression's type name (no declared type) comes from its first value.
        var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
        var types = names.Select((_, c) => reader.GetDataTypeName(c).ToUpperInvariant()).ToArray();
        var rows = new List<object[]>();
        while (reader.Read())
        {
            rows.Add(new object[names.Length]);
            reader.GetValues(rows[^1]);
        }
        var kinds = new (byte Type, ushort Size)[names.Length];
        for (int c = 0; c < kinds.Length; c++)
        {
            // Without a known declared type: the runtime type of the first non-null value.
            var sample = rows.Select(r => r[c]).FirstOrDefault(v => v is not DBNull);
            if (!Types.Any(t => types[c].Contains(t.Name)))
                types[c] = sample switch { long => "BIGINT", double => "FLOAT", _ => "TEXT" };
            var match = Types.First(t => types[c].Contains(t.Name));
            bool max = match.Type == 0xE7 && rows.Any(r => r[c] is string { Length: > 4000 });
            kinds[c] = (match.Type, max ? (ushort)0xFFFF : match.Size);
        }
        reply.Columns(names, kinds);
        foreach (var row in rows)
            reply.Row(kinds, row);
        reply.Done(more | 0x10, 0xC1, rows.Count);
    }
}
