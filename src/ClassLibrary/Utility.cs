/*
 * Static helpers that read and write records of an accounting database, over two data paths:
 * ADO.NET SqlCommand on a SqlConnection, and MSQLCommand/MSQLRecSet on an MSQLConnection. Most
 * lookups build SQL text, run it, copy the last row read into a return value or model, and on
 * failure log the exception and fall back to a default such as 0, "", Guid.Empty or a fresh model.
 * The import flow layers these calls: GetDaldatraImport loads the ImportData row, GetCustAccInfo
 * adds the customer account's FinalAccID and ActivityID to it, and GetAccCustCode plus
 * GetDefCurrencyID or GetCurrency supply the code and currency that CreateCustAccMSQL writes.
 * CreateCustAccMSQL then inserts the account and a log row in one transaction. The rest covers
 * numbering, dates, string conversion, and listing SQL Server instances and databases.
 */
using ClassLibrary.GlobalModels;
using CommonDll;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Newtonsoft.Json;
using SallaIntegration.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using VertexIntClassLibrary;
namespace ClassLibrary
{
    /// <summary>
    /// Holds no per-call state apart from the two machine and user fields below, so every method
    /// depends only on its arguments and the connection it is given.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Read once when the class is first used; CreateCustAccMSQL writes it into the Computer
        /// column of each log row.
        /// </summary>
        public static string ComputerName = System.Environment.MachineName;
        /// <summary>
        /// Read once like ComputerName and written into the SysUser column of each log row by
        /// CreateCustAccMSQL.
        /// </summary>
        public static string userName = System.Environment.UserName;

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// O'Neil becomes O''Neil; null becomes "". The MSQL queries wrap user text in this, but
        /// table and column names they splice in are not passed through it.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Writes QRCode into the EFaturaNumber column of the daldatraBill row with the given ID,
        /// using parameters rather than spliced text.
        /// </summary>
        public static void UpdateEFaturaNumber(ILogger _logger,Guid billID,string QRCode, SqlConnection connection)
        {
            string myQuery = string.Empty;
            try
            {
                myQuery = "UPDATE daldatraBill SET EFaturaNumber = @QRCode  where ID = @ID";
                using (SqlCommand myCommand = new SqlCommand(myQuery, connection))
                {
                    // A null QRCode is stored as an empty string instead of DBNull.
                    myCommand.Parameters.AddWithValue("@QRCode", QRCode ?? "");
                    myCommand.Parameters.AddWithValue("@ID", billID);
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with the query text in front of the message, and the
                // caller is not told. An ID that matches no row also passes silently.
                _logger.LogError("UPDATE daldatraBill EFaturaNumber error :" + myQuery +  ex.Message);
            }
        }

        /// <summary>
        /// Returns the next free Number for Table, which is MAX(Number) + 1. An empty table gives
        /// ISNULL(...,0) + 1 = 1, and any failure logs and returns 0, so 0 means the lookup failed.
        /// </summary>
        public static int GetNumber(ILogger _logger, string Table, SqlConnection connection)
        {
            int Number = 0;
            try
            {
                // Table is spliced into the SQL unquoted, so it must be a plain table name.
                SqlCommand myCommand = new SqlCommand("SELECT ISNULL(MAX(Number),0) FROM " + Table, connection);

                // The scalar query runs once for this null check and again below for the value.
                // ISNULL makes it return a value whenever the table exists.
                if (myCommand.ExecuteScalar() != null)
                {
                    // The unboxing cast needs an int column. A bigint or float Number throws
                    // InvalidCastException, which is caught, so the result is 0.
                    Number = (int)myCommand.ExecuteScalar();
                    Number = Number + 1;
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("GetNumber " + ex.Message);
            }
            return Number;
        }


        /// <summary>
        /// Same as GetNumber but for a Number column read as double. Empty table gives 1.0, failure
        /// gives 0.
        /// </summary>
        public static double GetDoubleNumber(ILogger _logger, string Table, SqlConnection connection)
        {
            double Number = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT ISNULL(MAX(Number),0) FROM " + Table, connection);
                if (myCommand.ExecuteScalar() != null)
                {
                    // Unboxing to double succeeds only when the column is SQL float. Other numeric
                    // types throw here, are logged, and give 0.
                    Number = (double)myCommand.ExecuteScalar();
                    Number = Number + 1;
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("GetDoubleNumber " + ex.Message);
            }
            return Number;
        }

        /// <summary>
        /// Returns true when Table has a row with this ID. A query error is logged and also returns
        /// false, so false does not prove the row is absent.
        /// </summary>
        public static bool IsRowFound(ILogger _logger,Guid recID, string Table, SqlConnection connection  )
        {
            bool found = false;
            try
            {
                // The Guid is quoted as a string literal, and SQL Server converts it when
                // comparing it with a uniqueidentifier ID column.
                SqlCommand myCommand = new SqlCommand("SELECT TOP 1 ID FROM " + Table + " WHERE ID = '" + recID.ToString() + "'", connection);

                if (myCommand.ExecuteScalar() != null)
                {
                    found = true;
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("IsRowFound " + ex.Message);

            }
            return found;
        }


        /// <summary>
        /// Today's local date at midnight, with the time part cut off.
        /// </summary>
        public static DateTime GetCurrentDate()
        {
            return DateTime.Now.Date;


        }




        /// <summary>
        /// Finds a customer whose Name and Suffix match exactly, using parameters. Returns
        /// Guid.Empty when none matches or on error.
        /// </summary>
        public static Guid IsCustFound(ILogger _logger,string FirstName, string LastName, SqlConnection connection)
        {
            Guid CustID = Guid.Empty;
            try
            {
                using (SqlCommand myCommand = new SqlCommand("SELECT TOP 1 ID FROM daldatraCust WHERE Name = @FirstName  AND Suffix = @LastName", connection))
                {
                    myCommand.Parameters.AddWithValue("@FirstName", FirstName ?? "");
                    myCommand.Parameters.AddWithValue("@LastName", LastName ?? "");
                    using (SqlDataReader reader = myCommand.ExecuteReader())
                    {
                        // TOP 1 limits this loop to at most one row, so CustID is that row's ID.
                        while (reader.Read())
                        {
                            CustID = Guid.Parse(reader["ID"].ToString());
                        }
                    }
                }

                return CustID;

            }
            catch (Exception ex)
            {
                _logger.LogError("IsCustFound error:" + ex.Message);
                // Errors give the same Guid.Empty as "not found", so callers cannot tell the two
                // apart.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Builds the current local time as "yyyy-MM-dd HH:mm:ss" with a 24-hour clock and the
        /// invariant culture.
        /// </summary>
        public static string GetCurrentDateTime()
        {
            var now = DateTime.Now;
            var str = now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Splits the date from the time at the single space and joins them again with one
            // space below.
            string[] d = str.Split(' ');

            // The Replace calls remove AM/PM markers, Latin or Arabic, if any appear in the text.
            // With this format and culture the result keeps the same layout, for example
            // "yyyy-MM-dd 14:05:09".
            return (d[0] + " " + d[1]).Replace("AM", "").Replace("PM","").Replace("ص","").Replace("م","");
        }



        /// <summary>
        /// Returns the customer's Name, or Name + " " + Suffix when FullName is 1. With Name "X"
        /// and Suffix "Y" the results are "X" and "X Y". An unknown ID or an error gives "".
        /// </summary>
        public static string GetCustName(ILogger _logger,Guid CustID, int FullName, SqlConnection connection)
        {
            string CustName = "";
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT TOP 1 Name,Suffix FROM daldatraCust Where ID = '" + CustID.ToString() + "'", connection);

                using (SqlDataReader reader = myCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        CustName = reader["Name"].ToString();
                        // Only the value 1 adds the suffix. Any other FullName value returns the
                        // Name alone.
                        if (FullName == 1)
                        {
                            CustName = CustName + " " + reader["Suffix"].ToString();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                _logger.LogError("GetCustName " + ex.Message);

            }
            return CustName;


        }


        /// <summary>
        /// Turns each byte into two lowercase hex digits in order, so {0x0A, 0xFF} gives "0aff" and
        /// an empty array gives "". A null array throws on ba.Length. The ImagesRec argument is not
        /// read or changed here.
        /// </summary>
        public static string ByteArrayToString(ref ImagesRec ImagesRec, byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                // The x2 format pads to two digits, so each byte adds exactly two characters and
                // the result is ba.Length * 2 long.
                hex.AppendFormat("{0:x2}", b);
            }

            return hex.ToString();

        }

        

        /// <summary>
        /// True when the time of day of CurrentDate lies inside [start, end], with both ends
        /// included.
        /// </summary>
        public static bool CompareDateTime(DateTime CurrentDate, string strStartTime, string strEndTime)
        {
            bool result = false;

            TimeSpan StartTime;
            // The parse result is ignored. A string that fails to parse leaves StartTime (and
            // EndTime below) at TimeSpan.Zero, midnight.
            TimeSpan.TryParse(strStartTime, out StartTime);

            TimeSpan EndTime;
            TimeSpan.TryParse(strEndTime, out EndTime);

            // No time of day can be both at or after the start and at or before the end when the
            // start is later than the end, such as "22:00" to "02:00". A range like that always
            // gives false.
            if (CurrentDate.TimeOfDay >= StartTime && CurrentDate.TimeOfDay <= EndTime)
            {
                result = true;

            }
            return result;
        }


        /// <summary>
        /// Parses str_dt with exactly str_Format in the invariant culture and allows leading,
        /// trailing and inner white space.
        /// </summary>
        public static bool StrToDate(string str_dt, string str_Format, ref DateTime dt)
        {
            // When parsing fails, TryParseExact sets dt to DateTime.MinValue and this returns
            // false, so the caller's dt is overwritten either way.
            if (DateTime.TryParseExact(str_dt, str_Format, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                return true;
            else
                return false;
        }

        // YYYY-M-D or D/M/YYYY
        public static string DateToStr(DateTime Dates, bool Turn = true)
        {
            // Month and day are not zero-padded: month 3, day 7 appear as "3" and "7". The first
            // form always ends with a midnight time. The second form ends with a single space and
            // has no time.
            if (Turn == true)
                return Dates.Year + "-" + Dates.Month + "-" + Dates.Day + " 00:00:00";
            else
                return Dates.Day + "/" + Dates.Month + "/" + Dates.Year + " ";
        }






        /// <summary>
        /// Reads six option rows of daldatraFileOption, chosen by their Number keys, joined into
        /// one result row, and returns them as a list holding one FileOptionsDTO.
        /// </summary>
        public static List<FileOptionsDTO> GetDigitAfterComma(SqlConnection connection)
        {
            List<FileOptionsDTO> FileOptionsDTOList = new List<FileOptionsDTO>();
            try
            {
                // The six aliases cross-join the same table. If any of the six Number keys has no
                // row, the join is empty and the method returns an empty list.
                SqlCommand myCommand = new SqlCommand("select f1.StrValue1 as firstP , f2.StrValue1 as endP , f3.Value as vatOnTotal ,f4.value as priceFloat,f5.Value as qtyFloat,f6.G1 as currency from daldatraFileOption f1 , daldatraFileOption f2 , daldatraFileOption f3,daldatraFileOption f4 , daldatraFileOption f5,daldatraFileOption f6 where f1.Number = 65586 AND f2.Number = 65587 AND f3.Number = 65647 AND f4.Number = 65544 AND f5.Number = 65541 AND f6.Number=65585", connection);
                using (SqlDataReader reader = myCommand.ExecuteReader())
                {
                    // Only the first row is used, so the list holds at most one entry.
                    if (reader.Read())
                    {
                        FileOptionsDTO fileOptionsDTO = new FileOptionsDTO();
                        fileOptionsDTO.firstP = reader["firstP"].ToString();
                        fileOptionsDTO.endP = reader["endP"].ToString();
                        // int.Parse throws on an empty or non-integer Value, and Guid.Parse below
                        // does the same on a bad G1. Either error reaches the catch and is thrown
                        // again.
                        fileOptionsDTO.vatOnTotal = int.Parse(reader["vatOnTotal"].ToString());
                        fileOptionsDTO.priceFloat = int.Parse(reader["priceFloat"].ToString());
                        fileOptionsDTO.qtyFloat = int.Parse(reader["qtyFloat"].ToString());
                        fileOptionsDTO.currency = Guid.Parse(reader["currency"].ToString());
                        FileOptionsDTOList.Add(fileOptionsDTO);

                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike most methods here, this one passes its errors on to the caller instead of
                // logging them.
                throw ex;
            }



            return FileOptionsDTOList;
        }


        /// <summary>
        /// Runs the stored procedure daldatraPrcConnections_Add with the given user ID as a
        /// uniqueidentifier parameter. Errors are logged and not thrown.
        /// </summary>
        public static void Extended_Option(ILogger _logger,Guid UserID, SqlConnection connection)
        {
            try
            {
                SqlCommand myCommand = new SqlCommand()
                {
                    Connection = connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "daldatraPrcConnections_Add"
                };
                // The parameter type is set explicitly, so the Guid is sent as uniqueidentifier
                // and not inferred from the value.
                myCommand.Parameters.Add(new SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier)).Value = UserID;
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _logger.LogError("Extended_Option " + ex.Message);
            }

        }


        /// <summary>
        /// An extension method that returns up to maxLength characters starting at StartPOsition.
        /// Null or "" is returned as it is.
        /// </summary>
        public static string TruncateLongString(this string str, int StartPOsition, int maxLength)
        {
            if (string.IsNullOrEmpty(str)) return str;
            // The length is clamped to the characters left. "abcdef" with (2, 3) gives "cde", and
            // with (4, 10) gives Min(2, 10) = 2 characters, "ef". A start past the end, or a
            // negative one, makes Substring throw.
            return str.Substring(StartPOsition, Math.Min(str.Length - StartPOsition, maxLength));
        }

        /// <summary>
        /// Joins the integers with the separator and puts none after the last one: [1, 2, 3] gives
        /// "1,2,3" and an empty list gives "".
        /// </summary>
        public static string ListToStr(List<int> list, string separator = ",")
        {
            // Any separator that is null, empty or only white space, such as a tab, becomes a
            // single space, so [1, 2] with "\t" gives "1 2".
            if (string.IsNullOrEmpty(separator) || string.IsNullOrWhiteSpace(separator))
                separator = " ";
            string res = "";

            // Builds the string with repeated concatenation, one step for each element.
            for (int i = 0; i < list.Count; i++)
            {
                if (i == (list.Count - 1))
                    res += list[i].ToString();
                else
                    res += list[i].ToString() + separator;
            }



            return res;
        }


        /// <summary>
        /// Reverses ListToStr when the comma separator was used: "1,2,3" gives [1, 2, 3].
        /// </summary>
        public static List<int> StrToList(string str)
        {
            // An empty string or any piece that is not an integer, such as "1,,2", makes int.Parse
            // throw FormatException. A null string throws on Split.
            return str.Split(',').Select(int.Parse).ToList();
        }



        /// <summary>
        /// An extension method that removes every line break, whether CRLF, LF or CR, and does not
        /// put a space in their place.
        /// </summary>
        public static string RemoveNewLines(this string input)
        {
            // CRLF is removed first so that the lone LF and CR passes after it do not see half of
            // a pair. Any remaining bare \n or \r is then removed.
            return input.Replace("\r\n", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
        }

        /// <summary>
        /// Lists possible SQL Server data sources: "(local)" always comes first, then one
        /// MachineName\name entry for each SQL instance name registered on this machine.
        /// </summary>
        public static List<string> GetDataSources()
        {
            List<string> DataSourceSqlFullnameNotBRowseList = new List<string>();
            DataSourceSqlFullnameNotBRowseList.Add("(local)");
            string MachineName = System.Environment.MachineName;

            // On a 64-bit OS the 64-bit registry view is opened explicitly, so a 32-bit process
            // still reads the native key and not its redirected copy.
            RegistryView registryView = System.Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                RegistryKey instanceKey = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL");
                if (instanceKey != null)
                {
                    foreach (var instanceName in instanceKey.GetValueNames())
                    {
                        // The registry value names under Instance Names\SQL are the instance
                        // names. Each one becomes a data source of the form MACHINE\INSTANCE.
                        DataSourceSqlFullnameNotBRowseList.Add(MachineName + @"\" + instanceName);

                    }
                }
            }

            return DataSourceSqlFullnameNotBRowseList;
        }

        /// <summary>
        /// Connects to the master catalog through DBConnection and returns the name of every
        /// database listed in sys.databases. On error it shows a message box, logs, and returns
        /// whatever names it had read so far.
        /// </summary>
        public static List<string> AllsqlDatabaseName(ILogger _logger,int systemSource, JsonSettingInfo JsonSettingInfo)
        {
            SqlConnection conn = new SqlConnection();
            // This changes the caller's JsonSettingInfo. DbSql stays "master" after the method
            // returns.
            JsonSettingInfo.FormInfo.DbSql = "master";
            List<string> Databases = new List<string>();


            try
            {
                //Download the master
                if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.VertexSystem)
                    DBConnection.Vertexinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.DTTS)
                    DBConnection.Dttsinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SaudiSystem)
                    DBConnection.Saudiinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SyrianSystem)
                    DBConnection.Syrianinstance = null;


                // Both the per-system static instance chosen above and the shared
                // DBConnection.instance are cleared before DBConnection.SqlConnection is called,
                // and they are cleared again after the listing.
                DBConnection.instance = null;
                // If this or Open throws, conn is still the unopened SqlConnection made at the
                // top, and the catch closes that one.
                conn = DBConnection.SqlConnection(_logger, systemSource, JsonSettingInfo);
                conn.Open();

                SqlCommand myCommand = new SqlCommand("SELECT name from sys.databases", conn);

                using (SqlDataReader reader = myCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string Value = "";
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Joins every column of the row. The query selects only name, so each
                            // entry is one database name.
                            Value += reader.GetValue(i).ToString();
                        }
                        Databases.Add(Value);
                    }
                }

                // close connection
                DBConnection.instance = null;

                // Clears the same per-system static field as before the query. Unknown
                // systemSource values clear only DBConnection.instance.
                if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.VertexSystem)
                    DBConnection.Vertexinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.DTTS)
                    DBConnection.Dttsinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SaudiSystem)
                    DBConnection.Saudiinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SyrianSystem)
                    DBConnection.Syrianinstance = null;
             
                conn.Close();
            }
            catch (Exception MsgEx)
            {
                // A message box is shown as well as the log entry, so this path needs a UI thread.
                conn.Close();
                MessageBox.Show(MsgEx.Message);
                _logger.LogError("AllsqlDatabaseName  " + MsgEx.Message);

            }

            return Databases;
        }

        /// <summary>
        /// The MSQL version of AllsqlDatabaseName. It builds its own connection string to master
        /// and returns null, not an empty list, when the connection cannot be built, the query
        /// fails, no rows come back, or an exception occurs.
        /// </summary>
        public static List<string> AllsqlDatabaseNameMSQL(ILogger _logger,int systemSource, JsonSettingInfo JsonSettingInfo)
        {
            MSQLConnection msqlConnection = null;
            List<string> Databases = new List<string>();

            try
            {
                // As in AllsqlDatabaseName, this leaves the caller's DbSql set to "master".
                JsonSettingInfo.FormInfo.DbSql = "master";
                string strConn = "";

                try
                {


                    // The stored password is decrypted through Cryptography before it is put into
                    // the connection string.
                    string DecryptedText = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);; // decrypted

                    string ConnectionType = "false";
                   // The two branches build the same string and differ only in the Integrated
                   // Security value, "true" here and "false" in the else branch.
                   if (JsonSettingInfo.FormInfo.ConnectionType == true)
                    {
                        ConnectionType = "true";
                        strConn = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";" +
                                                    "Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";" +
                                                    "Integrated Security=" + ConnectionType + ";" +
                                                    "Persist Security Info=false;" +
                                                    "User ID=" + JsonSettingInfo.FormInfo.Username + ";" +
                                                    "Password= '" + DecryptedText + "' ;" +
                                                    ";" +
                                                    "Max Pool Size = 80;" +
                                                   "Packet Size=4096; " +
                                                   "Connect Timeout=15; " +
                                                   " MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";


                    }
                    else
                    {
                        strConn = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";" +
                                                     "Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";" +
                                                     "Integrated Security=" + ConnectionType + ";" +
                                                     "Persist Security Info=false;" +
                                                       "User ID=" + JsonSettingInfo.FormInfo.Username + ";" +
                                                     "Password= '" + DecryptedText + "' ;" +
                                                     ";" +
                                                    "Max Pool Size = 80;" +
                                                    "Packet Size=4096; " +
                                                   "Connect Timeout=15; " +
                                                   " MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                     


                    }

                    // Failures in decryption, string building or creating the connection are
                    // caught just below and return null after logging the server name.
                    msqlConnection = new MSQLConnection(strConn);
                }
                catch (Exception msqlex)
                {
                    _logger.LogError("connection login faild " + JsonSettingInfo.FormInfo.Servername + " " + msqlex.Message);
                    // Returns null straight away. Nothing was opened yet, so there is nothing to
                    // close.
                    return null;
                }

                // The connection is opened before the per-system static fields below are cleared.
                // Only the Saudi and Syrian sources have a field to clear here.
                msqlConnection.Open("");
                // close connection
                if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SaudiSystem)
                    DBConnection.Mdsinstance = null;
                else if (systemSource == (int)ClassLibrary.GlobalModels.Systems.Shortcuts.SystemSource.SyrianSystem)
                    DBConnection.Sallainstance = null;


                //Download the master
                string myQuery = "SELECT name from sys.databases";
                using (MSQLCommand myCommand = new MSQLCommand(msqlConnection, myQuery))
                {
                    // A failed Execute gives null with no log entry.
                    if (!myCommand.Execute())
                    {
                        return null;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return null;
                        }

                        string Value = "";

                        while (myReader.Read())
                        {
                            Value = myReader.FldAsStr("name"); ;
                            Databases.Add(Value);
                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

                msqlConnection.Close();
            }// try
            catch (Exception MsgEx)
            {
                if (msqlConnection != null)
                    msqlConnection.Close();
                _logger.LogError("AllsqlDatabaseName1 " + MsgEx.Message);
                MessageBox.Show(MsgEx.Message);
                return null;
            }

            return Databases;
        }


        /// <summary>
        /// Loads the single configuration row of daldatraVertexImport into an ImportData, then
        /// fills UnKnownMtName from the material named by UnKnownMatID. Any failure returns the
        /// record as filled so far.
        /// </summary>
        public static ImportData GetDaldatraImport(ILogger _logger,MSQLConnection connection)
        {
            ImportData ImportRec = new ImportData();
            try
            {
                string myQuery = "SELECT TOP 1 * from daldatraVertexImport";

                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return ImportRec;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            _logger.LogError(" daldatraVertexImport d'ont have data ");
                            return ImportRec;
                        }

                        while (myReader.Read())
                        {
                            ImportRec.ID = myReader.FldAsGUID("ID");
                            ImportRec.BSellType = myReader.FldAsGUID("BSellType");
                            ImportRec.BReSellType = myReader.FldAsGUID("BReSellType");
                            ImportRec.CustAcc = myReader.FldAsGUID("CustAcc");
                            ImportRec.DefaultStore = myReader.FldAsGUID("DefaultStore");
                            ImportRec.CostjobID = myReader.FldAsGUID("CostjobID");
                            ImportRec.SellmanID = myReader.FldAsGUID("SellmanID");
                            ImportRec.UnKnownMatID = myReader.FldAsGUID("UnKnownMatID");
                            ImportRec.UserID = myReader.FldAsGUID("UserID");
                            ImportRec.bSellBill = myReader.FldAsBool("bSellBill");
                            ImportRec.bReturnBill = myReader.FldAsBool("bReturnBill");
                            ImportRec.bCustomers = myReader.FldAsBool("bCustomers");
                            // TOP 1 means the loop body runs at most once, so each field comes
                            // from that one row.
                            ImportRec.DateStartSync = myReader.FldAsDate("DateStartSync");

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

                // Reached only when a row was read. GetMatName returns null if its command fails,
                // so UnKnownMtName can be null as well as "".
                ImportRec.UnKnownMtName = GetMatName(_logger,ImportRec.UnKnownMatID, connection);

            }
            catch (Exception ex)
            {
                _logger.LogError("GetDaldatraImport daldatraVertexImport : " + ex.Message);
                return ImportRec;
            }

            return ImportRec;
        }




        /// <summary>
        /// Returns the Name of the material with this ID: "" when no row matches or on an
        /// exception, and null when the command fails to execute.
        /// </summary>
        public static string GetMatName(ILogger _logger,Guid MatID, MSQLConnection connection)
        {
            string MatName = "";
            try
            {
                string myQuery = "SELECT TOP 1 Name FROM daldatraMaterial Where ID = '" + MatID.ToString() + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        // This null result differs from the "" used for "not found", and callers
                        // that append the name should expect both.
                        return null;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            // Returns before Close. The using block still disposes the record set.
                            return "";
                        }

                        while (myReader.Read())
                        {
                            MatName = myReader.FldAsStr("Name");
                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand



            }
            catch (Exception ex)
            {
                _logger.LogError("GetMatName sql daldatraMaterial " + ex.Message);

            }
            return MatName;


        }



        /// <summary>
        /// Fills ImportRec.FinalAccID and ImportRec.ActivityID from the daldatraAcc row whose ID is
        /// ImportRec.CustAcc, changing the object it is given. If no row is found or an error
        /// occurs, both fields keep their earlier values.
        /// </summary>
        public static void GetCustAccInfo(ILogger _logger,ImportData ImportRec, MSQLConnection connection)
        {
            string myQuery = "";
            try
            {
                // CustAcc must already be set, usually by GetDaldatraImport. Guid.Empty would
                // match no account.
                myQuery = "SELECT TOP 1 * FROM daldatraAcc WHERE ID = '" + ImportRec.CustAcc.ToString() + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return;
                        }

                        // These two IDs are later written into new customer accounts by
                        // CreateCustAccMSQL, so this call has to come before that one.
                        while (myReader.Read())
                        {
                            ImportRec.FinalAccID = myReader.FldAsGUID("FinalAccID");
                            ImportRec.ActivityID = myReader.FldAsGUID("ActivityID");

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand
            }
            catch (Exception ex)
            {
                _logger.LogError(myQuery + " error : " + ex.Message);

            }

        }





        /// <summary>
        /// Returns the ID of a currency whose CurrencyVal is 1. Returns Guid.Empty if there is
        /// none, the command fails, or an error occurs.
        /// </summary>
        public static Guid GetDefCurrencyID(ILogger _logger,MSQLConnection connection)
        {
            Guid DefCurrencyID = Guid.Empty;
            try
            {

                // Without ORDER BY, when several currencies have a value of 1, which one TOP 1
                // returns is left to the server.
                string myQuery = "SELECT TOP 1 ID  FROM daldatraCurrency WHERE CurrencyVal = 1 ";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return Guid.Empty;
                    }
                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return Guid.Empty;
                        }

                        while (myReader.Read())
                        {
                            DefCurrencyID = myReader.FldAsGUID("ID");
                        }
                        myReader.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("GetDefCurrencyID " + ex.Message);

            }
            return DefCurrencyID;

        }


        /// <summary>
        /// Works out the code for a new child account under CustAcc. When children exist it adds
        /// one to the code of the child with the highest Number. When there are none it takes the
        /// parent's own code and appends "01".
        /// </summary>
        public static string GetAccCustCode(ILogger _logger,Guid CustAcc, MSQLConnection connection)
        {
            string AccCustCode = "";
            try
            {

                // ORDER BY Number DESC makes the child created last, by Number, the one whose code
                // gets incremented.
                string myQuery = "SELECT TOP 1 Code  FROM daldatraAcc WHERE ParentID = '" + CustAcc.ToString() + "' ORDER BY Number DESC";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return "";
                    }
                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            // Fallback when CustAcc has no children: the parent's own row is read
                            // so that the first child's code can be built from it.
                            myQuery = "SELECT TOP 1 Code  FROM daldatraAcc WHERE ID = '" + CustAcc.ToString() + "' ORDER BY Number DESC";
                            using (MSQLCommand myCommand_2 = new MSQLCommand(connection, myQuery))
                            {
                                if (!myCommand_2.Execute())
                                {
                                    return "";
                                }
                                using (MSQLRecSet myReader_2 = myCommand_2.GetResult())
                                {
                                    if (!myReader_2.HasRows())
                                    {
                                        return "";
                                    }

                                    while (myReader_2.Read())
                                    {
                                        AccCustCode = myReader_2.FldAsStr("Code"); ;
                                        // For a parent with code "1201", the first child code is
                                        // "120101".
                                        AccCustCode = AccCustCode + "01";
                                    }
                                    myReader_2.Close();

                                }//  using (MSQLRecSet myReader_2
                            }// using (MSQLCommand myCommand_2


                        }

                        // When the fallback ran, myReader has no rows, so this loop is skipped and
                        // the "01" code from above is returned.
                        while (myReader.Read())
                        {
                            AccCustCode = myReader.FldAsStr("Code"); ;
                            // The code is parsed as a BigInteger, so a long numeric code cannot
                            // overflow: "1201005" becomes "1201006". Leading zeros are lost, so
                            // "0012" becomes "13". A code that is not numeric throws, and the
                            // exception is caught and logged.
                            AccCustCode = (BigInteger.Parse(AccCustCode) + 1).ToString();
                        }
                        myReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GetAccCustCode " + ex.Message);

            }


            return AccCustCode;

        }


        /// <summary>
        /// Returns the ID of the first row in Table where feildName equals feildValue, or
        /// Guid.Empty if none is found or on error. Table and field name go into the SQL unquoted,
        /// and only the value passes through SqlText.
        /// </summary>
        public static Guid IsRowFoundMSQL(ILogger _logger,string feildName, string feildValue, string Table, MSQLConnection connection)
        {
            Guid recID = Guid.Empty;
            try
            {
                // The value is compared as a quoted string literal, so for a numeric column SQL
                // Server converts the types when it compares them.
                string myQuery = "SELECT TOP 1 ID FROM " + Table + " WHERE " + feildName + " = '" + SqlText(feildValue) + "'";

                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return recID;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {

                        // With no rows recID stays Guid.Empty, and the reader is still closed
                        // below.
                        if (myReader.HasRows())
                        {

                            while (myReader.Read())
                            {
                                recID = myReader.FldAsGUID("ID");
                            }

                        }

                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

            }// try
            catch (Exception ex)
            {
                _logger.LogError("IsRowFoundmsql error:  " + Table + " " + feildName + " " + ex.Message);

            }

            return recID;
        }



        /// <summary>
        /// The MSQL version of IsCustFound: matches Name and Suffix exactly and returns the ID, or
        /// Guid.Empty when none is found, on command failure, or on error.
        /// </summary>
        public static Guid IsCustFoundMSQL(ILogger _logger,string FirstName, string LastName, MSQLConnection connection)
        {
            Guid CustID = Guid.Empty;
            try
            {
                // Both names go through SqlText, so an apostrophe in a name is doubled instead of
                // ending the literal.
                string myQuery = "SELECT TOP 1 ID FROM daldatraCust WHERE Name ='" + SqlText(FirstName) + "'  AND Suffix = '" + SqlText(LastName) + "'";

                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return CustID;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {

                        if (myReader.HasRows())
                        {

                            while (myReader.Read())
                            {
                                CustID = myReader.FldAsGUID("ID");
                            }

                        }

                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

            }
            catch (Exception ex)
            {
                _logger.LogError("IsCustFoundMSQL error:" + ex.Message);

            }

            return CustID;

        }
        /// <summary>
        /// MSQL version of GetNumber: returns MAX(Number) + 1 for Table. An empty table gives 1
        /// through ISNULL, and command failure or an error gives 0.
        /// </summary>
        public static int GetNumberMSQL(ILogger _logger,string Table, MSQLConnection connection)
        {
            int Number = 0;
            try
            {
                // The column is aliased to Number so FldAsInt can find it by name.
                string myQuery = "SELECT ISNULL(MAX(Number),0) AS Number FROM " + Table;
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return Number;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            // The aggregate always returns one row, so this exit is reached only
                            // when the reader reports no rows anyway.
                            return Number;
                        }
                        while (myReader.Read())
                        {
                            Number = myReader.FldAsInt("Number");
                            // A table whose highest Number is 41 gives 42.
                            Number = Number + 1;

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand
     
            }
            catch (Exception ex)
            {
                _logger.LogError("GetNumber " + ex.Message);

            }
            return Number;
        }




        /// <summary>
        /// The next Number within one group: MAX(Number) + 1 over the rows where fieldName equals
        /// fieldValue. Three rows numbered 1 to 3 give 4, a group with no rows gives 1, and failure
        /// gives 0.
        /// </summary>
        public static int GetNumberFilter(ILogger _logger,string Table, string fieldName, string fieldValue, MSQLConnection connection)
        {
            int Number = 0;
            try
            {
                // Table and fieldName are spliced in as they are, and fieldValue is quoted through
                // SqlText.
                string myQuery = "SELECT ISNULL(MAX(Number),0) AS  Number FROM " + Table + " WHERE " + fieldName + " = '" + SqlText(fieldValue) + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return Number;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return Number;
                        }
                        while (myReader.Read())
                        {
                            Number = myReader.FldAsInt("Number");
                            Number = Number + 1;
                        }
                        myReader.Close();
                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

     
            }
            catch (Exception ex)
            {
                _logger.LogError("GetNumberFilter " + ex.Message);
                return Number;
            }
            return Number;
        }


        /// <summary>
        /// The same grouped MAX(Number) + 1 as GetNumberFilter, but read and returned as a double.
        /// </summary>
        public static double GetDoubleNumberFilter(ILogger _logger,string Table, string fieldName, string fieldValue, MSQLConnection connection)
        {
            double Number = 0;
            try
            {
                string myQuery = "SELECT ISNULL(MAX(Number),0) AS  Number FROM " + Table + " WHERE " + fieldName + " = '" + SqlText(fieldValue) + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return Number;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return Number;
                        }
                        while (myReader.Read())
                        {
                            // FldAsDouble lets a Number column with fractions, or a float column,
                            // be read. A maximum of 2.5 gives 3.5.
                            Number = myReader.FldAsDouble("Number");
                            Number = Number + 1;
                        }
                        myReader.Close();
                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

            }
            catch (Exception ex)
            {
                _logger.LogError("GetNumberFilter " + ex.Message);
                return Number;
            }
            return Number;
        }

        /// <summary>
        /// Creates a customer account under ImportRec.CustAcc and writes a matching daldatraLogFile
        /// entry, both inside one MSQL transaction. Any error is logged and the transaction is
        /// rolled back. It relies on ImportRec.FinalAccID and ActivityID from GetCustAccInfo and on
        /// AccCode from GetAccCustCode.
        /// </summary>
        public static void CreateCustAccMSQL(ILogger _logger,ImportData ImportRec, CustomersData CustRec, string AccCode, Guid CurrencyID, MSQLConnection connection)
        {

            MSQLTransaction transaction = new MSQLTransaction();
            try
            {
            
                // Logfile daldatraLogFile
                string Date = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day.ToString("D2") + " ";
                // The timestamp is built by hand: year, unpadded month, two-digit day, then
                // two-digit hour, minute and second. The same string is used for CreatedAt,
                // UpdatedAt and LogTime.
                Date = Date + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2");

                Guid AccID = Guid.NewGuid();
                // daldatraAcc
                string myQuery = "";
                string AccName = "daldatraAcc";
                // The account Number is read before the transaction begins, outside it.
                int Number = Utility.GetNumberMSQL(_logger,AccName, connection);
                // From here on, both inserts and the GetCodeName read use this transaction, so
                // they commit or roll back together.
                transaction = connection.BeginTransaction();

                // The command is created with the empty query and gets its real SQL through SetSQL
                // just before it runs.
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery, transaction))
                {
                    myQuery = "INSERT INTO [dbo].[daldatraAcc]";
                    myQuery = myQuery + " ([ID],[Number],[Name],[LatinName],[CurrencyID],[CurrencyVal],[CustID]";
                    myQuery = myQuery + "  ,[Code],[ParentID], [FinalAccID], [ActivityID],CreatedAt,UpdatedAt) ";
                    // Name and LatinName both take first_name, and CurrencyVal is fixed at 1
                    // whatever CurrencyID is.
                    myQuery = myQuery + " VALUES('" + AccID.ToString() + "'," + Number + ",'" + SqlText(CustRec.first_name) + "','" + SqlText(CustRec.first_name) + "','" + CurrencyID.ToString() + "',1";
                    myQuery = myQuery + " ,'" + CustRec.CustID.ToString() + "','" + SqlText(AccCode) + "','" + ImportRec.CustAcc.ToString() + "','" + ImportRec.FinalAccID.ToString() + "'";
                    myQuery = myQuery + " ,'" + ImportRec.ActivityID.ToString() + "' ,'" + Date + "', '" + Date + "')";

                  
                    // SetSQL replaces the empty text the command was created with. Without it,
                    // ExecuteNonQuery would run no INSERT.
                    myCommand.SetSQL(myQuery);// New SQL
                     myCommand.ExecuteNonQuery();
                }

                // daldatraLogFile
                string AccLogName = Utility.GetCodeName(_logger,"daldatraAcc", AccID, transaction, connection);

                // Builds a note that starts with a fixed Arabic description between '#' signs,
                // followed by label:value pairs separated by '|': the account code, name, Latin
                // name, and the code-name returned above.
                string Notes = string.Format("#{0}#{1}:{2}|{3}:{4}|{5}:{6}|{7}:{8}",
                    "(حساب تم انشاؤه لزبون مستورد من منصة سلة)", " رمز الحساب  :", AccCode,
                    " اسم الحساب :", CustRec.first_name, "الاسم اللاتيني   :", CustRec.first_name,
                    " الحساب الرئيسي :", AccLogName
                    );

                // The second command starts with the previous INSERT text, and SetSQL below
                // replaces it before it runs.
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery, transaction))
                {
                    // daldatraLogFile
                    myQuery = "INSERT INTO daldatraLogFile";
                    myQuery = myQuery + "(ID,UserID,DID,LogTime,Computer,SysUser,Type,SubType,RecID,RecNum,RecTypeID";
                    myQuery = myQuery + ",FromDate,ToDate,CustID,AccID,Notes)";
                    // The log row records the new account's ID and Number together with the user
                    // from ImportRec and the cached machine and OS user names.
                    myQuery = myQuery + " VALUES('" + Guid.NewGuid().ToString() + "' , '" + ImportRec.UserID.ToString() + "' , '16387' , '" + Date + "' , '" + SqlText(Utility.ComputerName) + "' , '" + SqlText(Utility.userName) + "' , '3' , '0' , '" + AccID.ToString() + "',";
                    myQuery = myQuery + " '" + Number + "','" + Guid.Empty.ToString() + "', '1980-01-01 00:00:00.000', '1980-01-01 00:00:00.000' , ";
                    myQuery = myQuery + " '" + CustRec.CustID.ToString() + "' , '" + AccID.ToString() + "' , '" + SqlText(Notes) + "')";
                    myCommand.SetSQL(myQuery);// New SQL
                                              // daldatraLogFile
                    myCommand.ExecuteNonQuery();

                }

                // Commit is reached only when both inserts succeeded. An exception in either one
                // goes to the catch and rolls both back.
                transaction.Commit();



            }
            catch (Exception ex)
            {
                // Errors are logged and the transaction rolled back. The caller gets no result and
                // no exception to show the account was not created.
                _logger.LogError("CreateCustAcc  " + ex.Message);
                transaction.Rollback();


            }

        }


        /// <summary>
        /// Reads the first daldatraVertexSetting row into a SettingData. If the command fails, no
        /// row exists, or an error occurs, the SettingData is returned with whatever it holds so
        /// far.
        /// </summary>
        public static SettingData daldatraVertexSetting(ILogger _logger,MSQLConnection connection)
        {
            SettingData Setting = new SettingData();
            try
            {
                string myQuery = "SELECT TOP 1 * from daldatraVertexSetting";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return Setting;
                    }
                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return Setting;
                        }

                        while (myReader.Read())
                        {
                            // Column names and property names differ: Company fills BaseDomain,
                            // TokenAPI fills Token, MatReference fills SeltevelMatRef,
                            // ProductReference fills VrtxMatRef, and ApiAuthorization fills
                            // AuthorizationToken.
                            Setting.BaseDomain = myReader.FldAsStr("Company");
                            Setting.Token = myReader.FldAsStr("TokenAPI");
                            Setting.SeltevelMatRef = myReader.FldAsInt("MatReference");
                            Setting.VrtxMatRef = myReader.FldAsInt("ProductReference");
                            Setting.MatPrice = myReader.FldAsInt("MatPrice");
                            Setting.VrtxUPC = myReader.FldAsInt("VrtxUPC");
                            Setting.VrtxModel = myReader.FldAsInt("VrtxModel");
                            Setting.VatType = myReader.FldAsStr("VatType");
                            Setting.SpecialPrice = myReader.FldAsInt("SpecialPrice");
                            Setting.SpecialPriceDate = myReader.FldAsDate("SpecialPriceDate");
                            Setting.Brand = myReader.FldAsInt("Brand");
                            Setting.AuthorizationToken = myReader.FldAsStr("ApiAuthorization");
                            Setting.StoreId = myReader.FldAsStr("StoreId");

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand
     
            }
            catch (Exception ex)
            {
                _logger.LogError("daldatraVertexSetting SQL:  " + ex.Message);
            }
            return Setting;
        }

        /// <summary>
        /// Loads the bill type chosen by BillFlag from the import settings: 0 selects BSellType and
        /// 1 selects BReSellType.
        /// </summary>
        public static BillType GetmnrBillType(ILogger _logger,ImportData Importrec, int BillFlag, MSQLConnection connection)
        {
            BillType billType = new BillType();
            Guid Type = Guid.Empty;
            // Any other BillFlag leaves Type as Guid.Empty, so the query matches nothing and only
            // ID (empty) is returned.
            if (BillFlag == 0)
                Type = Importrec.BSellType;
            else if (BillFlag == 1)
                Type = Importrec.BReSellType;

            // ID is set before the query, so even when the lookup fails the result still carries
            // the chosen type ID.
            billType.ID = Type;
            try
            {
                string myQuery = "SELECT TOP 1 * FROM daldatraBillType WHERE ID = '" + Type.ToString() + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return billType;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return billType;
                        }

                        while (myReader.Read())
                        {
                            billType.Number = myReader.FldAsInt("Number");
                            billType.DefAccID = myReader.FldAsGUID("DefAccID");
                            billType.DefExtraAccID = myReader.FldAsGUID("DefExtraAccID");
                            billType.DefDiscAccID = myReader.FldAsGUID("DefDiscAccID");
                            // The database flags bAutoPost and bAutoEntry map to IsPosted and
                            // IsAutoEntry.
                            billType.IsPosted = myReader.FldAsBool("bAutoPost");
                            billType.IsAutoEntry = myReader.FldAsBool("bAutoEntry");
                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand
     
            }
            catch (Exception ex)
            {
                _logger.LogError("GetmnrBillType SQL:  " + ex.Message);
            }
            return billType;

        }

        /// <summary>
        /// Finds a currency by ISO code. When the code is unknown it falls back to the default
        /// currency ID from GetDefCurrencyID with a CurrencyVal of 1 and leaves Name unset.
        /// </summary>
        public static DaldatraCurrency GetCurrency(ILogger _logger,string IsoCode, MSQLConnection connection)
        {
            DaldatraCurrency CurrencyRec = new DaldatraCurrency();
            try
            {
                // The ISO code passes through SqlText, so it stays inside one quoted literal.
                string myQuery = "SELECT TOP 1 * FROM daldatraCurrency WHERE ISOCode = '" + SqlText(IsoCode) + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return CurrencyRec;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        // The fallback does not return early. The loop below runs zero times on an
                        // empty reader, so these fallback values are what the method returns.
                        if (!myReader.HasRows())
                        {
                            CurrencyRec.ID = GetDefCurrencyID(_logger,connection);
                            CurrencyRec.CurrencyVal = 1;
                        }


                        // When a match exists, its ID, Name and CurrencyVal fill the record.
                        while (myReader.Read())
                        {
                            CurrencyRec.ID = myReader.FldAsGUID("ID");
                            CurrencyRec.Name = myReader.FldAsStr("Name");
                            CurrencyRec.CurrencyVal = myReader.FldAsDouble("CurrencyVal");

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

      
            }
            catch (Exception ex)
            {
                _logger.LogError("GetCurrency SQL error :  " + ex.Message);
                return CurrencyRec;
            }
            return CurrencyRec;
        }

        /// <summary>
        /// Finds a material by a store-side reference and returns its ID, default unit and unit
        /// rates 2 to 5. If no material matches, it returns the configured unknown material with
        /// DefUnit 1 and all rates 0.
        /// </summary>
        public static DaldatraMaterial GetmnrMaterial(ILogger _logger,String StoreRefernce, string DaldatraMatRef, ImportData Importrec, MSQLConnection connection)
        {
            DaldatraMaterial DaldatraMatRec = new DaldatraMaterial();
            try
            {
                string myQuery = "";
                // With the two spaces the query adds around it, this gives a literal that holds
                // only spaces. SQL Server ignores trailing spaces when comparing, so that literal
                // equals an empty or blank barcode.
                string Barcode = " ";
                StoreRefernce = SqlText(StoreRefernce);

                // The value "Barcode" searches all five barcode columns. Any other value is used
                // directly as the column name to match.
                if (DaldatraMatRef == "Barcode")
                {
                    myQuery = "SELECT top 1 ID,DefUnit,Unit2Rate,Unit3Rate,Unit4Rate,Unit5Rate FROM daldatraMaterial WHERE (  Barcode1 = '" + StoreRefernce + "'";
                    // Each OR clause requires the barcode column to match the reference and not be
                    // blank. This way an empty reference cannot match a material whose barcode
                    // slots are empty.
                    myQuery = myQuery + " AND  Barcode1  != '" + Barcode + " ')";
                    myQuery = myQuery + " OR  ( Barcode2 = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode2  != '" + Barcode + " ' )";


                    myQuery = myQuery + " OR ( Barcode3  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode3  != '" + Barcode + " ' )";

                    myQuery = myQuery + " OR ( Barcode4  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode4  != '" + Barcode + " ' )";

                    myQuery = myQuery + " OR ( Barcode5  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode5  != '" + Barcode + " ' )";
                }
                else
                {
                    // DaldatraMatRef is inserted unquoted as a column name, so it must name a real
                    // column of daldatraMaterial.
                    myQuery = "SELECT TOP 1 ID,DefUnit,Unit2Rate,Unit3Rate,Unit4Rate,Unit5Rate FROM daldatraMaterial WHERE " + DaldatraMatRef + " = '" + StoreRefernce + "'";
                }

                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery))
                {
                    if (!myCommand.Execute())
                    {
                        return DaldatraMatRec;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {

                        // No match gives the fallback record. The loop below then runs zero times,
                        // so these values are returned.
                        if (!myReader.HasRows())
                        {
                            DaldatraMatRec.ID = Importrec.UnKnownMatID;
                            DaldatraMatRec.DefUnit = 1;
                            DaldatraMatRec.Unit2Rate = 0;
                            DaldatraMatRec.Unit3Rate = 0;
                            DaldatraMatRec.Unit4Rate = 0;
                            DaldatraMatRec.Unit5Rate = 0;
                        }

                        // With TOP 1 at most one row is read, and its values replace the defaults.
                        while (myReader.Read())
                        {
                            DaldatraMatRec.ID = myReader.FldAsGUID("ID");
                            DaldatraMatRec.DefUnit = myReader.FldAsInt("DefUnit");
                            DaldatraMatRec.Unit2Rate = myReader.FldAsDouble("Unit2Rate");
                            DaldatraMatRec.Unit3Rate = myReader.FldAsDouble("Unit3Rate");
                            DaldatraMatRec.Unit4Rate = myReader.FldAsDouble("Unit4Rate");
                            DaldatraMatRec.Unit5Rate = myReader.FldAsDouble("Unit5Rate");
                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

    
            }
            catch (Exception ex)
            {
                _logger.LogError("GetmnrMaterial SQL ERROR : " + ex.Message);
                return DaldatraMatRec;
            }

            return DaldatraMatRec;

        }

        /// <summary>
        /// Same lookup and fallback as the other GetmnrMaterial overload, but the query runs inside
        /// the given transaction, so it can see rows that transaction has not yet committed.
        /// </summary>
        public static DaldatraMaterial GetmnrMaterial(ILogger _logger,String StoreRefernce, string DaldatraMatRef, ImportData Importrec, MSQLTransaction transaction, MSQLConnection connection)
        {
            DaldatraMaterial DaldatraMatRec = new DaldatraMaterial();
            try
            {
                string myQuery = "";
                string Barcode = " ";
                StoreRefernce = SqlText(StoreRefernce);

                if (DaldatraMatRef == "Barcode")
                {
                    myQuery = "SELECT top 1 ID,DefUnit,Unit2Rate,Unit3Rate,Unit4Rate,Unit5Rate FROM daldatraMaterial WHERE (  Barcode1 = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode1  != '" + Barcode + " ')";
                    myQuery = myQuery + " OR  ( Barcode2 = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode2  != '" + Barcode + " ' )";


                    myQuery = myQuery + " OR ( Barcode3  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode3  != '" + Barcode + " ' )";

                    myQuery = myQuery + " OR ( Barcode4  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode4  != '" + Barcode + " ' )";

                    myQuery = myQuery + " OR ( Barcode5  = '" + StoreRefernce + "'";
                    myQuery = myQuery + " AND  Barcode5  != '" + Barcode + " ' )";
                }
                else
                {
                    myQuery = "SELECT TOP 1 ID,DefUnit,Unit2Rate,Unit3Rate,Unit4Rate,Unit5Rate FROM daldatraMaterial WHERE " + DaldatraMatRef + " = '" + StoreRefernce + "'";
                }

                // Passing the transaction ties this read to the caller's open transaction instead
                // of running it outside it.
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery, transaction))
                {
                    if (!myCommand.Execute())
                    {
                        return DaldatraMatRec;
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {

                        // As in the other overload, the unknown material with DefUnit 1 and zero
                        // rates is used when nothing matches.
                        if (!myReader.HasRows())
                        {
                            DaldatraMatRec.ID = Importrec.UnKnownMatID;
                            DaldatraMatRec.DefUnit = 1;
                            DaldatraMatRec.Unit2Rate = 0;
                            DaldatraMatRec.Unit3Rate = 0;
                            DaldatraMatRec.Unit4Rate = 0;
                            DaldatraMatRec.Unit5Rate = 0;

                        }

                        while (myReader.Read())
                        {
                            DaldatraMatRec.ID = myReader.FldAsGUID("ID");
                            DaldatraMatRec.DefUnit = myReader.FldAsInt("DefUnit");
                            DaldatraMatRec.Unit2Rate = myReader.FldAsDouble("Unit2Rate");
                            DaldatraMatRec.Unit3Rate = myReader.FldAsDouble("Unit3Rate");
                            DaldatraMatRec.Unit4Rate = myReader.FldAsDouble("Unit4Rate");
                            DaldatraMatRec.Unit5Rate = myReader.FldAsDouble("Unit5Rate");


                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

               
            }
            catch (Exception ex)
            {
              
                _logger.LogError("GetmnrMaterial SQL ERROR : " + ex.Message);
                return DaldatraMatRec;
            }



            return DaldatraMatRec;
        }


        /// <summary>
        /// Returns the "Code-Name" label of the row with this ID in the given table, read inside
        /// the transaction. Returns "" when no row matches or the command fails. The table must
        /// have Code and Name columns.
        /// </summary>
        public static string GetCodeName(ILogger _logger,string Tablefld, Guid ID, MSQLTransaction transaction, MSQLConnection connection)
        {
            string Code = "";
            try
            {
                // The table name is spliced in as it is. SELECT * fetches every column, though
                // only Code and Name are used.
                string myQuery = "SELECT TOP 1 * FROM " + Tablefld + " WHERE ID = '" + ID.ToString() + "'";
                using (MSQLCommand myCommand = new MSQLCommand(connection, myQuery, transaction))
                {
                    if (!myCommand.Execute())
                    {
                        return "";
                    }

                    using (MSQLRecSet myReader = myCommand.GetResult())
                    {
                        if (!myReader.HasRows())
                        {
                            return "";
                        }

                        while (myReader.Read())
                        {
                            // Code "131" and Name "Cash" give "131-Cash". An empty Code still
                            // gives a leading "-".
                            Code = myReader.FldAsStr("Code");
                            Code = Code + "-";
                            Code = Code + myReader.FldAsStr("Name");

                        }
                        myReader.Close();

                    }// using (MSQLRecSet myReader
                }// using (MSQLCommand myCommand

    
            }
            catch (Exception ex)
            {
                _logger.LogError("GetStore MSQL error :  " + ex.Message);
                return Code;
            }
            return Code;
        }


    }
}
