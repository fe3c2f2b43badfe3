// Stand-in for SQL Server: result sets typed as SQL Server columns, written as TDS COLMETADATA and ROW tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    internal enum SqlType
    {
        UniqueIdentifier,
        Int,
        BigInt,
        Bit,
        Float,
        DateTime,
        NVarChar,
        VarBinary,
    }

    internal sealed class ResultColumn
    {
        public string Name;
        public SqlType? Type;  // null until known: a computed column gets the type of its values
        public int Length = -1; // nvarchar characters or varbinary bytes; -1 for (max)
    }

    internal sealed class ResultSet
    {
        private const int MaxNVarChar = 4000;
        private const int MaxVarBinary = 8000;
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        public List<ResultColumn> Columns { get; } = new List<ResultColumn>();

        public List<object[]> Rows { get; } = new List<object[]>();

        /// <summary>One nvarchar column holding the given strings.</summary>
        public static ResultSet FromStrings(string name, IEnumerable<string> values)
        {
            var result = new ResultSet();
            result.Columns.Add(new ResultColumn { Name = name, Type = SqlType.NVarChar, Length = 128 });
            result.Rows.AddRange(values.Select(v => new object[] { v }));
            return result;
        }

        /// <summary>
        /// Reads the current result of the reader. A column taken from a table gets the SQL Server type it was declared with
        /// (kept as the SQLite declared type); a computed one gets int/bigint, float, nvarchar or varbinary from its values.
        /// </summary>
        public static ResultSet Read(SqliteDataReader reader, SqliteConnection connection, SqliteTransaction transaction)
        {
            var result = new ResultSet();
            DataTable schema = reader.GetSchemaTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var column = new ResultColumn { Name = reader.GetName(i) };
                string table = schema.Rows[i]["BaseTableName"] as string;
                string name = schema.Rows[i]["BaseColumnName"] as string;
                if (!string.IsNullOrEmpty(table) && !string.IsNullOrEmpty(name))
                {
                    SetDeclaredType(column, DeclaredType(connection, transaction, table, name));
                }
                result.Columns.Add(column);
            }
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                result.Rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
            }
            for (int i = 0; i < result.Columns.Count; i++)
            {
                result.ConvertColumn(i);
            }
            return result;
        }

        public void Write(TdsWriter w)
        {
            w.Byte(0x81);
            w.UShort(Columns.Count);
            foreach (ResultColumn column in Columns)
            {
                w.Int(0);      // user type
                w.UShort(0x0001); // nullable
                switch (column.Type)
                {
                    case SqlType.UniqueIdentifier:
                        w.Byte(0x24);
                        w.Byte(16);
                        break;
                    case SqlType.Int:
                        w.Byte(0x26);
                        w.Byte(4);
                        break;
                    case SqlType.BigInt:
                        w.Byte(0x26);
                        w.Byte(8);
                        break;
                    case SqlType.Bit:
                        w.Byte(0x68);
                        w.Byte(1);
                        break;
                    case SqlType.Float:
                        w.Byte(0x6D);
                        w.Byte(8);
                        break;
                    case SqlType.DateTime:
                        w.Byte(0x6F);
                        w.Byte(8);
                        break;
                    case SqlType.NVarChar:
                        w.Byte(0xE7);
                        w.UShort(column.Length < 0 ? 0xFFFF : column.Length * 2);
                        w.Bytes(TdsWriter.Collation);
                        break;
                    default:
                        w.Byte(0xA5);
                        w.UShort(column.Length < 0 ? 0xFFFF : column.Length);
                        break;
                }
                w.BVarChar(column.Name.Length > 128 ? column.Name.Substring(0, 128) : column.Name);
            }
            foreach (object[] row in Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < Columns.Count; i++)
                {
                    WriteValue(w, Columns[i], row[i]);
                }
            }
        }

        private static void WriteValue(TdsWriter w, ResultColumn column, object value)
        {
            if (column.Type == SqlType.NVarChar || column.Type == SqlType.VarBinary)
            {
                byte[] bytes = value == null ? null : value as byte[] ?? Encoding.Unicode.GetBytes((string)value);
                if (column.Length >= 0)
                {
                    w.UShort(bytes == null ? 0xFFFF : bytes.Length);
                }
                else
                {
                    // PLP: total length, one chunk, terminator
                    w.Long(bytes == null ? -1 : bytes.Length);
                    if (bytes != null && bytes.Length > 0)
                    {
                        w.Int(bytes.Length);
                    }
                    if (bytes != null)
                    {
                        w.Bytes(bytes);
                        w.Int(0);
                    }
                    return;
                }
                if (bytes != null)
                {
                    w.Bytes(bytes);
                }
                return;
            }
            if (value == null)
            {
                w.Byte(0);
                return;
            }
            switch (column.Type)
            {
                case SqlType.UniqueIdentifier:
                    w.Byte(16);
                    w.Bytes(((Guid)value).ToByteArray());
                    break;
                case SqlType.Int:
                    w.Byte(4);
                    w.Int((int)(long)value);
                    break;
                case SqlType.BigInt:
                    w.Byte(8);
                    w.Long((long)value);
                    break;
                case SqlType.Bit:
                    w.Byte(1);
                    w.Byte((bool)value ? 1 : 0);
                    break;
                case SqlType.Float:
                    w.Byte(8);
                    w.Bytes(BitConverter.GetBytes((double)value));
                    break;
                case SqlType.DateTime:
                    var date = (DateTime)value;
                    int days = (date.Date - BaseDate).Days;
                    long ticks = (long)Math.Round(date.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000)
                    {
                        days++;
                        ticks = 0;
                    }
                    w.Byte(8);
                    w.Int(days);
                    w.Int((int)ticks);
                    break;
            }
        }

        private static string DeclaredType(SqliteConnection connection, SqliteTransaction transaction, string table, string column)
        {
            using SqliteCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = "SELECT type FROM pragma_table_info($table) WHERE name = $column COLLATE NOCASE";
            command.Parameters.AddWithValue("$table", table);
            command.Parameters.AddWithValue("$column", column);
            return command.ExecuteScalar() as string ?? "";
        }

        private static void SetDeclaredType(ResultColumn column, string declared)
        {
            int open = declared.IndexOf('(');
            string name = (open < 0 ? declared : declared.Substring(0, open)).Trim().ToLowerInvariant();
            int length = -1;
            if (open >= 0 && int.TryParse(declared.Substring(open + 1).Split(',', ')')[0].Trim(), out int declaredLength))
            {
                length = declaredLength;
            }
            switch (name)
            {
                case "uniqueidentifier":
                    column.Type = SqlType.UniqueIdentifier;
                    break;
                case "int":
                // smallint and tinyint go out as 4-byte int, where SQL Server sends them as 2-byte
                // and 1-byte integers.
                case "smallint":
                case "tinyint":
                    column.Type = SqlType.Int;
                    break;
                case "bigint":
                    column.Type = SqlType.BigInt;
                    break;
                case "bit":
                    column.Type = SqlType.Bit;
                    break;
                case "float":
                // real, decimal, numeric, money and smallmoney all go out as 8-byte float, so
                // exact decimal values can lose precision, unlike SQL Server, which sends real as
                // a 4-byte float and the others in their own decimal and money formats.
                case "real":
                case "double":
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                    column.Type = SqlType.Float;
                    break;
                case "datetime":
                // datetime2, smalldatetime and date all go out as datetime with its 1/300-second
                // ticks, unlike SQL Server, which sends each of them in its own format.
                case "datetime2":
                case "smalldatetime":
                case "date":
                    column.Type = SqlType.DateTime;
                    break;
                case "nvarchar":
                // varchar, char and text go out as nvarchar, whereas SQL Server sends non-Unicode
                // columns as single-byte strings in the column's collation.
                case "varchar":
                case "nchar":
                case "char":
                case "ntext":
                case "text":
                case "sysname":
                    column.Type = SqlType.NVarChar;
                    column.Length = length > 0 && length <= MaxNVarChar ? length : -1;
                    break;
                case "varbinary":
                case "binary":
                case "image":
                case "blob":
                    column.Type = SqlType.VarBinary;
                    column.Length = length > 0 && length <= MaxVarBinary ? length : -1;
                    break;
            }
        }

        /// <summary>Turns the SQLite values of one column into the .NET values of its SQL Server type.</summary>
        private void ConvertColumn(int index)
        {
            ResultColumn column = Columns[index];
            bool computed = column.Type == null;
            if (computed)
            {
                var values = Rows.Select(r => r[index]).Where(v => v != null).ToList();
                // A computed column's type comes from the values in this result, not from the
                // expression as in SQL Server, so a column that is empty or all null becomes
                // nvarchar(4000).
                column.Type = values.Any(v => v is string) ? SqlType.NVarChar
                    : values.Any(v => v is byte[]) ? SqlType.VarBinary
                    : values.Any(v => v is double) ? SqlType.Float
                    : values.Any(v => v is long) ? SqlType.Int
                    : SqlType.NVarChar;
                column.Length = column.Type == SqlType.NVarChar ? MaxNVarChar : column.Type == SqlType.VarBinary ? MaxVarBinary : -1;
            }
            foreach (object[] row in Rows)
            {
                if (row[index] != null)
                {
                    row[index] = Convert(row[index], column);
                }
            }
            if (column.Type == SqlType.Int && Rows.Any(r => r[index] is long v && (v < int.MinValue || v > int.MaxValue)))
            {
                column.Type = SqlType.BigInt;
            }
            if (column.Type == SqlType.NVarChar || column.Type == SqlType.VarBinary)
            {
                int longest = Rows.Select(r => r[index] is string s ? s.Length : r[index] is byte[] b ? b.Length : 0).DefaultIfEmpty(0).Max();
                int limit = column.Type == SqlType.NVarChar ? MaxNVarChar : MaxVarBinary;
                // SQLite does not enforce declared lengths, so a stored value longer than the
                // declaration widens the column to 4000/8000 or (max), where SQL Server would
                // never return a value longer than the declared size.
                if (column.Length >= 0 && longest > column.Length)
                {
                    column.Length = longest <= limit ? limit : -1;
                }
            }
        }

        private static object Convert(object value, ResultColumn column)
        {
            string text = value as string;
            switch (column.Type)
            {
                case SqlType.UniqueIdentifier:
                    if (text != null && Guid.TryParse(text, out Guid guid))
                    {
                        return guid;
                    }
                    if (value is byte[] bytes && bytes.Length == 16)
                    {
                        return new Guid(bytes);
                    }
                    // The column and value appended here are not part of SQL Server's message
                    // text.
                    throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier. (column "
                        + column.Name + ", value " + Describe(value) + ")");
                case SqlType.Int:
                case SqlType.BigInt:
                    if (value is long)
                    {
                        return value;
                    }
                    if (value is double d)
                    {
                        return (long)Math.Truncate(d);
                    }
                    if (text != null && long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
                    {
                        return number;
                    }
                    throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + Describe(value) + "' to data type int.");
                case SqlType.Bit:
                    if (value is long || value is double)
                    {
                        return System.Convert.ToDouble(value) != 0;
                    }
                    switch (text?.Trim().ToLowerInvariant())
                    {
                        case "1":
                        case "true":
                            return true;
                        case "0":
                        case "false":
                            return false;
                    }
                    throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + Describe(value) + "' to data type bit.");
                case SqlType.Float:
                    if (value is long || value is double)
                    {
                        return System.Convert.ToDouble(value);
                    }
                    if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double real))
                    {
                        return real;
                    }
                    throw new SqlError(8114, "Error converting data type nvarchar to float. (value '" + Describe(value) + "')");
                case SqlType.DateTime:
                    if (text != null && DateTime.TryParse(text, CultureInfo.InvariantCulture,
                        DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.RoundtripKind, out DateTime date))
                    {
                        return date;
                    }
                    throw new SqlError(241, "Conversion failed when converting date and/or time from character string. (value '"
                        + Describe(value) + "')");
                case SqlType.NVarChar:
                    return value is byte[] raw ? "0x" + System.Convert.ToHexString(raw) : System.Convert.ToString(value, CultureInfo.InvariantCulture);
                default:
                    if (value is byte[])
                    {
                        return value;
                    }
                    if (text != null)
                    {
                        return Encoding.Unicode.GetBytes(text);
                    }
                    throw new SqlError(257, "Implicit conversion from data type " + value.GetType().Name + " to varbinary is not allowed.");
            }
        }

        private static string Describe(object value)
        {
            string text = value is byte[] bytes ? "0x" + System.Convert.ToHexString(bytes) : System.Convert.ToString(value, CultureInfo.InvariantCulture);
            return text.Length > 100 ? text.Substring(0, 100) + "..." : text;
        }
    }
}
