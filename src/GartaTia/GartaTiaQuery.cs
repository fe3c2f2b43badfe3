/*
 * Reads rows changed since the last successful export from several SQL tables and maps each row
 * into a model object, with one public method per table. All the methods share the static
 * connection, logger and last-run time, so these must be assigned before any call. Each method
 * builds a SELECT that keeps rows whose UpdatedAt is later than that time, cut to the minute, then
 * walks the record set and copies each named column into a new model through the typed FldAs
 * readers. A failed Execute gives null and a result with no rows gives an empty list. When an
 * exception is caught it is logged, and two methods then return null while the rest return
 * whatever they had collected before the failure.
 */
using ClassLibrary.GlobalModels;
using CommonDll;
using CYVATRAIntegration;
using CYVATRAIntegration.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Static and shared by every instance; each catch block writes to it. If it is still null
        /// when a query throws, the LogError call throws in turn and that exception escapes the
        /// method.
        /// </summary>
        public static ILogger _logger;
        /// <summary>
        /// One static connection serves every query. Each method wraps it in a new command, so it
        /// must be open and usable before any Get method runs.
        /// </summary>
        public static MSQLConnection connection;
        /// <summary>
        /// Cut-off for incremental reads: only rows whose UpdatedAt is strictly later than this
        /// value are returned. It goes into the SQL text to the minute, so seconds are dropped. A
        /// value of 14:05:37 becomes 14:05, and a row stamped 14:05:10 passes the filter again on
        /// the next run.
        /// </summary>
        public static DateTime SuccessExportLastRunTime;
        public static ClassLibrary.JsonSettingInfo JsonSettingInfoobj;

        /// <summary>
        /// Returns the material rows changed after SuccessExportLastRunTime, ordered by Number. It
        /// returns null both when the command fails and when any exception is caught, so a caller
        /// sees either the complete list or null, never a partial list.
        /// </summary>
        public List<DaldatraMaterial> GetMatDetail()
        {
            var daldatraMatList = new List<DaldatraMaterial>();

            try
            {

                // The cut-off is spliced into the text as a quoted literal. The format keeps only
                // year, month, day, hour and minute, so the comparison with the column works at
                // minute precision.
                string MatTxt = "SELECT * FROM daldatraMaterial  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                // The using blocks dispose the command and the record set on every exit, including
                // the early returns below.
                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    // Execute reports failure through its return value. Null here tells the caller
                    // the query did not run, which differs from an empty list meaning no rows
                    // changed.
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // No changed rows: the empty list is returned, and the enclosing using
                        // blocks dispose the record set and command.
                        if (!rs.HasRows()) return daldatraMatList;
                        // Read moves to the next row on each pass and returns false after the last
                        // one, which ends the loop.
                        while (rs.Read())
                        {
                            // A fresh model for each row. Columns are looked up by name, so
                            // renaming a table column means changing the matching string here too.
                            DaldatraMaterial Mat = new DaldatraMaterial();
                            Mat.ID = rs.FldAsGUID("ID");
                            Mat.Number = rs.FldAsInt("Number");
                            Mat.Code = rs.FldAsStr("Code");
                            Mat.Name = rs.FldAsStr("Name");
                            Mat.LatinName = rs.FldAsStr("LatinName");
                            // ParentID, like ID and CurrencyID further down, is read with
                            // FldAsGUID.
                            Mat.ParentID = rs.FldAsGUID("ParentID");
                            Mat.Unit1 = rs.FldAsStr("Unit1");
                            Mat.Unit2 = rs.FldAsStr("Unit2");
                            // Units 2 to 5 each carry a rate read as a double and a fixed flag
                            // read as a bool. Unit1 has neither, and DefUnit below is read as an
                            // int.
                            Mat.Unit2Rate = rs.FldAsDouble("Unit2Rate");
                            Mat.Rate2Fixed = rs.FldAsBool("Rate2Fixed");
                            Mat.Unit3 = rs.FldAsStr("Unit3");
                            Mat.Unit3Rate = rs.FldAsDouble("Unit3Rate");
                            Mat.Rate3Fixed = rs.FldAsBool("Rate3Fixed");
                            Mat.Unit4 = rs.FldAsStr("Unit4");
                            Mat.Unit4Rate = rs.FldAsDouble("Unit4Rate");
                            Mat.Rate4Fixed = rs.FldAsBool("Rate4Fixed");
                            Mat.Unit5 = rs.FldAsStr("Unit5");
                            Mat.Unit5Rate = rs.FldAsDouble("Unit5Rate");
                            Mat.Rate5Fixed = rs.FldAsBool("Rate5Fixed");
                            Mat.DefUnit = rs.FldAsInt("DefUnit");
                            // Barcode1 to Barcode5 are plain string columns on the material row.
                            // They are read independently of the rows that GetMatBarcode returns.
                            Mat.Barcode1 = rs.FldAsStr("Barcode1");
                            Mat.Barcode2 = rs.FldAsStr("Barcode2");
                            Mat.Barcode3 = rs.FldAsStr("Barcode3");
                            Mat.Barcode4 = rs.FldAsStr("Barcode4");
                            Mat.Barcode5 = rs.FldAsStr("Barcode5");
                            Mat.Color = rs.FldAsStr("Color");
                            Mat.Status = rs.FldAsStr("Status");
                            Mat.Brand = rs.FldAsStr("Brand");
                            Mat.Size = rs.FldAsStr("Size");
                            Mat.Origin = rs.FldAsStr("Origin");
                            Mat.Company = rs.FldAsStr("Company");
                            Mat.Shasseh = rs.FldAsStr("Shasseh");
                            Mat.Location = rs.FldAsStr("Location");
                            Mat.Producer = rs.FldAsStr("Producer");
                            Mat.Distributor = rs.FldAsStr("Distributor");
                            Mat.Quality = rs.FldAsStr("Quality");
                            Mat.Model = rs.FldAsStr("Model");
                            Mat.Vendor = rs.FldAsStr("Vendor");
                            Mat.Spec = rs.FldAsStr("Spec");
                            Mat.OldCode = rs.FldAsStr("OldCode");
                            Mat.NewCode = rs.FldAsStr("NewCode");
                            // Type is read as an int, while ExpireFlag and SnFlag are read as
                            // booleans.
                            Mat.Type = rs.FldAsInt("Type");
                            Mat.ExpireFlag = rs.FldAsBool("ExpireFlag");
                            Mat.SnFlag = rs.FldAsBool("SnFlag");
                            Mat.MaxLimit = rs.FldAsDouble("MaxLimit");
                            Mat.MinLimit = rs.FldAsDouble("MinLimit");
                            Mat.OrderLimit = rs.FldAsDouble("OrderLimit");
                            Mat.Length = rs.FldAsDouble("Length");
                            Mat.Width = rs.FldAsDouble("Width");
                            Mat.Height = rs.FldAsDouble("Height");
                            Mat.Weight = rs.FldAsDouble("Weight");
                            Mat.CurrencyID = rs.FldAsGUID("CurrencyID");
                            Mat.CurrencyVal = rs.FldAsDouble("CurrencyVal");
                            // The price columns form a grid of eight price kinds (Whole, Retail,
                            // Export, Import, Dealer, General, Vendor, EndUser) for each of units
                            // 1 to 5, giving forty doubles in all.
                            Mat.Whole1 = rs.FldAsDouble("Whole1");
                            Mat.Retail1 = rs.FldAsDouble("Retail1");
                            Mat.Export1 = rs.FldAsDouble("Export1");
                            Mat.Import1 = rs.FldAsDouble("Import1");
                            Mat.Dealer1 = rs.FldAsDouble("Dealer1");
                            Mat.General1 = rs.FldAsDouble("General1");
                            Mat.Vendor1 = rs.FldAsDouble("Vendor1");
                            Mat.EndUser1 = rs.FldAsDouble("EndUser1");
                            Mat.Whole2 = rs.FldAsDouble("Whole2");
                            Mat.Retail2 = rs.FldAsDouble("Retail2");
                            Mat.Export2 = rs.FldAsDouble("Export2");
                            Mat.Import2 = rs.FldAsDouble("Import2");
                            Mat.Dealer2 = rs.FldAsDouble("Dealer2");
                            Mat.General2 = rs.FldAsDouble("General2");
                            Mat.Vendor2 = rs.FldAsDouble("Vendor2");
                            Mat.EndUser2 = rs.FldAsDouble("EndUser2");
                            Mat.Whole3 = rs.FldAsDouble("Whole3");
                            Mat.Retail3 = rs.FldAsDouble("Retail3");
                            Mat.Export3 = rs.FldAsDouble("Export3");
                            Mat.Import3 = rs.FldAsDouble("Import3");
                            Mat.Dealer3 = rs.FldAsDouble("Dealer3");
                            Mat.General3 = rs.FldAsDouble("General3");
                            Mat.Vendor3 = rs.FldAsDouble("Vendor3");
                            Mat.EndUser3 = rs.FldAsDouble("EndUser3");
                            Mat.Whole4 = rs.FldAsDouble("Whole4");
                            Mat.Retail4 = rs.FldAsDouble("Retail4");
                            Mat.Export4 = rs.FldAsDouble("Export4");
                            Mat.Import4 = rs.FldAsDouble("Import4");
                            Mat.Dealer4 = rs.FldAsDouble("Dealer4");
                            Mat.General4 = rs.FldAsDouble("General4");
                            Mat.Vendor4 = rs.FldAsDouble("Vendor4");
                            Mat.EndUser4 = rs.FldAsDouble("EndUser4");
                            Mat.Whole5 = rs.FldAsDouble("Whole5");
                            Mat.Retail5 = rs.FldAsDouble("Retail5");
                            Mat.Export5 = rs.FldAsDouble("Export5");
                            Mat.Import5 = rs.FldAsDouble("Import5");
                            Mat.Dealer5 = rs.FldAsDouble("Dealer5");
                            Mat.General5 = rs.FldAsDouble("General5");
                            Mat.Vendor5 = rs.FldAsDouble("Vendor5");
                            Mat.EndUser5 = rs.FldAsDouble("EndUser5");
                            // VAT is copied as a plain double; no range is applied here.
                            Mat.VAT = rs.FldAsDouble("VAT");
                            Mat.SnFlagIn = rs.FldAsBool("SnFlagIn");
                            Mat.SnFlagOut = rs.FldAsBool("SnFlagOut");
                            Mat.DimUnit = rs.FldAsInt("DimUnit");
                            Mat.CollectFlag = rs.FldAsBool("CollectFlag");
                            Mat.TimePrep = rs.FldAsDouble("TimePrep");
                            Mat.BonusQty = rs.FldAsDouble("BonusQty");
                            Mat.BonusTo = rs.FldAsDouble("BonusTo");
                            // The two mask columns are read with FldAsBigint, as they are for
                            // sellman, cost job and activity rows.
                            Mat.ExSMask1 = rs.FldAsBigint("ExSMask1");
                            Mat.ExSMask2 = rs.FldAsBigint("ExSMask2");
                            Mat.Whole4 = rs.FldAsDouble("Whole4");
                            Mat.CollectOneLevel = rs.FldAsBool("CollectOneLevel");
                            // The model property is spelled ClassId while the column name is
                            // ClassID; the string must match the column.
                            Mat.ClassId = rs.FldAsGUID("ClassID");
                            Mat.Criteria = rs.FldAsDouble("Criteria");
                            // UpdatedAt is carried on the model so each row's change time reaches
                            // the caller alongside its data.
                            Mat.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraMatList.Add(Mat);

                        }
                        // Closed explicitly once the loop ends; the enclosing using still disposes
                        // it afterwards.
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while mapping a row, drops everything read
                // so far: the message is logged and null is returned.
                _logger.LogError("GartaTiaSqlQuery : select * from mnrmaerial " + ex.Message);
                return null;
            }

            return daldatraMatList;
        }

        /// <summary>
        /// Loads the changed sellman rows in Number order. A failed Execute returns null. An
        /// exception is only logged, and control falls through to the final return, so the caller
        /// may receive just the rows read before the failure.
        /// </summary>
        public List<DaldatraSellman> GetSellman()
        {
            var daldatraSellmanList = new List<DaldatraSellman>();

            try
            {

                // Same minute-precision UpdatedAt filter as the material query. The local name
                // MatTxt is reused in each method for that method's own SQL text.
                string MatTxt = "SELECT * FROM daldatraSellMan " +
                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // An empty result returns the still-empty list, not null.
                        if (!rs.HasRows()) return daldatraSellmanList;
                        while (rs.Read())
                        {
                            DaldatraSellman daldatraSellman = new DaldatraSellman();
                            // Sellman and cost job rows read the same columns: ID, Number, Name,
                            // LatinName, Code, Notes, ParentID, the two masks, Type and UpdatedAt.
                            // Activity rows read all of these except Type.
                            daldatraSellman.ID = rs.FldAsGUID("ID");
                            daldatraSellman.Number = rs.FldAsInt("Number");
                            daldatraSellman.Name = rs.FldAsStr("Name");
                            daldatraSellman.LatinName = rs.FldAsStr("LatinName");
                            daldatraSellman.Code = rs.FldAsStr("Code");
                            daldatraSellman.Notes = rs.FldAsStr("Notes");
                            daldatraSellman.ParentID = rs.FldAsGUID("ParentID");
                            daldatraSellman.ExSMask1 = rs.FldAsBigint("ExSMask1");
                            daldatraSellman.ExSMask2 = rs.FldAsBigint("ExSMask2");
                            daldatraSellman.Type = rs.FldAsInt("Type");
                            daldatraSellman.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraSellmanList.Add(daldatraSellman);

                        }
                        // Reached only after every row is added; on an exception the using blocks
                        // dispose the record set instead.
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, execution continues to the return below instead of returning
                // null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraSellMan " + ex.Message);
            }

            return daldatraSellmanList;
        }

        /// <summary>
        /// Loads the changed cost job rows in Number order. Error handling matches GetSellman: a
        /// failed Execute returns null, and an exception returns the list built so far.
        /// </summary>
        public List<DaldatraCostJob> GetCostJob()
        {
            var daldatraCostJobList = new List<DaldatraCostJob>();

            try
            {

                string MatTxt = "SELECT * FROM daldatraCostJob " +
                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // An empty result returns an empty list; only a failed Execute gives null.
                        if (!rs.HasRows()) return daldatraCostJobList;
                        while (rs.Read())
                        {
                            DaldatraCostJob daldatraCostJob = new DaldatraCostJob();
                            daldatraCostJob.ID = rs.FldAsGUID("ID");
                            daldatraCostJob.Number = rs.FldAsInt("Number");
                            daldatraCostJob.Name = rs.FldAsStr("Name");
                            daldatraCostJob.LatinName = rs.FldAsStr("LatinName");
                            daldatraCostJob.Code = rs.FldAsStr("Code");
                            daldatraCostJob.Notes = rs.FldAsStr("Notes");
                            daldatraCostJob.ParentID = rs.FldAsGUID("ParentID");
                            daldatraCostJob.ExSMask1 = rs.FldAsBigint("ExSMask1");
                            daldatraCostJob.ExSMask2 = rs.FldAsBigint("ExSMask2");
                            daldatraCostJob.Type = rs.FldAsInt("Type");
                            daldatraCostJob.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraCostJobList.Add(daldatraCostJob);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the partial list is returned by the next statement.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCostJob " + ex.Message);
            }

            return daldatraCostJobList;
        }

        /// <summary>
        /// Returns the item rows of each cost job whose own UpdatedAt is past the cut-off, ordered
        /// by item Number. The item table's change time is not tested. An edited item is therefore
        /// picked up only when its parent cost job is also newer than the cut-off, and every item
        /// of a changed parent is returned again.
        /// </summary>
        public List<DaldatraCostJobItem> GetCostJobItem()
        {
            var daldatraCostJobItemList = new List<DaldatraCostJobItem>();

            try
            {

                // The inner join keeps only items whose ParentID matches a cost job ID, so items
                // without a matching parent never appear. Selecting costi.* returns only item
                // columns, so the names read below come from the item table.
                string MatTxt = "SELECT\u00A0" +
                    " costi.*\u00A0\u00A0" +
                    " FROM\u00A0" +
                    " daldatraCostJob\u00A0" +
                    " cost\u00A0\u00A0" +
                    " INNER JOIN\u00A0" +
                    " daldatraCostJobItem costi ON cost.ID =costi.ParentID\u00A0" +
                    " WHERE cost.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'\u00A0" +
                    " ORDER BY costi.Number";

                // Runs the join through the same shared connection as the single-table queries.
                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (!rs.HasRows()) return daldatraCostJobItemList;
                        while (rs.Read())
                        {
                            DaldatraCostJobItem daldatraCostJobItem = new DaldatraCostJobItem();
                            daldatraCostJobItem.ID = rs.FldAsGUID("ID");
                            daldatraCostJobItem.ParentID = rs.FldAsGUID("ParentID");
                            // CostJobID is read separately from ParentID; the join uses ParentID
                            // only.
                            daldatraCostJobItem.CostJobID = rs.FldAsGUID("CostJobID");
                            // Number is read as a double here, while most of the other tables read
                            // it as an int.
                            daldatraCostJobItem.Number = rs.FldAsDouble("Number");
                            daldatraCostJobItem.Value = rs.FldAsDouble("Value");
                            daldatraCostJobItemList.Add(daldatraCostJobItem);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // As with sellman and cost job, the method goes on to return the rows gathered
                // before the exception.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCostJobItem " + ex.Message);
            }

            return daldatraCostJobItemList;
        }

        /// <summary>
        /// Loads the changed activity rows in Number order. It returns null on a failed Execute,
        /// and on an exception it logs and returns the partial list.
        /// </summary>
        public List<DaldatraActivity> GetActivity()
        {
            var daldatraActivityList = new List<DaldatraActivity>();

            try
            {

                string MatTxt = "SELECT * FROM daldatraActivity" +
                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // No matching rows gives an empty list.
                        if (!rs.HasRows()) return daldatraActivityList;
                        while (rs.Read())
                        {
                            DaldatraActivity DaldatraActivity = new DaldatraActivity();
                            DaldatraActivity.ID = rs.FldAsGUID("ID");
                            DaldatraActivity.Number = rs.FldAsInt("Number");
                            DaldatraActivity.Name = rs.FldAsStr("Name");
                            DaldatraActivity.LatinName = rs.FldAsStr("LatinName");
                            DaldatraActivity.Code = rs.FldAsStr("Code");
                            DaldatraActivity.Notes = rs.FldAsStr("Notes");
                            DaldatraActivity.ParentID = rs.FldAsGUID("ParentID");
                            DaldatraActivity.ExSMask1 = rs.FldAsBigint("ExSMask1");
                            DaldatraActivity.ExSMask2 = rs.FldAsBigint("ExSMask2");
                            // Activity rows have no Type column read, unlike sellman and cost job
                            // rows.
                            DaldatraActivity.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraActivityList.Add(DaldatraActivity);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the list built so far is still returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraActivity " + ex.Message);
            }

            return daldatraActivityList;
        }

        /// <summary>
        /// Loads the changed barcode rows in Number order. Each row ties a Barcode string and an
        /// int Unit to a material through the MatID GUID. It returns null on a failed Execute and a
        /// partial list on an exception.
        /// </summary>
        public List<DaldatraMatBarcode> GetMatBarcode()
        {
            var daldatraMatBarcodeList = new List<DaldatraMatBarcode>();

            try
            {

                // Same UpdatedAt cut-off as the other tables, so only barcode rows edited since
                // the last run are read.
                string MatTxt = "SELECT * FROM daldatraMatBarcode " +

                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (!rs.HasRows()) return daldatraMatBarcodeList;
                        while (rs.Read())
                        {
                            DaldatraMatBarcode DaldatraMatBarcode = new DaldatraMatBarcode();
                            DaldatraMatBarcode.ID = rs.FldAsGUID("ID");
                            DaldatraMatBarcode.Number = rs.FldAsInt("Number");
                            // MatID is read as stored; nothing here checks that the material
                            // exists or is in the material result.
                            DaldatraMatBarcode.MatID = rs.FldAsGUID("MatID");
                            DaldatraMatBarcode.Barcode = rs.FldAsStr("Barcode");
                            // Unit is an int taken straight from the column.
                            DaldatraMatBarcode.Unit = rs.FldAsInt("Unit");
                            DaldatraMatBarcode.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraMatBarcodeList.Add(DaldatraMatBarcode);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; control reaches the return of the partial list.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraMatBarcode " + ex.Message);
            }

            return daldatraMatBarcodeList;
        }

        /// <summary>
        /// Loads the changed insurance rows in Number order: account and currency GUIDs, contract
        /// dates, deduction values and contact fields. It returns null on a failed Execute and a
        /// partial list on an exception.
        /// </summary>
        public List<DaldatraInsurance> GetInsurance()
        {
            var daldatraInsuranceList = new List<DaldatraInsurance>();

            try
            {
                string MatTxt = "SELECT * FROM daldatraInsurance " +

                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (!rs.HasRows()) return daldatraInsuranceList;
                        while (rs.Read())
                        {
                            DaldatraInsurance DaldatraInsurance = new DaldatraInsurance();
                            DaldatraInsurance.ID = rs.FldAsGUID("ID");
                            DaldatraInsurance.Number = rs.FldAsInt("Number");
                            DaldatraInsurance.Code = rs.FldAsStr("Code");
                            DaldatraInsurance.Name = rs.FldAsStr("Name");
                            DaldatraInsurance.LatinName = rs.FldAsStr("LatinName");
                            // AccID is a GUID reference read as stored.
                            DaldatraInsurance.AccID = rs.FldAsGUID("AccID");
                            DaldatraInsurance.ContraNum = rs.FldAsStr("ContraNum");
                            // ContraDate and ContraExpDate are read with FldAsDate, like
                            // UpdatedAt. No check here compares them with each other or with the
                            // current time.
                            DaldatraInsurance.ContraDate = rs.FldAsDate("ContraDate");
                            DaldatraInsurance.ContraExpDate = rs.FldAsDate("ContraExpDate");
                            // DeductRate and MaxDeductVal are plain doubles, and no range is
                            // enforced when reading them.
                            DaldatraInsurance.DeductRate = rs.FldAsDouble("DeductRate");
                            DaldatraInsurance.MaxDeductVal = rs.FldAsDouble("MaxDeductVal");
                            DaldatraInsurance.CurrencyID = rs.FldAsGUID("CurrencyID");
                            // Contact fields from Phone1 through ContactPerson are copied as
                            // strings, one column each.
                            DaldatraInsurance.Phone1 = rs.FldAsStr("Phone1");
                            DaldatraInsurance.Phone2 = rs.FldAsStr("Phone2");
                            DaldatraInsurance.Mobile = rs.FldAsStr("Mobile");
                            DaldatraInsurance.Fax = rs.FldAsStr("Fax");
                            DaldatraInsurance.Telex = rs.FldAsStr("Telex");
                            DaldatraInsurance.Email = rs.FldAsStr("Email");
                            DaldatraInsurance.WebPage = rs.FldAsStr("WebPage");
                            DaldatraInsurance.MailBox = rs.FldAsStr("MailBox");
                            DaldatraInsurance.PoBox = rs.FldAsStr("PoBox");
                            DaldatraInsurance.Address = rs.FldAsStr("Address");
                            DaldatraInsurance.ContactPerson = rs.FldAsStr("ContactPerson");
                            DaldatraInsurance.Notes = rs.FldAsStr("Notes");
                            DaldatraInsurance.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraInsuranceList.Add(DaldatraInsurance);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the partial list is returned below.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraInsurance " + ex.Message);
            }

            return daldatraInsuranceList;
        }

        /// <summary>
        /// Loads the changed offer rows in Number order, with their account and currency GUIDs,
        /// activity flag, type and requirement codes, and discount values. It returns null on a
        /// failed Execute and a partial list on an exception.
        /// </summary>
        public List<DaldatraOffer> GetOffer()
        {
            var daldatraOfferList = new List<DaldatraOffer>();

            try
            {

                string MatTxt = "SELECT * FROM daldatraOffer " +

                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    "  ORDER BY Number";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (!rs.HasRows()) return daldatraOfferList;
                        while (rs.Read())
                        {
                            DaldatraOffer DaldatraOffer = new DaldatraOffer();
                            DaldatraOffer.ID = rs.FldAsGUID("ID");
                            // Offer Number is read as a double, like the cost job item Number.
                            DaldatraOffer.Number = rs.FldAsDouble("Number");
                            DaldatraOffer.Code = rs.FldAsStr("Code");
                            DaldatraOffer.Name = rs.FldAsStr("Name");
                            DaldatraOffer.LatinName = rs.FldAsStr("LatinName");
                            // FromDate and ToDate are read as stored. The query filters only on
                            // UpdatedAt, so offers outside their date range are still returned.
                            DaldatraOffer.FromDate = rs.FldAsDate("FromDate");
                            DaldatraOffer.ToDate = rs.FldAsDate("ToDate");
                            DaldatraOffer.CostJobID = rs.FldAsGUID("CostJobID");
                            DaldatraOffer.SaleManID = rs.FldAsGUID("SaleManID");
                            DaldatraOffer.CustAccID = rs.FldAsGUID("CustAccID");
                            DaldatraOffer.MatAccID = rs.FldAsGUID("MatAccID");
                            DaldatraOffer.MatDiscAccID = rs.FldAsGUID("MatDiscAccID");
                            DaldatraOffer.GrantMatAccID = rs.FldAsGUID("GrantMatAccID");
                            DaldatraOffer.GrantMatDiscAccID = rs.FldAsGUID("GrantMatDiscAccID");
                            DaldatraOffer.CurrencyID = rs.FldAsGUID("CurrencyID");
                            // bActive is copied as stored, so inactive offers are included
                            // whenever they changed after the cut-off.
                            DaldatraOffer.bActive = rs.FldAsBool("bActive");
                            // OfferType, OfferRequire, CntUseOffer and Unit are int codes passed
                            // through unchanged.
                            DaldatraOffer.OfferType = rs.FldAsInt("OfferType");
                            DaldatraOffer.OfferRequire = rs.FldAsInt("OfferRequire");
                            DaldatraOffer.CntUseOffer = rs.FldAsInt("CntUseOffer");
                            DaldatraOffer.Unit = rs.FldAsInt("Unit");
                            // QtyOrValue, DiscValue and DiscPercent are all read as doubles;
                            // nothing here checks whether the percentage is in range.
                            DaldatraOffer.QtyOrValue = rs.FldAsDouble("QtyOrValue");
                            DaldatraOffer.DiscValue = rs.FldAsDouble("DiscValue");
                            DaldatraOffer.DiscPercent = rs.FldAsDouble("DiscPercent");
                            // CDate and UDate are separate date columns from UpdatedAt, and only
                            // UpdatedAt drives the filter.
                            DaldatraOffer.CDate = rs.FldAsDate("CDate");
                            DaldatraOffer.UDate = rs.FldAsDate("UDate");
                            DaldatraOffer.MatCostAccID = rs.FldAsGUID("MatCostAccID");
                            DaldatraOffer.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraOfferList.Add(DaldatraOffer);

                        }
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the method still returns the rows read so far.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraOffer " + ex.Message);
            }

            return daldatraOfferList;
        }

        /// <summary>
        /// Loads the changed material-account rows. There is no ORDER BY, so the list follows
        /// whatever order the database returns. Like GetMatDetail, it returns null after an
        /// exception as well as after a failed Execute.
        /// </summary>
        public List<DaldatraMatAcc> GetMatAcc()
        {
            var daldatraMatAccList = new List<DaldatraMatAcc>();

            try
            {

                // Same minute-precision UpdatedAt filter as the other queries, with nothing
                // appended after it.
                string MatTxt = "SELECT * FROM daldatraMatAcc " +
                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ";

                using (MSQLCommand cmd = new MSQLCommand(connection, MatTxt))
                {
                    if (!cmd.Execute()) return null;
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // An empty result returns an empty list, which the caller can tell apart
                        // from the null returned on failure.
                        if (!rs.HasRows()) return daldatraMatAccList;
                        while (rs.Read())
                        {
                            DaldatraMatAcc DaldatraMatAcc = new DaldatraMatAcc();
                            DaldatraMatAcc.ID = rs.FldAsGUID("ID");
                            // Type and ObjID are read as they are, and the default account GUIDs
                            // that follow are copied one column each.
                            DaldatraMatAcc.Type = rs.FldAsInt("Type");
                            DaldatraMatAcc.ObjID = rs.FldAsGUID("ObjID");
                            DaldatraMatAcc.BillTypeID = rs.FldAsGUID("BillTypeID");
                            DaldatraMatAcc.DefMatAccID = rs.FldAsGUID("DefMatAccID");
                            DaldatraMatAcc.DefAccID = rs.FldAsGUID("DefAccID");
                            DaldatraMatAcc.DefDiscAccID = rs.FldAsGUID("DefDiscAccID");
                            DaldatraMatAcc.DefExtraAccID = rs.FldAsGUID("DefExtraAccID");
                            DaldatraMatAcc.DefCostAccID = rs.FldAsGUID("DefCostAccID");
                            DaldatraMatAcc.DefStoreAccID = rs.FldAsGUID("DefStoreAccID");
                            DaldatraMatAcc.DefBonusAccID = rs.FldAsGUID("DefBonusAccID");
                            DaldatraMatAcc.DefBonusContraAccID = rs.FldAsGUID("DefBonusContraAccID");
                            // The default account columns, from DefMatAccID through DefVATAccID,
                            // are all read with FldAsGUID.
                            DaldatraMatAcc.DefVATAccID = rs.FldAsGUID("DefVATAccID");
                            DaldatraMatAcc.UpdatedAt = rs.FldAsDate("UpdatedAt");
                            daldatraMatAccList.Add(DaldatraMatAcc);




                        }
                        // Closed after the loop; the using block disposes it on the other exit
                        // paths.
                        rs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraMatAcc " + ex.Message);
                // Returning null here discards any rows collected before the exception.
                return null;
            }


            // On normal completion the list holds one model per changed row.
            return daldatraMatAccList;
        }



    }
}
