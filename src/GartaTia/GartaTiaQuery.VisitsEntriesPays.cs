/*
 * Reads the rows of several daldatra tables that changed after the class's
 * SuccessExportLastRunTime cutoff, and maps each row into a matching model object. Every method
 * takes the same path: it builds a SELECT with the cutoff formatted to the minute, runs it through
 * an MSQLCommand on the shared connection, walks the MSQLRecSet copying columns by name into a new
 * model, and returns the list. A failed Execute or any thrown exception gives null, and only the
 * exception case is logged through _logger. A query with no matching rows gives an empty list, so
 * callers must tell null and empty apart. The methods share only the connection, the logger and
 * the cutoff, and the shown code needs no particular call order.
 */
using CommonDll;
using CYVATRAIntegration.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ServiceProcess;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Returns the visit rows whose UpdatedAt is later than the cutoff, in whatever order the
        /// database yields, since this query has no ORDER BY. The result is null on failure, empty
        /// when nothing changed, and otherwise one DaldatraDISTVisits per row.
        /// </summary>
        public List<DaldatraDISTVisits> GetDISTVisits()
        {
            // The list is created before the try block so that the no-rows branch and the normal
            // path can both return it. Only the failure paths replace it with null.
            List<DaldatraDISTVisits> result = new List<DaldatraDISTVisits>();
            try
            {
                //1.Get  List DaldatraDISTVisits
                string query = "SELECT * FROM daldatraDISTVisits   WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                // The cutoff is formatted as "yyyy-MM-dd HH:mm", which drops seconds. For example,
                // a cutoff at 09:41:30 becomes 09:41 and is compared as 09:41:00, so rows updated
                // at 09:41:10 match again. Rows can therefore appear in two runs, but a row is not
                // skipped by the truncation.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    // A false Execute returns null at once, before any recordset is opened. The
                    // using block still disposes the command on this early return.
                    if (!cmd.Execute())
                        return null;


                    // The recordset is disposed by its using block on every exit path, including
                    // the early empty-list return and an exception thrown while reading.
                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        // When HasRows is false, the method returns the empty list from inside the
                        // using blocks, so "no changes since the cutoff" reaches the caller as an
                        // empty list and not as null.
                        if (rs.HasRows())
                        {

                            // Each Read advances one row, and the loop ends when it returns false.
                            // A new model object is built per row, so no instance is shared
                            // between list entries.
                            while (rs.Read())
                            {
                                DaldatraDISTVisits item = new DaldatraDISTVisits();
                                // Columns are read by name through typed accessors: FldAsGUID for
                                // identifiers, FldAsDate for times, FldAsInt for counters and
                                // flags, and FldAsStr for text. A column missing from the result
                                // set would surface as whatever the accessor does, and any
                                // exception it throws lands in the catch below.
                                item.ID = rs.FldAsGUID("ID");
                                item.VisitStart = rs.FldAsDate("VisitStart");
                                item.VisitEnd = rs.FldAsDate("VisitEnd");
                                item.VisitCode = rs.FldAsInt("VisitCode");
                                item.VisitActCode = rs.FldAsStr("VisitActCode");
                                item.VisitSent = rs.FldAsInt("VisitSent");
                                // VisitGPS is copied as raw text. No parsing into coordinates
                                // happens here.
                                item.VisitGPS = rs.FldAsStr("VisitGPS");
                                item.DeviceID = rs.FldAsGUID("DeviceID");
                                item.AccID = rs.FldAsGUID("AccID");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            // The recordset is closed explicitly after the loop. Its using block
                            // disposes it afterwards as well.
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Only exceptions are logged here, with the table name and the exception message.
                // The false-Execute path above returns null without a log entry from this method.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDISTVisits " + ex.Message);
                // Returning null here, after partial reading, discards any rows already added, so
                // a caller never receives a partly filled list.
                return null;
            }

        }
        /// <summary>
        /// Returns journal entry headers changed after the cutoff, in ascending Number order.
        /// GetEntryItem selects its lines through the same cutoff on this table's UpdatedAt, so
        /// running both for one cutoff gives headers and the lines that belong to them.
        /// </summary>
        public List<DaldatraEntry> GetEntry()
        {
            List<DaldatraEntry> result = new List<DaldatraEntry>();
            try
            {
                //1.Get  List DaldatraEntry
                string query = "SELECT * FROM daldatraEntry  WHERE UpdatedAt > '"+ SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'ORDER BY Number";
                // The ORDER BY Number clause makes the list come back sorted by entry number
                // rather than in storage order.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraEntry item = new DaldatraEntry();
                                item.ID = rs.FldAsGUID("ID");
                                // Number is read as a double here, while GetEntryItem reads its
                                // own Number column as an int.
                                item.Number = rs.FldAsDouble("Number");
                                item.Date = rs.FldAsDate("Date");
                                item.CurrencyID = rs.FldAsGUID("CurrencyID");
                                item.CurrencyVal = rs.FldAsDouble("CurrencyVal");
                                item.Notes = rs.FldAsStr("Notes");
                                item.BranchID = rs.FldAsGUID("BranchID");
                                item.EntryTypeID = rs.FldAsGUID("EntryTypeID");
                                // ParentID, ParentType and ParentNumber are copied as stored.
                                // Nothing in this method resolves the parent record they point to.
                                item.ParentID = rs.FldAsGUID("ParentID");
                                item.ParentType = rs.FldAsInt("ParentType");
                                item.ParentNumber = rs.FldAsDouble("ParentNumber");
                                // IsPosted and State are read as plain integers and passed on
                                // without interpretation.
                                item.IsPosted = rs.FldAsInt("IsPosted");
                                item.State = rs.FldAsInt("State");
                                item.CDate = rs.FldAsDate("CDate");
                                item.UserID = rs.FldAsGUID("UserID");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraEntry " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns entry lines whose parent entry in daldatraEntry changed after the cutoff. The
        /// filter uses the entry's UpdatedAt, not a column on the line table, so an edit to a line
        /// alone does not select it unless its entry's UpdatedAt also moved past the cutoff.
        /// </summary>
        public List<DaldatraEntryItem> GetEntryItem()
        {
            List<DaldatraEntryItem> result = new List<DaldatraEntryItem>();
            try
            {
                //1.Get  List DaldatraEntryItem
                string query = "SELECT\u00A0" +
                                " Entryi.*\u00A0" +
                               "\u00A0 FROM\u00A0" +
                                " daldatraEntry\u00A0" +
                                " entry\u00A0" +
                                "\u00A0 INNER JOIN\u00A0" +
                                " daldatraEntryItem Entryi ON entry.ID =Entryi.daldatraEntryID\u00A0" +
                                " WHERE entry.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'\u00A0" +
                                " ORDER BY Entryi.Number";
                // The query inner-joins daldatraEntryItem to daldatraEntry on daldatraEntryID and
                // selects only Entryi.*. Because of that, the column names read below, such as ID
                // and Date, come from the line table, not from the header. Lines with no matching
                // entry are excluded by the inner join.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraEntryItem item = new DaldatraEntryItem();
                                // ID is the line's own identifier. The header's identifier arrives
                                // through daldatraEntryID on the next line, which is the key a
                                // caller can use to group lines under GetEntry results.
                                item.ID = rs.FldAsGUID("ID");
                                item.daldatraEntryID = rs.FldAsGUID("daldatraEntryID");
                                // The line Number is read as an int, and results are ordered by it
                                // across all selected entries, not grouped by entry first.
                                item.Number = rs.FldAsInt("Number");
                                item.Date = rs.FldAsDate("Date");
                                item.AccID = rs.FldAsGUID("AccID");
                                // The property is spelled DeBIT while the column is read as
                                // "Debit". Debit and Credit are copied as separate doubles, so any
                                // netting of the two is left to the caller.
                                item.DeBIT = rs.FldAsDouble("Debit");
                                item.Credit = rs.FldAsDouble("Credit");
                                item.CurrencyID = rs.FldAsGUID("CurrencyID");
                                item.CurrencyVal = rs.FldAsDouble("CurrencyVal");
                                item.Notes = rs.FldAsStr("Notes");
                                item.SalesmanID = rs.FldAsGUID("SalesmanID");
                                item.Vendor = rs.FldAsStr("Vendor");
                                item.CostJobID = rs.FldAsGUID("CostJobID");
                                item.ContraAccID = rs.FldAsGUID("ContraAccID");
                                item.Class = rs.FldAsStr("Class");
                                // CurrencyVal2 is read alongside CurrencyVal with the same
                                // accessor, and both values are kept without conversion.
                                item.CurrencyVal2 = rs.FldAsDouble("CurrencyVal2");
                                item.ItemType = rs.FldAsInt("ItemType");
                                item.TaxType = rs.FldAsInt("TaxType");
                                // The tax fields (TaxType, Tax, EntityName, TaxNum, InvoiceNum,
                                // TaxAccID) are copied one-for-one from the line row.
                                item.Tax = rs.FldAsDouble("Tax");
                                item.EntityName = rs.FldAsStr("EntityName");
                                item.TaxNum = rs.FldAsStr("TaxNum");
                                item.InvoiceNum = rs.FldAsStr("InvoiceNum");
                                item.TaxAccID = rs.FldAsGUID("TaxAccID");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraEntryItem " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns log records whose UpdatedAt is later than the cutoff, unordered. Each row
        /// becomes one DaldatraLogFile with every listed column copied across.
        /// </summary>
        public List<DaldatraLogFile> GetLogFile()
        {
            List<DaldatraLogFile> result = new List<DaldatraLogFile>();
            try
            {
                //1.Get  List DaldatraLogFile
                string query = "SELECT * FROM daldatraLogFile  WHERE UpdatedAt > '"+ SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                // This query has no ORDER BY, so callers needing chronological order must sort by
                // LogTime or UpdatedAt themselves.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraLogFile item = new DaldatraLogFile();
                                item.ID = rs.FldAsGUID("ID");
                                item.UserID = rs.FldAsGUID("UserID");
                                // DID is read as an int, while most of the reference columns that
                                // follow are read as GUIDs.
                                item.DID = rs.FldAsInt("DID");
                                item.LogTime = rs.FldAsDate("LogTime");
                                item.Computer = rs.FldAsStr("Computer");
                                item.SysUser = rs.FldAsStr("SysUser");
                                item.Type = rs.FldAsInt("Type");
                                item.SubType = rs.FldAsInt("SubType");
                                item.RecID = rs.FldAsGUID("RecID");
                                item.RecNum = rs.FldAsStr("RecNum");
                                item.RecTypeID = rs.FldAsGUID("RecTypeID");
                                // FromDate and ToDate are read with the same date accessor as
                                // LogTime.
                                item.FromDate = rs.FldAsDate("FromDate");
                                item.ToDate = rs.FldAsDate("ToDate");
                                item.CustID = rs.FldAsGUID("CustID");
                                item.AccID = rs.FldAsGUID("AccID");
                                item.GrpID = rs.FldAsGUID("GrpID");
                                item.MatID = rs.FldAsGUID("MatID");
                                item.CostID = rs.FldAsGUID("CostID");
                                item.SellManID = rs.FldAsGUID("SellManID");
                                item.StoreID = rs.FldAsGUID("StoreID");
                                item.Notes = rs.FldAsStr("Notes");
                                // Guid1 through Guid4 are read with FldAsStr, so they reach the
                                // model as text and not as Guid values, unlike the ID-style
                                // columns above.
                                item.Guid1 = rs.FldAsStr("Guid1");
                                item.Guid2 = rs.FldAsStr("Guid2");
                                item.Guid3 = rs.FldAsStr("Guid3");
                                item.Guid4 = rs.FldAsStr("Guid4");
                                // Str1 through Str4 are copied as stored text.
                                item.Str1 = rs.FldAsStr("Str1");
                                item.Str2 = rs.FldAsStr("Str2");
                                item.Str3 = rs.FldAsStr("Str3");
                                item.Str4 = rs.FldAsStr("Str4");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraLogFile " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns payment rows changed after the cutoff, sorted ascending by Number. This follows
        /// the same null, empty and filled contract as the other readers in this class.
        /// </summary>
        public List<DaldatraPay> GetPay()
        {
            List<DaldatraPay> result = new List<DaldatraPay>();
            try
            {
                //1.Get  List DaldatraPay
                string query = "SELECT * FROM daldatraPay  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";
                // The query is the same filtered SELECT * as the header query, with ORDER BY
                // Number appended after the closing quote of the cutoff literal.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {
                          
                            while (rs.Read())
                            {
                                DaldatraPay item = new DaldatraPay();
                                item.ID = rs.FldAsGUID("ID");
                                // Number is a double here, matching how GetEntry reads its Number.
                                item.Number = rs.FldAsDouble("Number");
                                item.Date = rs.FldAsDate("Date");
                                item.Notes = rs.FldAsStr("Notes");
                                item.CurrencyID = rs.FldAsGUID("CurrencyID");
                                item.CurrencyVal = rs.FldAsDouble("CurrencyVal");
                                // PayTypeID is copied as a GUID. GetPayType returns the
                                // daldatraPayType rows changed after the same cutoff, which is
                                // where a caller would look for the matching type.
                                item.PayTypeID = rs.FldAsGUID("PayTypeID");
                                item.AccID = rs.FldAsGUID("AccID");
                                item.BranchID = rs.FldAsGUID("BranchID");
                                item.CostJobID = rs.FldAsGUID("CostJobID");
                                item.SalesmanID = rs.FldAsGUID("SalesmanID");
                                item.UserID = rs.FldAsGUID("UserID");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraPay " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns payment term rows changed after the cutoff, ordered by Number. Each row carries
        /// a ParentID but no parent data.
        /// </summary>
        public List<DaldatraPayTerm> GetPayTerm()
        {
            List<DaldatraPayTerm> result = new List<DaldatraPayTerm>();
            try
            {
                //1.Get  List DaldatraPayTerm
                string query = "SELECT * FROM daldatraPayTerm  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";
                // As in the other ordered readers, ORDER BY Number sorts the whole result. Terms
                // that share a ParentID are therefore not guaranteed to be adjacent.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;

                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {
                            while (rs.Read())
                            {
                                DaldatraPayTerm item = new DaldatraPayTerm();
                                item.ID = rs.FldAsGUID("ID");
                                // ParentID is copied as a GUID and is the only link this row
                                // carries to another record.
                                item.ParentID = rs.FldAsGUID("ParentID");
                                item.Number = rs.FldAsDouble("Number");
                                // Val is read as a double and Cnt as an int. Both are passed
                                // through unchanged.
                                item.Val = rs.FldAsDouble("Val");
                                item.Type = rs.FldAsInt("Type");
                                item.Cnt = rs.FldAsInt("Cnt");
                                item.Notes = rs.FldAsStr("Notes");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraPayTerm " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns payment type definitions changed after the cutoff, ordered by Number. It has the
        /// longest mapping in this class, and each column name is read individually, so adding a
        /// column to the model also needs a matching line here.
        /// </summary>
        public List<DaldatraPayType> GetPayType()
        {
            List<DaldatraPayType> result = new List<DaldatraPayType>();
            try
            {
                //1.Get  List DaldatraPayType
                string query = "SELECT * FROM daldatraPayType  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";
                // Number is read as an int for this table, unlike the double read in GetPay and
                // GetEntry.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;

                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {
                           
                            while (rs.Read())
                            {
                                DaldatraPayType item = new DaldatraPayType();
                                item.ID = rs.FldAsGUID("ID");
                                item.Number = rs.FldAsInt("Number");
                                item.Code = rs.FldAsStr("Code");
                                item.Name = rs.FldAsStr("Name");
                                item.LatinName = rs.FldAsStr("LatinName");
                                item.Color1 = rs.FldAsInt("Color1");
                                item.Color2 = rs.FldAsInt("Color2");
                                // The b-prefixed columns go through FldAsBool, so each becomes a
                                // boolean on the model.
                                item.bAutoPost = rs.FldAsBool("bAutoPost");
                                item.bDetailed = rs.FldAsBool("bDetailed");
                                item.bBranch = rs.FldAsBool("bBranch");
                                item.bCostJob = rs.FldAsBool("bCostJob");
                                item.bCostJobForAll = rs.FldAsBool("bCostJobForAll");
                                item.bSalesman = rs.FldAsBool("bSalesman");
                                item.bSalesmanForAll = rs.FldAsBool("bSalesmanForAll");
                                // The Fld-prefixed columns from here on are read as ints, except
                                // FldDName and FldCName further down, which are read as strings.
                                item.FldAcc = rs.FldAsInt("FldAcc");
                                item.FldDeBIT = rs.FldAsInt("FldDeBIT");
                                item.FldCredit = rs.FldAsInt("FldCredit");
                                item.FldCurrency = rs.FldAsInt("FldCurrency");
                                item.FldCurVal = rs.FldAsInt("FldCurVal");
                                item.FldCurEqu = rs.FldAsInt("FldCurEqu");
                                item.FldNotes = rs.FldAsInt("FldNotes");
                                item.FldSalesMan = rs.FldAsInt("FldSalesMan");
                                item.FldVendor = rs.FldAsInt("FldVendor");
                                item.FldCostJob = rs.FldAsInt("FldCostJob");
                                item.FldContraAcc = rs.FldAsInt("FldContraAcc");
                                // The Def-prefixed columns are GUID references copied as stored,
                                // without lookup.
                                item.DefAccID = rs.FldAsGUID("DefAccID");
                                item.DefCostJobID = rs.FldAsGUID("DefCostJobID");
                                item.DefBranchID = rs.FldAsGUID("DefBranchID");
                                item.DefSalesManID = rs.FldAsGUID("DefSalesManID");
                                item.FldClass = rs.FldAsInt("FldClass");
                                item.MenuName = rs.FldAsStr("MenuName");
                                item.MenuLatinName = rs.FldAsStr("MenuLatinName");
                                item.bUseSMS = rs.FldAsBool("bUseSMS");
                                item.bForceCostJob = rs.FldAsBool("bForceCostJob");
                                item.bForceSalesman = rs.FldAsBool("bForceSalesman");
                                item.bBeginEntry = rs.FldAsBool("bBeginEntry");
                                // smsMsg and smsLatinMsg are copied as plain strings next to the
                                // bsms flags.
                                item.smsMsg = rs.FldAsStr("smsMsg");
                                item.smsLatinMsg = rs.FldAsStr("smsLatinMsg");
                                item.bsmsAdd = rs.FldAsBool("bsmsAdd");
                                item.bsmsUpdate = rs.FldAsBool("bsmsUpdate");
                                item.bsmsDelete = rs.FldAsBool("bsmsDelete");
                                item.FldDate = rs.FldAsInt("FldDate");
                                item.FldDeBIT2 = rs.FldAsInt("FldDeBIT2");
                                item.FldCredit2 = rs.FldAsInt("FldCredit2");
                                item.Type = rs.FldAsInt("Type");
                                item.FldDName = rs.FldAsStr("FldDName");
                                item.FldCName = rs.FldAsStr("FldCName");
                                item.DefCurID = rs.FldAsGUID("DefCurID");
                                // CFldMask is the only column in this class read with FldAsBigint,
                                // so the model's property must hold a 64-bit value.
                                item.CFldMask = rs.FldAsBigint("CFldMask");
                                item.bTaxEntry = rs.FldAsBool("bTaxEntry");
                                item.DefTaxAccID = rs.FldAsGUID("DefTaxAccID");
                                item.FldTax = rs.FldAsInt("FldTax");
                                item.FldTaxRatio = rs.FldAsInt("FldTaxRatio");
                                item.FldTaxType = rs.FldAsInt("FldTaxType");
                                item.FldEntityName = rs.FldAsInt("FldEntityName");
                                item.FldTaxNum = rs.FldAsInt("FldTaxNum");
                                item.FldInvoiceNum = rs.FldAsInt("FldInvoiceNum");
                                item.FldTaxAcc = rs.FldAsInt("FldTaxAcc");
                                // UpdatedAt is read last, as in every reader here. It is the same
                                // column the WHERE clause compared against the cutoff.
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraPayType " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns report source rows changed after the cutoff, unordered. Each row maps to one
        /// DaldatraRepSrcs.
        /// </summary>
        public List<DaldatraRepSrcs> GetRepSrcs()
        {
            List<DaldatraRepSrcs> result = new List<DaldatraRepSrcs>();
            try
            {
                //1.Get  List DaldatraRepSrcs
                string query = "SELECT * FROM daldatraRepSrcs  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                // No ORDER BY is applied, so result order is whatever the database returns.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraRepSrcs item = new DaldatraRepSrcs();
                                item.ID = rs.FldAsGUID("ID");
                                // SPID and SubTypeID are read as ints, while RepID, TypeID and
                                // LinkID are GUIDs.
                                item.SPID = rs.FldAsInt("SPID");
                                item.RepID = rs.FldAsGUID("RepID");
                                item.TypeID = rs.FldAsGUID("TypeID");
                                item.SubTypeID = rs.FldAsInt("SubTypeID");
                                item.LinkID = rs.FldAsGUID("LinkID");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraRepSrcs " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns serial-number store rows changed after the cutoff, unordered. The trailing space
        /// in the query string ends the literal cleanly without adding a clause.
        /// </summary>
        public List<DaldatraSNStore> GetSNStore()
        {
            List<DaldatraSNStore> result = new List<DaldatraSNStore>();
            try
            {
                //1.Get  List DaldatraSNStore
                string query = "SELECT * FROM daldatraSNStore  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ";
                // Each row keeps its MatID, StoreID and BillID GUIDs as stored, and nothing is
                // joined in.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraSNStore item = new DaldatraSNStore();
                                item.ID = rs.FldAsGUID("ID");
                                item.MatID = rs.FldAsGUID("MatID");
                                item.StoreID = rs.FldAsGUID("StoreID");
                                // SN is read as text and Flag as an int. Duplicate serial numbers
                                // across rows are returned as separate items, since nothing here
                                // groups or filters them.
                                item.SN = rs.FldAsStr("SN");
                                item.BillID = rs.FldAsGUID("BillID");
                                item.Date = rs.FldAsDate("Date");
                                item.Flag = rs.FldAsInt("Flag");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraSNStore " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns user limitation rows changed after the cutoff, unordered. The methods of this
        /// class all follow the same null-on-failure and empty-on-no-rows contract.
        /// </summary>
        public List<DaldatraUserLimitation> GetUserLimitation()
        {
            List<DaldatraUserLimitation> result = new List<DaldatraUserLimitation>();
            try
            {
                //1.Get  List DaldatraUserLimitation
                string query = "SELECT * FROM daldatraUserLimitation  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ";
                // The filter and formatting are the same as in the other readers, so the minute
                // truncation of the cutoff applies here too.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraUserLimitation item = new DaldatraUserLimitation();
                                item.ID = rs.FldAsGUID("ID");
                                // Username, AppName and Email are read as strings, and Status,
                                // AppType and Role as ints, all without validation.
                                item.Username = rs.FldAsStr("Username");
                                item.Status = rs.FldAsInt("Status");
                                item.AppType = rs.FldAsInt("AppType");
                                item.AppName = rs.FldAsStr("AppName");
                                item.Email = rs.FldAsStr("Email");
                                item.Role = rs.FldAsInt("Role");
                                item.ParentID = rs.FldAsGUID("ParentID");
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraUserLimitation " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Returns company rows changed after the cutoff, ordered by Number. Only the ID, Number,
        /// Code, Name, LatinName and UpdatedAt columns are mapped, even though the query selects
        /// every column.
        /// </summary>
        public List<DaldatraDistCompany> GetDistCompany()
        {
            List<DaldatraDistCompany> result = new List<DaldatraDistCompany>();
            try
            {
                //1.Get  List DaldatraDistCompany
                string query = "SELECT * FROM daldatraDistCompany  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" 
                    + "  ORDER BY Number";
                // The query string is joined across two literals, and ORDER BY is appended after
                // the closing quote of the cutoff.
                using (MSQLCommand cmd = new MSQLCommand(connection, query))
                {
                    if (!cmd.Execute())
                        return null;


                    using (MSQLRecSet rs = cmd.GetResult())
                    {
                        if (rs.HasRows())
                        {

                            while (rs.Read())
                            {
                                DaldatraDistCompany item = new DaldatraDistCompany();
                                item.ID = rs.FldAsGUID("ID");
                                // Number is read as an int here, the same as in GetPayType.
                                item.Number = rs.FldAsInt("Number");
                                item.Code = rs.FldAsStr("Code");
                                item.Name = rs.FldAsStr("Name");
                                item.LatinName = rs.FldAsStr("LatinName");
                                
                                item.UpdatedAt = rs.FldAsDate("UpdatedAt");
                                result.Add(item);
                            }
                            rs.Close();
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistCompany " + ex.Message);
                return null;
            }

        }
    }
}
