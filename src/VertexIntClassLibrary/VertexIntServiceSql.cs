/*
 * Reads integration settings and lookup rows from SQL Server into this library's data objects.
 * Each method uses either the static connection or a connection passed in, and the error handlers
 * write to the static _logger, so both must be set and the connection opened before any call.
 * GetVrtxImport and GetVrtxExport each read one header row and then call helpers that fill lists
 * on the same object. Most methods log their own errors and return what was filled so far;
 * GetGrpDetail and GetCurrDetail pass errors to their caller instead.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace VertexIntClassLibrary
{
        public class VertexIntServiceSql
    {
        /// <summary>
        /// Used by every method without a connection parameter; it must already be open, because
        /// ExecuteReader and ExecuteScalar need an open connection.
        /// </summary>
        public static SqlConnection connection;
        /// <summary>
        /// Must be assigned before the first call, since the logging catch blocks dereference it.
        /// </summary>
        public static ILogger _logger;

        #region Settings

        /// <summary>
        /// Returns a SettingData filled from one row of the setting table; with no row it keeps its
        /// constructor values. If a parse fails, the copy stops at that column: earlier fields are
        /// set, later ones are not, and the error is logged rather than thrown.
        /// </summary>
        public static SettingData GetVrtxSetting()
        {
            SettingData SettingData = new SettingData();
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT top 1 * from daldatraVertexSetting", connection);
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SettingData.BaseDomain = reader["Company"].ToString();
                        SettingData.Token = reader["TokenAPI"].ToString();
                        // These columns are read as text and parsed as integers, so a database
                        // null, which ToString turns into empty text, makes int.Parse throw here.
                        SettingData.SeltevelMatRef = int.Parse(reader["MatReference"].ToString());
                        SettingData.VrtxMatRef = int.Parse(reader["ProductReference"].ToString());
                        SettingData.MatPrice = int.Parse(reader["MatPrice"].ToString());
                        SettingData.VrtxUPC = int.Parse(reader["VrtxUPC"].ToString());
                        SettingData.VrtxModel = int.Parse(reader["VrtxModel"].ToString());
                        SettingData.VatType = reader["VatType"].ToString();
                        SettingData.SpecialPrice = int.Parse(reader["SpecialPrice"].ToString());
                        SettingData.SpecialPriceDate = DateTime.Parse(reader["SpecialPriceDate"].ToString());
                        SettingData.Brand = int.Parse(reader["Brand"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(" daldatraVertexSetting sql error : " + ex.Message);
            }

            return SettingData;
        }
        #endregion
        #region Import

        /// <summary>
        /// Builds ImportData from one import row, then looks up the name of the unknown-material
        /// Guid and loads the stores linked to this import's ID. If the row fails to parse, both
        /// follow-up steps are skipped and the error is logged.
        /// </summary>
        public static ImportData GetVrtxImport()
        {
            ImportData ImportData = new ImportData();

            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT TOP 1 * from daldatraVertexImport", connection);
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each Guid column goes through Guid.Parse on its text, so a null column
                        // throws and leaves the remaining fields unset.
                        ImportData.ID = Guid.Parse(reader["ID"].ToString());
                        ImportData.BSellType = Guid.Parse(reader["BSellType"].ToString());
                        ImportData.BReSellType = Guid.Parse(reader["BReSellType"].ToString());
                        ImportData.CustAcc = Guid.Parse(reader["CustAcc"].ToString());
                        ImportData.DefaultStore = Guid.Parse(reader["DefaultStore"].ToString());
                        ImportData.CostjobID = Guid.Parse(reader["CostjobID"].ToString());
                        ImportData.SellmanID = Guid.Parse(reader["SellmanID"].ToString());
                        ImportData.UnKnownMatID = Guid.Parse(reader["UnKnownMatID"].ToString());
                        ImportData.UserID = Guid.Parse(reader["UserID"].ToString());
                        ImportData.bSellBill = bool.Parse(reader["bSellBill"].ToString());
                        ImportData.bReturnBill = bool.Parse(reader["bReturnBill"].ToString());
                        ImportData.bCustomers = bool.Parse(reader["bCustomers"].ToString());
                        ImportData.DateStartSync = DateTime.Parse(reader["DateStartSync"].ToString());
                    }
                }

                // Runs after the using block has closed the reader, because a second command on
                // the same connection cannot read while the first reader is open unless multiple
                // active result sets are enabled.
                ImportData.UnKnownMtName = GetMatName(ImportData.UnKnownMatID, connection);
                GetElbeviaImportStore(ImportData);
            }
            catch (Exception ex)
            {
                _logger.LogError(" daldatraVertexImport sql error : " + ex.Message);
            }
            return ImportData;
        }

        /// <summary>
        /// Fills DaldatraStore_List with the stores whose ParentID equals ImportData.ID, clearing
        /// the list first so repeated calls do not duplicate entries. Each row's StoreID is copied
        /// into both ID and daldatraStorID. If a row fails, the stores read so far stay in the list
        /// and the error is logged.
        /// </summary>
        public static void GetElbeviaImportStore(ImportData ImportData)
        {
            ImportData.DaldatraStore_List.Clear();
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT * FROM daldatraVertexStore WHERE ParentID = @ParentID", connection);
                sqlCmd.Parameters.AddWithValue("@ParentID", ImportData.ID.ToString());
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        StoreRec Store = new StoreRec();

                        Store.daldatraStorID = Store.ID = Guid.Parse(reader["StoreID"].ToString());
                        Store.name = reader["BranchName"].ToString();

                        ImportData.DaldatraStore_List.Add(Store);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql select daldatraVertexStore " + ex.Message);
            }
        }
        #endregion
        #region Export

        /// <summary>
        /// Adds one Currency per row of the export currency table, with ID and CurrencyName from
        /// that row and the other fields from GetCurrDetail. The list is not cleared here, so
        /// GetVrtxExport creates a fresh one beforehand. Because GetCurrDetail rethrows, one
        /// failing currency ends the loop; earlier currencies are kept and the error is logged.
        /// </summary>
        public void GetVrtxExportCurrency(ExportData ExportData)
        {
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT  * FROM daldatraVertexCurrency", connection);
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Currency Curr = new Currency();
                        
                        Curr.ID = Guid.Parse(reader["CurrID"].ToString());
                        Curr.CurrencyName = reader["CurrencyName"].ToString();

                        // Nests a second reader on the same connection while this one is open, so
                        // the connection needs multiple active result sets enabled.
                        GetCurrDetail(ref Curr, connection);

                        ExportData.DaldatraCurr_List.Add(Curr);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraVertexCurrency " + ex.Message);
            }
        }

        /// <summary>
        /// Adds the stores tied to ExportData.ID to DaldatraStore_List and appends each StoreID to
        /// ExportData.StoreName. Neither the list nor StoreName is reset here, so a second call
        /// appends the same stores again.
        /// </summary>
        public void GetVrtxExportStore(ExportData ExportData)
        {
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT  * FROM daldatraVertexStore WHERE ParentID = @ParentID", connection);
                sqlCmd.Parameters.AddWithValue("@ParentID", ExportData.ID.ToString());
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        StoreRec Store = new StoreRec();

                        Store.daldatraStorID = Store.ID = Guid.Parse(reader["StoreID"].ToString());
                        Store.name = reader["BranchName"].ToString();

                        // The comma is added only when StoreName already has text, so StoreIDs A
                        // then B on an empty StoreName give "A,B" with no leading separator.
                        if (ExportData.StoreName != "")
                        {
                            ExportData.StoreName += ",";
                        }

                        ExportData.StoreName += reader["StoreID"].ToString();

                        ExportData.DaldatraStore_List.Add(Store);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraVertexStore " + ex.Message);
            }
        }

        /// <summary>
        /// Creates an ExportData with empty currency and store lists before the try block, so the
        /// lists exist even if the row read fails. It then sets the flags from one export row and
        /// loads currencies and stores. The two loaders log their own errors, so the result can
        /// hold the flags with partial or empty lists.
        /// </summary>
        public ExportData GetVrtxExport()
        {
            ExportData ExportData = new ExportData();
            ExportData.DaldatraCurr_List = new List<Currency>();
            ExportData.DaldatraStore_List = new List<StoreRec>();
            
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT  TOP 1 * FROM daldatraVertexExport", connection);
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ExportData.ID = Guid.Parse(reader["ID"].ToString());
                        ExportData.bNew = bool.Parse(reader["bNew"].ToString());
                        ExportData.bUpdate = bool.Parse(reader["bUpdate"].ToString());
                        ExportData.bGrpMat = bool.Parse(reader["bGrpMat"].ToString());
                        ExportData.bEmptyMat = bool.Parse(reader["bEmptyMat"].ToString());
                        ExportData.bConsumMat = bool.Parse(reader["bConsumMat"].ToString());
                        ExportData.bExpImage = bool.Parse(reader["bExpImage"].ToString());
                        ExportData.bNewGrp = bool.Parse(reader["bNewGrp"].ToString());
                        ExportData.bNewBranchGrpExp = bool.Parse(reader["bNewBranchGrpExp"].ToString());
                        ExportData.bExpQty = bool.Parse(reader["bExpQty"].ToString());
                        ExportData.bMaintainMatReBal = bool.Parse(reader["bMaintainMatReBal"].ToString());
                    }
                }

                
                // Must come after the row read, since GetVrtxExportStore filters on the
                // ExportData.ID set from that row.
                GetVrtxExportCurrency(ExportData);
                GetVrtxExportStore(ExportData);
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraVertexExport " + ex.Message);
            }
            return ExportData;
        }
        #endregion

        /// <summary>
        /// Sets FinalAccID and ActivityID from the account whose ID is ImportRec.CustAcc, so
        /// CustAcc must already be filled, as GetVrtxImport does. If no account matches, both
        /// fields keep their previous values.
        /// </summary>
        public static void GetCustAccInfo(ImportData ImportRec)
        {
            try
            {
                SqlCommand sqlCmd = new SqlCommand("SELECT TOP 1 * FROM daldatraAcc WHERE ID = @ID", connection);
                sqlCmd.Parameters.AddWithValue("@ID", ImportRec.CustAcc.ToString());
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ImportRec.FinalAccID = Guid.Parse(reader["FinalAccID"].ToString());
                        ImportRec.ActivityID = Guid.Parse(reader["ActivityID"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql GetCustAccInfo " + ex.Message);
            }

        }

        /// <summary>
        /// Returns one more than the highest Number stored for the bill type, so a maximum of 41
        /// gives 42, and a type with no bills gives 1 because ISNULL turns the empty MAX into 0. On
        /// any error it logs and returns 0.
        /// </summary>
        public static double GetNewBillNumber(Guid BillTypeID, SqlConnection connection)
        {
            double dNewBill = 0;
            try
            {
                SqlCommand sqlCmd = new SqlCommand(@"SELECT ISNULL(MAX(Number),0) FROM daldatraBill WHERE BillTypeID = @BillTypeID", connection);
                sqlCmd.Parameters.AddWithValue("@BillTypeID", BillTypeID.ToString());
                DataTable dt = new DataTable();

                if (sqlCmd.ExecuteScalar() != null)
                {
                    // The unboxing cast requires Number to be a SQL float column, which SqlClient
                    // returns as double.
                    dNewBill = ((double)sqlCmd.ExecuteScalar());
                    dNewBill = dNewBill + 1;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraBill " + ex.Message);
            }

            return dNewBill;
        }

        /// <summary>
        /// Returns the Name of the material with this ID, or empty text when no row matches or the
        /// query fails.
        /// </summary>
        public static string GetMatName(Guid MatID, SqlConnection connection)
        {
            string sMatName = "";
            try
            {
                SqlCommand sqlCmd = new SqlCommand(@"SELECT TOP 1 Name FROM daldatraMaterial Where ID = @ID", connection);
                sqlCmd.Parameters.AddWithValue("@ID", MatID.ToString());
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        sMatName = reader["Name"].ToString();
                    }
                }
            }

            catch (Exception ex)
            {
                _logger.LogError("sql daldatraMaterial " + ex.Message);
            }
            return sMatName;
        }

        /// <summary>
        /// Returns the customer's Name, and adds a space and the Suffix only when FullName is 1:
        /// Name X with Suffix Y gives "X Y" for 1 and "X" for any other value. An unknown ID or a
        /// failed query gives empty text.
        /// </summary>
        public static string GetCustName(Guid CustID, int FullName, SqlConnection connection)
        {
            string sCustName = "";
            try
            {
                SqlCommand sqlCmd = new SqlCommand(@"SELECT TOP 1 Name,Suffix FROM daldatraCust Where ID = @ID", connection);
                sqlCmd.Parameters.AddWithValue("@ID", CustID.ToString());
                DataTable dt = new DataTable();

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        sCustName = reader["Name"].ToString();

                        if (FullName == 1)
                        { sCustName = sCustName + " " + reader["Suffix"].ToString(); }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraCust " + ex.Message);
            }
            return sCustName;
        }

        /// <summary>
        /// Copies the parent, names, code, notes and type of the group with Grp.ID onto Grp,
        /// leaving Grp unchanged when no row matches. Unlike most methods here it does not log; any
        /// error, such as a failed int.Parse of Type, goes to the caller.
        /// </summary>
        public static void GetGrpDetail(ref GroupRec Grp, SqlConnection connection)
        {
            try
            {
                SqlCommand sqlComm = new SqlCommand(@"SELECT TOP 1* FROM daldatraGrp WHERE  ID = @ID", connection);
                sqlComm.Parameters.AddWithValue("@ID", Grp.ID.ToString());
                DataTable dt = new DataTable();
                sqlComm.CommandType = CommandType.Text;

                using (SqlDataReader reader = sqlComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Grp.ParentID = Guid.Parse(reader["ParentID"].ToString());
                        Grp.Name = reader["Name"].ToString();
                        Grp.LatinName = reader["LatinName"].ToString();
                        Grp.Code = reader["Code"].ToString();
                        Grp.Notes = reader["Notes"].ToString();
                        Grp.Type = int.Parse(reader["Type"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the descriptive and rate fields of Curr from the currency row with Curr.ID and
        /// leaves ID, Number, CurrencyName and DecimalPlace untouched. Errors go back to the
        /// caller.
        /// </summary>
        public static void GetCurrDetail(ref Currency Curr, SqlConnection connection)
        {
            try
            {
                SqlCommand sqlComm = new SqlCommand(@"SELECT TOP 1* FROM daldatraCurrency WHERE  ID = @ID", connection);
                sqlComm.Parameters.AddWithValue("@ID", Curr.ID.ToString());
                DataTable dt = new DataTable();
                using (SqlDataReader reader = sqlComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Curr.Name = reader["Name"].ToString();
                        Curr.LatinName = reader["LatinName"].ToString();
                        Curr.Code = reader["Code"].ToString();
                        Curr.ISOCode = reader["ISOCode"].ToString();
                        // A null rate column turns into empty text, and double.Parse then throws,
                        // which reaches the caller.
                        Curr.CurrencyVal = double.Parse(reader["CurrencyVal"].ToString());
                        Curr.PartRate = double.Parse(reader["PartRate"].ToString());
                        Curr.PartName = reader["PartName"].ToString();
                        Curr.PartLatinName = reader["PartLatinName"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the stored procedure daldatraPrcMaintain_MatReBal with fixed flag values and a
        /// begin date taken from the first entry of Utility.GetDigitAfterComma.
        /// </summary>
        public static void Maintain_MatReBal(SqlConnection connection)
        {
            List<FileOptionsDTO> fileOptionDto = new List<FileOptionsDTO>();
            // This call is outside the try block, so its failures reach the caller rather than the
            // log. The list it returns needs at least one entry, or reading element 0 below throws
            // and is logged.
            fileOptionDto = Utility.GetDigitAfterComma(connection);
            try
            {
                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = connection;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "daldatraPrcMaintain_MatReBal";
                Cmd.Parameters.Add(new SqlParameter("@DontModefyCost", SqlDbType.Int)).Value = 0;
                Cmd.Parameters.Add(new SqlParameter("@ShowNegativeMat", SqlDbType.Int)).Value = 0;
                Cmd.Parameters.Add(new SqlParameter("@AvgCostByStore", SqlDbType.Int)).Value = 0;
                Cmd.Parameters.Add(new SqlParameter("@DontModifyPrice", SqlDbType.Int)).Value = 1;
                Cmd.Parameters.Add(new SqlParameter("@BeginDate", SqlDbType.DateTime)).Value = fileOptionDto[0].firstP;

                Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _logger.LogError("sql daldatraPrcMaintain_MatReBal " + ex.Message);
            }
        }
    }

}
