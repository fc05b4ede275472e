// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// reads what a TDS client sends - packets, the LOGIN7 record, SQL batches, RPC parameters and
// transaction manager requests.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One client request, put together from its packets.</summary>
    public class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
    }

    public class TdsReader
    {
        private readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0)
        {
            this.data = data;
            Pos = pos;
        }

        public bool AtEnd => Pos >= data.Length;

        /// <summary>Reads packets up to the one flagged end-of-message; null when the client has gone.</summary>
        public static TdsMessage ReadMessage(NetworkStream stream)
        {
            var payload = new MemoryStream();
            var header = new byte[8];
            TdsMessage msg = null;
            while (true)
            {
                if (!ReadExactly(stream, header, 8))
                    return null;
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(stream, body, body.Length))
                    return null;
                if (msg == null)
                    msg = new TdsMessage { Type = header[0], Status = header[1] };
                payload.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    break;
            }
            msg.Data = payload.ToArray();
            return msg;
        }

        private static bool ReadExactly(NetworkStream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        public byte Byte() => data[Pos++];

        public int UShort()
        {
            int v = BitConverter.ToUInt16(data, Pos);
            Pos += 2;
            return v;
        }

        public int Int()
        {
            int v = BitConverter.ToInt32(data, Pos);
            Pos += 4;
            return v;
        }

        public long Long()
        {
            long v = BitConverter.ToInt64(data, Pos);
            Pos += 8;
            return v;
        }

        public byte[] Bytes(int count)
        {
            var b = new byte[count];
            Buffer.BlockCopy(data, Pos, b, 0, count);
            Pos += count;
            return b;
        }

        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        public string BVarChar() => Unicode(Byte());

        /// <summary>Skips ALL_HEADERS (TDS 7.2+) and returns the transaction descriptor found there.</summary>
        public long AllHeaders()
        {
            int start = Pos;
            int total = Int();
            long descriptor = 0;
            while (Pos < start + total)
            {
                int headerStart = Pos;
                int length = Int();
                int type = UShort();
                // Only the transaction descriptor header (type 2) is kept; query notification
                // (type 1) and trace activity (type 3) headers are stepped over unread, whereas
                // SQL Server acts on them.
                if (type == 2)
                    descriptor = Long();
                Pos = headerStart + length;
            }
            Pos = start + total;
            return descriptor;
        }

        public string RestAsUnicode() => Encoding.Unicode.GetString(data, Pos, data.Length - Pos);

        /// <summary>Reads the LOGIN7 record: user, decoded password, database, packet size and whether SSPI is asked for.</summary>
        public static void ReadLogin(byte[] d, out string user, out string password, out string database, out int packetSize, out bool sspi)
        {
            string Field(int at)
            {
                int offset = BitConverter.ToUInt16(d, at);
                int length = BitConverter.ToUInt16(d, at + 2);
                return Encoding.Unicode.GetString(d, offset, length * 2);
            }
            packetSize = BitConverter.ToInt32(d, 8);
            user = Field(40);
            int pwOffset = BitConverter.ToUInt16(d, 44);
            int pwLength = BitConverter.ToUInt16(d, 46) * 2;
            var pw = new byte[pwLength];
            for (int i = 0; i < pwLength; i++)
            {
                int b = d[pwOffset + i] ^ 0xA5;
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            password = Encoding.Unicode.GetString(pw);
            database = Field(68);
            // The SSPI field is only checked for a non-zero length and its bytes are never read,
            // while SQL Server would go on to an integrated-security handshake with them.
            sspi = BitConverter.ToUInt16(d, 80) > 0;
        }

        /// <summary>Reads a TYPE_INFO followed by its value and returns the value as a CLR object (null for NULL).</summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x1F: return null;                                   // NULL
                case 0x30: return Byte();                                 // tinyint
                case 0x34: { short v = BitConverter.ToInt16(data, Pos); Pos += 2; return v; }
                case 0x38: return Int();
                case 0x7F: return Long();
                case 0x32: return Byte() != 0;                            // bit
                case 0x3B: { float v = BitConverter.ToSingle(data, Pos); Pos += 4; return (double)v; }
                case 0x3E: { double v = BitConverter.ToDouble(data, Pos); Pos += 8; return v; }
                case 0x3D: return DateTimeValue(8);
                case 0x3A: return DateTimeValue(4);
                case 0x3C: return MoneyValue(8);
                case 0x7A: return MoneyValue(4);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        Byte(); // max length
                        int len = Byte();
                        if (len == 0) return null;
                        switch (type)
                        {
                            case 0x26:
                                return len == 1 ? Byte() : len == 2 ? (object)(short)UShort() : len == 4 ? Int() : (object)Long();
                            case 0x68: return Byte() != 0;
                            case 0x6D:
                                if (len == 4) { float f = BitConverter.ToSingle(data, Pos); Pos += 4; return (double)f; }
                                { double v = BitConverter.ToDouble(data, Pos); Pos += 8; return v; }
                            case 0x6F: return DateTimeValue(len);
                            case 0x6E: return MoneyValue(len);
                            default: return new Guid(Bytes(16));
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        bool positive = Byte() == 1;
                        byte[] mag = Bytes(len - 1);
                        var digits = System.Numerics.BigInteger.Zero;
                        for (int i = mag.Length - 1; i >= 0; i--)
                            digits = digits * 256 + mag[i];
                        decimal v = (decimal)digits / (decimal)Math.Pow(10, scale);
                        return positive ? v : -v;
                    }
                case 0x28:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        return new DateTime(1, 1, 1).AddDays(Days3());
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long units = 0;
                        for (int i = 0; i < timeLen; i++)
                            units |= (long)Byte() << (8 * i);
                        var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                        if (type == 0x29) return DateTime.MinValue.Add(time);
                        var value = new DateTime(1, 1, 1).AddDays(Days3()).Add(time);
                        if (type == 0x2B)
                        {
                            int offsetMinutes = (short)UShort();
                            value = value.AddMinutes(offsetMinutes); // stored as UTC; keep local wall time
                        }
                        return value;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        int max = UShort();
                        Bytes(5); // collation
                        byte[] raw = max == 0xFFFF ? Plp() : ShortLen();
                        if (raw == null) return null;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                    }
                case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        return max == 0xFFFF ? Plp() : ShortLen();
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        Int(); // max length
                        if (type != 0x22) Bytes(5);
                        int len = Int();
                        if (len == -1) return null;
                        byte[] raw = Bytes(len);
                        if (type == 0x22) return raw;
                        return type == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                    }
                default:
                    // Types with no case above, such as xml, sql_variant, user-defined types and
                    // table-valued parameters, end the read with this exception, whereas SQL
                    // Server accepts them as RPC parameters.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported");
            }
        }

        private int Days3()
        {
            int days = data[Pos] | (data[Pos + 1] << 8) | (data[Pos + 2] << 16);
            Pos += 3;
            return days;
        }

        private DateTime DateTimeValue(int len)
        {
            var baseDate = new DateTime(1900, 1, 1);
            if (len == 4)
            {
                int days = UShort();
                int minutes = UShort();
                return baseDate.AddDays(days).AddMinutes(minutes);
            }
            int d = Int();
            uint ticks = (uint)Int();
            return baseDate.AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
        }

        private decimal MoneyValue(int len)
        {
            if (len == 4)
                return Int() / 10000m;
            long hi = (uint)Int();
            long lo = (uint)Int();
            return ((hi << 32) | lo) / 10000m;
        }

        private byte[] ShortLen()
        {
            int len = UShort();
            return len == 0xFFFF ? null : Bytes(len);
        }

        private byte[] Plp()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue)
                return null;
            var result = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0)
                    break;
                result.Write(data, Pos, chunk);
                Pos += chunk;
            }
            return result.ToArray();
        }
    }
}
