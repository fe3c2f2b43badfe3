/*
 * Reads and writes replication bookkeeping rows through the shared static `connection` and logs
 * through `_logger`. It covers subscriber settings, the next file-chain record, the database
 * version and the newest exported file name. It also runs the export-start and null-check stored
 * procedures and inserts, updates or deletes tracking rows. Apart from `CreateZip`, each method
 * catches its own exceptions, logs them and returns a default (`Guid.Empty`, `""`, `0` or
 * `false`), so callers must treat those defaults as "nothing found or failed". The subscriber ID
 * from `GetSubscriberData` is the key that the subscriber-scoped methods take.
 */
using CommonDll;
using TalreRo.DataModel.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Serilog;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using static System.Net.Mime.MediaTypeNames;
using Serilog.Extensions.Logging;
using Serilog.Events;
using SharpCompress;

namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Builds a flat archive in which each entry is named by file name only, so two inputs with
        /// the same name from different folders become two entries with the same name. Nothing here
        /// catches, so a missing input file or an unwritable path throws to the caller.
        /// </summary>
        public static void CreateZip(string zipPath, List<string> filePaths)
        {
            // Delete the existing ZIP file if it exists
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }

            // Create a new ZIP file
            using (var archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                // An empty list still produces a valid archive with no entries.
                foreach (var filePath in filePaths)
                {
                    // Add the file to the archive
                    archive.CreateEntryFromFile(filePath, Path.GetFileName(filePath));
                }
            }
        }
        /// <summary>
        /// Returns (ID, FilePathOut, FilePathIn, PointExport) for the subscriber with the fixed
        /// name. When the query fails, no row matches or reading throws, the values stay at
        /// `Guid.Empty`, `""`, `""` and `0`, so callers should test for `Guid.Empty`.
        /// </summary>
        public async Task<Tuple<Guid, string, string, int>> GetSubscriberData()
        {
            Guid subscriberID = Guid.Empty;
            string OutPath = "";
            string InPath = "";
            int PointExport = 0;
            try
            {
                // TOP 1 without ORDER BY means that, if several rows share the name, SQL Server
                // picks any one of them.
                string commandText = $"SELECT top 1 * from daldatraRepSubscribers where Name='TalreRo_Subsecriber' ";
                using var cmd = new MSQLCommand(connection, commandText);
                // When `ExecuteAsync` reports false, control skips to the final return and the
                // defaults come back unchanged.
                if (await cmd.ExecuteAsync())
                {


                    using (var rs = cmd.GetResult())
                    {
                        if (!rs.HasRows())
                        {
                            // Handle the case where there are no rows
                            return new Tuple<Guid, string, string, int>(subscriberID, OutPath, InPath, PointExport);
                        }

                        {
                            try
                            {
                                // With TOP 1 the loop runs at most once. If a field read throws
                                // partway through, the values already assigned are returned
                                // alongside defaults.
                                while (await rs.ReadAsync())
                                {
                                    subscriberID = rs.FldAsGUID("ID");
                                    OutPath = rs.FldAsStr("FilePathOut");
                                    InPath = rs.FldAsStr("FilePathIn");
                                    PointExport = rs.FldAsInt("PointExport");
                                }
                            }
                            catch (Exception e)
                            {
                                _logger.LogError("PelteNiaSqlQuery : error in GetsubsecriberID - " + e.Message + " - " + e.InnerException?.ToString());
                                return new Tuple<Guid, string, string, int>(subscriberID, OutPath, InPath, PointExport);
                            }
                            rs.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : select * from daldatraRepSubscribers  - " + e.Message + " - " + e.InnerException?.ToString());
                return new Tuple<Guid, string, string, int>(subscriberID, OutPath, InPath, PointExport);
            }
            return new Tuple<Guid, string, string, int>(subscriberID, OutPath, InPath, PointExport);
        }

        /// <summary>
        /// Uses the caller's `SqlConnection` rather than the shared one, so the caller must pass an
        /// open connection. Returns `""` when the property is absent or the query throws.
        /// </summary>
        public static string GetDbVersion(SqlConnection connectionparam)
        {
            string version = "";
            try
            {

                // Passing NULL for every level type asks `fn_listextendedproperty` for a
                // database-level property. If several rows come back, the loop keeps the last one.
                string commandText = $"SELECT  CAST([value] AS [VARCHAR](100)) [version] FROM ::fn_listextendedproperty( 'daldatraAccDBVersion', NULL, NULL, NULL, NULL, NULL, NULL)  ";
                using var cmd = new SqlCommand(commandText, connectionparam);

                using (var rs = cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        version = rs["version"].ToString();
                    }
                    rs.Close();
                }
                _logger.LogError("PelteNiaSqlQuery : GetDbVersion version : " + version);
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : GetDbVersion : " + e.Message);
            }
            return version;

        }

        /// <summary>
        /// Sets the given user's default schema to dbo. It returns `""` on success and on failure
        /// alike and ignores the bool from `ExecuteAsync`, so the result carries no status.
        /// </summary>
        public static async Task<string> UpdateDEFAULT_SCHEMA_Msqlconn(string UserName)
        {
            try
            {

                // Closing brackets are doubled to keep the name inside one bracketed identifier:
                // `a]b` becomes `[a]]b]`, and a null name becomes `[]`.
                string commandText = $"ALTER USER ["+ (UserName ?? "").Replace("]", "]]") + "] WITH DEFAULT_SCHEMA = dbo;";
                using var cmd = new MSQLCommand(connection, commandText);
                await cmd.ExecuteAsync();

                return "";
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : UpdateDEFAULT_SCHEMA_Msqlconn  - " + e.Message + " - " + e.InnerException?.ToString());
            }
            return "";
        }

        /// <summary>
        /// Returns (ID, ToSubGUID, NextID, RepStartPoint), in an order that differs from the SELECT
        /// column order. It looks in the temp table first, filtered by subscriber, and may then
        /// fall back to the main table.
        /// </summary>
        public async Task<Tuple<Guid, Guid, Guid, int>> GetNextFileImportData(Guid subscriberID)
        {
            Guid curGuid = Guid.Empty;
            Guid ToSubGuid = Guid.Empty;
            Guid nextGuid = Guid.Empty;
            int startPoint = 0;
            try
            {
                // `Guid.ToString()` gives the hyphenated 36-character form, which SQL Server
                // compares against a uniqueidentifier column.
                string commandText = "SELECT top 1 ID,NextID,ToSubGUID,RepStartPoint from daldatra_tmp_daldatraRepNextFileExport where ToSubGUID = '" + subscriberID.ToString() + "'";
                using (var cmd = new MSQLCommand(connection, commandText))
                {
                    var result = await cmd.ExecuteAsync();
                    // A failed first query returns the defaults at once and never reaches the
                    // fallback.
                    if (!result)
                    {
                        return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
                    }


                    using (var rs = cmd.GetResult())
                    {
                        // No matching row also returns early, so the fallback below is not tried
                        // in this case either.
                        if (!rs.HasRows())
                        {
                            // Handle the case where there are no rows
                            return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
                        }

                        {
                            try
                            {
                                while (await rs.ReadAsync())
                                {
                                    curGuid = rs.FldAsGUID("ID");
                                    nextGuid = rs.FldAsGUID("NextID");
                                    ToSubGuid = rs.FldAsGUID("ToSubGUID");
                                    startPoint = rs.FldAsInt("RepStartPoint");
                                }
                            }
                            catch (Exception e)
                            {
                                _logger.LogError("PelteNiaSqlQuery : error in GetNextFileImportData - " + e.Message + " - " + e.InnerException?.ToString());
                                return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
                            }
                            rs.Close();
                        }
                    }
                }
                // The fallback runs only when the first query found a row whose RepStartPoint read
                // as `0`. For example, a temp row with start point `0` leads here, while a start
                // point of `5` is returned as is.
                if (startPoint == 0)
                {
                    // This query has no subscriber filter and overwrites all four values with the
                    // first row of the main table, whatever its ToSubGUID is.
                    commandText = "SELECT top 1 ID,NextID,ToSubGUID,RepStartPoint from daldatraRepNextFileExport";
                    using (var cmd = new MSQLCommand(connection, commandText))
                    {
                        var result = await cmd.ExecuteAsync();
                        // If this query reports failure, the values from the temp-table row are
                        // kept and returned.
                        if (result)
                        {


                            using (var rs = cmd.GetResult())
                            {
                                if (!rs.HasRows())
                                {
                                    // Handle the case where there are no rows
                                    return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
                                }

                                {
                                    try
                                    {
                                        while (await rs.ReadAsync())
                                        {
                                            curGuid = rs.FldAsGUID("ID");
                                            nextGuid = rs.FldAsGUID("NextID");
                                            ToSubGuid = rs.FldAsGUID("ToSubGUID");
                                            startPoint = rs.FldAsInt("RepStartPoint");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        _logger.LogError("PelteNiaSqlQuery : error in GetNextFileImportData - " + e.Message + " - " + e.InnerException?.ToString());
                                        return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
                                    }
                                    rs.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from either query ends here and returns whatever values were
                // assigned before it was thrown.
                _logger.LogError("PelteNiaSqlQuery : select * from daldatraRepSubscribers  - " + e.Message + " - " + e.InnerException?.ToString());
                return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
            }
            return new Tuple<Guid, Guid, Guid, int>(curGuid, ToSubGuid, nextGuid, startPoint);
        }


        //daldatraPrcExeExportStart-----------------------------------------StoredProcedure
        public static bool CallDaldatraPrcExeExportStartProc(Guid subscriberID)
        {
            try
            {
                // Runs the procedure synchronously with the subscriber parameter and returns the
                // bool from `ExecuteProc`, or `false` if anything throws.
                using var cmd = new MSQLCommand(connection, "daldatraPrcExeExportStart");
                cmd.AddParam("Subscriber", subscriberID);
                var result = cmd.ExecuteProc();
                _logger.LogInformation("PelteNiaSqlQuery : Stored Procedure executed - daldatraPrcExeExportStart | " +
                    $"Subscriber: {subscriberID} | " +
                    $"Status: " + (result ? "Success" : "Failed"));
                return result;

            }
            catch (Exception e)
            {
                // Only the first argument forms the logged message template. The text and
                // `subscriberID` after it are passed as template arguments, which the message has
                // no placeholders for.
                _logger.LogError(
         "PelteNiaSqlQuery : " + e?.ToString(),
         "Failed to execute stored procedure daldatraPrcExeExportStart for Subscriber: {subsecriberID}", subscriberID);

                return false;
            }
        }
        //DaldatraPrcCheckData_NulVal-----------------------------------------StoredProcedure
        public static bool CallDaldatraPrcCheckData_NulValProc(int Type)
        {
            try
            {
                // Runs the null-value check procedure with the given Type. The log line labels
                // that value "Subscriber".
                using var cmd = new MSQLCommand(connection, "DaldatraPrcCheckData_NulVal");
                cmd.AddParam("Type", Type);
                var result = cmd.ExecuteProc();
                _logger.LogInformation("PelteNiaSqlQuery : Stored Procedure executed - DaldatraPrcCheckData_NulVal | " +
                    $"Subscriber: {Type} | " +
                    $"Status: " + (result ? "Success" : "Failed"));
                return result;

            }
            catch (Exception e)
            {
                _logger.LogError(
         "PelteNiaSqlQuery : " + e?.ToString(),
         "Failed to execute stored procedure DaldatraPrcCheckData_NulVal ");

                return false;
            }
        }



        /// <summary>
        /// Runs the same `daldatraPrcExeExportStart` procedure as
        /// `CallDaldatraPrcExeExportStartProc`, but asynchronously and without a success log. It
        /// returns `true` only when `ExecuteProcAsync` reported success.
        /// </summary>
        public async Task<bool> GetOutLocationPath(Guid subscriberID)
        {
            try
            {
                using var cmd = new MSQLCommand(connection, "daldatraPrcExeExportStart");
                cmd.AddParam("Subscriber", subscriberID);
                var result = await cmd.ExecuteProcAsync();
                if (result == false)
                    return false;


            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : CallDaldatraPrcExeExportStartProc error  " + e.Message + " - " + e.InnerException?.ToString());
                return false;
            }

            return true;
        }



        /// <summary>
        /// Records one imported file with a fresh random ID, the local time and Flag 1. Returns
        /// `false` when the insert reports failure or throws.
        /// </summary>
        public async Task<bool> InsertIntoFileImported(Guid subscriberID, string filePath)
        {
            string query = "";
            try
            {
                string id = Guid.NewGuid().ToString();
                // The timestamp uses invariant culture in `yyyy-MM-ddTHH:mm:ss` form, so it does
                // not depend on the machine locale. Single quotes in the path are doubled, so
                // `O'Neil.zip` is written as `'O''Neil.zip'`.
                query = 
                    "insert into mnrrepfileimported ( ID, Date, Name, Flag, subscriberID) values ('"+ id + "','"+ DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', '"+ (filePath ?? "").Replace("'", "''") + "', 1 ,'"+ subscriberID.ToString() + "')";
                using var cmd = new MSQLCommand(connection, query);
                var result = await cmd.ExecuteNonQueryAsync();
                if (result == false)
                    return false;
            }
            catch (Exception e)
            {
                // The full statement is appended to the error text so the failing values can be
                // seen in the log.
                _logger.LogError("PelteNiaSqlQuery : error in insert into daldatraRepFileImported  - " + e.Message + " - " + e.InnerException?.ToString() + query);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns `false` as soon as any row has a nonzero isrun, or on an exception. It returns
        /// `true` when every row is zero, when the table is empty, and also when the query reports
        /// that it did not execute.
        /// </summary>
        public static async Task<bool> CheckIsRun()
        {
            try
            {
                string query = "SELECT isrun FROM mnrrepcurrentprop";
                using (var checkCmd = new MSQLCommand(connection, query))
                {
                    var executed = await checkCmd.ExecuteAsync();
                    if (executed)
                    {
                        {
                            using (var rs = checkCmd.GetResult())
                            {
                                if (rs.HasRows())
                                {
                                    while (await rs.ReadAsync())
                                    {
                                        int isrun = rs.FldAsInt("isrun");
                                        if (isrun != 0)
                                        {
                                            _logger.LogWarning($"PelteNiaSqlQuery : isrun is not 0, value = " + isrun.ToString());
                                            // Returning from inside the `using` blocks still
                                            // disposes the reader and the command.
                                            return false;
                                        }
                                    }
                                }
                                rs.Close();
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : error in CheckIsRun  - " + e.Message + " - " + e.InnerException?.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes every next-file-import row whose SubGuid equals the subscriber, not just one.
        /// </summary>
        public async Task<bool> DeleteFromNextFileImported(Guid subscriberID)
        {
            try
            {
                string query = "delete from mnrrepnextfileimport where SubGuid = '" + subscriberID.ToString() + "'";
                using var cmd = new MSQLCommand(connection, query);
                var result = await cmd.ExecuteNonQueryAsync();
                if (result == false)
                    return false;
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : error in insert into DeleteFromNextFileImported  - " + e.Message + " - " + e.InnerException?.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The caller supplies the row ID. The row gets the current local time in the same
        /// invariant format as the imported-file insert, and Dirty is set to 1.
        /// </summary>
        public async Task<bool> InsertIntoNextFileImport(Guid id, Guid SubGuid, Guid ToSubGuid, Guid NextID)
        {
            try
            {
                string query = "insert into mnrrepnextfileimport ( ID, Date, SubGuid, ToSubGuid, NextID, Dirty) values ('" + id.ToString() + "','" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','" + SubGuid.ToString() + "','" + ToSubGuid.ToString() + "','" + NextID.ToString() + "',1)";
                using var cmd = new MSQLCommand(connection, query);
                var result = await cmd.ExecuteNonQueryAsync();
                if (result == false)
                    return false;
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : error in insert into NextFileImport  - " + e.Message + " - " + e.InnerException?.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores `startPoint` in the subscriber's failpoint column. A subscriber ID with no
        /// matching row changes nothing, and the method still returns whatever the command reports.
        /// </summary>
        public async Task<bool> updateFailedPoint(Guid subscriberID, int startPoint)
        {
            try
            {
                string query = "update daldatraRepSubscribers set failpoint = " + startPoint.ToString() + " where ID = '" + subscriberID.ToString() + "'";
                using var cmd = new MSQLCommand(connection, query);
                var result = await cmd.ExecuteNonQueryAsync();
                if (result == false)
                    return false;
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : error in insert into updateFailedPoint  - " + e.Message + " - " + e.InnerException?.ToString());

                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts export actions numbered above `PointExport` and returns `true` only when that
        /// count is above zero. For example, with `PointExport` 150 and rows numbered 149, 150 and
        /// 151, the count is 1 and the result is `true`.
        /// </summary>
        public async Task<bool> CheckReplicaUpdate(int PointExport)
        {
            bool ok = false;
            string query = "";
            try
            {
                query = "select COUNT(id)  from daldatraRepTblsRecActionExport ea where ea.Number > " + PointExport.ToString();
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {
                    var result = await command.ExecuteScalarAsync();
                    // `Item1` is the command's success flag and `Item2` the scalar value. A failed
                    // command leaves `ok` false.
                    if (result.Item1)
                    {
                        if (Convert.ToInt32(result.Item2) > 0)
                        {
                            ok = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : error in CheckReplicaUpdate  - " + e.Message + " - " + e.InnerException?.ToString());
                return false;
            }
            return ok;
        }
        /// <summary>
        /// Returns the Name of the subscriber's newest exported-file row by DATE, synchronously. It
        /// returns `""` when the query fails or no row exists, and keeps `""` after a logged
        /// exception.
        /// </summary>
        public static string GetRepFileExported(Guid subscriberID)
        {
            string filePath = "";

            try
            {
                string query = "SELECT TOP 1 Name FROM daldatraRepFileExported WHERE SubscriberID = '" + subscriberID.ToString() + "' ORDER BY DATE DESC";
                using (var cmd = new MSQLCommand(connection, query))
                {


                    if (!cmd.Execute())
                    {
                        // Handle the case where the query fails
                        return "";

                    }



                    {
                        using (var rs = cmd.GetResult())
                        {
                            if (!rs.HasRows())
                            {
                                // Handle the case where there are no rows
                                return "";
                            }

                            // With TOP 1 the loop reads at most one row, so `filePath` holds that
                            // row's Name.
                            while (rs.Read())
                            {
                                filePath = rs.FldAsStr("Name");
                            }
                            rs.Close();
                        }
                    }

                }

            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : select * from GetRepFileExported " + e.Message);
            }
            return filePath;
        }
    }
}
