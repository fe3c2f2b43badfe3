/*
 * Wraps SQL Server access in two classes. MSQLCommand holds a connection, an optional transaction,
 * SQL text and a list of pending parameters, and MSQLRecSet reads typed column values from the
 * data reader a command produced. Each execute method checks for a non-empty connection string,
 * non-empty SQL and an open connection, then disposes the previous SqlCommand and builds a fresh
 * one bound to the transaction if one is set. It copies every stored parameter onto that command
 * and runs it, and exceptions during the run come back as false or null instead of being thrown.
 * To read rows, call Execute or ExecuteAsync, then GetResult, then Read or ReadAsync in a loop
 * with the FldAs accessors; the command keeps ownership of the reader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Data;
using Newtonsoft.Json;
 
namespace CommonDll
{
    /// <summary>
    /// Only the SqlDataReader constructor gives this class rows to read. With the other two
    /// constructors hDataReader is null: Read, ReadAsync and NextRecordset then return false, while
    /// FieldCount, IsClosed, HasRows and the FldAs methods throw NullReferenceException.
    /// </summary>
    public class MSQLRecSet : MSQLObject, IDisposable
    {
        protected SqlDataReader hDataReader = null;
        protected MSQLConnection hConnection = null;
        private bool disposed = false;

        public MSQLRecSet()
        {
            hDataReader = null;
            hConnection = null;
        }
        public MSQLRecSet(SqlDataReader rs)
        {
            hDataReader = rs;
        }
        public MSQLRecSet(MSQLConnection pcon)
        {
            hConnection = pcon;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the references held here and does not close the reader. The MSQLCommand that
        /// produced it closes it on its next execution or its own Dispose, and Close ends reading
        /// earlier.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (hDataReader != null)
                    {
                        hDataReader = null;
                    }
                    if (hConnection != null)
                    {
                        hConnection = null;
                    }
                }
                disposed = true;
            }
        }

        public int FieldCount()
        {
            return hDataReader.FieldCount;
        }
        public bool IsClosed()
        {
            return hDataReader.IsClosed;
        }
        public bool HasRows()
        {
            return hDataReader.HasRows;
        }
        /// <summary>
        /// Returns false both when rows run out and when no reader was supplied, so a while loop
        /// over it ends in either case.
        /// </summary>
        public async Task<bool> ReadAsync()
        {
            if (hDataReader != null)
            {
                return await hDataReader.ReadAsync();
            }
            return false;
        }
        /// <summary>
        /// Each name-based accessor finds the column with GetOrdinal, which throws
        /// IndexOutOfRangeException for an unknown name, and returns a fallback on DBNull. Here the
        /// fallback is an empty string, so NULL and an empty value read the same. The typed Get
        /// call throws InvalidCastException on a type mismatch, for example GetString on an int
        /// column.
        /// </summary>
        public string FldAsStr(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetString(fieldPos);
            }
            return "";
        }
        /// <summary>
        /// Unlike the other accessors, a NULL column yields null rather than an empty value, so
        /// callers must check before using the array.
        /// </summary>
        public byte[] FldAsBytes(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            byte[] value = null;
            if (!hDataReader.IsDBNull(fieldPos))
            {
                value = (byte[])hDataReader[strFieldName];
            }
            return value;
        }
        public byte FldAsByte(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetByte(fieldPos);
            }
            return 0;
        }
        /// <summary>
        /// GetInt64 needs a bigint column: an int column throws even though its values would fit,
        /// so int columns need FldAsInt. NULL reads as 0, and FldAsBigint performs the same read.
        /// </summary>
        public long FldAsLong(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetInt64(fieldPos);
            }
            return 0;
        }
        public int FldAsInt(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetInt32(fieldPos);
            }
            return 0;
        }
        /// <summary>
        /// Reads a bit column. NULL reads as false, the same as a stored 0.
        /// </summary>
        public bool FldAsBool(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetBoolean(fieldPos);
            }
            return false;
        }
        /// <summary>
        /// NULL reads as the fixed fallback constructed below, not DateTime.MinValue, so code that
        /// must detect a missing date compares against that value.
        /// </summary>
        public DateTime FldAsDate(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetDateTime(fieldPos);
            }
            return new DateTime(1980, 1, 1);
        }

        /// <summary>
        /// NULL reads as Guid.Empty, whereas the index-based overload returns the inherited
        /// GUID_NULL instead.
        /// </summary>
        public Guid FldAsGUID(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetGuid(fieldPos);
            }
            return default(Guid);
        }
        /// <summary>
        /// GetDouble expects a float column, and a decimal column throws InvalidCastException; NULL
        /// reads as 0.
        /// </summary>
        public double FldAsDouble(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetDouble(fieldPos);
            }
            return 0;
        }
        public long FldAsBigint(string strFieldName)
        {
            int fieldPos = hDataReader.GetOrdinal(strFieldName);
            if (!hDataReader.IsDBNull(fieldPos))
            {
                return hDataReader.GetInt64(fieldPos);
            }
            return 0;
        }
        /// <summary>
        /// The index-based overloads skip the name lookup and take a zero-based position in
        /// select-list order; a position at or past FieldCount throws. Their NULL fallbacks match
        /// the name-based versions, except for the Guid one.
        /// </summary>
        public string FldAsStr(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetString(lFieldNum);
            }
            return "";
        }

        public long FldAsLong(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetInt64(lFieldNum);
            }
            return 0;
        }
        public int FldAsInt(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetInt32(lFieldNum);
            }
            return 0;
        }
        public bool FldAsBool(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetBoolean(lFieldNum);
            }
            return false;
        }
        public DateTime FldAsDate(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetDateTime(lFieldNum);
            }
            return new DateTime(1980, 1, 1);
        }

        public Guid FldAsGUID(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetGuid(lFieldNum);
            }
            return GUID_NULL;
        }
        public double FldAsDouble(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetDouble(lFieldNum);
            }
            return 0;
        }
        public long FldAsBigint(int lFieldNum)
        {
            if (!hDataReader.IsDBNull(lFieldNum))
            {
                return hDataReader.GetInt64(lFieldNum);
            }
            return 0;
        }

        /// <summary>
        /// This reader is the same object the producing MSQLCommand holds, so once it is closed,
        /// Read and NextRecordset on it throw.
        /// </summary>
        public void Close()
        {
            if (hDataReader != null)
            {
                hDataReader.Close();
            }


        }
        /// <summary>
        /// Moves to the next result set when the SQL returns several SELECTs; Read must be called
        /// again to reach that set's first row. Returns false when no further set exists or no
        /// reader was supplied.
        /// </summary>
        public bool NextRecordset()
        {
            bool lRes = false;
            if (hDataReader != null)
            {
                lRes = hDataReader.NextResult();
            }


            return lRes;
        }
        public bool Read()
        {
            bool lRes = false;
            if (hDataReader != null)
            {
                lRes = hDataReader.Read();
            }

            return lRes;
        }

    }

    /// <summary>
    /// A name/value pair held by MSQLCommand until AddAllParameters copies it onto a new
    /// SqlCommand; FieldName is used as the SQL parameter name exactly as given.
    /// </summary>
    public class MSQLParam
    {
        public string FieldName;
        public object Value;

        public MSQLParam()
        {
            FieldName = "";
            Value = null;
        }
    }

    /// <summary>
    /// SQL text, transaction and parameters persist across calls, and each execution replaces the
    /// previous SqlCommand. Any execute method dereferences hConnection outside its try block, so
    /// the connection must be set first.
    /// </summary>
    public class MSQLCommand : MSQLObject, IDisposable
    {
        protected SqlCommand hCmd = null;
        protected MSQLTransaction hTrans = null;
        protected MSQLConnection hConnection = null;

        /// <summary>
        /// Holds SQL text, or a stored procedure name for ExecuteProc and ExecuteProcAsync.
        /// SqlReturn and SqlReturnAsync overwrite it when given non-empty text, and that text stays
        /// for later calls.
        /// </summary>
        protected string sqlStr;

        /// <summary>
        /// Holds the reader from the last Execute or ExecuteAsync. GetResult hands this same object
        /// to an MSQLRecSet, so closing it here also ends reading there.
        /// </summary>
        protected SqlDataReader hDataReader = null;

        /// <summary>
        /// Only Dispose clears this list, so parameters accumulate across executions, and a second
        /// AddParam with the same name adds a second entry instead of replacing the first.
        /// </summary>
        protected List<MSQLParam> parameters;

        private bool disposed = false;

        public MSQLCommand()
        {
            hCmd = null;
            hTrans = null;
            hConnection = null;
            hDataReader = null;
            sqlStr = "";
            parameters = new List<MSQLParam>();
        }
        public MSQLCommand(MSQLConnection pcon, string strSQL = "")
        {
            SetConnection(pcon);
            SetSQL(strSQL);
            hCmd = null;
            hTrans = null;
            hDataReader = null;
            parameters = new List<MSQLParam>();
        }
        public MSQLCommand(MSQLConnection pcon, string strSQL, MSQLTransaction trans)
        {
            SetConnection(pcon);
            SetSQL(strSQL);
            hTrans = trans;
            hCmd = null;
            hDataReader = null;
            parameters = new List<MSQLParam>();
        }
        /// <summary>
        /// Returns the first column of the first row. The result is null for an empty connection
        /// string, empty SQL, no rows, a NULL value or any exception, but the boxed bool false when
        /// the connection is not open. A non-empty strSQL permanently replaces the stored SQL.
        /// SqlReturnAsync behaves the same way but awaits the query.
        /// </summary>
        public Object SqlReturn(string strSQL = "")
        {
            Object rValue = null;
            if (hConnection.GetConnectionString() == "")
            {
                return null;
            }
            if (strSQL != "")
            {
                sqlStr = strSQL;
            }
            if (sqlStr == "")
            {
                return null;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                // SqlClient allows only one open reader per connection unless multiple active
                // result sets are enabled, so a reader left by Execute is closed before the new
                // command runs.
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                // While a local transaction is pending on the connection, SqlClient throws for any
                // command on it that is not given that transaction.
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }

                AddAllParameters(hCmd);
                rValue = hCmd.ExecuteScalar();
                // A SQL NULL arrives as DBNull.Value; mapping it to null makes a NULL result look
                // the same as no rows or a failure.
                if (rValue == DBNull.Value)
                    rValue = null;

            }
            catch (Exception e)
            {
                hDataReader = null;
                return null;
            }
            return rValue;
        }
        public async Task<Object> SqlReturnAsync(string strSQL = "")
        {
            Object rValue = null;
            if (hConnection.GetConnectionString() == "")
            {
                return null;
            }
            if (strSQL != "")
            {
                sqlStr = strSQL;
            }
            if (sqlStr == "")
            {
                return null;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }

                AddAllParameters(hCmd);
                rValue = await hCmd.ExecuteScalarAsync();
                if (rValue == DBNull.Value)
                    rValue = null;
            }
            catch (Exception e)
            {
                hDataReader = null;
                return null;
            }

            return rValue;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the reader, which also ends any MSQLRecSet built from it, then disposes the
        /// SqlCommand and empties the parameters. The connection reference is dropped but left open
        /// for its owner, and because parameters is then null, any later AddParam throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (hDataReader != null)
                    {
                        hDataReader.Close();
                        hDataReader=null;
                    }                  
                    if (hCmd != null)
                    {
                        hCmd.Dispose();
                        hCmd = null;
                    }
                    parameters.Clear(); 
                    parameters = null;
                    if (hConnection != null)
                    {
                        hConnection = null;
                    }
                }
                disposed = true;
            }
        }
        public void SetConnection(MSQLConnection pcon)
        {
            hConnection = pcon;
        }
        public void SetSQL(string strSQL)
        {
            sqlStr = strSQL;
        }
        public void SetTransaction(MSQLTransaction trans)
        {
            hTrans = trans;
        }


        /// <summary>
        /// Opens a reader, keeps it for GetResult, and returns true even when the query yields no
        /// rows. CommandTimeout is 3000 seconds (50 minutes), while methods that don't set it keep
        /// the SqlCommand default of 30.
        /// </summary>
        public bool Execute()
        {
            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                // If a check or an exception stops this method, hDataReader is either the reader
                // from an earlier call or null, so GetResult must not follow a false return.
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }
                hCmd.CommandTimeout = 3000;
                AddAllParameters(hCmd);
                hDataReader = hCmd.ExecuteReader();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The first item separates success from the value, so no rows (null) or a NULL
        /// (DBNull.Value, not mapped here) still reports true. Unlike the other executors, this
        /// method leaves any reader from Execute open.
        /// </summary>
        public async Task<Tuple<bool, object>> ExecuteScalarAsync()
        {
            object outData = null;
            if (hConnection.GetConnectionString() == "")
            {
                return new Tuple<bool, object>(false, null); ;
            }
            if (sqlStr == "")
            {
                return new Tuple<bool, object>(false, null);
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return new Tuple<bool, object>(false, null);
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }
                hCmd.CommandTimeout = 3000;
                AddAllParameters(hCmd);
                outData = await hCmd.ExecuteScalarAsync();
            }
            catch (Exception e)
            {
                return new Tuple<bool, object>(false, null);
            }
            return new Tuple<bool, object>(true, outData);
        }


        /// <summary>
        /// The reader it opens is read through GetResult and ReadAsync. No timeout is set, so the
        /// 30-second default applies.
        /// </summary>
        public async Task<bool> ExecuteAsync()
        {
            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }

                AddAllParameters(hCmd);
                hDataReader = await hCmd.ExecuteReaderAsync();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// The affected-row count is discarded, so a statement that changes nothing still returns
        /// true; ExecuteNonQueryAsync behaves the same way but awaits the statement.
        /// </summary>
        public bool ExecuteNonQuery()
        {
            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }

                AddAllParameters(hCmd);
                hCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;

        }
        public async Task<bool> ExecuteNonQueryAsync()
        {
            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }

                AddAllParameters(hCmd);
                await hCmd.ExecuteNonQueryAsync();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// sqlStr must hold only a procedure name, and the stored parameters bind by name to the
        /// procedure's parameters. Result sets and the return value are discarded, so only success
        /// or failure comes back.
        /// </summary>
        public bool ExecuteProc()
        {
            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }
                hCmd.CommandType = CommandType.StoredProcedure;
                hCmd.CommandTimeout = 3000;
                AddAllParameters(hCmd);
                hCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Lacks ExecuteProc's 3000-second timeout, so a procedure that runs past 30 seconds raises
        /// a timeout here that is caught and returned as false.
        /// </summary>
        public async Task<bool> ExecuteProcAsync()
        {

            if (hConnection.GetConnectionString() == "")
            {
                return false;
            }
            if (sqlStr == "")
            {
                return false;
            }
            try
            {
                if (!hConnection.IsOpen())
                {
                    return false;
                }
                if (hDataReader != null)
                {
                    hDataReader.Close();
                    hDataReader = null;
                }
                if (hCmd != null)
                {
                    hCmd.Dispose();
                    hCmd = null;
                }
                if (hTrans != null)
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection(), hTrans.hTransaction);
                }
                else
                {
                    hCmd = new SqlCommand(sqlStr, hConnection.GetConnection());
                }
                hCmd.CommandType = CommandType.StoredProcedure;
                AddAllParameters(hCmd);
                await hCmd.ExecuteNonQueryAsync();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Call only after Execute or ExecuteAsync returned true, and read before the next
        /// execution or Dispose closes the reader.
        /// </summary>
        public MSQLRecSet GetResult()
        {
            return new MSQLRecSet(hDataReader);
        }

        /// <summary>
        /// A null string is stored as an empty string, so this overload cannot send a SQL NULL.
        /// </summary>
        public void AddParam(string strFieldName, object v, string strValue)
        {
            if (strValue == null)
            {
                strValue = "";
            }
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = strValue;
            parameters.Add(param);
        }
        public void AddParam(string strFieldName, byte[] value)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = value;
            parameters.Add(param);
        }
        /// <summary>
        /// The int, bool, long and double overloads store ToString text, so 42 is stored as "42"
        /// and true as "True". AddWithValue then sends a string for SQL Server to convert.
        /// </summary>
        public void AddParam(string strFieldName, int lValue)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = lValue.ToString();
            parameters.Add(param);
        }
        public void AddParam(string strFieldName, bool bValue)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = bValue.ToString();
            parameters.Add(param);
        }
        public void AddParam(string strFieldName, long lValue)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = lValue.ToString();
            parameters.Add(param);
        }

        public void AddParam(string strFieldName, double dValue)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = dValue.ToString();
            parameters.Add(param);
        }
        /// <summary>
        /// Builds year-month-day, two spaces, then hour:minute:second with no zero padding or
        /// fractions. Hour 9, minute 5 and second 3 become "9:5:3", and milliseconds are dropped.
        /// </summary>
        public void AddParam(string strFieldName, DateTime dtValue)
        {
            string strDate = "";
            strDate = dtValue.Year.ToString() + "-"
                    + dtValue.Month.ToString() + "-"
                    + dtValue.Day.ToString() + "  "
                    + dtValue.Hour.ToString() + ":"
                    + dtValue.Minute.ToString() + ":"
                    + dtValue.Second.ToString();
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = strDate;
            parameters.Add(param);
        }
        /// <summary>
        /// Guid and byte[] values are stored unconverted, so AddWithValue sends them as
        /// uniqueidentifier and varbinary.
        /// </summary>
        public void AddParam(string strFieldName, Guid gValue)
        {
            MSQLParam param = new MSQLParam();
            param.FieldName = strFieldName;
            param.Value = gValue;
            parameters.Add(param);
        }

        /// <summary>
        /// Runs once per execution on the freshly built SqlCommand and replays the whole list in
        /// insertion order. AddWithValue infers each SQL type from the value's CLR type.
        /// </summary>
        protected void AddAllParameters(SqlCommand cmd)
        {
            if (cmd == null)
            {
                return;
            }
            for (int n = 0; n < parameters.Count; n++)
            {
                cmd.Parameters.AddWithValue(parameters[n].FieldName, parameters[n].Value);
            }
        }

    }
}
