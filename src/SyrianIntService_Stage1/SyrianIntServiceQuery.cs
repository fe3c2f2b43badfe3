/*
 * Holds the SQL Server access for the bill sync, all through one static connection that the sync
 * class opens and assigns before use. Company and login settings come from a key/value settings
 * table, bills to send come from a stored procedure, and every send attempt is recorded in an
 * integration table by deleting the bill's earlier flag-4 row and inserting a new one. A
 * successful send also writes a verification string into the bill row. Each method catches its own
 * exceptions, logs them, and returns a default such as an empty list, false or an empty string.
 */
using System;
using System.Collections.Generic;
using SyrianIntClassLibrary_Stage1;
using System.Data.SqlClient;
using ClassLibrary;
using Microsoft.Extensions.Logging;
using System.Data;

namespace SyrianIntService_Stage1
{
    public class SyrianIntServiceQuery
    {
        /// <summary>
        /// Shared by every instance and method; it must be opened and assigned before any query
        /// runs, and all commands here rely on that connection being open.
        /// </summary>
        public static SqlConnection connection;

        /// <summary>
        /// Written into each bill's ExProgram and into the verification code, so both carry the
        /// same value.
        /// </summary>
        public static string exProgram = "RalvaRex";
        /// <summary>
        /// Default lower date bound for the bill query; GetCompanyInfo overwrites this static when
        /// the settings table has an EINVOICE_DATESTARTSYNC row.
        /// </summary>
        public static string DateStartSync = "1980-01-01";
        public List<BillWithDataRespons> GetAllBillNotSync(ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            CompanyInformation vInformation = new CompanyInformation();
            // Called first so that DateStartSync is refreshed from the settings before the stored
            // procedure is run.
            vInformation = GetCompanyInfo(_logger, JsonSettingInfo);

            List<BillWithDataRespons> bills = new List<BillWithDataRespons>();

            Guid QrCodeGuide = Guid.Empty;

            try
            {


                SqlCommand MyCommand = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "daldatraPrcSyrianGetBills_Stage1"
                };

                // The date is held as a string and passed to a DateTime parameter, so it must be
                // in a form SQL Server can convert to a date.
                MyCommand.Parameters.Add("@DateStartSync", SqlDbType.DateTime).Value = DateStartSync;

                using (SqlDataReader dataReader = MyCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        BillWithDataRespons bill = new BillWithDataRespons();
                        bill.Bill.ID = (Guid)dataReader["BillID"];
                        _logger.LogInformation("SyrianIntServiceSqlQuery_Stage1 : BillID " + bill.Bill.ID.ToString());

                        // Code starts as the bill ID text and is replaced below by the QR code
                        // only when that value parses as a Guid.
                        bill.Bill.Code = dataReader["BillID"].ToString();
                        bill.Bill.QrCode = dataReader["QrCode"].ToString();
                        bill.Bill.BillNumber = dataReader["BillNumber"].ToString();

                        _logger.LogInformation("SyrianIntServiceSqlQuery_Stage1 : BillNumber " + bill.Bill.BillNumber);

                        // The cast requires the TotalItem column to arrive as a SQL float; another
                        // numeric type throws here and ends the read.
                        bill.Bill.BillValue = (double)dataReader["TotalItem"];

                        bill.Bill.Date = (DateTime)dataReader["TimeIn"];

                        bill.Bill.Currency = dataReader["ISOCode"].ToString();

                        // Rounds away from zero to ten decimal places, so a value with more than
                        // ten decimal digits is shortened before it is sent and later used in the
                        // verification code.
                        bill.Bill.BillValue = Math.Round(bill.Bill.BillValue, 10, MidpointRounding.AwayFromZero);
                        bill.Bill.ExProgram = exProgram;

                        // A QR code that is empty or not a valid Guid leaves Code as the bill ID.
                        if (!string.IsNullOrEmpty(bill.Bill.QrCode))
                            if (Guid.TryParse(bill.Bill.QrCode, out QrCodeGuide))
                            {
                                bill.Bill.Code = bill.Bill.QrCode;
                            }
                        bills.Add(bill);

                    }
                }

            }
            catch (Exception ex)
            {
                // An error stops reading, but bills read before it stay in the returned list and
                // are still sent.
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : daldatraPrcSyrianGetBills error " + ex.Message);
            }

            return bills;
        }


        public bool AddBillNotSync(ILogger _logger, BillWithDataRespons bill, JsonSettingInfo JsonSettingInfo)
        {

            try
            {

                // The number is fetched before the delete so the new row gets it in the insert
                // below.
                int Number = Utility.GetNumber(_logger, "daldatraBillIntegration", connection);
                // Removes earlier flag-4 rows for this bill, so after the insert the newest
                // attempt is the one the table holds for it.
                using (var command = new SqlCommand("DELETE FROM daldatraBillIntegration where billID = @BillID and SystemFlag = 4", connection))
                {
                    command.Parameters.AddWithValue("@BillID", bill.Bill.ID.ToString());
                    command.ExecuteNonQuery();
                }
                using (var command = new SqlCommand("", connection))
                {

                    Guid newGuid = Guid.NewGuid();

                    command.CommandText = "INSERT INTO daldatraBillIntegration(ID,Number,BillID,Date,Status,SystemFlag,BillApiResponse,StatusResponse) VALUES(@ID, @Number, @BillID, @Date,@Status,@SystemFlag , @BillApiResponse,@StatusResponse)";
                    command.Parameters.AddWithValue("@ID", newGuid);
                    command.Parameters.AddWithValue("@Number", Number);
                    command.Parameters.AddWithValue("@BillID", bill.Bill.ID);
                    // A failed send has no date from the API, so the local time of the attempt is
                    // stored instead.
                    command.Parameters.AddWithValue("@Date", DateTime.Now);
                    command.Parameters.AddWithValue("@SystemFlag", 4);
                    // Reads the random number from the stored API response, so the bill's DataBill
                    // must hold response data here.
                    command.Parameters.AddWithValue("@BillApiResponse", bill.DataBill.data.randomNumber);
                    // Status 0 is stored together with the fixed status text below, the same pair
                    // AddBillIntegration writes for a rejected bill.
                    command.Parameters.AddWithValue("@Status", 0);
                    string strStatus = "غير مرسلة";
                    command.Parameters.AddWithValue("@StatusResponse", strStatus);
                    command.ExecuteNonQuery();


                    return true;

                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : AddBillNotSync error : billid" + bill.Bill.ID.ToString() + ex.Message);
                return false;
            }
        }

        public bool AddBillIntegration(ILogger _logger, BillWithDataRespons bill, JsonSettingInfo JsonSettingInfo, CompanyInformation companyInformation)
        {
            try
            {

                // Same delete-then-insert sequence as AddBillNotSync, so each bill keeps one
                // current flag-4 row whichever method wrote it last.
                int Number = Utility.GetNumber(_logger, "daldatraBillIntegration", connection);
                using (var command = new SqlCommand("DELETE FROM daldatraBillIntegration where billID = @BillID  and SystemFlag = 4", connection))
                {
                    command.Parameters.AddWithValue("@BillID", bill.Bill.ID.ToString());
                    command.ExecuteNonQuery();
                }
                using (var command = new SqlCommand("", connection))
                {

                    Guid newGuid = Guid.NewGuid();

                    command.CommandText = "INSERT INTO daldatraBillIntegration(ID,Number,BillID,Date,Status,SystemFlag,BillApiResponse,StatusResponse) VALUES(@ID, @Number, @BillID, @Date,@Status,@SystemFlag , @BillApiResponse,@StatusResponse)";
                    command.Parameters.AddWithValue("@ID", newGuid);
                    command.Parameters.AddWithValue("@Number", Number);
                    command.Parameters.AddWithValue("@BillID", bill.Bill.ID);
                    // Here the date comes from the API's billDate rather than the local clock,
                    // because the bill was accepted.
                    command.Parameters.AddWithValue("@Date", bill.DataBill.data.billDate);
                    command.Parameters.AddWithValue("@SystemFlag", 4);
                    command.Parameters.AddWithValue("@BillApiResponse", bill.DataBill.data.randomNumber);
                    // Accepted bills get Status 1 and also have their verification string written
                    // into the bill row; this update runs before the insert below.
                    if (bill.DataBill.succeed)
                    {
                        command.Parameters.AddWithValue("@Status", 1);
                        command.Parameters.AddWithValue("@StatusResponse", "مرسلة");

                       
                        //Update Efatura Number in Bill
                        UpdateEFaturaNumber(_logger, bill, JsonSettingInfo, companyInformation);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Status", 0);
                        command.Parameters.AddWithValue("@StatusResponse", "غير مرسلة");
                    }
                    command.ExecuteNonQuery();


                    return true;

                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : AddBillIntegration sql error bill " + bill.Bill.ID.ToString() + ex.Message);
                return false;
            }
        }

        public void UpdateEFaturaNumber(ILogger _logger, BillWithDataRespons bill, JsonSettingInfo JsonSettingInfo, CompanyInformation companyInformation)
        {
            string strQuery = "";
            try
            {
                // Parameterised update of the bill row whose ID matches; the ID is passed as text.
                strQuery = "UPDATE daldatraBill SET EFaturaNumber = @EFaturaNumber  where ID = @ID";

                using (var command = new SqlCommand(strQuery, connection))
                {
                    // When CreateTaxVerificationCode fails, it returns an empty string, and that
                    // empty value is what gets written.
                    command.Parameters.AddWithValue("@EFaturaNumber", CreateTaxVerificationCode(_logger, bill, companyInformation));
                    command.Parameters.AddWithValue("@ID", bill.Bill.ID.ToString());
                    command.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : UpdateEFaturaNumber sql error bill " + strQuery + ex.Message);
            }
        }

        public string CreateTaxVerificationCode(ILogger _logger, BillWithDataRespons bill, CompanyInformation companyInformation)
        {
            string TaxVerificationCode = "";
            try
            {

                // Joins settings, bill and response fields in one string; with TaxNum 123,
                // CompanyName N, BillNumber 7, BillValue 150, Currency USD and API code 42 it
                // reads "#123_N_001#7_<billDate>_150_USD_<exProgram>#42#". The date and the number
                // use ToString with the current culture.
                TaxVerificationCode = "#" + companyInformation.TaxNum + "_" + companyInformation.CompanyName + "_001#" + bill.Bill.BillNumber + "_" + bill.DataBill.data.billDate.ToString() + "_" +
                                                  bill.Bill.BillValue.ToString() + "_" + bill.Bill.Currency + "_" + exProgram
                                                  + "#" + bill.DataBill.data.code.ToString() + "#";
            }

            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : CreateTaxVerificationCode  " + TaxVerificationCode + ex.Message);
                return "";
            }
            return TaxVerificationCode;
        }

        /// <summary>
        /// Reads every row of the settings table and copies the values for known Type keys into a
        /// new object; fields with no row keep their defaults.
        /// </summary>
        public CompanyInformation GetCompanyInfo(ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            CompanyInformation vInformation = new CompanyInformation();


            try
            {
                string myQuery = "SELECT * FROM daldatraFileinfo ";
                DataTable dt = new DataTable();
                using (SqlCommand MyCommand = new SqlCommand(myQuery, connection))
                {
                    using (SqlDataReader MyReader = MyCommand.ExecuteReader())
                    {
                        var type = "";
                        var Value = "";
                        while (MyReader.Read())
                        {
                            type = MyReader["Type"].ToString();
                            Value = MyReader["Value"].ToString();
                            // Unknown types are skipped, and if a type appears twice the later row
                            // wins because each match overwrites the field.
                            switch (type)
                            {

                                case "COMPANY_CITY":
                                    vInformation.City = Value;
                                    break;
                                case "COMPANY_STREET":
                                    vInformation.Street = Value;
                                    break;
                                case "COMPANY_BUILDING":
                                    vInformation.Building = Value;
                                    break;
                                case "COMPANY_EMAILADDRESS":
                                    vInformation.EmailAddress = Value;
                                    break;
                                case "COMPANY_ACTIVITY":
                                    vInformation.CompanyActivity = Value;
                                    break;
                                case "COMPANY_TAXNUM":
                                    vInformation.TaxNum = Value;
                                    break;
                                case "COMPANY_NAME":
                                    vInformation.CompanyName = Value;
                                    break;
                                case "EINVOICE_ACCOUNT":
                                    vInformation.Account = Value;
                                    break;
                                case "EINVOICE_PASSWORD":
                                    vInformation.Password = Value;
                                    break;
                                case "EINVOICE_URL":
                                    vInformation.Url = Value;
                                    break;
                                case "EINVOICE_DATESTARTSYNC":
                                    // Changes a static field, so the new date applies to every
                                    // later bill query, not only to this result.
                                    DateStartSync = Value;
                                    break;

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure returns the object filled so far, and the caller still goes on to log
                // in with it.
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : daldatraFileinfo error" + ex.Message);
            }


            return vInformation;
        }

        /// <summary>
        /// Same settings scan as GetCompanyInfo, but it keeps only the tax number and account
        /// credentials in the shape the login request body needs.
        /// </summary>
        public LoginInfo GetLogInfo(ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            LoginInfo vInformation = new LoginInfo();


            try
            {
                string myQuery = "SELECT * FROM daldatraFileinfo ";
                DataTable dt = new DataTable();
                using (SqlCommand MyCommand = new SqlCommand(myQuery, connection))
                {
                    using (SqlDataReader MyReader = MyCommand.ExecuteReader())
                    {
                        var type = "";
                        var Value = "";
                        while (MyReader.Read())
                        {
                            type = MyReader["Type"].ToString();
                            Value = MyReader["Value"].ToString();
                            switch (type)
                            {
                                case "COMPANY_TAXNUM":
                                    vInformation.taxNumber = Value;
                                    break;
                                case "EINVOICE_ACCOUNT":
                                    vInformation.userName = Value;
                                    break;
                                case "EINVOICE_PASSWORD":
                                    vInformation.passWord = Value;
                                    break;

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceSqlQuery_Stage1 : sql SELECT * FROM daldatraFileinfo error " + ex.Message);
            }


            return vInformation;
        }
    }
}
