/*
 * Reads unsynced bills, company settings and integration results from SQL Server through one
 * static connection shared by every method. `GetCompanyInfo` fills the company settings and also
 * sets the static `DateStartSync`. `GetAllmnrBillNotSync` passes that date to a stored procedure
 * and builds the bill list from its two result sets. After a bill has been sent,
 * `AddBillIntegration` records the outcome in a transaction. On success it writes a verification
 * code to the bill through `UpdateEFaturaNumber`. The static `connection`, `_logger` and
 * `companyInformation` fields must be assigned before any instance method is used.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using SyrianIntClassLibrary_Stage2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace SyrianIntService_Stage2
{
    public class SyrianIntServiceQuery
    {
        /// <summary>
        /// Assigned by the sync class before use; every command in this class runs on this one open
        /// connection.
        /// </summary>
        public static SqlConnection connection;
        public static ILogger _logger;
        public static SyrianIntClassLibrary_Stage2.CompanyInformation companyInformation;
        /// <summary>
        /// Defaults to the moment the type is first initialized. `GetCompanyInfo` replaces it when
        /// the settings contain a start-sync date.
        /// </summary>
        public static DateTime DateStartSync = DateTime.Now;
        /// <summary>
        /// The first result set holds one row per bill and tax combination, and the second holds
        /// one row per item. Each bill appears once in the list, with its taxes and items collected
        /// from all of its rows. On an exception the list built so far is returned.
        /// </summary>
        public async Task<List<SyrianIntClassLibrary_Stage2.BillRequest>> GetAllmnrBillNotSync()
        {
            List<SyrianIntClassLibrary_Stage2.BillRequest> BillList = new List<SyrianIntClassLibrary_Stage2.BillRequest>();
            BillList.Clear();
            var QrCodeGuid = Guid.Empty;
            var LinkIdGuid = Guid.Empty;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "daldatraPrcSyrianGetBills_Stage2";
                // Passes the current static date, so `GetCompanyInfo` should run first if the
                // stored setting is to apply.
                cmd.Parameters.Add("@DateStartSync", SqlDbType.DateTime).Value = DateStartSync;

                using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                {
                    while (reader.Read())
                    {
                        var GuidID = Guid.Parse(reader["BillID"].ToString());
                        // A repeated BillID means the bill is already in the list; `Index` then
                        // points at it, and the new `bill` object is discarded after its taxes are
                        // taken.
                        var Index = BillList.FindIndex(a => a.ID == GuidID);
                        SyrianIntClassLibrary_Stage2.BillRequest bill = new SyrianIntClassLibrary_Stage2.BillRequest();
                        bill.ID = GuidID;
                        // Header fields are read only from the first row for a bill.
                        if (Index == -1)
                        {
                            bill.BBillType = (int)reader["BillType"];
                            // Rounds to 10 decimal places, midpoint away from zero, and uses the
                            // same amount for the bill, expense and returned values.
                            bill.ReturnedBillValue = bill.ExpenseValue = bill.BillValue = System.Math.Round(decimal.Parse(reader["TotalItem"].ToString()), 10, MidpointRounding.AwayFromZero);
                            bill.Number = bill.BillNumber = reader["BNumber"].ToString();
                            bill.Code = reader["BillID"].ToString();
                            bill.LinkID = reader["LinkID"].ToString();
                            bill.QrCode = reader["QrCode"].ToString();
                            bill.Currency = reader["ISOCode"].ToString();
                            bill.Date = DateTime.Parse(reader["BTimeIn"].ToString());
                            bill.BillType = reader["PayType"].ToString();
                            bill.ExpenseType = reader["ExpenseType"].ToString();
                            SyrianIntClassLibrary_Stage2.CustomerVM customer_vm = new CustomerVM();
                            customer_vm.CustomerName = reader["CustName"].ToString();
                            customer_vm.CustomerTaxNumber = reader["RegistrationNum"].ToString();
                            customer_vm.CustomerType = (int)reader["CustType"];

                            // Code starts as the BillID text. A LinkID that parses as a non-empty
                            // GUID replaces it, and a QrCode that parses as a GUID replaces that
                            // in turn. With both valid, Code ends up as the QrCode.
                            if (!string.IsNullOrEmpty(bill.LinkID) && Guid.TryParse(bill.LinkID, out LinkIdGuid) && LinkIdGuid != Guid.Empty)
                            {
                                bill.Code = bill.LinkID;
                            }
                            if (!string.IsNullOrEmpty(bill.QrCode) && Guid.TryParse(bill.QrCode, out QrCodeGuid))
                            {
                                bill.Code = bill.QrCode;
                            }
                        }

                        // Expense bills (type 2) collect no taxes.
                        if (bill.BBillType != 2) 
                        {
                            // Reads the column pairs Tax1Code/Tax1Value through
                            // Tax3Code/Tax3Value. An empty code skips its pair, so a row adds zero
                            // to three taxes.
                            for (int i = 1; i <= 3; i++)
                            {
                                var TaxCode = reader["Tax" + i.ToString() + "Code"].ToString();
                                if (TaxCode != "")
                                {
                                    SyrianIntClassLibrary_Stage2.BillTax BillTax = new SyrianIntClassLibrary_Stage2.BillTax();
                                    BillTax.Tax = TaxCode;
                                    BillTax.Value = double.Parse(reader["Tax" + i.ToString() + "Value"].ToString());
                                    if (Index == -1)
                                    {
                                        bill.BillTaxes.Add(BillTax);
                                    }
                                    else
                                    {
                                        // Taxes from later rows for the same bill go onto the list
                                        // entry, not the throwaway object.
                                        BillList[Index].BillTaxes.Add(BillTax);
                                    }
                                }
                            }
                        }
                        if (Index == -1)
                        {
                            BillList.Add(bill);
                        }
                    }

                    // Moves to the second result set, which holds the items.
                    await reader.NextResultAsync();

                    while (reader.Read())
                    {
                        SyrianIntClassLibrary_Stage2.BillItem BillItem = new SyrianIntClassLibrary_Stage2.BillItem();
                        BillItem.BillID = (Guid)reader["BillID"];
                        BillItem.Item = reader["mtNewCode"].ToString();
                        // The direct casts here require BillID to be a uniqueidentifier column and
                        // BNumber a float column; any other type throws and ends the read.
                        BillItem.Amount = (double)reader["BNumber"];
                        BillItem.SourceName = reader["SourceName"].ToString();
                        BillItem.SourceCode = reader["SourceCode"].ToString();
                        // Items whose BillID matches no bill from the first result set are
                        // dropped.
                        var Index = BillList.FindIndex(a => a.ID == BillItem.BillID);
                        if (Index != -1)
                        {
                            BillList[Index].BillItems.Add(BillItem);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Returns the partial list instead of rethrowing, so the caller still sends
                // whatever was read.
                _logger.LogError($"SyrianIntServiceSqlQuery_Stage2 : {ex.Message}");
                return BillList;
            }
            return BillList;
        }
        /// <summary>
        /// Replaces any earlier integration row for this bill that has `SystemFlag` 4 with one new
        /// row describing `BillResponse`. Returns true on commit and false after a rollback.
        /// </summary>
        public bool AddBillIntegration(SyrianIntClassLibrary_Stage2.BillRequest Bill, SyrianIntClassLibrary_Stage2.BillResponse BillResponse)
        {
            string sql = "";
            SqlTransaction transaction = null;

            try
            {
                // Deleting before inserting leaves one row per bill with flag 4, even when a bill
                // is sent again.
                sql = "DELETE FROM daldatraBillIntegration where billID = @BillID  and SystemFlag = 4";
                // The next number is fetched before the transaction begins, so it is read outside
                // the transaction.
                int Number = ClassLibrary.Utility.GetNumber(_logger, "daldatraBillIntegration", connection);
                transaction = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(sql, connection, transaction))
                {
                    command.Parameters.AddWithValue("@BillID", Bill.ID);
                    command.ExecuteNonQuery();
                    // The same command object is reused for the insert; clearing its parameters
                    // avoids a duplicate @BillID.
                    command.Parameters.Clear();
                    Guid ID = Guid.NewGuid();
                    command.CommandText = @"INSERT INTO daldatraBillIntegration(ID,Number,BillID,Date,SystemFlag,BillApiResponse,Status,Response,BillType,StatusResponse) VALUES(@ID, @Number, @BillID, @Date,@SystemFlag,@BillApiResponse,@Status,@Response,@BillType,@StatusResponse)";
                    command.Parameters.AddWithValue("@ID", ID);
                    command.Parameters.AddWithValue("@Number", Number);
                    command.Parameters.AddWithValue("@BillID", Bill.ID);
                    command.Parameters.AddWithValue("@Date", BillResponse.SendDate);
                    command.Parameters.AddWithValue("@SystemFlag", 4);
                    var BillApiResponse = "";
                    int Status = 0;
                    // This is the default status text. It is replaced only when the response
                    // succeeds and has data.
                    var StatusResponse = "غير معتمدة";
                    var Response = BillResponse.message;
                    // Success needs both non-null `data` and `succeed`; `randomNumber` is stored
                    // when present, and otherwise the column stays empty.
                    if (BillResponse.data != null && BillResponse.succeed)
                    {
                        if (BillResponse.data.randomNumber != null)
                        {
                            BillApiResponse = BillResponse.data.randomNumber;
                        }
                        Status = 1;
                        StatusResponse = "مرسلة معتمدة";
                        // This call always returns a string starting with "#", so the check below
                        // always passes.
                        string QrCode = CreateTaxVerificationCode(Bill, BillResponse);
                        if (!string.IsNullOrEmpty(QrCode))
                        {
                            // Runs inside the same transaction. `UpdateEFaturaNumber` catches and
                            // logs its own exceptions, so a failed update there does not roll back
                            // the insert.
                            UpdateEFaturaNumber(Bill.ID, QrCode, transaction);
                        }
                    }
                    else
                    {
                        // Wrong item codes and tax codes are appended to the message with no
                        // separator. For example, "Invalid" with items A1 and B2 becomes
                        // "InvalidA1B2".
                        if (BillResponse.WrongItems != null)
                        {
                            if (BillResponse.WrongItems.Count > 0)
                            {
                                foreach (var Item in BillResponse.WrongItems)
                                {
                                    Response = Response + Item.Item;
                                }
                            }
                        }
                        if (BillResponse.WrongTaxes != null)
                        {
                            if (BillResponse.WrongTaxes.Count > 0)
                            {
                                foreach (var Tax in BillResponse.WrongTaxes)
                                {
                                    Response = Response + Tax.Tax;
                                }
                            }
                        }
                    }
                    command.Parameters.AddWithValue("@BillApiResponse", BillApiResponse);
                    command.Parameters.AddWithValue("@Status", Status);
                    // A null message is stored as a database NULL.
                    command.Parameters.AddWithValue("@Response", (object)Response ?? DBNull.Value);
                    command.Parameters.AddWithValue("@BillType", Bill.BBillType);
                    command.Parameters.AddWithValue("@StatusResponse", StatusResponse);
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The transaction is null when the failure happened before `BeginTransaction`, for
                // example in `GetNumber`.
                transaction?.Rollback();
                _logger.LogError($"SyrianIntServiceSqlQuery_Stage2 : syrian daldatraBillIntegration : {Bill.ID.ToString()}{ex.Message}");
                return false;
            }
        }
        /// <summary>
        /// Writes the given code into the bill's `EFaturaNumber`, inside the caller's transaction
        /// when one is passed. Errors are logged and not rethrown.
        /// </summary>
        public void UpdateEFaturaNumber(Guid BillID, string Qrcode, SqlTransaction transaction = null)
        {
            string sql = "";

            try
            {
                sql = "UPDATE daldatraBill SET EFaturaNumber = @Qrcode  WHERE ID = @BillID";
                using (SqlCommand command = new SqlCommand(sql, connection, transaction))
                {
                    command.Parameters.AddWithValue("@Qrcode", (object)Qrcode ?? DBNull.Value);
                    command.Parameters.AddWithValue("@BillID", BillID);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"SyrianIntServiceSqlQuery_Stage2 : syrian UpdateEFaturaNumber : {sql}{ex.Message}");
            }
        }
        /// <summary>
        /// Builds "#TaxNum_CompanyName_001#BillNumber_SendDate_BillValue_Currency_ExProgram#Code#";
        /// the date and decimal are formatted with the current culture.
        /// </summary>
        public string CreateTaxVerificationCode(SyrianIntClassLibrary_Stage2.BillRequest Bill, SyrianIntClassLibrary_Stage2.BillResponse BillResponse)
        {
            return "#" + companyInformation.TaxNum + "_" + companyInformation.CompanyName + "_" + "001" + "#" + Bill.BillNumber + "_" + BillResponse.SendDate.ToString() + "_" + Bill.BillValue.ToString() + "_" + Bill.Currency + "_" + Bill.ExProgram + "#" + Bill.Code + "#";
        }
        /// <summary>
        /// Reads the settings rows as type/value pairs into a new `CompanyInformation`. On an error
        /// it returns the fields filled so far.
        /// </summary>
        public SyrianIntClassLibrary_Stage2.CompanyInformation GetCompanyInfo()
        {
            SyrianIntClassLibrary_Stage2.CompanyInformation companyInformation = new SyrianIntClassLibrary_Stage2.CompanyInformation();
            try
            {
                string sql = "SELECT * FROM daldatraFileinfo WHERE (SysType=1)OR(Type='COMPANY_NAME')";
                DataTable dataTable = new DataTable();
                
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        string Type = "";
                        string Value = "";
                        while (reader.Read())
                        {
                            Type = reader["Type"].ToString();
                            Value = reader["Value"].ToString();

                            // Unknown types are ignored, and if a type repeats, the last row read
                            // wins.
                            switch (Type)
                            {
                                case "COMPANY_NAME":
                                    companyInformation.CompanyName = Value;
                                    break;
                                case "EINVOICE_ACCOUNT":
                                    companyInformation.Account = Value;
                                    break;
                                case "EINVOICE_PASSWORD":
                                    companyInformation.Password = Value;
                                    break;
                                case "EINVOICE_URL":
                                    companyInformation.Url = Value;
                                    break;
                                case "EINVOICE_SENDERVKN":
                                    companyInformation.TaxNum = Value;
                                    break;
                                case "EINVOICE_DATESTARTSYNC":                                 
                                    // This is a side effect on the static field that
                                    // `GetAllmnrBillNotSync` passes to its stored procedure. A
                                    // value that cannot be parsed throws, and the remaining rows
                                    // are not read.
                                    DateStartSync = DateTime.Parse(Value);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"SyrianIntServiceSqlQuery_Stage2 : {ex.Message}");
                return companyInformation;
            }
            return companyInformation;
        }
    }
}
