/*
 * Wraps one SqlConnection and its connection string, and hands out transactions on it. Open keeps
 * at most one live connection and reports failure as false rather than throwing. BeginTransaction
 * needs Open to have succeeded first, since it uses the connection field directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CommonDll
{
    public class MSQLObject
    {
        public static readonly Guid GUID_NULL = Guid.Empty;
    }

    public class MSQLConnection : MSQLObject
    {
        protected SqlConnection hConnection = null;
        protected string strConnectionString = "";

        public MSQLConnection()
        {
        }
        public MSQLConnection(string _ConnectionString)
        {
            Open(_ConnectionString);
        }

        public bool Open(string _ConnectionString)
        {
            // An empty string keeps the stored one, so Open("") reopens with the last string; a
            // non-empty one closes any current connection first.
            if (_ConnectionString != "")
            {
                Close();
                strConnectionString = _ConnectionString;
            }
            if (IsOpen())
            {
                return true;
            }
            try
            {
                hConnection = new SqlConnection(strConnectionString);
                hConnection.Open();
            }
            catch (Exception e)
            {
                // On failure the field is reset, so IsOpen reports false.
                hConnection = null;
                return false;
            }
            return true;
        }
        public void Close()
        {
            if (hConnection != null)
            {
                hConnection.Close();
                hConnection = null;
            }
        }
        public bool IsOpen()
        {
            return hConnection != null && hConnection.State == ConnectionState.Open;
        }
        public SqlConnection GetConnection()
        {
            return hConnection;
        }
        public string GetConnectionString()
        {
            return strConnectionString;
        }
        public MSQLTransaction BeginTransaction()
        {
            return new MSQLTransaction(hConnection.BeginTransaction());
        }
    }

    public class MSQLTransaction : MSQLObject
    {
        public SqlTransaction hTransaction = null;

        public MSQLTransaction()
        {
        }
        public MSQLTransaction(SqlTransaction trans)
        {
            hTransaction = trans;
        }
        public void Commit()
        {
            if (hTransaction != null)
            {
                hTransaction.Commit();
            }
        }
        public void Rollback()
        {
            // SqlTransaction.Connection turns null once the transaction has been committed or
            // rolled back, so a second Rollback, or one after Commit, does nothing.
            if (hTransaction != null && hTransaction.Connection != null)
            {
                hTransaction.Rollback();
            }
        }
    }
}
