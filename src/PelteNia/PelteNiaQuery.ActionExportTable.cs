/*
 * Keeps export bookkeeping between action tables and an export table, and stores the export
 * starting point in config.json. Each database method builds a SQL string, runs it through an
 * MSQLCommand on the shared connection field, and reports failure as false or null after logging
 * through _logger. The parameterless InsertIntoExportTable flags action rows as exported and then
 * copies them, and DeleteFromActionTable removes rows carrying that flag. Deleting before the copy
 * has run would therefore drop rows that never reached the export table. GetActionExportData reads
 * export rows from a starting number and passes each one to helper methods that fill the result
 * dictionaries.
 */
using CommonDll;
using PelteNia;
using PelteNiaApi;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SDKControlsAndFunctions.SDKFiles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Updates PointExport in config.json beside the executable by text substitution rather
        /// than by parsing the JSON. Group 1 keeps the key and its spacing, and the lazy match
        /// stops at the next quote, so "PointExport" : "120" becomes "PointExport" : "350" when
        /// newValue is 350. Every matching occurrence is replaced. A value written without quotes
        /// does not match and stays as it is, and newValue is inserted as given.
        /// </summary>
        public static void SaveToJson(string newValue)
        {
            var jsonFile = Path.Combine(Application.StartupPath, "config.json");

            // When the file is missing, the error is logged and no file is created.
            if (File.Exists(jsonFile))
            {
                // Read the JSON file
                var jsonContent = File.ReadAllText(jsonFile);

                jsonContent = Regex.Replace(jsonContent, "(\\\"PointExport\\\"\\s*:\\s*)\\\".*?\\\"", "$1\"" + newValue + "\"");

                // Write the updated JSON content back to the file
                File.WriteAllText(jsonFile, jsonContent);
            }
            else
            {
                _logger.LogError("PelteNiaSqlQuery : Config file not found!" + jsonFile);
            }
        }
        public async Task<bool> DeleteRows(string listName, List<Guid> RowsIds)
        {
            // Newtonsoft serialises the Tuple as an object with Item1 holding the list name and
            // Item2 holding the ids. A null status from the service counts as failure.
            RequestStatus statusResult = await TalreRoServiceApi.RemoveDeletedRows(JsonConvert.SerializeObject(new Tuple<string, List<Guid>>(listName, RowsIds)));
            return statusResult?.Success ?? false;
        }


        public async Task<bool> callProc()
        {

            try
            {
               
                var sql = "";

                sql = @"LOAD DATA LOCAL INFILE 'E:\\rep\\test\\out\\2025-03-10-12-00-02\\daldatraAcc.daldatra' INTO TABLE mnracc 
CHARACTER SET CP1256  FIELDS TERMINATED BY '\t' LINES TERMINATED BY '\n' ";

                // The result is false when the command reports failure or throws.
                using (MSQLCommand cmd = new MSQLCommand(connection, sql))
                {
                    if (!await cmd.ExecuteNonQueryAsync())
                    { return false; }
                }
            }
            catch (Exception e)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in delete from export DeleteFromActionTable  - " + e.Message + " - " + e.InnerException);
                return false;
            }

            return true;
        }

        public async Task<bool> DeleteFromActionTable()
        {
            try
            {

                //delete rows from tbl
                var sql = "";

                // Exported=1 is set by the parameterless InsertIntoExportTable, so this removes
                // rows flagged there.
                sql = @"delete from daldatraRepTblsRecAction where Exported=1 ";

                using (MSQLCommand cmd = new MSQLCommand(connection, sql))
                {
                    if (!await cmd.ExecuteNonQueryAsync())
                    { return false; }
                }
            }
            catch (Exception e)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in delete from export DeleteFromActionTable  - " + e.Message + " - " + e.InnerException);
                return false;
            }

            return true;
        }

        public async Task<bool> InsertIntoExportTable(Guid ID, string tblname, Guid recguid, string notes, int type, int exported)
        {
            try
            {

                var sql = "";

                // Single quotes are doubled so that each value fits inside a SQL literal. A null
                // tblname or notes becomes an empty literal, because concatenating null adds
                // nothing. entrydate is the local time, formatted with the invariant culture as
                // year-month-day, a literal T, then hours:minutes:seconds.
                sql = "insert into daldatraRepTblsRecActionExport (ID,tblname,recguid,entrydate,notes,type,exported) values ('" + ID.ToString() + "','"
             + tblname?.Replace("'", "''") + "','" + recguid.ToString() + "','" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
             + "','" + notes?.Replace("'", "''") + "'," + type.ToString() + "," + exported.ToString() + ")";

                using (MSQLCommand cmd = new MSQLCommand(connection, sql))
                {
                    if (!await cmd.ExecuteNonQueryAsync())
                    { return false; }
                }
            }
            catch (Exception e)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in insert into export  - " + e.Message + " - " + e.InnerException);
                return false;
            }

            return true;
        }
        public async Task<bool> InsertIntoExportTable()
        {
            var updateSql="";
            var insertQuery = "";
            try
            {
                // This step flags only the action rows whose table name is linked to a branch
                // statement through daldatraRepTableMain. The copy below then picks up rows
                // carrying that flag.
                updateSql = @"
                            UPDATE action1
                            SET action1.exported = 1
                            FROM daldatraRepTblsRecAction action1
                            INNER JOIN daldatraRepTableMain m ON action1.TblName = m.TblName
                            INNER JOIN daldatraRepBranchesStatements s ON s.daldatraRepTableMainID = m.id";

                // The explicit try/finally disposes the command even when the early return false
                // is taken.
                MSQLCommand cmd = new MSQLCommand(connection,updateSql );
				try
				{
					if (!await cmd.ExecuteNonQueryAsync())
					{ return false; }
				}
				finally
				{
					if (cmd != null)
						cmd.Dispose();
				}

				// The two statements run separately. If this copy fails, the flags set by the
				// update stay in place.
				insertQuery = @"insert into daldatraRepTblsRecActionExport (ID,tblname,recguid,entrydate,notes,type,exported)  SELECT action1.ID,action1.tblname,action1.recguid,action1.entrydate,action1.notes,action1.type,exported "
				 + " from daldatraRepBranchesStatements s " +
				 " INNER JOIN daldatraRepTableMain m ON s.daldatraRepTableMainID = m.id" +
				 " LEFT JOIN daldatraRepTblsRecAction action1 ON action1.TblName = m.TblName where exported =1";

             

                cmd = new MSQLCommand(connection, insertQuery);
				try
				{
					if (!await cmd.ExecuteNonQueryAsync())
						return false;
				}
				finally
				{
					if (cmd != null)
						cmd.Dispose();
				} 
               
            }
            catch (Exception e)
            {
                // Both SQL texts are appended to the log message. insertQuery is still empty when
                // the failure happened during the update.
                _logger.LogError($"PelteNiaSqlQuery : error in InsertIntoExportTable  - " + e.Message + " - " + e.InnerException + updateSql + insertQuery);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when PointExport is not a number, when the query cannot run, or when
        /// reading a row throws. Returns an empty dictionary when there are no rows. Otherwise
        /// returns whatever the helpers have put into ActionExportData.
        /// </summary>
        public async Task<Dictionary<string, List<Guid>>> GetActionExportData(string PointExport)
        {
            Dictionary<string, List<Guid>> ActionExportData = new Dictionary<string, List<Guid>>();
            Dictionary<string, List<Guid>> Update_Insert_DataToSend = new Dictionary<string, List<Guid>>();
            Dictionary<string, List<Guid>> Delete_DataToSend = new Dictionary<string, List<Guid>>();
            try
            {
                var sql = "";

                // A value of " 42 " is trimmed and parsed to 42, so only rows with number >= 42
                // are read. "abc" returns null. An empty or blank value reads every row.
                if (PointExport.Trim() != string.Empty)
                {
                    if (!long.TryParse(PointExport.Trim(), out long point))
                    { return null; }
                    sql = @"select * from daldatraRepTblsRecActionexport where number >= " + point.ToString() + "  ORDER BY number ";
                }
                else
                {
                    sql = @"select * from daldatraRepTblsRecActionexport  ORDER BY number ";
                }

                using (MSQLCommand cmd = new MSQLCommand(connection, sql))
                {
                    if (!await cmd.ExecuteAsync())
                    { return null; }
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        string table = "";
                        if (!rs.HasRows())
                        {
                            return ActionExportData;
                        }
                        try
                        {
                            while (await rs.ReadAsync())
                            {
                                table = rs.FldAsStr("tblName").ToString();
                                // A false result from the helper stops reading. The dictionary
                                // built up to that point is still returned.
                                bool Continue = await ProcessActionExportData(rs, ActionExportData, Update_Insert_DataToSend, Delete_DataToSend, table);
                                if (!Continue)
                                {
                                    rs.Close();
                                    break;
                                }
                                if (Update_Insert_DataToSend.Count >= 0 || Delete_DataToSend.Count >= 0)
                                {
                                    // The second helper receives the same three dictionaries and
                                    // the current table name. A false result from it also ends the
                                    // loop.
                                    Continue = await ProcessRemainedActionExportData(rs, ActionExportData, Update_Insert_DataToSend, Delete_DataToSend, table);
                                    if (!Continue)
                                    {
                                        rs.Close();
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.LogError($"PelteNiaSqlQuery : error in ActionData fetching  - " + e.Message + " - " + e.InnerException);
                            return null;
                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions outside the read loop are only logged here, so the caller gets the
                // dictionary built so far rather than null.
                _logger.LogError($"PelteNiaSqlQuery : error in ActionData fetching - " + e.Message + " - " + e.InnerException);
            }

            return ActionExportData;
        }



    }
}
