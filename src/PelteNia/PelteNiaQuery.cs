/*
 * Reads rows from a SQL database over a shared static connection and turns them into typed
 * objects, taking the table name from the generic type's name. The constructor loads
 * MaxFetchRecordsCount from a config.json next to the executable. Callers can size a table with
 * GetDataCount, read it in pages, fetch specific documents by their codes, or fetch the child rows
 * of one parent key. Each reader call either returns Result_Code/Result_Value pairs, which are
 * gathered into a Guid-to-int dictionary, or returns data rows, which are stamped with a sync date
 * and converted by ConvertRowToObject. Exceptions are logged and turned into 0, -1 or empty
 * results instead of being thrown to the caller.
 */
using RalvaRex_Integration_Service;
using ClassLibrary.DAL.UserModel;
using CommonDll;
using CommonDll.Common_Class_Files;
using PelteNia;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Zatca;

namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Sets the shared logger and reads MaxFetchRecordsCount from config.json in the startup
        /// folder. Both are static, so each new instance overwrites them for every instance. A
        /// missing file only logs an error and leaves MaxFetchRecordsCount unchanged, which is 0 if
        /// no earlier instance set it. A file that fails to deserialize throws straight out of the
        /// constructor, because nothing here catches it.
        /// </summary>
        public PelteNiaQuery(ILogger logger)
        {
            _logger = logger;
            string configFilePath = Path.Combine(Application.StartupPath, "config.json");

            if (File.Exists(configFilePath))
            {
                var configWrapper = JsonConvert.DeserializeObject<ConfigWrapper>(File.ReadAllText(configFilePath));
                MaxFetchRecordsCount = Convert.ToInt32(configWrapper.MaxFetchRecordsCount);
            }
            else
            {
                _logger.LogError($"PelteNiaSqlQuery : Config file not found!");
            }
        }
        public static ILogger _logger;
        /// <summary>
        /// Every query method builds its command on this connection, so it must be assigned before
        /// the first query runs.
        /// </summary>
        public static MSQLConnection connection;
        public static DateTime SuccessExportLastRunTime;
        /// <summary>
        /// Filled from config.json by the constructor.
        /// </summary>
        public static int MaxFetchRecordsCount;

        /// <summary>
        /// Returns the row count of the table named after T, or the scalar from a query the caller
        /// passes in. A false first flag from ExecuteScalarAsync gives 0 and any exception gives
        /// -1, so callers can tell "no value" apart from "failure". For a type named Customer, the
        /// default query is SELECT Count(id) from Customer.
        /// </summary>
        public async Task<int> GetDataCount<T>(string Sql="") where T : class
        {
            var TableName = "";
            var sql = "";
            try
            {
                TableName = typeof(T).Name;
                // Only an exactly empty string picks the default count query; whitespace is
                // treated as a custom query.
                if (Sql=="")
                {
                    sql = $"SELECT Count(id) from {TableName}";
                }
                else
                {
                   sql = Sql;
                }
               
                using (var cmd = new MSQLCommand(connection, sql))
                {
                    var ExtractedValue = await cmd.ExecuteScalarAsync();
                    if (!ExtractedValue.Item1)
                    {
                        return 0;
                       
                    }
                    else
                    {
                        // A scalar that is not numeric makes Convert.ToInt32 throw, and the catch
                        // turns that into -1.
                        return (Convert.ToInt32(ExtractedValue.Item2));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in GetDataCount of {TableName} - {ex.Message} - {ex.InnerException}");
                return -1;
            }
        }
        /// <summary>
        /// Reads one page of T's table, or runs a caller-supplied query. When the reader's first
        /// flag is false, the result is (null, dictionary of Result_Code to Result_Value).
        /// Otherwise it is (list of converted rows, null). An exception gives an empty list and a
        /// null dictionary, so callers must check which element is set.
        /// </summary>
        public async Task<Tuple<List<T>,Dictionary<Guid,int>>> GetData<T>(int OffsetRows, int NextRows, string Sql = "" ) where T : class
        {
            var TableName = "";
            var List = new List<T>();
            string sql;
            int DataRowsCount;
                Dictionary<Guid,int> Results = new Dictionary<Guid, int>();
            try
            {
               
                TableName = typeof(T).Name;
                if (Sql == "")
                {
                    // The page is ordered by id, so the pages stay stable between calls. With
                    // OffsetRows 100 and NextRows 50, this skips 100 rows and returns rows 101 to
                    // 150.
                    sql = $"SELECT * from {TableName}   ORDER BY id OFFSET {OffsetRows} ROWS FETCH NEXT {NextRows} ROWS ONLY; ;";
                }
                else
                {
                    sql = Sql;
                }



                using (var command = new MSQLCommand(connection, sql))
                {
                    var Result = await command.ExecuteReaderAsync();
                    // A false flag means Item2 holds result pairs rather than data rows, and the
                    // method returns right after collecting them.
                    if (!Result.Item1)
                    {
                        DataRowsCount = OffsetRows + Result.Item2.Count;

                        foreach (var row in Result.Item2.ToList()) // Convert back to List for easy iteration
                        {
                            // A code that fails to parse yields the default Guid, so two
                            // unparsable codes, or any repeated code, make Dictionary.Add throw.
                            // The outer catch then returns an empty list.
                            Guid.TryParse(row["Result_Code"].ToString(), out var Result_Code);
                            Results.Add(Result_Code, Convert.ToInt32(row["Result_Value"]));
                        }
                        
                        return new Tuple<List<T>, Dictionary<Guid, int>>(null, Results);
                    

                    }
                    else
                    {
                        // DataRowsCount is only the end of the range written in the log message
                        // below. For example, offset 100 plus 50 rows read logs (100-150).
                        DataRowsCount = OffsetRows + Result.Item3.Count;

                    }
                    foreach (var row in Result.Item3.ToList()) // Convert back to List for easy iteration
                    {

                        if (row.ContainsKey("CompanyCode"))
                        {
                            if (Guid.TryParse(row["CompanyCode"].ToString(), out var _CompanyCode))
                            {
                                var CompanyCode  = GUID.GetBytes(_CompanyCode);
                            }
                        }

                        if (row.ContainsKey("BranchCode"))
                        {
                            if (Guid.TryParse(row["BranchCode"].ToString(), out var _BranchCode))
                            {
                                var BranchCode = GUID.GetBytes(_BranchCode);
                            }
                        }
                        if (row.ContainsKey("DefaultWarehouseCode"))
                        {
                            if (Guid.TryParse(row["DefaultWarehouseCode"].ToString(), out var _DefaultWarehouseCode))
                            {
                                var DefaultWarehouseCode = GUID.GetBytes(_DefaultWarehouseCode);
                            }
                        }
                        if (row.ContainsKey("ReservedPriceCode"))
                        {
                            if (Guid.TryParse(row["ReservedPriceCode"].ToString(), out var _ReservedPriceCode))
                            {
                                var ReservedPriceCode = GUID.GetBytes(_ReservedPriceCode);
                            }
                        }
                        if (row.ContainsKey("ConfigCustomerCode"))
                        {
                            if (Guid.TryParse(row["ConfigCustomerCode"].ToString(), out var _ConfigCustomerCode))
                            {
                                var ConfigCustomerCode = GUID.GetBytes(_ConfigCustomerCode);
                            }
                        }
                      
                        // Makes sure every row passed to ConvertRowToObject carries an Items
                        // entry, even when the query did not select that column.
                        if (!row.ContainsKey("Items")) // Check if Items exists
                        {
                            row["Items"] = Array.Empty<byte>(); // Initialize Items as an empty byte array
                        }
                        if (row.ContainsKey("DocumentFields"))
                        {
                            if (Guid.TryParse(row["DocumentFields"].ToString(), out var _DocumentFields))
                            {
                                var DocumentFields = GUID.GetBytes(_DocumentFields);
                            }
                           
                        }
                        if (row.ContainsKey("SalesmanFields"))
                        {
                            if (Guid.TryParse(row["SalesmanFields"].ToString(), out var _SalesmanFields))
                            {
                                var SalesmanFields = GUID.GetBytes(_SalesmanFields);
                            }

                        }
                        if (row.ContainsKey("K"))
                        {
                            if (Guid.TryParse(row["K"].ToString(), out var _K))
                            {
                                var K = GUID.GetBytes(_K);
                            }
                        }
                        // Every row gets the same Item4 value under SyncDate, so all objects from
                        // one call share a single sync stamp.
                        row["SyncDate"] = Result.Item4;

                        // A row that fails conversion throws to the outer catch, so one bad row
                        // discards the whole page and the method returns an empty list.
                        List.Add(ConvertRowToObject<T>(row));
                        // These keys are removed only after conversion, so they are still present
                        // when ConvertRowToObject reads the row.
                        row.Remove("CompanyCode");
                        row.Remove("BranchCode");
                        row.Remove("DefaultWarehouseCode");
                        row.Remove("ReservedPriceCode");
                        row.Remove("ConfigCustomerCode");
                        row.Remove("SalesmanFields");
                        row.Remove("DocumentFields");
                        row.Remove("Items");

                    }
                }

                // A custom query returns without the range log line; both paths return the same
                // shape.
                if (Sql != "")
                {
                    return new Tuple<List<T>, Dictionary<Guid, int>>(List, null);
                }
                _logger.LogInformation($"Getting data from Sql DataBase .. of {TableName} with range ({OffsetRows}-{DataRowsCount})");
                return new Tuple<List<T>, Dictionary<Guid, int>>(List,null);
            }
            catch (Exception ex)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in Getting data from Sql of {TableName} - {ex.Message} - {ex.InnerException}");
                return new Tuple<List<T>, Dictionary<Guid, int>>(new List<T>(), null);
            }
        }
        /// <summary>
        /// Fetches the rows of T whose code is in guids. DebitNoteHeader and CreditNoteHeader match
        /// on InvoiceCode, and every other table matches on Code. SalesOrderHeader returns an empty
        /// list at once, without querying. Customer and Customers handle the reader's flag the
        /// other way round from the other tables.
        /// </summary>
        public async Task<Tuple<List<T>, Dictionary<Guid, int>>> GetData<T>(List<Guid> guids) where T : class
        {
            var TableName = "";
            var List = new List<T>();
            Dictionary<Guid, int> Results = new Dictionary<Guid, int>();
            
          
            
            try
            {
                TableName = typeof(T).Name;

                string guidList;
                // Builds an SQL IN list from the Guids' default text form. Two guids give
                // ('…','…') with each value quoted, and an empty list gives ().
                guidList = "("+string.Join(",", guids.Select(g => "'" + g + "'")) + ")";

                if (TableName.Equals("SalesOrderHeader"))
                {
                    return new Tuple<List<T>, Dictionary<Guid, int>>(new List<T>(),null);  
                }
                // For a type named CreditNoteHeader, this produces SELECT * FROM CreditNoteHeader
                // WHERE InvoiceCode IN (…);.
                var query = $"SELECT * FROM {TableName} WHERE {(TableName=="DebitNoteHeader" || TableName=="CreditNoteHeader" ?"InvoiceCode":"Code")} IN {guidList};";

                _logger.LogInformation($"Starting fetching {(TableName.Equals("Header") ? TableName.Replace("Header", "") : TableName)}  documents posted to ERP {((TableName.Equals("Customer")|| TableName.Equals("Customers")) ? "" : "seperately")} ..");



                using (var command = new MSQLCommand(connection, query))
                {
                    var Result = await command.ExecuteReaderAsync();
                    // For tables other than Customer, a false flag returns only the result pairs,
                    // with an empty list.
                    if (!Result.Item1 && (!TableName.Equals("Customer") && !TableName.Equals("Customers")))
                    {
                        foreach (var row in Result.Item2.ToList()) // Convert back to List for easy iteration
                        {
                            Guid.TryParse(row["Result_Code"].ToString(), out var Result_Code);
                            Results.Add(Result_Code, Convert.ToInt32(row["Result_Value"]));
                        }
                        return new Tuple<List<T>, Dictionary<Guid, int>>(new List<T>(), Results); 
                    }

                    // For Customer and Customers the pairs are read when the flag is true, and
                    // processing then continues to the data rows, so the return carries both the
                    // customers and the dictionary. A false flag for these tables skips both the
                    // pairs and the early return.
                    if (Result.Item1 && (TableName.Equals("Customer") || TableName.Equals("Customers")))
                    {
                        foreach (var row in Result.Item2.ToList()) 
                        {
                            Guid.TryParse(row["Result_Code"].ToString(), out var Result_Code);
                            Results.Add(Result_Code, Convert.ToInt32(row["Result_Value"]));
                        }
                    }
                    foreach (var row in Result.Item3.ToList()) // Convert back to List for easy iteration
                    {

                        if (row.ContainsKey("CompanyCode"))
                        {
                            if (Guid.TryParse(row["CompanyCode"].ToString(), out var _CompanyCode))
                            {
                                var CompanyCode = GUID.GetBytes(_CompanyCode);
                            }
                        }

                        if (row.ContainsKey("BranchCode"))
                        {
                            if (Guid.TryParse(row["BranchCode"].ToString(), out var _BranchCode))
                            {
                                var BranchCode = GUID.GetBytes(_BranchCode);
                            }
                        }
                        if (row.ContainsKey("DefaultWarehouseCode"))
                        {
                            if (Guid.TryParse(row["DefaultWarehouseCode"].ToString(), out var _DefaultWarehouseCode))
                            {
                                var DefaultWarehouseCode = GUID.GetBytes(_DefaultWarehouseCode);
                            }
                        }
                        if (row.ContainsKey("ReservedPriceCode"))
                        {
                            if (Guid.TryParse(row["ReservedPriceCode"].ToString(), out var _ReservedPriceCode))
                            {
                                var ReservedPriceCode = GUID.GetBytes(_ReservedPriceCode);
                            }
                        }
                        if (row.ContainsKey("ConfigCustomerCode"))
                        {
                            if (Guid.TryParse(row["ConfigCustomerCode"].ToString(), out var _ConfigCustomerCode))
                            {
                                var ConfigCustomerCode = GUID.GetBytes(_ConfigCustomerCode);
                            }
                        }

                        if (!row.ContainsKey("Items")) // Check if Items exists
                        {
                            row["Items"] = Array.Empty<byte>(); // Initialize Items as an empty byte array
                        }
                        if (row.ContainsKey("DocumentFields"))
                        {
                            if (Guid.TryParse(row["DocumentFields"].ToString(), out var _DocumentFields))
                            {
                                var DocumentFields = GUID.GetBytes(_DocumentFields);
                            }

                        }
                        if (row.ContainsKey("SalesmanFields"))
                        {
                            if (Guid.TryParse(row["SalesmanFields"].ToString(), out var _SalesmanFields))
                            {
                                var SalesmanFields = GUID.GetBytes(_SalesmanFields);
                            }

                        }
                        if (row.ContainsKey("K"))
                        {
                            if (Guid.TryParse(row["K"].ToString(), out var _K))
                            {
                                var K = GUID.GetBytes(_K);
                            }
                        }
                        row["SyncDate"] = Result.Item4;
                        // A conversion failure is caught per row: the row is logged under the
                        // first requested guid and skipped, and the remaining rows are still
                        // converted.
                        try
                        {
                            List.Add(ConvertRowToObject<T>(row));
                        }
                        catch(Exception ex)
                        {
                            _logger.LogError($"PelteNiaSqlQuery : error in Getting data from Sql of {guids[0]} - " + ex.Message);
                        }
                        // These keys are removed only after conversion; unlike the paged overload,
                        // K is removed here as well.
                        row.Remove("CompanyCode");
                        row.Remove("BranchCode");
                        row.Remove("DefaultWarehouseCode");
                        row.Remove("ReservedPriceCode");
                        row.Remove("ConfigCustomerCode");
                        row.Remove("SalesmanFields");
                        row.Remove("DocumentFields");
                        row.Remove("K");
                        row.Remove("Items");

                    }
                }

                _logger.LogInformation($"Getting data from Sql DataBase .. of {TableName}");
                // Both parts are returned. The dictionary stays empty unless the Customer branch
                // filled it.
                return new Tuple<List<T>, Dictionary<Guid,int>>(List, Results);
            }
            catch (Exception ex)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in Getting data from Sql of {TableName} - {ex.Message} - {ex.InnerException}");
                return new Tuple<List<T>, Dictionary<Guid, int>>(new List<T>(), null); 
            }
        }
        /// <summary>
        /// Fetches every ChildT row whose ChildKeyName column equals KeyValue, or runs a
        /// caller-supplied query, and converts each row to ChildT. A false reader flag and any
        /// exception both produce an empty list. The result pairs collected in that case are not
        /// returned to the caller.
        /// </summary>
        public async Task<List<ChildT>> GetData<ParentT, ChildT>( string ChildKeyName,string KeyValue ,string Sql="") where ParentT : class where ChildT : class
        {
            _logger.LogInformation($"Starting transfering items to alamanara..");
            var List = new List<ChildT>();

            Dictionary<Guid, int> Results = new Dictionary<Guid, int>();

            try
            {

                string sql;


                if (Sql == "")
                {
                    // Single quotes in KeyValue are doubled before being placed in the literal, so
                    // O'Neil becomes 'O''Neil'. A null KeyValue gives an empty literal ''.
                    sql = $"SELECT * from {typeof(ChildT).Name} WHERE {ChildKeyName} = '{KeyValue?.Replace("'", "''")}'";
                }
                else
                {
                    sql = Sql;
                }

                using (var command = new MSQLCommand(connection, sql))
                {
                    var Result = await command.ExecuteReaderAsync();
                    if (!Result.Item1)
                    {
                        foreach (var row in Result.Item2.ToList())
                        {
                            Guid.TryParse(row["Result_Code"].ToString(), out var Result_Code);
                            Results.Add(Result_Code, Convert.ToInt32(row["Result_Value"]));
                        }

                        return new List<ChildT>();


                    }

                    foreach (var row in Result.Item3.ToList()) // Convert back to List for easy iteration
                    {

                        if (row.ContainsKey("CompanyCode"))
                        {
                            if (Guid.TryParse(row["CompanyCode"].ToString(), out var _CompanyCode))
                            {
                                var CompanyCode = GUID.GetBytes(_CompanyCode);
                            }
                        }


                        if (row.ContainsKey("K"))
                        {
                            if (Guid.TryParse(row["K"].ToString(), out var _K))
                            {
                                var K = GUID.GetBytes(_K);
                            }
                        }
                        // Each child row gets the same Item4 stamp under SyncDate before
                        // conversion, matching the other overloads.
                        row["SyncDate"] = Result.Item4;

                        // A failed conversion throws to the outer catch, so one bad child row
                        // empties the whole result.
                        List.Add(ConvertRowToObject<ChildT>(row));
                        // CompanyCode and K are removed only after conversion, so
                        // ConvertRowToObject still sees them.
                        row.Remove("CompanyCode");

                        row.Remove("K");

                    }
                }

                _logger.LogInformation($"Successfully fetched all items in document {KeyValue}");
                return List;
            }
            catch (Exception ex)
            {
                _logger.LogError($"PelteNiaSqlQuery : error in Getting data of {typeof(ChildT)} from Sql of {KeyValue} - {ex.Message} - {ex.InnerException}");
                return new List<ChildT>();
            }
        }
    }
}
