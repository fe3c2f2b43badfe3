// Stand-in for SQL Server: turns the few T-SQL forms the project sends into SQLite SQL, and SQLite errors into SQL Server errors.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    internal static class SqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex LiteralMark = new Regex("\u0001(\\d+)\u0002");
        private static readonly Regex UnicodePrefix = new Regex("\\bN(?=\u0001)", Options);
        private static readonly Regex DboPrefix = new Regex(@"(?:\[dbo\]|\bdbo)\s*\.\s*", Options);
        private static readonly Regex IsNull = new Regex(@"\bISNULL\s*\(", Options);
        private static readonly Regex GetDate = new Regex(@"\bGETDATE\s*\(\s*\)", Options);
        /// <summary>
        /// Only a literal number after TOP is rewritten; TOP with a variable or expression, PERCENT
        /// or WITH TIES, all accepted by SQL Server, passes through untranslated.
        /// </summary>
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", Options);
        private static readonly Regex CreateTable = new Regex(@"^\s*(?:CREATE\s+TABLE|ALTER\s+TABLE\s+\S+\s+ADD)\b", Options);
        private static readonly Regex MaxLength = new Regex(@"\(\s*max\s*\)", Options);
        private static readonly Regex Collate = new Regex(@"\s+COLLATE\s+\w+", Options);
        private static readonly Regex TextType = new Regex(
            @"(?<=[\w\]""]\s+)(?:uniqueidentifier|nvarchar|varchar|nchar|char|ntext|text|sysname)\b(?:\s*\(\s*-?\d+\s*\))?", Options);
        private static readonly Regex DatabaseList = new Regex(
            @"^\s*SELECT\s+\[?name\]?\s+FROM\s+(?:\[?master\]?\s*\.\s*)?\[?sys\]?\s*\.\s*\[?databases\]?\s*;?\s*$", Options);
        private static readonly Regex TransactionText = new Regex(
            @"^\s*(BEGIN|COMMIT|ROLLBACK)(?:\s+(?:TRAN|TRANSACTION|WORK))?\s*;?\s*$", Options);
        private static readonly Regex FirstWord = new Regex(@"^\s*(\w+)", Options);

        /// <summary>
        /// SELECT TOP n -> LIMIT n, ISNULL( -> IFNULL(, GETDATE() -> datetime('now','localtime'), [dbo].x / dbo.x -> x,
        /// N'..' -> '..'; in CREATE TABLE: (max) -> (-1) and text/uniqueidentifier columns COLLATE NOCASE.
        /// </summary>
        public static string Translate(string sql)
        {
            var literals = new List<string>();
            string masked = Mask(sql, literals);
            masked = UnicodePrefix.Replace(masked, "");
            masked = DboPrefix.Replace(masked, "");
            masked = IsNull.Replace(masked, "IFNULL(");
            // datetime('now','localtime') gives text in whole seconds, whereas GETDATE() in SQL
            // Server returns a datetime with fractions of a second.
            masked = GetDate.Replace(masked, "datetime('now','localtime')");
            string[] statements = masked.Split(';');
            for (int i = 0; i < statements.Length; i++)
            {
                statements[i] = TranslateStatement(statements[i]);
            }
            return LiteralMark.Replace(string.Join(";", statements), m => literals[int.Parse(m.Groups[1].Value)]);
        }

        public static bool IsDatabaseList(string sql)
        {
            return DatabaseList.IsMatch(sql);
        }

        /// <summary>"BEGIN", "COMMIT" or "ROLLBACK" when the batch is only BEGIN TRAN / COMMIT / ROLLBACK, else null.</summary>
        public static string TransactionCommand(string sql)
        {
            Match match = TransactionText.Match(StripComments(sql));
            return match.Success ? match.Groups[1].Value.ToUpperInvariant() : null;
        }

        /// <summary>The TDS CurCmd code of a statement (for DONE tokens), 0 when it has no row count.</summary>
        public static int CommandCode(string sql)
        {
            switch (FirstWord.Match(StripComments(sql)).Groups[1].Value.ToUpperInvariant())
            {
                case "SELECT":
                case "WITH":
                    return 0xC1;
                case "INSERT":
                    return 0xC3;
                case "DELETE":
                    return 0xC4;
                case "UPDATE":
                    return 0xC5;
                default:
                    return 0;
            }
        }

        /// <summary>SQL Server error number and message for an exception raised while running a statement.</summary>
        public static SqlError ToSqlError(Exception e)
        {
            if (e is SqlError error)
            {
                return error;
            }
            string message = e is SqliteException sqlite ? SqliteMessage(sqlite) : e.Message;
            Match match;
            if ((match = Regex.Match(message, @"no such table: (?:\w+\.)?(\S+)")).Success)
            {
                return new SqlError(208, "Invalid object name '" + match.Groups[1].Value + "'.");
            }
            if ((match = Regex.Match(message, @"no such column: (\S+)")).Success)
            {
                return new SqlError(207, "Invalid column name '" + match.Groups[1].Value + "'.");
            }
            if ((match = Regex.Match(message, "near \"(.*)\": syntax error")).Success)
            {
                return new SqlError(102, "Incorrect syntax near '" + match.Groups[1].Value + "'.");
            }
            if (message.Contains("syntax error") || message.Contains("incomplete input"))
            {
                return new SqlError(102, "Incorrect syntax: " + message);
            }
            if ((match = Regex.Match(message, @"Must add values for the following parameters: (\S+)")).Success)
            {
                return new SqlError(137, "Must declare the scalar variable \"" + match.Groups[1].Value.TrimEnd(',', '.') + "\".", 15);
            }
            if (message.Contains("UNIQUE constraint failed"))
            {
                // The message carries the SQLite text rather than SQL Server's, which names the
                // constraint, the table and the duplicate key value.
                return new SqlError(2627, "Violation of UNIQUE KEY constraint: " + message, 14);
            }
            if ((match = Regex.Match(message, @"table (\S+) already exists")).Success)
            {
                return new SqlError(2714, "There is already an object named '" + match.Groups[1].Value + "' in the database.");
            }
            return new SqlError(50000, message);
        }

        private static string SqliteMessage(SqliteException e)
        {
            // "SQLite Error 1: 'no such table: x'." -> "no such table: x"
            Match match = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
            return match.Success ? match.Groups[1].Value : e.Message;
        }

        private static string TranslateStatement(string statement)
        {
            Match top = Top.Match(statement);
            if (top.Success)
            {
                string count = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                statement = top.Groups[1].Value + statement.Substring(top.Length).TrimEnd() + " LIMIT " + count;
            }
            if (CreateTable.IsMatch(statement))
            {
                statement = MaxLength.Replace(statement, "(-1)");
                statement = Collate.Replace(statement, "");
                // SQLite's NOCASE folds only ASCII letters, so comparisons of other letters stay
                // case-sensitive, unlike SQL Server's case-insensitive collations.
                statement = TextType.Replace(statement, m => m.Value + " COLLATE NOCASE");
            }
            return statement;
        }

        /// <summary>Replaces string literals by \u0001index\u0002 (so rewriting never touches them) and drops comments.</summary>
        private static string Mask(string sql, List<string> literals)
        {
            var result = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && !(sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\'')))
                    {
                        end += sql[end] == '\'' ? 2 : 1;
                    }
                    end = Math.Min(end, sql.Length - 1);
                    result.Append('\u0001').Append(literals.Count).Append('\u0002');
                    literals.Add(sql.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n')
                    {
                        i++;
                    }
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    result.Append(' ');
                }
                else
                {
                    result.Append(c);
                    i++;
                }
            }
            return result.ToString();
        }

        private static string StripComments(string sql)
        {
            var literals = new List<string>();
            string masked = Mask(sql, literals);
            return LiteralMark.Replace(masked, m => literals[int.Parse(m.Groups[1].Value)]);
        }
    }
}
