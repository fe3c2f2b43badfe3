/*
 * Reads rows changed since the last successful export from six database tables and turns each row
 * into a typed object. Each public method follows the same steps: build a SELECT whose WHERE
 * clause keeps rows with UpdatedAt later than SuccessExportLastRunTime, run it on the class's
 * shared connection, read every row into a new model object, and collect the objects in a list.
 * The methods share no state with each other beyond the connection, the cutoff time and _logger,
 * so they can be called in any order. Each returns null on failure and an empty list when nothing
 * changed, so callers must check for both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using CommonDll;
using ClassLibrary.GlobalModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using CYVATRAIntegration.Models;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Returns the changed daldatraCust rows ordered by Number: null if the command fails or
        /// anything throws, an empty list if no row qualifies, otherwise one DaldatraCust per row
        /// with every column copied by name.
        /// </summary>
        public List<DaldatraCust> GetCust()
        {
            // The list is created before the try block so that the no-rows early return and the
            // normal return hand back the same, possibly empty, instance.
            List<DaldatraCust> lstMnCust = new List<DaldatraCust>();
            try
            {
                // The cutoff is formatted to the minute, so seconds are dropped: a last run at
                // 14:05:37 becomes '… 14:05'. If the database reads that literal as the start of
                // the minute, rows updated at 14:05:10 come back again on the next call, while a
                // row stamped exactly 14:05:00 is skipped because the test is a strict
                // greater-than.
                var query = "SELECT * FROM daldatraCust WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" + "  ORDER BY Number ";
               
                // The using block disposes the command on every exit path, including the early
                // returns and the exception path below.
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {

                    // A false result from Execute returns null at once and writes no log entry, so
                    // a null from this method can come from here or from the catch block.
                    if (!sqlCommand.Execute())
                        return null;

                    // The record set is disposed by its own using block even when the no-rows
                    // branch returns before the explicit Close further down.
                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        // No matching rows is reported as an empty list rather than null, so
                        // callers can tell "nothing changed" apart from "query failed".
                        if (!sqlRecSet.HasRows())
                            return lstMnCust;

                        // Read advances one row at a time, and each field accessor below reads
                        // from the current row only.
                        while (sqlRecSet.Read())
                        {
                            // A fresh object is created for every row, so the list entries never
                            // share instances. Every column name string must match the table
                            // exactly, and the accessor chosen (Str, Int, Double, GUID, Bool,
                            // Date) has to fit the model property's type.
                            DaldatraCust obj = new DaldatraCust();
                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.Number = sqlRecSet.FldAsInt("Number");
                            obj.Name = sqlRecSet.FldAsStr("Name");
                            obj.LatinName = sqlRecSet.FldAsStr("LatinName");
                            obj.PriceType = sqlRecSet.FldAsInt("PriceType");
                            obj.DiscRate = sqlRecSet.FldAsDouble("DiscRate");
                            obj.Barcode = sqlRecSet.FldAsStr("Barcode");
                            obj.Prefix = sqlRecSet.FldAsStr("Prefix");
                            obj.Suffix = sqlRecSet.FldAsStr("Suffix");
                            obj.Country = sqlRecSet.FldAsStr("Country");
                            obj.City = sqlRecSet.FldAsStr("City");
                            obj.Area = sqlRecSet.FldAsStr("Area");
                            obj.Street = sqlRecSet.FldAsStr("Street");
                            obj.Nationality = sqlRecSet.FldAsStr("Nationality");
                            obj.PoBox = sqlRecSet.FldAsStr("PoBox");
                            obj.MailBox = sqlRecSet.FldAsStr("MailBox");
                            obj.Phone1 = sqlRecSet.FldAsStr("Phone1");
                            obj.Phone2 = sqlRecSet.FldAsStr("Phone2");
                            obj.Mobile = sqlRecSet.FldAsStr("Mobile");
                            obj.Fax = sqlRecSet.FldAsStr("Fax");
                            obj.Telex = sqlRecSet.FldAsStr("Telex");
                            obj.Email = sqlRecSet.FldAsStr("Email");
                            obj.WebPage = sqlRecSet.FldAsStr("WebPage");
                            obj.Notes = sqlRecSet.FldAsStr("Notes");
                            obj.TermType = sqlRecSet.FldAsInt("TermType");
                            obj.TermCnt = sqlRecSet.FldAsInt("TermCnt");
                            obj.SalesmanID = sqlRecSet.FldAsGUID("SalesmanID");
                            obj.Inactive = sqlRecSet.FldAsBool("Inactive");
                            obj.Hold = sqlRecSet.FldAsBool("Hold");
                            obj.VATAccID = sqlRecSet.FldAsGUID("VATAccID");
                            obj.Longitude = sqlRecSet.FldAsDouble("Longitude");
                            obj.Latitude = sqlRecSet.FldAsDouble("Latitude");
                            obj.CurrentPoINT = sqlRecSet.FldAsDouble("CurrentPoINT");
                            obj.BeginPoINT = sqlRecSet.FldAsDouble("BeginPoINT");
                            obj.TaxNum = sqlRecSet.FldAsStr("TaxNum");
                            obj.ClassID = sqlRecSet.FldAsGUID("ClassID");
                            obj.Type = sqlRecSet.FldAsInt("Type");
                            obj.ActivityType = sqlRecSet.FldAsInt("ActivityType");
                            obj.TaxCode = sqlRecSet.FldAsStr("TaxCode");
                            obj.IdentityNum = sqlRecSet.FldAsStr("IdentityNum");
                            obj.PassportNum = sqlRecSet.FldAsStr("PassportNum");
                            obj.ResidenceNum = sqlRecSet.FldAsStr("ResidenceNum");
                            obj.RegistrationNum = sqlRecSet.FldAsStr("RegistrationNum");
                            obj.License1 = sqlRecSet.FldAsStr("License1");
                            obj.License2 = sqlRecSet.FldAsStr("License2");
                            obj.License3 = sqlRecSet.FldAsStr("License3");
                            // UpdatedAt is copied into the object as well, so each returned row
                            // carries the same timestamp the WHERE clause compared against the
                            // cutoff.
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");
                            // Rows are added in the order the query returned them, which is by
                            // Number because of the ORDER BY above.
                            lstMnCust.Add(obj);
                        }

                        // Close runs only after the loop has read every row; the using block still
                        // disposes the record set afterwards.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // Any exception, including one thrown by a field accessor partway through the
                // loop, drops the rows read so far and returns null. The log line names the table
                // and includes only the exception message.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCust " + ex.Message);
                return null;
            }
            return lstMnCust;
        }

        /// <summary>
        /// Returns the changed daldatraCustPrice rows with the same null, empty or filled contract
        /// as GetCust. This query has no ORDER BY, so the list follows whatever order the database
        /// returns.
        /// </summary>
        public List<DaldatraCustPrice> GetCustPrice()
        {
            List<DaldatraCustPrice> lstCustPrice = new List<DaldatraCustPrice>();
            try
            {
                // Uses the same minute-precision cutoff as the other queries; with no ORDER BY
                // clause, two calls over the same data need not list the rows in the same
                // sequence.
                var query = "SELECT * FROM daldatraCustPrice " + " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {

                    // A failed Execute returns null without logging, just as in the other methods.
                    if (!sqlCommand.Execute())
                        return null;

                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        // An empty list here means no price row has an UpdatedAt later than the
                        // cutoff.
                        if (!sqlRecSet.HasRows())
                            return lstCustPrice;

                        while (sqlRecSet.Read())
                        {
                            // One DaldatraCustPrice object per row; MatID and CustID are copied as
                            // read and are not checked against the rows GetCust returns.
                            DaldatraCustPrice obj = new DaldatraCustPrice();

                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.MatID = sqlRecSet.FldAsGUID("MatID");
                            obj.CustID = sqlRecSet.FldAsGUID("CustID");
                            obj.SellPrice = sqlRecSet.FldAsDouble("SellPrice");
                            obj.PurchasePrice = sqlRecSet.FldAsDouble("PurchasePrice");
                            // Both price dates and UpdatedAt are read with the same date accessor;
                            // SellPriceDate and PurchasePriceDate are separate columns and have no
                            // bearing on the WHERE filter.
                            obj.SellPriceDate = sqlRecSet.FldAsDate("SellPriceDate");
                            obj.PurchasePriceDate = sqlRecSet.FldAsDate("PurchasePriceDate");
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");

                            lstCustPrice.Add(obj);

                        }

                        // The record set is closed explicitly once all rows are read, before the
                        // using block disposes it.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // On any exception the partly built list is discarded and null is returned after
                // logging the table name and message.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCustPrice " + ex.Message);
                return null;
            }
            return lstCustPrice;
        }

        /// <summary>
        /// Returns the changed daldatraDistExpense rows ordered by Number, with the same null,
        /// empty or filled contract as the other methods.
        /// </summary>
        public List<DaldatraDistExpense> GetDistExpense()
        {
            List<DaldatraDistExpense> lstDaldatraDistExpense = new List<DaldatraDistExpense>();
            try
            {
                // Filters on the same minute-precision cutoff and sorts by Number, so the returned
                // list is in Number order.
                var query = "SELECT * FROM daldatraDistExpense " + " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" + " ORDER BY Number ";
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {
                    // A false Execute result returns null without writing a log entry.
                    if (!sqlCommand.Execute())
                        return null;

                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        // No rows since the cutoff gives an empty list rather than null.
                        if (!sqlRecSet.HasRows())
                            return lstDaldatraDistExpense;

                        while (sqlRecSet.Read())
                        {
                            // Each row becomes its own DaldatraDistExpense; PayAccID and PayTypeID
                            // are read as GUIDs and copied without any lookup.
                            DaldatraDistExpense obj = new DaldatraDistExpense();
                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.Number = sqlRecSet.FldAsInt("Number");
                            obj.Code = sqlRecSet.FldAsStr("Code");
                            obj.Name = sqlRecSet.FldAsStr("Name");
                            obj.LatinName = sqlRecSet.FldAsStr("LatinName");
                            obj.PayAccID = sqlRecSet.FldAsGUID("PayAccID");
                            obj.PayTypeID = sqlRecSet.FldAsGUID("PayTypeID");
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");

                            lstDaldatraDistExpense.Add(obj);
                        }
                        // Close is reached only after the loop finishes; early exits rely on the
                        // using block alone.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // Exceptions are logged with the table name and turned into a null return,
                // discarding any rows already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistExpense " + ex.Message);
                return null;
            }
            return lstDaldatraDistExpense;
        }

        /// <summary>
        /// Returns the changed daldatraDistOptions rows with the same null, empty or filled
        /// contract; like GetCustPrice it does not sort, so row order depends on the database.
        /// </summary>
        public List<DaldatraDistOptions> GetDistOptions()
        {
            List<DaldatraDistOptions> lstDaldatraDistOptions = new List<DaldatraDistOptions>();
            try
            {
                // Only the UpdatedAt cutoff restricts the rows; any number of option rows can come
                // back, and nothing here selects one per distUnitID.
                var query = "SELECT * FROM daldatraDistOptions " + " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {

                    // A failed Execute returns null, so callers cannot tell a failed command from
                    // an exception by the return value.
                    if (!sqlCommand.Execute())
                        return null;

                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        if (!sqlRecSet.HasRows())
                            return lstDaldatraDistOptions;

                        while (sqlRecSet.Read())
                        {
                            // One DaldatraDistOptions object per row. Most of the b-prefixed
                            // columns are read as bool, but bUseSSL is read as an int, so that
                            // column's type and the model property have to stay matched to the int
                            // accessor.
                            DaldatraDistOptions obj = new DaldatraDistOptions();

                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.Email = sqlRecSet.FldAsStr("Email");
                            obj.Pass = sqlRecSet.FldAsStr("Pass");
                            obj.host = sqlRecSet.FldAsStr("host");
                            obj.port = sqlRecSet.FldAsInt("port");
                            obj.bUseSSL = sqlRecSet.FldAsInt("bUseSSL");
                            // The four padding values are read as doubles; paddingLeft and
                            // paddingRight are read further down, after the bool flags, because
                            // the order of reads here only follows how the assignments are listed.
                            obj.paddingTop = sqlRecSet.FldAsDouble("paddingTop");
                            obj.paddingBottom = sqlRecSet.FldAsDouble("paddingBottom");
                            obj.bEmptyMat = sqlRecSet.FldAsBool("bEmptyMat");
                            obj.bPrINTStyle = sqlRecSet.FldAsBool("bPrINTStyle");
                            obj.bCustName = sqlRecSet.FldAsBool("bCustName");
                            obj.bTaxNo = sqlRecSet.FldAsBool("bTaxNo");
                            obj.bNumber = sqlRecSet.FldAsBool("bNumber");
                            obj.bPayType = sqlRecSet.FldAsBool("bPayType");
                            obj.bPrINTDate = sqlRecSet.FldAsBool("bPrINTDate");
                            obj.bTime = sqlRecSet.FldAsBool("bTime");
                            obj.bVendor = sqlRecSet.FldAsBool("bVendor");
                            obj.bBillDate = sqlRecSet.FldAsBool("bBillDate");
                            obj.bPhone = sqlRecSet.FldAsBool("bPhone");
                            obj.bAdress = sqlRecSet.FldAsBool("bAdress");
                            obj.bNotes = sqlRecSet.FldAsBool("bNotes");
                            obj.bCurrency = sqlRecSet.FldAsBool("bCurrency");
                            obj.bShowType = sqlRecSet.FldAsBool("bShowType");
                            obj.bUnit = sqlRecSet.FldAsBool("bUnit");
                            obj.bSN = sqlRecSet.FldAsBool("bSN");
                            obj.bTotalItem = sqlRecSet.FldAsBool("bTotalItem");
                            obj.bBaracode = sqlRecSet.FldAsBool("bBaracode");
                            obj.bGift = sqlRecSet.FldAsBool("bGift");
                            obj.bPrice = sqlRecSet.FldAsBool("bPrice");
                            obj.bExpireDate = sqlRecSet.FldAsBool("bExpireDate");
                            obj.bVAT = sqlRecSet.FldAsBool("bVAT");
                            obj.bTotalQuantity = sqlRecSet.FldAsBool("bTotalQuantity");
                            obj.bTotalDisc = sqlRecSet.FldAsBool("bTotalDisc");
                            obj.bTotal = sqlRecSet.FldAsBool("bTotal");
                            obj.bSubTotal = sqlRecSet.FldAsBool("bSubTotal");
                            obj.bTotalExtra = sqlRecSet.FldAsBool("bTotalExtra");
                            obj.bCustomerBalance = sqlRecSet.FldAsBool("bCustomerBalance");
                            // Flag is read as a plain int and copied without interpretation.
                            obj.Flag = sqlRecSet.FldAsInt("Flag");
                            // distUnitID is copied as a GUID and is not checked against the IDs
                            // GetDISTUnit returns.
                            obj.distUnitID = sqlRecSet.FldAsGUID("distUnitID");
                            obj.bTotalVat = sqlRecSet.FldAsBool("bTotalVat");
                            obj.bCustomerSignature = sqlRecSet.FldAsBool("bCustomerSignature");
                            obj.bSellManCode = sqlRecSet.FldAsBool("bSellManCode");
                            obj.GpsKey = sqlRecSet.FldAsStr("GpsKey");
                            obj.BITemName = sqlRecSet.FldAsBool("BITemName");
                            obj.BITemLatinName = sqlRecSet.FldAsBool("BITemLatinName");
                            obj.bQrCode = sqlRecSet.FldAsBool("bQrCode");
                            obj.bQty2 = sqlRecSet.FldAsBool("bQty2");
                            obj.bBranch = sqlRecSet.FldAsBool("bBranch");
                            obj.bCustCode = sqlRecSet.FldAsBool("bCustCode");
                            obj.bPath = sqlRecSet.FldAsBool("bPath");
                            obj.paddingLeft = sqlRecSet.FldAsDouble("paddingLeft");
                            obj.paddingRight = sqlRecSet.FldAsDouble("paddingRight");
                            obj.bSellerSignature = sqlRecSet.FldAsBool("bSellerSignature");
                            obj.SetPass = sqlRecSet.FldAsStr("SetPass");
                            obj.bcodeMat = sqlRecSet.FldAsBool("bcodeMat");
                            obj.UserName = sqlRecSet.FldAsStr("UserName");
                            obj.Password = sqlRecSet.FldAsStr("Password");
                            // UpdatedAt is read last and holds the same timestamp the WHERE clause
                            // filtered on.
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");

                            // Rows are appended in database order because the query has no ORDER
                            // BY.
                            lstDaldatraDistOptions.Add(obj);


                        }

                        // The record set is closed after the full read and then disposed by its
                        // using block.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // Any exception is logged with the table name and message and yields null, even if
                // some option rows were already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistOptions " + ex.Message);
                return null;
            }
            return lstDaldatraDistOptions;
        }

        /// <summary>
        /// Returns the changed daldatraDISTUnit rows ordered by Number, with the same null, empty
        /// or filled contract. This is the widest mapping in the file, so most changes to that
        /// table's columns land here.
        /// </summary>
        public List<DaldatraDISTUnit> GetDISTUnit()
        {
            List<DaldatraDISTUnit> lstDaldatraDISTUnit = new List<DaldatraDISTUnit>();
            try
            {
                // Same minute-precision cutoff as the other queries, sorted by Number.
                var query = "SELECT * FROM daldatraDISTUnit " + " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" + " ORDER BY Number";
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {

                    // A false Execute result returns null without logging.
                    if (!sqlCommand.Execute())
                        return null;

                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        // An empty list means no row in this table changed after the cutoff.
                        if (!sqlRecSet.HasRows())
                            return lstDaldatraDISTUnit;

                        while (sqlRecSet.Read())
                        {
                            // One DaldatraDISTUnit per row. Columns here use four integer-like
                            // accessors (Byte, Int, Bigint and Bool), and each assignment has to
                            // keep the accessor that fits its model property; changing a column's
                            // type needs both sides changed together.
                            DaldatraDISTUnit obj = new DaldatraDISTUnit();
                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.Number = sqlRecSet.FldAsInt("Number");
                            obj.Name = sqlRecSet.FldAsStr("Name");
                            obj.LatinName = sqlRecSet.FldAsStr("LatinName");
                            obj.Code = sqlRecSet.FldAsStr("Code");
                            obj.GrpID = sqlRecSet.FldAsGUID("GrpID");
                            obj.MainPass = sqlRecSet.FldAsStr("MainPass");
                            obj.SetPass = sqlRecSet.FldAsStr("SetPass");
                            // The flag-like columns from DateChange through INTerfaceLang are read
                            // with the byte accessor, unlike the later b-prefixed columns, which
                            // are read as int or bool.
                            obj.DateChange = sqlRecSet.FldAsByte("DateChange");
                            obj.MultiCurrency = sqlRecSet.FldAsByte("MultiCurrency");
                            obj.StockCode = sqlRecSet.FldAsStr("StockCode");
                            obj.PayCode = sqlRecSet.FldAsInt("PayCode");
                            obj.InvCode = sqlRecSet.FldAsInt("InvCode");
                            obj.BarCodeMode = sqlRecSet.FldAsByte("BarCodeMode");
                            obj.AccumulateInv = sqlRecSet.FldAsByte("AccumulateInv");
                            obj.AccumulateOnSave = sqlRecSet.FldAsByte("AccumulateOnSave");
                            obj.DiscountOnInvoice = sqlRecSet.FldAsByte("DiscountOnInvoice");
                            obj.PointBln = sqlRecSet.FldAsByte("PointBln");
                            obj.BarcodeNum = sqlRecSet.FldAsByte("BarcodeNum");
                            obj.BarcodeDivNum = sqlRecSet.FldAsInt("BarcodeDivNum");
                            obj.Cash = sqlRecSet.FldAsByte("Cash");
                            obj.NoInVoices = sqlRecSet.FldAsByte("NoInVoices");
                            obj.NoPayments = sqlRecSet.FldAsByte("NoPayments");
                            obj.ChangeAccounts = sqlRecSet.FldAsByte("ChangeAccounts");
                            // DataVersion is read as an int and copied as is.
                            obj.DataVersion = sqlRecSet.FldAsInt("DataVersion");
                            obj.ModifyPayInv = sqlRecSet.FldAsByte("ModifyPayInv");
                            obj.DeletePayInv = sqlRecSet.FldAsByte("DeletePayInv");
                            obj.MatNegative = sqlRecSet.FldAsByte("MatNegative");
                            obj.ActBudget = sqlRecSet.FldAsByte("ActBudget");
                            obj.DefPrice = sqlRecSet.FldAsByte("DefPrice");
                            obj.MatTax = sqlRecSet.FldAsByte("MatTax");
                            obj.Header = sqlRecSet.FldAsStr("Header");
                            obj.Header2 = sqlRecSet.FldAsStr("Header2");
                            obj.Header3 = sqlRecSet.FldAsStr("Header3");
                            obj.Footer = sqlRecSet.FldAsStr("Footer");
                            obj.Footer2 = sqlRecSet.FldAsStr("Footer2");
                            obj.Footer3 = sqlRecSet.FldAsStr("Footer3");
                            obj.HeaderFromFile = sqlRecSet.FldAsByte("HeaderFromFile");
                            obj.FooterFromFile = sqlRecSet.FldAsByte("FooterFromFile");
                            obj.AutoPrint = sqlRecSet.FldAsByte("AutoPrint");
                            obj.EndUserPrice8 = sqlRecSet.FldAsByte("EndUserPrice8");
                            obj.EndUserPrice5 = sqlRecSet.FldAsByte("EndUserPrice5");
                            obj.HideUnit = sqlRecSet.FldAsByte("HideUnit");
                            obj.HideInvOfferQuantity = sqlRecSet.FldAsByte("HideInvOfferQuantity");
                            obj.HideInvMatDiscount = sqlRecSet.FldAsByte("HideInvMatDiscount");
                            obj.PrintCopy = sqlRecSet.FldAsByte("PrintCopy");
                            obj.Port = sqlRecSet.FldAsByte("Port");
                            obj.NoActSellect = sqlRecSet.FldAsByte("NoActSellect");
                            obj.NoChangePrice = sqlRecSet.FldAsByte("NoChangePrice");
                            obj.SendGPRSOnEndVisit = sqlRecSet.FldAsByte("SendGPRSOnEndVisit");
                            obj.NoOrders = sqlRecSet.FldAsByte("NoOrders");
                            obj.NoRemain = sqlRecSet.FldAsByte("NoRemain");
                            obj.INTerfaceLang = sqlRecSet.FldAsByte("INTerfaceLang");
                            // gprsPort is read as a string, while the earlier Port column is read
                            // as a byte; the two are separate columns and are not reconciled here.
                            obj.gprsIP = sqlRecSet.FldAsStr("gprsIP");
                            obj.gprsPort = sqlRecSet.FldAsStr("gprsPort");
                            obj.DistSalesID = sqlRecSet.FldAsGUID("DistSalesID");
                            obj.DistSalesReturnID = sqlRecSet.FldAsGUID("DistSalesReturnID");
                            obj.DistrecVchrID = sqlRecSet.FldAsGUID("DistRecVchrID");
                            obj.DistpayVchrID = sqlRecSet.FldAsGUID("DistpayVchrID");
                            obj.SalesManID = sqlRecSet.FldAsGUID("SalesManID");
                            obj.DistAccID = sqlRecSet.FldAsGUID("DistAccID");
                            obj.DistDiscAccID = sqlRecSet.FldAsGUID("DistDiscAccID");
                            obj.DistStoreID = sqlRecSet.FldAsGUID("DistStoreID");
                            obj.DistCostJobID = sqlRecSet.FldAsGUID("DistCostJobID");
                            obj.DistTaxAccID = sqlRecSet.FldAsGUID("DistTaxAccID");
                            obj.DistGrpMatID = sqlRecSet.FldAsGUID("DistGrpMatID");
                            obj.MainCustAccID = sqlRecSet.FldAsGUID("MainCustAccID");
                            obj.UserID = sqlRecSet.FldAsGUID("UserID");
                            // MaxDisc is read as a double, but MinPrice below is read as an int,
                            // so fractional values in that column depend on what the int accessor
                            // does with them.
                            obj.MaxDisc = sqlRecSet.FldAsDouble("MaxDisc");
                            obj.bExpstat = sqlRecSet.FldAsBool("bExpstat");
                            // ExpFromDate and ExpToDate are copied as dates; no check here that
                            // one comes before the other.
                            obj.ExpFromDate = sqlRecSet.FldAsDate("ExpFromDate");
                            obj.ExpToDate = sqlRecSet.FldAsDate("ExpToDate");
                            obj.bExpMatch = sqlRecSet.FldAsBool("bExpMatch");
                            obj.ChangeSellPrice = sqlRecSet.FldAsBool("ChangeSellPrice");
                            obj.bForceNSReason = sqlRecSet.FldAsBool("bForceNSReason");
                            obj.MinPrice = sqlRecSet.FldAsInt("MinPrice");
                            obj.bToCurDay = sqlRecSet.FldAsBool("bToCurDay");
                            obj.DistCustomBillID = sqlRecSet.FldAsGUID("DistCustomBillID");
                            obj.AvgVisitTime = sqlRecSet.FldAsInt("AvgVisitTime");
                            obj.bChangeCustData = sqlRecSet.FldAsBool("bChangeCustData");
                            obj.bChangeCustLoc = sqlRecSet.FldAsBool("bChangeCustLoc");
                            obj.DailyVisitNum = sqlRecSet.FldAsInt("DailyVisitNum");
                            obj.Notes = sqlRecSet.FldAsStr("Notes");
                            obj.bExcedActBudget = sqlRecSet.FldAsInt("bExcedActBudget");
                            // The inner connection values are copied as plain strings into the
                            // model and not used by this method.
                            obj.innerServerIP = sqlRecSet.FldAsStr("innerServerIP");
                            obj.innerDBName = sqlRecSet.FldAsStr("innerDBName");
                            obj.innerUserName = sqlRecSet.FldAsStr("innerUserName");
                            obj.innerPassword = sqlRecSet.FldAsStr("innerPassword");
                            obj.bVisitInArea = sqlRecSet.FldAsInt("bVisitInArea");
                            obj.Distance = sqlRecSet.FldAsDouble("Distance");
                            obj.bNotShwCustBal = sqlRecSet.FldAsInt("bNotShwCustBal");
                            obj.bNotCreditPay = sqlRecSet.FldAsInt("bNotCreditPay");
                            obj.bEmptySyncData = sqlRecSet.FldAsInt("bEmptySyncData");
                            obj.bAllowTrack = sqlRecSet.FldAsInt("bAllowTrack");
                            obj.bShwUnitTarget = sqlRecSet.FldAsInt("bShwUnitTarget");
                            obj.Prefix = sqlRecSet.FldAsStr("Prefix");
                            obj.AllowAddNS = sqlRecSet.FldAsInt("AllowAddNS");
                            obj.showNS = sqlRecSet.FldAsInt("showNS");
                            obj.showInvent = sqlRecSet.FldAsInt("showInvent");
                            obj.showQuestion = sqlRecSet.FldAsInt("showQuestion");
                            obj.showRackPor = sqlRecSet.FldAsInt("showRackPor");
                            obj.showActivity = sqlRecSet.FldAsInt("showActivity");
                            obj.showSN = sqlRecSet.FldAsInt("showSN");
                            // ExSMask1 and ExSMask2 are read with the Bigint accessor, so the
                            // model properties have to hold 64-bit values.
                            obj.ExSMask1 = sqlRecSet.FldAsBigint("ExSMask1");
                            obj.ExSMask2 = sqlRecSet.FldAsBigint("ExSMask2");
                            // The LastTimeSync columns are copied only; the WHERE filter uses
                            // UpdatedAt alone.
                            obj.LastTimeSyncIn = sqlRecSet.FldAsDate("LastTimeSyncIn");
                            obj.LastTimeSyncOut = sqlRecSet.FldAsDate("LastTimeSyncOut");
                            obj.DeviceSyncIn = sqlRecSet.FldAsStr("DeviceSyncIn");
                            obj.DeviceSyncOut = sqlRecSet.FldAsStr("DeviceSyncOut");
                            obj.isActive = sqlRecSet.FldAsInt("isActive");
                            obj.ExtraOnInvoice = sqlRecSet.FldAsInt("ExtraOnInvoice");
                            obj.ExpLstDays = sqlRecSet.FldAsInt("ExpLstDays");
                            obj.bWhole1 = sqlRecSet.FldAsInt("bWhole1");
                            obj.bRetail = sqlRecSet.FldAsInt("bRetail");
                            obj.bExport1 = sqlRecSet.FldAsInt("bExport1");
                            obj.bImport = sqlRecSet.FldAsInt("bImport");
                            obj.bDealer1 = sqlRecSet.FldAsInt("bDealer1");
                            obj.bGeneral1 = sqlRecSet.FldAsInt("bGeneral1");
                            obj.bVendor = sqlRecSet.FldAsInt("bVendor");
                            obj.bEndUser1 = sqlRecSet.FldAsInt("bEndUser1");
                            obj.Email = sqlRecSet.FldAsStr("Email");
                            obj.bGps = sqlRecSet.FldAsBool("bGps");
                            obj.HeadVocher = sqlRecSet.FldAsStr("HeadVocher");
                            obj.Head1Vocher = sqlRecSet.FldAsStr("Head1Vocher");
                            obj.Head2Vocher = sqlRecSet.FldAsStr("Head2Vocher");
                            obj.FootVocher = sqlRecSet.FldAsStr("FootVocher");
                            obj.Foot1Vocher = sqlRecSet.FldAsStr("Foot1Vocher");
                            obj.Foot2Vocher = sqlRecSet.FldAsStr("Foot2Vocher");
                            obj.bShwCollectionRep = sqlRecSet.FldAsInt("bShwCollectionRep");
                            obj.isUpdate = sqlRecSet.FldAsInt("isUpdate");
                            obj.retCode = sqlRecSet.FldAsInt("retCode");
                            obj.bSales = sqlRecSet.FldAsInt("bSales");
                            obj.bReturn = sqlRecSet.FldAsInt("bReturn");
                            obj.bQuestion = sqlRecSet.FldAsInt("bQuestion");
                            obj.bInventory = sqlRecSet.FldAsInt("bInventory");
                            obj.bNotSales = sqlRecSet.FldAsInt("bNotSales");
                            obj.bRecpit = sqlRecSet.FldAsInt("bRecpit");
                            obj.bPay = sqlRecSet.FldAsInt("bPay");
                            obj.bCustStatment = sqlRecSet.FldAsInt("bCustStatment");
                            obj.bActivity = sqlRecSet.FldAsInt("bActivity");
                            obj.bShareShelf = sqlRecSet.FldAsInt("bShareShelf");
                            obj.recCode = sqlRecSet.FldAsInt("recCode");
                            obj.bAllowNotEnternet = sqlRecSet.FldAsInt("bAllowNotEnternet");
                            // UpdatedAt is read last and holds the value the cutoff was compared
                            // against.
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");
                            // Appended in Number order because of the ORDER BY.
                            lstDaldatraDISTUnit.Add(obj);
                        }

                        // The explicit Close runs only on the full-read path; the using block
                        // covers the early return.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // Any exception, including a failed accessor on one of the many columns above,
                // logs the table name and message and returns null with no partial results.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDISTUnit " + ex.Message);
                return null;
            }
            return lstDaldatraDISTUnit;
        }
        /// <summary>
        /// Returns the changed daldatraDistUnitExpense rows ordered by Number, with the same null,
        /// empty or filled contract as the other methods.
        /// </summary>
        public List<DaldatraDistUnitExpense> GetDistUnitExpense()
        {
            List<DaldatraDistUnitExpense> lstDaldatraDistUnitExpense = new List<DaldatraDistUnitExpense>();
            try
            {
                // The closing quote and ORDER BY sit in one literal here, but the SQL text comes
                // out the same shape as in GetDISTUnit.
                var query = "SELECT * FROM daldatraDistUnitExpense " + " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";
                using (MSQLCommand sqlCommand = new MSQLCommand(connection, query))
                {

                    // A false Execute result returns null without a log entry.
                    if (!sqlCommand.Execute())
                        return null;

                    using (MSQLRecSet sqlRecSet = sqlCommand.GetResult())
                    {
                        // No rows since the cutoff gives an empty list.
                        if (!sqlRecSet.HasRows())
                            return lstDaldatraDistUnitExpense;

                        while (sqlRecSet.Read())
                        {
                            // Each row becomes one DaldatraDistUnitExpense. DistUnitID and
                            // ExpenseID are copied as GUIDs and are not checked against the rows
                            // GetDISTUnit or GetDistExpense return.
                            DaldatraDistUnitExpense obj = new DaldatraDistUnitExpense();
                            obj.ID = sqlRecSet.FldAsGUID("ID");
                            obj.Number = sqlRecSet.FldAsInt("Number");
                            obj.DistUnitID = sqlRecSet.FldAsGUID("DistUnitID");
                            obj.ExpenseID = sqlRecSet.FldAsGUID("ExpenseID");
                            obj.UpdatedAt = sqlRecSet.FldAsDate("UpdatedAt");

                            // Appended in Number order, following the ORDER BY.
                            lstDaldatraDistUnitExpense.Add(obj);
                        }
                        // Closed after the loop; disposal by the using block follows.
                        sqlRecSet.Close();
                    }
                }

            }

            catch (Exception ex)
            {
                // Exceptions are logged with the table name and message, and null is returned
                // instead of any rows already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistUnitExpense " + ex.Message);
                return null;
            }
            // Reached only when the command ran and every row was read without an exception.
            return lstDaldatraDistUnitExpense;
        }
    }
}
