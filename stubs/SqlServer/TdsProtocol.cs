// Stand-in for SQL Server: reading TDS request data (RPC parameter values) and writing TDS response tokens.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStub
{
    /// <summary>An error sent to the client as a TDS ERROR token with a SQL Server error number.</summary>
    internal sealed class SqlError : Exception
    {
        public SqlError(int number, string message, byte severity = 16)
            : base(message)
        {
            Number = number;
            Severity = severity;
        }

        public int Number { get; }

        public byte Severity { get; }
    }

    /// <summary>Reads the payload of one client message (little-endian, as TDS sends it).</summary>
    internal sealed class TdsReader
    {
        private readonly byte[] data;

        public TdsReader(byte[] data)
        {
            this.data = data;
        }

        public int Position { get; set; }

        public int Remaining => data.Length - Position;

        public byte Byte()
        {
            return data[Position++];
        }

        public int UShort()
        {
            int value = data[Position] | data[Position + 1] << 8;
            Position += 2;
            return value;
        }

        public int Int()
        {
            int value = BitConverter.ToInt32(data, Position);
            Position += 4;
            return value;
        }

        public long Long()
        {
            long value = BitConverter.ToInt64(data, Position);
            Position += 8;
            return value;
        }

        public byte[] Bytes(int count)
        {
            var bytes = new byte[count];
            Buffer.BlockCopy(data, Position, bytes, 0, count);
            Position += count;
            return bytes;
        }

        public string Unicode(int chars)
        {
            return Encoding.Unicode.GetString(Bytes(chars * 2));
        }

        public string BVarChar()
        {
            return Unicode(Byte());
        }

        public string UnicodeRest()
        {
            return Unicode(Remaining / 2);
        }

        /// <summary>Skips the ALL_HEADERS block (transaction descriptor etc.) that TDS 7.2+ puts before batches, RPCs and TM requests.</summary>
        public void SkipAllHeaders()
        {
            if (Remaining >= 4)
            {
                int total = BitConverter.ToInt32(data, Position);
                if (total >= 4 && total <= Remaining)
                {
                    Position += total;
                }
            }
        }

        /// <summary>Reads TYPE_INFO and value of an RPC parameter, as a value SQLite can bind (null for NULL).</summary>
        public object ParameterValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x1F: // NULLTYPE
                    return null;
                case 0x30: // INT1
                case 0x32: // BIT
                    return (long)Byte();
                case 0x34: // INT2
                    return (long)(short)UShort();
                case 0x38: // INT4
                    return (long)Int();
                case 0x7F: // INT8
                    return Long();
                case 0x3B: // FLT4
                    return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: // FLT8
                    return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: // DATETIME
                case 0x3A: // DATETIM4
                case 0x3C: // MONEY
                case 0x7A: // MONEY4
                    return FixedValue(type, type == 0x3D || type == 0x3C ? 8 : 4);
                case 0x24: // GUIDTYPE
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6E: // MONEYN
                case 0x6F: // DATETIMN
                {
                    Byte();
                    int length = Byte();
                    return length == 0 ? null : FixedValue(type, length);
                }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                {
                    Byte();
                    Byte();
                    int scale = Byte();
                    int length = Byte();
                    if (length == 0)
                    {
                        return null;
                    }
                    bool positive = Byte() == 1;
                    // DECIMAL and NUMERIC values become a double here rather than an exact decimal
                    // as in SQL Server, so a value with more significant digits than a double
                    // holds comes out rounded.
                    double magnitude = (double)new BigInteger(Bytes(length - 1), isUnsigned: true) / Math.Pow(10, scale);
                    return positive ? magnitude : -magnitude;
                }
                case 0x28: // DATEN
                {
                    int length = Byte();
                    return length == 0 ? null : FormatDate(DateTime.MinValue.AddDays(UInt(3)), false);
                }
                case 0x29: // TIMEN
                case 0x2A: // DATETIME2N
                case 0x2B: // DATETIMEOFFSETN
                {
                    int scale = Byte();
                    int length = Byte();
                    if (length == 0)
                    {
                        return null;
                    }
                    int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var time = TimeSpan.FromTicks(UInt(timeLength) * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29)
                    {
                        return time.ToString("c", CultureInfo.InvariantCulture);
                    }
                    DateTime value = DateTime.MinValue.AddDays(UInt(3)).Add(time);
                    if (type == 0x2B)
                    {
                        int offset = (short)UShort();
                        return new DateTimeOffset(value.AddMinutes(offset), TimeSpan.FromMinutes(offset))
                            .ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);
                    }
                    return FormatDate(value, true);
                }
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                {
                    int maxLength = UShort();
                    if (type != 0xA5 && type != 0xAD)
                    {
                        Bytes(5);
                    }
                    byte[] bytes;
                    if (maxLength == 0xFFFF)
                    {
                        bytes = Plp();
                    }
                    else
                    {
                        int length = UShort();
                        bytes = length == 0xFFFF ? null : Bytes(length);
                    }
                    return Decode(type, bytes);
                }
                case 0x63: // NTEXT
                case 0x23: // TEXT
                case 0x22: // IMAGE
                {
                    Int();
                    if (type != 0x22)
                    {
                        Bytes(5);
                    }
                    int length = Int();
                    return Decode(type, length == -1 ? null : Bytes(length));
                }
                default:
                    // Parameter types not handled above, such as SQL_VARIANT, XML or table-valued
                    // parameters, give error 50000 here, while SQL Server accepts them in an RPC.
                    throw new SqlError(50000, "Parameter type 0x" + type.ToString("X2") + " is not supported by the SQL Server stand-in.");
            }
        }

        private object FixedValue(byte type, int length)
        {
            switch (type)
            {
                case 0x24:
                    return new Guid(Bytes(16)).ToString("D");
                case 0x26:
                    return length == 1 ? Byte() : length == 2 ? (short)UShort() : length == 4 ? (long)Int() : Long();
                case 0x68:
                    return (long)Byte();
                case 0x6D:
                    return length == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                case 0x3C:
                case 0x7A:
                case 0x6E:
                    return length == 4 ? Int() / 10000.0 : ((long)Int() << 32 | (uint)Int()) / 10000.0;
                default: // DATETIME, DATETIM4, DATETIMN
                    if (length == 4)
                    {
                        int days = UShort();
                        return FormatDate(new DateTime(1900, 1, 1).AddDays(days).AddMinutes(UShort()), false);
                    }
                    int day = Int();
                    uint ticks = (uint)Int();
                    return FormatDate(new DateTime(1900, 1, 1).AddDays(day).AddMilliseconds(Math.Round(ticks * 10 / 3.0)), true);
            }
        }

        private long UInt(int byteCount)
        {
            long value = 0;
            for (int i = 0; i < byteCount; i++)
            {
                value |= (long)Byte() << (8 * i);
            }
            return value;
        }

        private byte[] Plp()
        {
            long total = Long();
            if (total == -1)
            {
                return null;
            }
            var buffer = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0)
                {
                    return buffer.ToArray();
                }
                buffer.Write(Bytes(chunk), 0, chunk);
            }
        }

        private static object Decode(byte type, byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            switch (type)
            {
                case 0xE7:
                case 0xEF:
                case 0x63:
                    return Encoding.Unicode.GetString(bytes);
                case 0xA7:
                case 0xAF:
                case 0x23:
                    return Encoding.Latin1.GetString(bytes);
                default:
                    return bytes;
            }
        }

        private static string FormatDate(DateTime value, bool withTime)
        {
            return value.ToString(withTime ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Builds the token stream of one server response (little-endian, strings UTF-16LE).</summary>
    internal sealed class TdsWriter
    {
        public const byte Done = 0xFD;
        public const byte DoneProc = 0xFE;
        public const byte DoneInProc = 0xFF;
        public const int DoneMore = 0x01;
        public const int DoneError = 0x02;
        public const int DoneCount = 0x10;
        public const int DoneAttention = 0x20;

        /// <summary>SQL_Latin1_General_CP1_CI_AS, the default collation of a SQL Server install.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly MemoryStream buffer = new MemoryStream();

        public int Length => (int)buffer.Length;

        public byte[] ToArray()
        {
            return buffer.ToArray();
        }

        public void Byte(int value)
        {
            buffer.WriteByte((byte)value);
        }

        public void UShort(int value)
        {
            Byte(value);
            Byte(value >> 8);
        }

        public void Int(int value)
        {
            Bytes(BitConverter.GetBytes(value));
        }

        public void Long(long value)
        {
            Bytes(BitConverter.GetBytes(value));
        }

        public void Bytes(byte[] bytes)
        {
            buffer.Write(bytes, 0, bytes.Length);
        }

        public void BVarChar(string value)
        {
            Byte(value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void UsVarChar(string value)
        {
            UShort(value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void DoneToken(byte token, int status, int command, long rowCount)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            Long(rowCount);
        }

        public void Error(int number, byte severity, string message)
        {
            var body = new TdsWriter();
            body.Int(number);
            body.Byte(1);
            body.Byte(severity);
            body.UsVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
            // The server name is always "SqlServerStub", the procedure name always empty, the line
            // number always 1 and the state byte always 1 here. SQL Server sends its own server
            // name, the procedure that raised the error, the line within the batch and the real
            // state of the error.
            body.BVarChar("SqlServerStub");
            body.BVarChar("");
            body.Int(1);
            Token(0xAA, body);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            var body = new TdsWriter();
            body.Byte(type);
            body.BVarChar(newValue);
            body.BVarChar(oldValue);
            Token(0xE3, body);
        }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            var body = new TdsWriter();
            body.Byte(type);
            body.Byte(newValue.Length);
            body.Bytes(newValue);
            body.Byte(oldValue.Length);
            body.Bytes(oldValue);
            Token(0xE3, body);
        }

        /// <summary>LOGINACK: TDS 7.4 (SQL Server 2012 and later), server version 15.0.2000.</summary>
        public void LoginAck()
        {
            var body = new TdsWriter();
            body.Byte(1);
            body.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            body.BVarChar("Microsoft SQL Server");
            body.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            Token(0xAD, body);
        }

        public void ReturnStatus(int value)
        {
            Byte(0x79);
            Int(value);
        }

        private void Token(byte token, TdsWriter body)
        {
            Byte(token);
            UShort(body.Length);
            Bytes(body.ToArray());
        }
    }
}
