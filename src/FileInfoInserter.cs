/*
 * Stores one sync version string in a SQL Server table and checks an application version against
 * it. InsertFileInfo replaces the ELBEVIA_SYNCH rows with one new row inside a transaction.
 * GetFileInfoVersion reads such a row back, and Check_App_Version compares that value with the
 * version it is given. Each method opens its own connection from the connection string passed in
 * and logs database errors rather than throwing them.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Data.SqlClient;
using System.Linq;


public class FileInfoInserter
{
    private readonly ILogger _logger;
    public FileInfoInserter(ILogger logger)
    {
        _logger = logger;
    }
    public void InsertFileInfo(string connectionString, string versionValue)
    {
        // The delete and insert run as one batch under one transaction, so the earlier rows are
        // removed only if the new row is written too.
        const string sql = @"
        DELETE FROM [dbo].[daldatraFileInfo]
        WHERE  [Type] = 'ELBEVIA_SYNCH';

        INSERT INTO [dbo].[daldatraFileInfo] (
            [ID],
            [Value],
            [Type],
            [SysType]
        )
        VALUES (
            NEWID(),
            @Value,
            'ELBEVIA_SYNCH',
            8
        );";

        try
        {
            using (var conn = new SqlConnection(connectionString))
            {
                using (var cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@Value", versionValue);
                    conn.Open();

                    using (var tran = conn.BeginTransaction())
                    {
                        // SqlCommand refuses to run on a connection with an open local transaction
                        // unless the command is bound to that transaction.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
            }

            _logger.LogInformation("Inserted ELBEVIA_SYNCH record with version {VersionValue}", versionValue);
        }
        catch (Exception ex)
        {
            // The error is logged but not rethrown, so the caller sees the same normal return
            // whether the write succeeded or failed.
            _logger.LogError(ex, "Error inserting daldatraFileInfo with version {VersionValue}", versionValue);
        }
    }

    public string GetFileInfoVersion(string connectionString)
    {
        // IDs come from NEWID, so ordering by ID follows GUID sort order, not insertion order.
        const string sql = @"SELECT TOP 1 Value
                FROM daldatraFileInfo
                WHERE Type = 'ELBEVIA_SYNCH'
                ORDER BY ID DESC";

        try
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    conn.Open();
                    object result = cmd.ExecuteScalar();

                    // ExecuteScalar gives null when there is no row and DBNull when Value is NULL,
                    // and both cases return null.
                    if (result != null && result != DBNull.Value)
                    {
                        string version = result.ToString();
                        _logger.LogInformation("Retrieved ELBEVIA_SYNCH version: {Version}", version);
                        return version;
                    }
                    else
                    {
                        _logger.LogWarning("No ELBEVIA_SYNCH record found in daldatraFileInfo.");
                        return null;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving ELBEVIA_SYNCH version from daldatraFileInfo.");
            return null;
        }
    }

    public bool Check_App_Version(string connectionString, string appversion)
    {

        bool isValid = false;
        try
        {
            string Version_DB = GetFileInfoVersion(connectionString);
            // Exact ordinal match, so "1.2.0" against "1.2" gives false; a null from a missing row
            // or a read error also gives false.
            if(Version_DB != null && Version_DB == appversion) 
            {
                isValid = true;
            }
            return isValid;
        }

        catch (Exception ex)
        {
            _logger.LogError(ex, "Error Check_App_Version");
            return false;
        }
    }
}
