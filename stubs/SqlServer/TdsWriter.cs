// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// builds the server's side of the TDS 7.4 protocol - response tokens and the packets that carry
// them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The SQL Server types the stand-in reports for result columns.</summary>
    public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Float, DateTime, NVarChar, VarBinary, UniqueIdentifier }

    public class ResultColumn
    {
        public string Name;
        public SqlType Type;
        /// <summary>Strings over 4000 characters / binaries over 8000 bytes go as MAX (PLP) columns.</summary>
        public bool Max;
    }

    public class TdsWriter
    {
        public const byte DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;
        public const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;

        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter w;

        public TdsWriter()
        {
            w = new BinaryWriter(buffer, Encoding.Unicode);
        }

        public bool IsEmpty => buffer.Length == 0;

        public void Byte(byte b) => w.Write(b);
        public void UShort(int v) => w.Write((ushort)v);
        public void Int(int v) => w.Write(v);
        public void Long(long v) => w.Write(v);
        public void Bytes(byte[] b) => w.Write(b);

        public void BVarChar(string s)
        {
            s = s ?? "";
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        public void UsVarChar(string s)
        {
            s = s ?? "";
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token whose body starts with its own USHORT length.</summary>
        private void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] data = inner.ToArray();
            w.Write(token);
            w.Write((ushort)data.Length);
            w.Write(data);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Sized(0xE3, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
            Sized(0xE3, t =>
            {
                t.Byte(type);
                t.Byte((byte)newValue.Length); t.Bytes(newValue);
                t.Byte((byte)oldValue.Length); t.Bytes(oldValue);
            });

        public void LoginAck(string progName) =>
            Sized(0xAD, t =>
            {
                t.Byte(1);                                  // SQL interface
                t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                t.BVarChar(progName);
                // Every login reports this one version; SQL Server reports its own build.
                t.Bytes(new byte[] { 16, 0, 0x10, 0x00 });  // version 16.0.4096
            });

        public void Message(bool error, int number, byte state, byte cls, string text, string server) =>
            Sized(error ? (byte)0xAA : (byte)0xAB, t =>
            {
                t.Int(number); t.Byte(state); t.Byte(cls);
                // The line number is always 1 and the procedure name empty; SQL Server fills in
                // where the message arose.
                t.UsVarChar(text); t.BVarChar(server); t.BVarChar(""); t.Int(1);
            });

        public void Done(byte token, int status, int curCmd, long rowCount)
        {
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)curCmd);
            w.Write(rowCount);
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        public void ColMetadata(IList<ResultColumn> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                w.Write(0);              // user type
                // Every column is reported as nullable; SQL Server reports each column's own
                // nullability.
                w.Write((ushort)0x0009); // nullable, updatable unknown
                switch (c.Type)
                {
                    case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case SqlType.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                    case SqlType.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                    case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlType.UniqueIdentifier: w.Write((byte)0x24); w.Write((byte)16); break;
                    case SqlType.NVarChar:
                        // Non-MAX strings always declare 8000 bytes and this one collation; SQL
                        // Server sends each column's declared length and collation, e.g. 100 bytes
                        // for nvarchar(50).
                        w.Write((byte)0xE7); w.Write((ushort)(c.Max ? 0xFFFF : 8000)); w.Write(Collation); break;
                    case SqlType.VarBinary:
                        w.Write((byte)0xA5); w.Write((ushort)(c.Max ? 0xFFFF : 8000)); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(IList<ResultColumn> columns, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++)
                Value(columns[i], values[i]);
        }

        private void Value(ResultColumn c, object v)
        {
            if (v == null)
            {
                if (c.Type == SqlType.NVarChar || c.Type == SqlType.VarBinary)
                {
                    if (c.Max) w.Write(ulong.MaxValue); else w.Write((ushort)0xFFFF);
                }
                else w.Write((byte)0);
                return;
            }
            switch (c.Type)
            {
                case SqlType.Int: w.Write((byte)4); w.Write((int)v); break;
                case SqlType.BigInt: w.Write((byte)8); w.Write((long)v); break;
                case SqlType.SmallInt: w.Write((byte)2); w.Write((short)v); break;
                case SqlType.TinyInt: w.Write((byte)1); w.Write((byte)v); break;
                case SqlType.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                case SqlType.Float: w.Write((byte)8); w.Write((double)v); break;
                case SqlType.UniqueIdentifier: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
                case SqlType.DateTime:
                    {
                        var d = (DateTime)v;
                        w.Write((byte)8);
                        w.Write((int)(d.Date - BaseDate).TotalDays);
                        w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 300 / 1000));
                        break;
                    }
                case SqlType.NVarChar: Variable(c.Max, Encoding.Unicode.GetBytes((string)v)); break;
                case SqlType.VarBinary: Variable(c.Max, (byte[])v); break;
            }
        }

        private void Variable(bool max, byte[] data)
        {
            if (!max)
            {
                w.Write((ushort)data.Length);
                w.Write(data);
                return;
            }
            w.Write((ulong)data.Length);
            if (data.Length > 0)
            {
                w.Write(data.Length);
                w.Write(data);
            }
            w.Write(0);
        }

        public byte[] ToArray()
        {
            w.Flush();
            return buffer.ToArray();
        }

        /// <summary>Sends a whole message, split into packets of the negotiated size.</summary>
        public static void Send(NetworkStream stream, byte type, byte[] payload, int packetSize)
        {
            int chunk = packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int len = Math.Min(chunk, payload.Length - offset);
                bool last = offset + len >= payload.Length;
                var packet = new byte[len + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                // Every packet carries the same session id; SQL Server gives each connection its
                // own.
                packet[4] = 0; packet[5] = 0x33; // SPID 51
                packet[6] = packetId++;
                Buffer.BlockCopy(payload, offset, packet, 8, len);
                stream.Write(packet, 0, packet.Length);
                offset += len;
            } while (offset < payload.Length);
            stream.Flush();
        }
    }
}
