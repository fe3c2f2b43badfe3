/*
 * Writes bill, bill item, discount, "AndBill" documents, payment, serial-number, serial-stock and
 * entry records into SQL tables, one INSERT row per call. Each Add* method builds its statement by
 * concatenating the model's values into text, runs it through an MSQLCommand bound to the class's
 * connection field and the caller's transaction, and reports success as a bool. On any exception
 * these methods log the table and record ID, roll back the transaction they were given and return
 * false, so once one fails the transaction cannot be used for further inserts. AddTotalEntry is
 * the one method that opens, commits and rolls back its own transaction, calling AddEntry and the
 * other entry helpers for each list in a fixed order.
 */
using System;
using ClassLibrary.GlobalModels;
using CYVATRAIntegration.Models;
using Microsoft.Extensions.Logging;
using CommonDll;
using CYVATRAIntegration.ViewModels;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Escapes a text value for use inside a single-quoted SQL literal by doubling each
        /// apostrophe, so it's becomes it''s and the server reads it back as it's. Only the quote
        /// characters around the value come from the callers, which pass every free-text field
        /// through here but leave IDs, dates and numbers as they are.
        /// </summary>
        private static string SqlText(string value)
        {
            // Null is returned as null rather than an empty string; when concatenated into the
            // statement it adds nothing, so the column receives the two surrounding quotes with no
            // text between them.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one row into dbo.daldatraBill from the header fields of Bill, inside the
        /// caller's transaction. Returns true once the insert has run without throwing.
        /// </summary>
        public bool AddBill(DaldatraBill Bill, MSQLTransaction transaction, MSQLConnection conn)
        {
            // Kept outside the try so the statement text exists for the whole method; it is still
            // empty when the command is created and is only filled in afterwards.
            string sql = "";
            try
            {
                // The command is created with the empty string and given the real statement later
                // through SetSQL. The using block disposes it whether the insert succeeds or
                // throws.
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // The column list and the VALUES list are built in matching order, so any
                    // column added or removed here needs its value added or removed at the same
                    // position below.
                    sql = "INSERT INTO [dbo].[daldatraBill]";
                    sql += " ([ID],[Number],[Date],[AccCustID],[AccCustName],[PayType],[AccAccountID] ,[CurrencyID]";
                    sql += "  ,[CurrencyVal],[Notes],[Total] ,[TotalItem],[TotalExtra],[TotalDisc],[ItemsExtra],[ItemsDisc]";
                    sql += " ,[Profits],[Status],[StoreID],[CostJobID],[BillTypeID]";
                    sql += " ,[BranchID],[SalesmanID],[Vendor],[UserID],[VAT],[TimeIn],[IsPosted],[TotalPaid],[Class],[str1],[str2],[str3],[str4],[str5],[str6],[Date1],[Date2],[Date3],[TermType],[TermCnt],[InsuranceID],[InsurCardNum],[InsurExpDate],[InsurRate],[InsurMaxVal],[InsurClass],[InsurNetwork],[InsurNotes],[UpdatedAt])";
                    // Values that go between quotes (IDs, dates, names) are written as text
                    // literals, while numeric fields such as Number, PayType and the totals are
                    // concatenated bare. For example, Number 7 produces ,7, but AccCustName "it's"
                    // produces ,'it''s'.
                    sql += " VALUES('" + Bill.ID + "'," + Bill.Number + ",'" + Bill.Date + "','" + Bill.AccCustID + "','" + SqlText(Bill.AccCustName) + "'";
                    sql += " ," + Bill.PayType + ", '"+ Bill.AccAccountID +"','"+ Bill.CurrencyID+"',"+ Bill.CurrencyVal + ",'"+ SqlText(Bill.Notes) + "'," + Bill.Total + ",";
                    sql += " " + Bill.TotalItem + "," + Bill.TotalExtra + " , " + Bill.TotalDisc + " , " + Bill.ItemsExtra + " , ";
                    sql += " " + Bill.ItemsDisc + "," + Bill.Profits + "," + Bill.Status + ",'" + Bill.StoreID + "','" + Bill.CostJobID + "', ";
                    sql += " '" + Bill.BillTypeID + "' , '" + Bill.BranchID + "' , '" + Bill.SalesmanID + "', '" + SqlText(Bill.Vendor) + "' ,'" + Bill.UserID + "' , ";
                    sql += " "+Bill.VAT+", '"+Bill.TimeIn+"',"+ Bill.IsPosted + ","+ Bill.TotalPaid + " , '" + SqlText(Bill.Class) + "' , '" + SqlText(Bill.str1) + "' , '" + SqlText(Bill.str2) + "' , '" + SqlText(Bill.str3) + "' , '" + SqlText(Bill.str4) + "' , '" + SqlText(Bill.str5) + "' , '" + SqlText(Bill.str6) + "' , '" + Bill.Date1 + "' , '" + Bill.Date2 + "' , '" + Bill.Date3 + "' , '" + Bill.TermType + "' , '" + Bill.TermCnt + "' , '" + Bill.InsuranceID + "' , '" + SqlText(Bill.InsurCardNum) + "' , '" + Bill.InsurExpDate + "' , '" + Bill.InsurRate + "' , '" + Bill.InsurMaxVal + "' , '" + SqlText(Bill.InsurClass) + "' , '" + SqlText(Bill.InsurNetwork) + "' , '" + SqlText(Bill.InsurNotes) + "','"+ Bill.UpdatedAt + "')";
                    // The full statement replaces the empty text the command was created with, and
                    // only then is it executed.
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The log entry names the target table and the bill ID, and the exception message
                // is appended directly after the table name.
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraBill " + ex.Message + "where id  " + Bill.ID);
                // Rolls back the whole transaction passed in, not just this row, so every earlier
                // insert made through the same transaction is undone as well.
                transaction.Rollback();
                return false;
            }
            // Reached only when ExecuteNonQuery returned without throwing; the number of rows it
            // reports is not checked.
            return true;
        }


        /// <summary>
        /// Inserts one line of a bill into daldatraBillItem, linked to its header through
        /// daldatraBillID, using the same build, execute, log and rollback pattern as AddBill.
        /// </summary>
        public bool AddBillItem(DaldatraBillItem BillItem, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                // As in AddBill, the command runs on the class's connection field with the
                // caller's transaction.
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // The table name has no schema prefix, unlike the dbo.daldatraBill insert, so
                    // it resolves through the connection's default schema.
                    sql = "INSERT INTO [daldatraBillItem]";
                    sql = sql + " ([ID],[daldatraBillID],[Number],[MatID],[StoreID],[CostJobID],";
                    sql = sql + " [Qty1],[Qty2],[Qty3],[Qty4],[Qty5],";
                    sql = sql + " [Unit],[Price],[Disc],[Extra],";
                    sql = sql + " [Bonus1],[Bonus2],[Bonus3],[Bonus4],[Bonus5],";
                    sql = sql + " [CostItem],[Notes],[Length],[Width],[Height],";
                    sql = sql + " [SalesmanID],[Vendor],[VAT],[VATRatio],";
                    sql = sql + " [Class],[Cnt],[RelNum],[Status],[ExpireDate],[ProductDate],[ProvideDate])";
                    // IDs, including the daldatraBillID that links the line to its header, are
                    // quoted, while Number and the quantity, bonus, price and dimension fields
                    // that follow are written as bare numbers.
                    sql = sql + " VALUES('" + BillItem.ID + "','" + BillItem.daldatraBillID + "'," + BillItem.Number + ",'" + BillItem.MatID + "','" + BillItem.StoreID + "','" + BillItem.CostJobID + "',";
                    sql = sql + " " + BillItem.Qty1 + "," + BillItem.Qty2 + "," + BillItem.Qty3 + "," + BillItem.Qty4 + "," + BillItem.Qty5 + ",";
                    sql = sql + " " + BillItem.Unit + ", " + BillItem.Price + " , " + BillItem.Disc + " , " + BillItem.Extra + " , ";
                    sql = sql + " " + BillItem.Bonus1 + "," + BillItem.Bonus2 + "," + BillItem.Bonus3 + "," + BillItem.Bonus4 + "," + BillItem.Bonus5 + ", ";
                    sql = sql + " " + BillItem.CostItem + ", '" + SqlText(BillItem.Notes) + "' , " + BillItem.Length + " , " + BillItem.Width + " ," + BillItem.Height + ",";
                    sql = sql + " '" + BillItem.SalesmanID + "' , '" + SqlText(BillItem.Vendor) + "' , " + BillItem.VAT + " , " + BillItem.VATRatio + " , ";
                    sql = sql + " '" + SqlText(BillItem.Class) + "'," + BillItem.Cnt + "," + BillItem.RelNum + "," + BillItem.Status + ",'" + BillItem.ExpireDate + "',";
                    sql = sql + " '" + BillItem.ProductDate + "','" + BillItem.ProvideDate + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraBillitem " + ex.Message + "where id  " + BillItem.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inserts one discount or extra-charge line for a bill into daldatraBillDisc; Disc and
        /// Extra are both written as bare numeric values.
        /// </summary>
        public bool AddBillDisc(DaldatraBillDisc BillDisc, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // The columns run from the ID and bill link through account, amount, currency,
                    // cost job, salesman and contra account to Class and UpdatedAt.
                    sql = "INSERT INTO [daldatraBillDisc]";
                    sql = sql + " ([ID],[daldatraBillID],[Number],[AccID],[Disc],[Extra]";
                    sql = sql + "  ,[CurrencyID],[CurrencyVal],[Notes],[Vendor]";
                    sql = sql + "  ,[CostJobID],[SalesmanID],[ContraAccID] ,[Class],[UpdatedAt])";
                    // BillDisc.ID and daldatraBillID are quoted text, while Number, Disc, Extra
                    // and CurrencyVal are written without quotes.
                    sql = sql + " VALUES('" + BillDisc.ID + "','" + BillDisc.daldatraBillID +"'," + BillDisc.Number + ",'" + BillDisc.AccID + "'," + BillDisc.Disc + ",";
                    sql = sql + " " + BillDisc.Extra + ",'" + BillDisc.CurrencyID + "'," + BillDisc.CurrencyVal + ",'" + SqlText(BillDisc.Notes) + "','" + SqlText(BillDisc.Vendor) + "',";
                    sql = sql + " '" + BillDisc.CostJobID + "', '" + BillDisc.SalesmanID + "' , '" + BillDisc.ContraAccID + "' , '"+SqlText(BillDisc.Class)+ "','"+BillDisc.UpdatedAt+" ') ";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraBillDisc " + ex.Message + "where id  " + BillDisc.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts one header into dbo.daldatraAndBill. Compared with daldatraBill it adds VisitID,
        /// Flag, ENotes, DNotes, Debit, Credit and PayNotes, and it leaves out ItemsExtra,
        /// ItemsDisc, Profits, Status, str6 and the insurance and term fields.
        /// </summary>
        public bool AddAndBill(DaldatraAndBill AndBill, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // The row is written inside the caller's transaction; on failure that
                    // transaction is rolled back exactly as in AddBill.
                    sql = "INSERT INTO [dbo].[daldatraAndBill]";
                    sql = sql + " ([ID],[Number],[Date],[AccCustID],[AccCustName],[PayType],[AccAccountID] ,[CurrencyID]";
                    sql = sql + "  ,[CurrencyVal],[Notes],[Total] ,[TotalItem],[TotalExtra],[TotalDisc]";
                    sql = sql + " ,[StoreID],[CostJobID],[BillTypeID]";
                    sql = sql + " ,[BranchID],[SalesmanID],[Vendor],[UserID],[VisitID],[VAT],[TimeIn],[IsPosted],[Flag],[ENotes],[DNotes],[Debit],[Credit],[PayNotes],[Class],[str1],[str2],[str3],[str4],[str5],[UpdatedAt])";
                    // From here the values follow the column order above, with quotes around IDs,
                    // dates and text and bare numbers for Number, PayType, CurrencyVal and the
                    // totals.
                    sql = sql + " VALUES('" + AndBill.ID + " '," + AndBill.Number + " ,'" + AndBill.Date + "','" + AndBill.AccCustID + "','" + SqlText(AndBill.AccCustName) + "'";
                    sql = sql + " ," + AndBill.PayType + ", '" + AndBill.AccAccountID + "','" + AndBill.CurrencyID + "'," + AndBill.CurrencyVal + ",'" + SqlText(AndBill.Notes) + "'," + AndBill.Total + ",";
                    sql = sql + " " + AndBill.TotalItem + ", " + AndBill.TotalExtra + " , " + AndBill.TotalDisc + " , ";
                    sql = sql + " '" + AndBill.StoreID + "','" + AndBill.CostJobID + "', ";
                    sql = sql + " '" + AndBill.BillTypeID + "' , '" + AndBill.BranchID + "' , '" + AndBill.SalesmanID + "', '" + SqlText(AndBill.Vendor) + "' ,'" + AndBill.UserID + "'";
                    // VisitID is placed between UserID and VAT to match its position in the column
                    // list.
                    sql = sql + ",'" + AndBill.VisitID + "',";
                    // Flag, Debit and Credit go in as bare numbers; ENotes, DNotes and PayNotes
                    // are escaped text.
                    sql = sql + " " + AndBill.VAT + ", '" + AndBill.TimeIn + "'," + AndBill.IsPosted + "," + AndBill.Flag + ",'" + SqlText(AndBill.ENotes) + "'";
                    sql = sql + ",'" + SqlText(AndBill.DNotes) + "'," + AndBill.Debit + "";
                    sql = sql + "," + AndBill.Credit + ",'" + SqlText(AndBill.PayNotes) + "'";
                    sql = sql + ",'" + SqlText(AndBill.Class) + "','" + SqlText(AndBill.Str1) + "','" + SqlText(AndBill.Str2) + "'";
                    sql = sql + ",'" + SqlText(AndBill.Str3) + "','" + SqlText(AndBill.Str4) + "','" + SqlText(AndBill.Str5) + "'";
                    sql = sql + ",'" + AndBill.UpdatedAt + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  DaldatraAndBill " + ex.Message + "where id  " + AndBill.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Inserts one line of an "AndBill" document into daldatraAndBillItem. The line is still
        /// linked through a column named daldatraBillID, and it has no Status or ProvideDate
        /// column.
        /// </summary>
        public bool AddAndBillItem(DaldatraAndBillItem AndBillItem, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // Apart from the table name and the two missing columns, the statement matches
                    // the one in AddBillItem.
                    sql = "INSERT INTO [daldatraAndBillItem]";
                    sql = sql + " ([ID],[daldatraBillID],[Number],[MatID],[StoreID],[CostJobID],";
                    sql = sql + " [Qty1],[Qty2],[Qty3],[Qty4],[Qty5],";
                    sql = sql + " [Unit],[Price],[Disc],[Extra],";
                    sql = sql + " [Bonus1],[Bonus2],[Bonus3],[Bonus4],[Bonus5],";
                    sql = sql + " [CostItem],[Notes],[Length],[Width],[Height],";
                    sql = sql + " [SalesmanID],[Vendor],[VAT],[VATRatio],";
                    // The list ends at ProductDate, so the VALUES list below must also end with
                    // ProductDate.
                    sql = sql + " [Class],[Cnt],[RelNum],[ExpireDate],[ProductDate])";
                    // Quoted IDs come first, followed by bare numeric quantities, prices and
                    // bonuses, in the same layout as AddBillItem.
                    sql = sql + " VALUES('" + AndBillItem.ID + "','" + AndBillItem.daldatraBillID + "'," + AndBillItem.Number + ",'" + AndBillItem.MatID + "','" + AndBillItem.StoreID + "','" + AndBillItem.CostJobID + "',";
                    sql = sql + " " + AndBillItem.Qty1 + "," + AndBillItem.Qty2 + "," + AndBillItem.Qty3 + "," + AndBillItem.Qty4 + "," + AndBillItem.Qty5 + ",";
                    sql = sql + " " + AndBillItem.Unit + ", " + AndBillItem.Price + " , " + AndBillItem.Disc + " , " + AndBillItem.Extra + " , ";
                    sql = sql + " " + AndBillItem.Bonus1 + "," + AndBillItem.Bonus2 + "," + AndBillItem.Bonus3 + "," + AndBillItem.Bonus4 + "," + AndBillItem.Bonus5 + ", ";
                    sql = sql + " " + AndBillItem.CostItem + ", '" + SqlText(AndBillItem.Notes) + "' , " + AndBillItem.Length + " , " + AndBillItem.Width + " ," + AndBillItem.Height + ",";
                    sql = sql + " '" + AndBillItem.SalesmanID + "' , '" + SqlText(AndBillItem.Vendor) + "' , " + AndBillItem.VAT + " , " + AndBillItem.VATRatio + " , ";
                    sql = sql + " '" + SqlText(AndBillItem.Class) + "'," + AndBillItem.Cnt + "," + AndBillItem.RelNum + ",'" + AndBillItem.ExpireDate + "',";
                    sql = sql + " '" + AndBillItem.ProductDate + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {

                _logger.LogError("GartaTiaSqlQuery : insert into  DaldatraAndBillItem " + ex.Message + "where id  " + AndBillItem.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts one payment line for a bill into daldatraBillPay. Unlike the other inserts it
        /// supplies no ID column, so the column list starts at daldatraBillID; the log entry on
        /// failure still reads BillPay.ID.
        /// </summary>
        public bool AddBillPay(DaldatraBillPay BillPay, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // Table and column names are written without brackets and without a dbo
                    // prefix.
                    sql = "INSERT INTO daldatraBillPay ";
                    sql = sql + "(daldatraBillID ,Number ,AccID ,Debit,Credit ,CurrencyID,";
                    sql = sql + "CurrencyVal,Notes,Vendor,CostJobID,SalesmanID,ContraAccID,Class,CurrencyVal2,UpdatedAt)";
                    // Debit, Credit, CurrencyVal and CurrencyVal2 are written as bare numbers,
                    // while the account, currency, cost job, salesman and contra account IDs are
                    // quoted.
                    sql = sql + "VALUES('" + BillPay.daldatraBillID + "', " + BillPay.Number + ",'" + BillPay.AccID + "',";
                    sql = sql + "" + BillPay.Debit + ",";
                    sql = sql + "" + BillPay.Credit + ",'" + BillPay.CurrencyID + "',";
                    sql = sql + "" + BillPay.CurrencyVal + ",'" + SqlText(BillPay.Notes) + "','" + SqlText(BillPay.Vendor) + "','" + BillPay.CostJobID + "','" + BillPay.SalesmanID + "','" + BillPay.ContraAccID + "','" + SqlText(BillPay.Class) + "',";
                    sql = sql + "" + BillPay.CurrencyVal2 + ",'" + BillPay.UpdatedAt + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  DaldatraBillPay " + ex.Message + "where id  " + BillPay.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Inserts one serial-number row into daldatraBillSN, tied to a parent record, a bill and a
        /// material.
        /// </summary>
        public bool AddBillSN(DaldatraBillSN BillSN, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // Only SN and Notes go through SqlText; ParentID, BillID and MatID are quoted
                    // as they are.
                    sql = "INSERT INTO daldatraBillSN ";
                    sql = sql + "(ID ,ParentID ,Number,BillID,MatID ,SN,";
                    sql = sql + "Notes,UpdatedAt)";
                    // The quote opened before BillID is closed at the start of the next appended
                    // piece, so the two lines must stay in this order.
                    sql = sql + "VALUES('" + BillSN.ID + "','" + BillSN.ParentID + "'," + BillSN.Number + ",'" + BillSN.BillID;
                    sql = sql + "','" + BillSN.MatID + "','" + SqlText(BillSN.SN) + "','" + SqlText(BillSN.Notes) + "','" + BillSN.UpdatedAt + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {

                _logger.LogError("GartaTiaSqlQuery : insert into  DaldatraBillSN " + ex.Message + "where id  " + BillSN.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inserts one serial-number stock row into daldatraSNStore, linking a serial number to a
        /// material, a store and a bill with a date and a flag.
        /// </summary>
        public bool AddSNStore(DaldatraSNStore SNStore, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {
                    #region Daldatra Bill
                    // Every value in this insert is written in quotes, Flag included.
                    sql = "INSERT INTO daldatraSNStore ";
                    sql = sql + "(ID ,MatID ,StoreID,SN,BillID ,Date,";
                    sql = sql + "Flag,UpdatedAt)";
                    // The closing quote of StoreID and the opening quote of SN are split across
                    // this line and the next.
                    sql = sql + "VALUES('" + SNStore.ID + "','" + SNStore.MatID + "','" + SNStore.StoreID + "','";
                    sql = sql + SqlText(SNStore.SN) + "','" + SNStore.BillID + "','" + SNStore.Date + "','" + SNStore.Flag + "','" + SNStore.UpdatedAt + "')";
                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  DaldatraSNStore " + ex.Message + "where id  " + SNStore.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes every entry, entry item, payment and payment term in the view model as one
        /// all-or-nothing unit. The transaction is committed only after every record has been
        /// added, and the method returns true only after that commit.
        /// </summary>
        public bool AddTotalEntry(CyvatraToDaldatraViewModel CyvatraToMnrobj)
        {
            // Stays false on every path except a successful commit, so an early return inside a
            // loop reports failure.
            bool result = false;
            // Gives trans an object before the try, so the catch block has something to call
            // Rollback on even if BeginTransaction throws.
            MSQLTransaction trans = new MSQLTransaction();
            try
            {
                // The transaction is opened on the class's connection field, the same one every
                // Add* helper builds its commands on.
                trans = connection.BeginTransaction();
                // A null list is skipped rather than treated as an error; an empty list simply
                // runs no iterations.
                if (CyvatraToMnrobj.EntryList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.EntryList.Count; i++)
                    {
                        // Stops at the first record that fails. AddEntry has already rolled back
                        // the transaction by then, so returning here leaves nothing committed and
                        // nothing for this method to undo.
                        if (!AddEntry(CyvatraToMnrobj.EntryList[i], trans, connection)) return result;
                    }
                }
                if (CyvatraToMnrobj.EntryItemList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.EntryItemList.Count; i++)
                    {
                        if (!AddEntryItem(CyvatraToMnrobj.EntryItemList[i], trans, connection)) return result;
                    }
                }
                if (CyvatraToMnrobj.PayList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.PayList.Count; i++)
                    {
                        if (!AddPay(CyvatraToMnrobj.PayList[i], trans, connection)) return result;
                    }
                }
                if (CyvatraToMnrobj.PayTermList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.PayTermList.Count; i++)
                    {
                        if (!AddPayTerm(CyvatraToMnrobj.PayTermList[i], trans, connection)) return result;
                    }
                }
                // Reached only after all four lists have been written, in the order entries, entry
                // items, payments, payment terms.
                trans.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without a record ID, because the
                // failure may come from any list or from Commit itself.
                _logger.LogError("GartaTiaSqlQuery : insert into  Entry " + ex.Message);
                // Rolls back anything written so far when an exception escapes the loops or
                // Commit, after which result is still false.
                trans.Rollback();
            }
            return result;
        }
        /// <summary>
        /// Inserts one accounting entry header into daldatraEntry inside the caller's transaction;
        /// AddTotalEntry calls it for each item of EntryList.
        /// </summary>
        public bool AddEntry(DaldatraEntry Entry, MSQLTransaction transaction, MSQLConnection conn)
        {
            string sql = "";
            try
            {
                using (MSQLCommand cmd = new MSQLCommand(connection, sql, transaction))
                {

                    // The entry is linked to its source document through ParentID, ParentType and
                    // ParentNumber; only ParentID is quoted, while ParentType, ParentNumber,
                    // Number, CurrencyVal and State are bare numbers.
                    sql = "INSERT INTO daldatraEntry(ID,Number ,Notes ,CurrencyID ,CurrencyVal , EntryTypeID ,ParentID , ParentType , ParentNumber ,Date , BranchID , State , IsPosted,CDate,UserID,UpdatedAt ) VALUES ('" + Entry.ID + "'," + Entry.Number + ",'" + SqlText(Entry.Notes) + "','" + Entry.CurrencyID +"'," + Entry.CurrencyVal + ",'" + Entry.EntryTypeID + "','" + Entry.ParentID + "'," + Entry.ParentType + "," + Entry.ParentNumber + ",'" + Entry.Date + "','" + Entry.BranchID + "' , " + Entry.State + " , ";
                    sql = sql + Entry.IsPosted + " ,'" + Entry.CDate + "','" + Entry.UserID + "','" + Entry.UpdatedAt + "')";

                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {

                // Failure handling matches the bill inserts: log with the entry ID, roll back the
                // shared transaction, return false so AddTotalEntry stops its loop.
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraEntry " + ex.Message + "where id  " + Entry.ID);
                transaction.Rollback();
                return false;
            }
            return true;
        }
    }
}
