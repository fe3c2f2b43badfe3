/*
 * Reads rows changed since the last successful export from six tables and turns each row into a
 * model object: bill discounts, bill items, bill payments, bill serial numbers, bill types and
 * branches. Bill items are the exception, since they are selected by their owning bill's change
 * time. Every method builds a SELECT whose cutoff is SuccessExportLastRunTime cut to the minute,
 * runs it on the shared connection, and copies columns by name into one new model per row,
 * collected in a list. Each method returns null when the command fails to execute or an exception
 * is raised, an empty list when nothing matches, and the filled list otherwise.
 * SuccessExportLastRunTime must already hold the wanted cutoff, because each method reads it at
 * the moment it is called.
 */
using CommonDll;
using CYVATRAIntegration.Models;
using GartaTia;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
namespace GartaTia
{
    public partial class GartaTiaQuery
    {

         /// <summary>
         /// Returns bill-level discount and extra rows from daldatraBillDisc whose own UpdatedAt is
         /// later than the export mark, one DaldatraBillDisc per row. Callers must tell null (the
         /// query failed or threw) apart from an empty list (nothing changed since the mark).
         /// </summary>
         public List<DaldatraBillDisc> GetBillDisc()
        {
            //اضافة الخصماتعلى مستوى الفاتورة
             List<DaldatraBillDisc> DaldatraBillDisclist = new List<DaldatraBillDisc>();

            try
            {
                // The cutoff is formatted to the minute and compared with a strict greater-than,
                // so its seconds are dropped. A mark 42 seconds into a minute becomes that
                // minute's start, so a row updated 30 seconds into the same minute compares
                // greater and is read again. Rows come back ordered by this table's Number alone,
                // not grouped by bill.
                string strSql = "SELECT * FROM daldatraBillDisc  WHERE UpdatedAt > '"+ SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm")+
                                "'  ORDER BY Number ";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // A failed Execute returns null without logging anything, unlike the exception
                    // path below, so null by itself does not say which kind of failure happened.
                    if (!command.Execute()) return null;

                    // The using block disposes the record set on every exit, including the early
                    // return just below that skips the explicit Close.
                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // No matching rows yields the empty list created above, not null, so an
                        // unchanged table reads as empty rather than as a failure.
                        if (!rSet.HasRows()) return DaldatraBillDisclist;

                        // Each Read moves to the next row until none remain. Columns are fetched
                        // by name, so these strings must match the table's column names exactly.
                        while (rSet.Read())
                        {
                            // A fresh object per row keeps every list entry independent of the
                            // others.
                            DaldatraBillDisc daldatraBillDis = new DaldatraBillDisc();


                            daldatraBillDis.ID = rSet.FldAsGUID("ID");
                            daldatraBillDis.daldatraBillID = rSet.FldAsGUID("daldatraBillID");
                            // Number is read as a double in this table, as in the payment and
                            // serial-number tables, while items, types and branches read it as an
                            // integer.
                            daldatraBillDis.Number = rSet.FldAsDouble("Number");
                            daldatraBillDis.AccID = rSet.FldAsGUID("AccID");
                            daldatraBillDis.Disc = rSet.FldAsDouble("Disc");
                            daldatraBillDis.Extra = rSet.FldAsDouble("Extra");
                            daldatraBillDis.CurrencyID = rSet.FldAsGUID("CurrencyID");
                            daldatraBillDis.CurrencyVal = rSet.FldAsDouble("CurrencyVal");
                            daldatraBillDis.Notes = rSet.FldAsStr("Notes");
                            daldatraBillDis.Vendor = rSet.FldAsStr("Vendor");
                            daldatraBillDis.CostJobID = rSet.FldAsGUID("CostJobID");
                            daldatraBillDis.SalesmanID = rSet.FldAsGUID("SalesmanID");
                            daldatraBillDis.ContraAccID = rSet.FldAsGUID("ContraAccID");
                            // UpdatedAt is copied as well as filtered on, so each returned row
                            // carries the value that put it past the cutoff.
                            daldatraBillDis.UpdatedAt = rSet.FldAsDate("UpdatedAt");
                            
                            DaldatraBillDisclist.Add(daldatraBillDis);

                        }

                        // Close runs only after the loop ends normally; the enclosing using still
                        // disposes the record set afterwards.
                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, with no stack trace. Returning null discards any rows
                // already gathered, so a caller never sees a partial list.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBillDisc " + ex.Message);
                return null;
            }

    
            // Reached after a normal read of at least one row; the list holds rows in the query's
            // Number order.
            return DaldatraBillDisclist;
        }

        /// <summary>
        /// Returns line items of bills, one DaldatraBillItem per daldatraBillItem row. The filter
        /// is on the owning bill's UpdatedAt rather than on the item, so every item of a changed
        /// bill is returned even if the item itself did not change. An item with no matching bill
        /// row is left out by the inner join.
        /// </summary>
        public List<DaldatraBillItem> GetBillItem()
        {
            List<DaldatraBillItem> DaldatraBillItemlist = new List<DaldatraBillItem>();

            try
            {
                // Only billi columns are selected, so the names read below come from the item
                // table even where the bill table has a column with the same name, such as ID or
                // Number. The same minute-truncated, strict cutoff applies here to bill.UpdatedAt.
                // Ordering is by billi.Number over the whole result, with nothing ordering by
                // bill.
                string strSql = "SELECT\u00A0 billi.*\u00A0\u00A0 FROM\u00A0 daldatraBill\u00A0 bill\u00A0\u00A0 INNER JOIN\u00A0 daldatraBillItem billi ON bill.ID =billi.daldatraBillID\u00A0 WHERE bill.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'\u00A0 ORDER BY billi.Number";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // A failed Execute returns null, as in the other methods, without a log entry.
                    if (!command.Execute()) return null;

                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // No matching items gives an empty list, which callers must not confuse
                        // with the null failure result.
                        if (!rSet.HasRows()) return DaldatraBillItemlist;

                        while (rSet.Read())
                        {
                            DaldatraBillItem daldatraBillItem = new DaldatraBillItem();


                            daldatraBillItem.ID = rSet.FldAsGUID("ID");
                            daldatraBillItem.daldatraBillID = rSet.FldAsGUID("daldatraBillID");
                            // Number, Unit, RelNum and Status are read as integers here. The
                            // quantities, bonuses, prices, discounts, VAT and dimensions are read
                            // as doubles.
                            daldatraBillItem.Number = rSet.FldAsInt("Number");
                            daldatraBillItem.MatID = rSet.FldAsGUID("MatID");
                            daldatraBillItem.StoreID = rSet.FldAsGUID("StoreID");
                            daldatraBillItem.CostJobID = rSet.FldAsGUID("CostJobID");
                            daldatraBillItem.Qty1 = rSet.FldAsDouble("Qty1");
                            daldatraBillItem.Qty2 = rSet.FldAsDouble("Qty2");
                            daldatraBillItem.Qty3 = rSet.FldAsDouble("Qty3");
                            daldatraBillItem.Qty4 = rSet.FldAsDouble("Qty4");
                            daldatraBillItem.Qty5 = rSet.FldAsDouble("Qty5");
                            daldatraBillItem.Unit = rSet.FldAsInt("Unit");
                            daldatraBillItem.Price = rSet.FldAsDouble("Price");
                            daldatraBillItem.Disc = rSet.FldAsDouble("Disc");
                            daldatraBillItem.Extra = rSet.FldAsDouble("Extra");
                            daldatraBillItem.Bonus1 = rSet.FldAsDouble("Bonus1");
                            daldatraBillItem.Bonus2 = rSet.FldAsDouble("Bonus2");
                            daldatraBillItem.Bonus3 = rSet.FldAsDouble("Bonus3");
                            daldatraBillItem.Bonus4 = rSet.FldAsDouble("Bonus4");
                            daldatraBillItem.Bonus5 = rSet.FldAsDouble("Bonus5");
                            daldatraBillItem.CostItem = rSet.FldAsDouble("CostItem");
                            daldatraBillItem.Notes = rSet.FldAsStr("Notes");
                            daldatraBillItem.Length = rSet.FldAsDouble("Length");
                            daldatraBillItem.Width = rSet.FldAsDouble("Width");
                            daldatraBillItem.Height= rSet.FldAsDouble("Height");
                            // ExpireDate, ProductDate and ProvideDate are the date columns of the
                            // item. No UpdatedAt is copied for items, which matches selecting them
                            // by their bill's change time.
                            daldatraBillItem.ExpireDate = rSet.FldAsDate("ExpireDate");
                            daldatraBillItem.ProductDate = rSet.FldAsDate("ProductDate");
                            daldatraBillItem.SalesmanID = rSet.FldAsGUID("SalesmanID");
                            daldatraBillItem.Vendor = rSet.FldAsStr("Vendor");
                            daldatraBillItem.VAT = rSet.FldAsDouble("VAT");
                            daldatraBillItem.VATRatio = rSet.FldAsDouble("VATRatio");
                            daldatraBillItem.Class = rSet.FldAsStr("Class");
                            daldatraBillItem.Cnt = rSet.FldAsDouble("Cnt");
                            daldatraBillItem.RelNum = rSet.FldAsInt("RelNum");
                            daldatraBillItem.Status = rSet.FldAsInt("Status");
                            daldatraBillItem.ProvideDate = rSet.FldAsDate("ProvideDate");
                            daldatraBillItem.Disc1 = rSet.FldAsDouble("Disc1");
                            daldatraBillItem.Disc2 = rSet.FldAsDouble("Disc2");
                            daldatraBillItem.OfferID = rSet.FldAsGUID("OfferID");
                            // OfferID and LinkID are copied as GUIDs exactly as stored; nothing
                            // here resolves them to other rows.
                            daldatraBillItem.LinkID = rSet.FldAsGUID("LinkID");

                            DaldatraBillItemlist.Add(daldatraBillItem);

                        }

                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message only and returns null, dropping any items read before the
                // failure.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBillItem " + ex.Message);
                return null;
            }


            // Holds items from every changed bill in one flat list; grouping by bill has to use
            // daldatraBillID.
            return DaldatraBillItemlist;
        }

        /// <summary>
        /// Returns payment rows from daldatraBillPay whose own UpdatedAt is past the
        /// minute-truncated export mark, one DaldatraBillPay each, in Number order.
        /// </summary>
        public List<DaldatraBillPay> GetBillPay()
        {
            //اضافة الدفع و التحصيل في الفاتورة على مستوى الفاتورة
            //الدفع الاجل
            //الدفع النقدي
           
            List<DaldatraBillPay> DaldatraBillPaylist = new List<DaldatraBillPay>();

            try
            {
                // Same cutoff rule as the discount query: a strict greater-than against a value
                // with its seconds dropped, so rows near the mark can be read on two runs.
                string strSql = "SELECT * FROM daldatraBillPay  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") +
                                "'  ORDER BY Number ";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // Returns null on a failed Execute, with no log entry.
                    if (!command.Execute()) return null;

                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // No changed payments gives the empty list.
                        if (!rSet.HasRows()) return DaldatraBillPaylist;

                        while (rSet.Read())
                        {
                            DaldatraBillPay daldatraBillPay = new DaldatraBillPay();


                            daldatraBillPay.ID = rSet.FldAsGUID("ID");
                            daldatraBillPay.daldatraBillID = rSet.FldAsGUID("daldatraBillID");
                            // Each row has separate Debit and Credit amounts plus two currency
                            // values, CurrencyVal and CurrencyVal2. They are copied as stored,
                            // with no netting or conversion here.
                            daldatraBillPay.Number = rSet.FldAsDouble("Number");
                            daldatraBillPay.AccID = rSet.FldAsGUID("AccID");
                            daldatraBillPay.Debit = rSet.FldAsDouble("Debit");
                            daldatraBillPay.Credit = rSet.FldAsDouble("Credit");
                            daldatraBillPay.CurrencyID = rSet.FldAsGUID("CurrencyID");
                            daldatraBillPay.CurrencyVal = rSet.FldAsDouble("CurrencyVal");
                            daldatraBillPay.Notes = rSet.FldAsStr("Notes");
                            daldatraBillPay.Vendor = rSet.FldAsStr("Vendor");
                            daldatraBillPay.CostJobID = rSet.FldAsGUID("CostJobID");
                            daldatraBillPay.SalesmanID = rSet.FldAsGUID("SalesmanID");
                            // ContraAccID is kept alongside AccID so both accounts of the payment
                            // stay on the model.
                            daldatraBillPay.ContraAccID = rSet.FldAsGUID("ContraAccID");
                            daldatraBillPay.Class = rSet.FldAsStr("Class");
                            daldatraBillPay.CurrencyVal2 = rSet.FldAsDouble("CurrencyVal2");
                            daldatraBillPay.UpdatedAt = rSet.FldAsDate("UpdatedAt");

                            DaldatraBillPaylist.Add(daldatraBillPay);

                        }

                        // Explicit close after the loop; the using still disposes the record set
                        // afterwards.
                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the message and returns null, discarding any payments already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBillPay " + ex.Message);
                return null;
            }


            return DaldatraBillPaylist;
        }

        /// <summary>
        /// Returns serial-number rows from daldatraBillSN, one DaldatraBillSN each, whose own
        /// UpdatedAt is past the export mark. These rows carry BillID and ParentID instead of the
        /// daldatraBillID column that the discount, item and payment rows use.
        /// </summary>
        public List<DaldatraBillSN> GetBillSN()
        {
            //ارقام مسلسلة للفاتورة

            List<DaldatraBillSN> DaldatraBillSNlist = new List<DaldatraBillSN>();

            try
            {
                // Minute-truncated strict cutoff and Number ordering, as in the other single-table
                // queries.
                string strSql = "SELECT * FROM daldatraBillSN  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") +
                                "'  ORDER BY Number ";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // A failed Execute returns null without logging.
                    if (!command.Execute()) return null;

                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // No changed serial numbers gives the empty list.
                        if (!rSet.HasRows()) return DaldatraBillSNlist;

                        while (rSet.Read())
                        {
                            DaldatraBillSN daldatraBillSN = new DaldatraBillSN();


                            daldatraBillSN.ID = rSet.FldAsGUID("ID");
                            daldatraBillSN.ParentID = rSet.FldAsGUID("ParentID");
                            daldatraBillSN.BillID = rSet.FldAsGUID("BillID");
                            daldatraBillSN.Number = rSet.FldAsDouble("Number");
                            daldatraBillSN.MatID = rSet.FldAsGUID("MatID");
                            // SN is read as a string, so serial numbers keep leading zeros and
                            // letters as stored.
                            daldatraBillSN.SN = rSet.FldAsStr("SN");
                            daldatraBillSN.Notes = rSet.FldAsStr("Notes");
                            daldatraBillSN.UpdatedAt= rSet.FldAsDate("UpdatedAt");
                


                            DaldatraBillSNlist.Add(daldatraBillSN);

                        }

                        // Explicit close; the using disposes the record set on every path.
                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message and returns null, dropping rows read so far.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBillSN " + ex.Message);
                return null;
            }


            return DaldatraBillSNlist;
        }

        /// <summary>
        /// Returns bill type definitions from daldatraBillType changed after the export mark. Only
        /// changed types come back, not the full set, so an unchanged type is absent from the
        /// result.
        /// </summary>
        public List<DaldatraBillType> GetBillType()
        {
            //انواع الفواتير
          
    
            List<DaldatraBillType> DaldatraBillTypelist = new List<DaldatraBillType>();

            try
            {
                // Same minute-truncated strict cutoff, ordered by Number.
                string strSql = "SELECT * FROM daldatraBillType  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") +
                                "'  ORDER BY Number ";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // Null on a failed Execute, with no log entry.
                    if (!command.Execute()) return null;

                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // Empty list when no type changed.
                        if (!rSet.HasRows()) return DaldatraBillTypelist;

                        while (rSet.Read())
                        {
                            DaldatraBillType daldatraBillType = new DaldatraBillType();


                            // Columns are read with four readers. Most b-prefixed flags use
                            // FldAsBool, but bInOut is read as an integer. The Fld-prefixed
                            // settings, Color1, Color2 and the Def...Type values use FldAsInt, the
                            // Def...ID and other ID columns use FldAsGUID, and names and messages
                            // use FldAsStr.
                            daldatraBillType.ID = rSet.FldAsGUID("ID");
                            daldatraBillType.Number = rSet.FldAsInt("Number");
                            daldatraBillType.Code = rSet.FldAsStr("Code");
                            daldatraBillType.Name = rSet.FldAsStr("Name");
                            daldatraBillType.LatinName = rSet.FldAsStr("LatinName");
                            daldatraBillType.Type = rSet.FldAsInt("Type");
                            daldatraBillType.bInOut = rSet.FldAsInt("bInOut");
                            daldatraBillType.DefPayType = rSet.FldAsInt("DefPayType");
                            daldatraBillType.Color1 = rSet.FldAsInt("Color1");
                            daldatraBillType.Color2 = rSet.FldAsInt("Color2");
                            daldatraBillType.bAffectCostPrice = rSet.FldAsBool("bAffectCostPrice");
                            daldatraBillType.bDiscAffectCost = rSet.FldAsBool("bDiscAffectCost");
                            daldatraBillType.bExtraAffectCost = rSet.FldAsBool("bExtraAffectCost");
                            daldatraBillType.bAffectProfit = rSet.FldAsBool("bAffectProfit");
                            daldatraBillType.bDiscAffectProfit = rSet.FldAsBool("bDiscAffectProfit");
                            daldatraBillType.bExtraAffectProfit = rSet.FldAsBool("bExtraAffectProfit");
                            daldatraBillType.bAffectLastPrice = rSet.FldAsBool("bAffectLastPrice");
                            daldatraBillType.bAffectCustPrice = rSet.FldAsBool("bAffectCustPrice");
                            daldatraBillType.bNoEntry = rSet.FldAsBool("bNoEntry");
                            daldatraBillType.bAutoEntry = rSet.FldAsBool("bAutoEntry");
                            daldatraBillType.bAutoEntryPost = rSet.FldAsBool("bAutoEntryPost");
                            daldatraBillType.bContInv = rSet.FldAsBool("bContInv");
                            daldatraBillType.bNoPost = rSet.FldAsBool("bNoPost");
                            daldatraBillType.bAutoPost = rSet.FldAsBool("bAutoPost");
                            daldatraBillType.bShortEntry = rSet.FldAsBool("bShortEntry");
                            daldatraBillType.bNoCostFld = rSet.FldAsBool("bNoCostFld");
                            daldatraBillType.bNoAccFld = rSet.FldAsBool("bNoAccFld");
                            daldatraBillType.bNoStoreFld = rSet.FldAsBool("bNoStoreFld");
                            daldatraBillType.bNoSellManFld = rSet.FldAsBool("bNoSellManFld");
                            daldatraBillType.bNoBranchFld = rSet.FldAsBool("bNoBranchFld");
                            daldatraBillType.bBarcodeFld = rSet.FldAsBool("bBarcodeFld");
                            daldatraBillType.FldMat = rSet.FldAsInt("FldMat");
                            daldatraBillType.FldBarCode = rSet.FldAsInt("FldBarCode");
                            daldatraBillType.FldNotes = rSet.FldAsInt("FldNotes");
                            daldatraBillType.FldPrice = rSet.FldAsInt("FldPrice");
                            daldatraBillType.FldTotalPrice = rSet.FldAsInt("FldTotalPrice");
                            daldatraBillType.FldStore = rSet.FldAsInt("FldStore");
                            daldatraBillType.FldCost = rSet.FldAsInt("FldCost");
                            daldatraBillType.FldDiscValue = rSet.FldAsInt("FldDiscValue");
                            daldatraBillType.FldExtraValue = rSet.FldAsInt("FldExtraValue");
                            daldatraBillType.FldDiscRatio = rSet.FldAsInt("FldDiscRatio");
                            daldatraBillType.FldExtraRatio = rSet.FldAsInt("FldExtraRatio");
                            daldatraBillType.FldQty = rSet.FldAsInt("FldQty");
                            daldatraBillType.FldQty2 = rSet.FldAsInt("FldQty2");
                            daldatraBillType.FldQty3 = rSet.FldAsInt("FldQty3");
                            daldatraBillType.FldQty4 = rSet.FldAsInt("FldQty4");
                            daldatraBillType.FldQty5 = rSet.FldAsInt("FldQty5");
                            daldatraBillType.FldUnit = rSet.FldAsInt("FldUnit");
                            daldatraBillType.FldBonus1 = rSet.FldAsInt("FldBonus1");
                            daldatraBillType.FldBonus2 = rSet.FldAsInt("FldBonus2");
                            daldatraBillType.FldBonus3 = rSet.FldAsInt("FldBonus3");
                            daldatraBillType.FldBonus4 = rSet.FldAsInt("FldBonus4");
                            daldatraBillType.FldBonus5 = rSet.FldAsInt("FldBonus5");
                            daldatraBillType.FldProdDate = rSet.FldAsInt("FldProdDate");
                            daldatraBillType.FldExpireDate = rSet.FldAsInt("FldExpireDate");
                            daldatraBillType.FldSellMan = rSet.FldAsInt("FldSellMan");
                            daldatraBillType.FldCostItem = rSet.FldAsInt("FldCostItem");
                            daldatraBillType.FldLength = rSet.FldAsInt("FldLength");
                            daldatraBillType.FldWidth = rSet.FldAsInt("FldWidth");
                            daldatraBillType.FldHigh = rSet.FldAsInt("FldHigh");
                            daldatraBillType.DefMatAccID = rSet.FldAsGUID("DefMatAccID");
                            daldatraBillType.DefAccID = rSet.FldAsGUID("DefAccID");
                            daldatraBillType.DefDiscAccID = rSet.FldAsGUID("DefDiscAccID");
                            daldatraBillType.DefExtraAccID = rSet.FldAsGUID("DefExtraAccID");
                            daldatraBillType.DefCostAccID = rSet.FldAsGUID("DefCostAccID");
                            daldatraBillType.DefStoreAccID = rSet.FldAsGUID("DefStoreAccID");
                            daldatraBillType.DefBonusAccID = rSet.FldAsGUID("DefBonusAccID");
                            daldatraBillType.DefBonusContraAccID = rSet.FldAsGUID("DefBonusContraAccID");
                            daldatraBillType.DefPriceType = rSet.FldAsInt("DefPriceType");
                            daldatraBillType.DefCostPriceType = rSet.FldAsInt("DefCostPriceType");
                            daldatraBillType.DefBonusPriceType = rSet.FldAsInt("DefBonusPriceType");
                            daldatraBillType.DefStoreID = rSet.FldAsGUID("DefStoreID");
                            daldatraBillType.DefCostJobID = rSet.FldAsGUID("DefCostJobID");
                            daldatraBillType.DefSellManID = rSet.FldAsGUID("DefSellManID");
                            daldatraBillType.DefBranchID = rSet.FldAsGUID("DefBranchID");
                            daldatraBillType.bVAT = rSet.FldAsBool("bVAT");
                            daldatraBillType.DefVATAccID = rSet.FldAsGUID("DefVATAccID");
                            daldatraBillType.FldClass = rSet.FldAsInt("FldClass");
                            daldatraBillType.FldVAT = rSet.FldAsInt("FldVAT");
                            daldatraBillType.FldVendor = rSet.FldAsInt("FldVendor");
                            daldatraBillType.TransID = rSet.FldAsGUID("TransID");
                            daldatraBillType.bPayTerm = rSet.FldAsBool("bPayTerm");
                            daldatraBillType.TermType = rSet.FldAsInt("TermType");
                            daldatraBillType.TermCnt = rSet.FldAsInt("TermCnt");
                            daldatraBillType.MenuName = rSet.FldAsStr("MenuName");
                            daldatraBillType.MenuLatinName = rSet.FldAsStr("MenuLatinName");
                            daldatraBillType.bUseSMS = rSet.FldAsBool("bUseSMS");
                            daldatraBillType.bCash = rSet.FldAsBool("bCash");
                            daldatraBillType.bForceCostJob = rSet.FldAsBool("bForceCostJob");
                            daldatraBillType.bForceSalesman = rSet.FldAsBool("bForceSalesman");
                            daldatraBillType.FldCnt = rSet.FldAsInt("FldCnt");
                            daldatraBillType.smsMsg = rSet.FldAsStr("smsMsg");
                            daldatraBillType.smsLatinMsg = rSet.FldAsStr("smsLatinMsg");
                            daldatraBillType.bsmsAdd = rSet.FldAsBool("bsmsAdd");
                            daldatraBillType.bsmsUpdate = rSet.FldAsBool("bsmsUpdate");
                            daldatraBillType.bsmsDelete = rSet.FldAsBool("bsmsDelete");
                            daldatraBillType.DefCurID = rSet.FldAsGUID("DefCurID");
                            daldatraBillType.bCostJobToCust = rSet.FldAsBool("bCostJobToCust");
                            daldatraBillType.bTotalQtyFld = rSet.FldAsBool("bTotalQtyFld");
                            // CFldMask is this table's one 64-bit column, read with FldAsBigint
                            // and passed through without its bits being examined.
                            daldatraBillType.CFldMask = rSet.FldAsBigint("CFldMask");
                            daldatraBillType.bUseInsurance = rSet.FldAsBool("bUseInsurance");
                            daldatraBillType.bTTC = rSet.FldAsBool("bTTC");
                            daldatraBillType.FldStatus = rSet.FldAsInt("FldStatus");
                            daldatraBillType.bNoPayTypeFld = rSet.FldAsBool("bNoPayTypeFld");
                            daldatraBillType.FldProvideDate = rSet.FldAsInt("FldProvideDate");
                            daldatraBillType.bExtraVAT = rSet.FldAsBool("bExtraVAT");
                            daldatraBillType.bDiscVAT = rSet.FldAsBool("bDiscVAT");
                            daldatraBillType.bUseCheck = rSet.FldAsBool("bUseCheck");
                            daldatraBillType.FldDisc1Value = rSet.FldAsInt("FldDisc1Value");
                            daldatraBillType.FldDisc2Value = rSet.FldAsInt("FldDisc2Value");
                            // UpdatedAt is copied so each returned type carries the time that
                            // placed it past the cutoff.
                            daldatraBillType.UpdatedAt = rSet.FldAsDate("UpdatedAt");



                            DaldatraBillTypelist.Add(daldatraBillType);

                        }

                        // Explicit close after the loop; disposal still follows from the using.
                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message and returns null, discarding any types already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBillType " + ex.Message);
                return null;
            }


            return DaldatraBillTypelist;
        }

        /// <summary>
        /// Returns branch rows from daldatraBranch changed after the export mark, one
        /// DaldatraBranch per row, in Number order.
        /// </summary>
        public List<DaldatraBranch> GetBranch()
        {

            List<DaldatraBranch> DaldatraBranchlist = new List<DaldatraBranch>();

            try
            {
                // Minute-truncated strict cutoff, as in the other single-table queries.
                string strSql = "SELECT * FROM daldatraBranch  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") +
                                "'  ORDER BY Number ";

                using (var command = new MSQLCommand(connection, strSql))
                {
                    // Null on a failed Execute, without logging.
                    if (!command.Execute()) return null;

                    using (MSQLRecSet rSet = command.GetResult())
                    {
                        // Empty list when no branch changed.
                        if (!rSet.HasRows()) return DaldatraBranchlist;

                        while (rSet.Read())
                        {
                            // The local variable has the same name as its type. The assignments
                            // below set members of this new instance, which is then added to the
                            // list.
                            DaldatraBranch DaldatraBranch = new DaldatraBranch();


                            DaldatraBranch.ID = rSet.FldAsGUID("ID");
                            DaldatraBranch.Number = rSet.FldAsInt("Number");
                            DaldatraBranch.Name = rSet.FldAsStr("Name");
                            DaldatraBranch.LatinName = rSet.FldAsStr("LatinName");
                            DaldatraBranch.Code = rSet.FldAsStr("Code");
                            DaldatraBranch.Notes = rSet.FldAsStr("Notes");
                            // ParentID is copied as a GUID; nothing here links branches to their
                            // parents.
                            DaldatraBranch.ParentID = rSet.FldAsGUID("ParentID");
                            DaldatraBranch.AccAssetsID = rSet.FldAsGUID("AccAssetsID");
                            DaldatraBranch.AccDepID = rSet.FldAsGUID("AccDepID");
                            DaldatraBranch.AccAcumDepID = rSet.FldAsGUID("AccAcumDepID");
                            DaldatraBranch.AccExpID = rSet.FldAsGUID("AccExpID");
                            DaldatraBranch.AccCapitalWinsID = rSet.FldAsGUID("AccCapitalWinsID");
                            DaldatraBranch.AccCapitalLossID = rSet.FldAsGUID("AccCapitalLossID");
                            DaldatraBranch.AccEstimateAddID = rSet.FldAsGUID("AccEstimateAddID");
                            DaldatraBranch.AccEstimateLossID = rSet.FldAsGUID("AccEstimateLossID");
                            // ExSMask1 and ExSMask2 are 64-bit values read with FldAsBigint and
                            // copied without interpretation.
                            DaldatraBranch.ExSMask1 = rSet.FldAsBigint("ExSMask1");
                            DaldatraBranch.ExSMask2= rSet.FldAsBigint("ExSMask2");
                            DaldatraBranch.UpdatedAt = rSet.FldAsDate("UpdatedAt");



                            DaldatraBranchlist.Add(DaldatraBranch);

                        }

                        // Explicit close after the loop; the using disposes the record set on
                        // every exit.
                        rSet.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the message and returns null, dropping branches already read.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBranch " + ex.Message);
                return null;
            }


            // Returns the filled list once at least one changed branch was read.
            return DaldatraBranchlist;
        }
    }



   

   

    

}
