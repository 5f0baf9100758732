// Stand-in for Microsoft SQL Server: builds TDS reply tokens and sends them as packets of type 0x04.
using System.Text;

/// <summary>
/// Each message is cut into 4096-byte packets, an 8-byte header plus at most 4088 bytes, whatever
/// size the client asked for. SQL Server uses the packet size negotiated at login instead.
/// </summary>
internal sealed class TdsWriter
{
    public static readonly DateTime BaseDate = new(1900, 1, 1);
    private const string Collation = "0904D00034";
    private static readonly IFormatProvider Culture = System.Globalization.CultureInfo.InvariantCulture;
    private readonly BinaryWriter Writer = new(new MemoryStream());

    public void Hex(string bytes) => Writer.Write(Convert.FromHexString(bytes));

    // ENVCHANGE collation, LOGINACK for TDS 7.4, DONE: the client needs all three.
    public void LoginAck()
    {
        Hex("E308000705" + Collation + "00");
        Hex("AD3200017400000414");
        Writer.Write(Encoding.Unicode.GetBytes("Microsoft SQL Server"));
        Hex("10001000");
        Done(0, 0, 0);
    }

    public void Done(int status, int command, long count)
    {
        Writer.Write((byte)0xFD);
        Writer.Write((ushort)status);
        Writer.Write((ushort)command);
        Writer.Write(count);
    }

    // Severity 16, state 1, no server or procedure name, line 1.
    public void Error(int number, string message)
    {
        Writer.Write((byte)0xAA);
        Writer.Write((ushort)(14 + message.Length * 2));
        Writer.Write(number);
        Hex("0110");
        Writer.Write((ushort)message.Length);
        Writer.Write(Encoding.Unicode.GetBytes(message));
        Hex("000001000000");
    }

    // Types: 0xE7 nvarchar (size 8000, or 0xFFFF for max), 0x26 int/bigint, 0x68 bit, 0x6D float, 0x6F datetime.
    public void Columns(string[] names, (byte Type, ushort Size)[] kinds)
    {
        Writer.Write((byte)0x81);
        Writer.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            Hex("000000000900");
            Writer.Write(kinds[i].Type);
            if (kinds[i].Type == 0xE7)
            {
                Writer.Write(kinds[i].Size);
                Hex(Collation);
            }
            else
                Writer.Write((byte)kinds[i].Size);
            Writer.Write((byte)names[i].Length);
            Writer.Write(Encoding.Unicode.GetBytes(names[i]));
        }
    }

    // SQLite values (long, double, string or DBNull) converted to the column's type.
    public void Row((byte Type, ushort Size)[] kinds, object[] values)
    {
        Writer.Write((byte)0xD1);
        for (int i = 0; i < values.Length; i++)
        {
            var value = values[i] is DBNull ? null : values[i];
            var text = value == null || kinds[i].Type != 0xE7 ? null : Encoding.Unicode.GetBytes(Convert.ToString(value, Culture)!);
            if (kinds[i].Size == 0xFFFF)
            {
                // PLP: total length, one chunk, a zero terminator (an empty string's zero chunk length is it).
                Writer.Write(text == null ? ulong.MaxValue : (ulong)text.Length);
                if (text != null)
                {
                    Writer.Write(text.Length);
                    Writer.Write(text);
                    Writer.Write(text.Length == 0 ? [] : new byte[4]);
                }
            }
            else if (kinds[i].Type == 0xE7)
            {
                Writer.Write((ushort)(text?.Length ?? 0xFFFF));
                Writer.Write(text ?? []);
            }
            else if (value == null)
                Writer.Write((byte)0);
            else
            {
                Writer.Write((byte)kinds[i].Size);
                if (kinds[i].Type == 0x6F)
                {
                    var time = DateTime.Parse(Convert.ToString(value, Culture)!, Culture);
                    Writer.Write((time.Date - BaseDate).Days);
                    Writer.Write((uint)Math.Min(Math.Round(time.TimeOfDay.Ticks * 0.00003), 25919999));
                }
                else if (kinds[i].Type == 0x6D)
                    Writer.Write(Convert.ToDouble(value, Culture));
                else if (kinds[i].Size == 4)
                    Writer.Write(Convert.ToInt32(value, Culture));
                else if (kinds[i].Size == 8)
                    Writer.Write(Convert.ToInt64(value, Culture));
                else
                    Writer.Write(Convert.ToInt64(value, Culture) != 0);
            }
        }
    }

    public void Send(Stream stream)
    {
        var data = ((MemoryStream)Writer.BaseStream).ToArray();
        byte id = 1;
        for (int offset = 0, size; offset < data.Length; offset += size)
        {
            size = Math.Min(4088, data.Length - offset);
            byte last = (byte)(offset + size == data.Length ? 1 : 0);
            // The header holds reply type 0x04, end-of-message status on the final packet only,
            // the big-endian length, the same fixed SPID for every session, and a packet number
            // counting from 1. SQL Server puts each session's own SPID in that field.
            stream.Write([0x04, last, (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0x33, id++, 0]);
            stream.Write(data, offset, size);
        }
    }
}
