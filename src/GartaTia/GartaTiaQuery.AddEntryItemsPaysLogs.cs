/*
 * Builds INSERT statements for entry items, payments, payment terms and log records by joining
 * each record's field values into SQL text. Each statement runs through an MSQLCommand on the
 * shared connection field, inside a transaction. The per-record methods take a transaction from
 * the caller; on any exception they log the message with the record ID, roll that transaction back
 * and return false. A caller that gets false should not keep using the transaction, since it is
 * already rolled back. The list overload of AddLogFile opens its own transaction, inserts each log
 * record in list order and commits only when every insert succeeds.
 */
using System;
using ClassLibrary.GlobalModels;
using CommonDll;
using CYVATRAIntegration.Models;
using CYVATRAIntegration.ViewModels;
using Microsoft.Extensions.Logging;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value yields nothing between the quotes.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region daldatraEntryItem
        public bool AddEntryItem(DaldatraEntryItem EntryItem, MSQLTransaction transaction, MSQLConnection conn)
        {
            string strSql = "";
            try
            {
                // The command is created with empty text; the finished statement is given to it
                // through SetSQL before ExecuteNonQuery, so that order must be kept.
                using (MSQLCommand com = new MSQLCommand(connection, strSql, transaction))
                {

                    // Values written inside quotes are IDs, dates and text; Number, DeBIT, Credit,
                    // CurrencyVal, CurrencyVal2, ItemType, TaxType and Tax are written bare from
                    // ToString. Only the string fields pass through EscapeSqlLiteral.
                    strSql = "INSERT INTO daldatraEntryItem(ID,daldatraEntryID ,Number , AccID ,DeBIT ,Credit,CurrencyID,CurrencyVal ,Notes ,SalesmanID,CostJobID ,ContraAccID ,Date,Class ,Vendor,CurrencyVal2,ItemType,TaxType,Tax,EntityName,TaxNum,InvoiceNum,TaxAccID) VALUES ('" + EntryItem.ID.ToString() + "','" + EntryItem.daldatraEntryID.ToString() + "'," + EntryItem.Number.ToString() + ",'" + EntryItem.AccID.ToString() + "'," + EntryItem.DeBIT.ToString() + "," + EntryItem.Credit.ToString() + ",'" + EntryItem.CurrencyID.ToString() + "', " + EntryItem.CurrencyVal.ToString() + ",'" + EscapeSqlLiteral(EntryItem.Notes) + "','" + EntryItem.SalesmanID.ToString() + "','" + EntryItem.CostJobID.ToString() + "','" + EntryItem.ContraAccID.ToString() + "','" + EntryItem.Date.ToString() + "' ,' " + EscapeSqlLiteral(EntryItem.Class) + "','" + EscapeSqlLiteral(EntryItem.Vendor) + "'," + EntryItem.CurrencyVal2.ToString() + "," + EntryItem.ItemType.ToString() + "," + EntryItem.TaxType.ToString() + "," + EntryItem.Tax.ToString() + ",'";

                    // Finishes the VALUES list; the column order in the INSERT header must match
                    // the order values are appended here.
                    strSql += EscapeSqlLiteral(EntryItem.EntityName) + "','" + EscapeSqlLiteral(EntryItem.TaxNum) + "','" + EscapeSqlLiteral(EntryItem.InvoiceNum) + "','" + EntryItem.TaxAccID.ToString() + "')";


                    com.SetSQL(strSql);
                    com.ExecuteNonQuery();
                }
            }

            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraEntryItem " + ex.Message + "where id  " + EntryItem.ID.ToString());
                // Rollback undoes the whole caller transaction, including rows other calls already
                // inserted with it, not just this row.
                transaction.Rollback();
                return false;

            }

            return true;
        }
        #endregion

        #region daldatraPay
        public bool AddPay(DaldatraPay Pay, MSQLTransaction transaction, MSQLConnection conn)
        {
            string strSql = "";
            try
            {
                using (MSQLCommand com = new MSQLCommand(connection, strSql, transaction))
                {

                    // Unlike the entry item insert, every value here is quoted, including Number
                    // and CurrencyVal.
                    strSql = "INSERT INTO  daldatraPay(ID ,Number, Date, Notes ,CurrencyID  ,CurrencyVal ,PayTypeID , AccID ,BranchID , CostJobID ,SalesmanID,UserID,UpdatedAt) VALUES ('" + Pay.ID.ToString() + "','" + Pay.Number.ToString() + "','" + Pay.Date.ToString() + "','" + EscapeSqlLiteral(Pay.Notes) + "','" + Pay.CurrencyID.ToString() + "','" + Pay.CurrencyVal.ToString() + "','" + Pay.PayTypeID.ToString() + "','" + Pay.AccID.ToString() + "','" + Pay.BranchID.ToString() + "','" + Pay.CostJobID.ToString() + "','";

                    strSql += Pay.SalesmanID.ToString() + "','" + Pay.UserID.ToString() + "','" + Pay.UpdatedAt.ToString() + "')";


                    com.SetSQL(strSql);
                    com.ExecuteNonQuery();
                }
            }

            catch (Exception ex)
            {
                // Same failure path as AddEntryItem: log with the record ID, roll back the shared
                // transaction, report false.
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraPay " + ex.Message + "where id  " + Pay.ID.ToString());
                transaction.Rollback();
                return false;

            }

            return true;
        }
        #endregion

        #region daldatraPayTerm
        public bool AddPayTerm(DaldatraPayTerm PayTerm, MSQLTransaction transaction, MSQLConnection conn)
        {
            string strSql = "";
            try
            {
                using (MSQLCommand com = new MSQLCommand(connection, strSql, transaction))
                {

                    // Number, Val and Type are written bare; ID, ParentID and Notes are quoted.
                    strSql = "INSERT INTO  daldatraPayTerm(ID ,ParentID, Number, Notes, Val ,Type,Cnt ,UpdatedAt) VALUES ('" + PayTerm.ID.ToString() + "','" + PayTerm.ParentID.ToString() + "'," + PayTerm.Number.ToString() + ",'" + EscapeSqlLiteral(PayTerm.Notes) + "'," + PayTerm.Val.ToString() + "," + PayTerm.Type.ToString() + ",";

                    // Cnt is bare and UpdatedAt quoted, closing the statement.
                    strSql += PayTerm.Cnt.ToString() + ",'" + PayTerm.UpdatedAt.ToString() + "')";

                    com.SetSQL(strSql);
                    com.ExecuteNonQuery();
                }
            }

            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraPayTerm " + ex.Message + "where id  " + PayTerm.ID.ToString());
                // Rolls back the caller's transaction before reporting failure, so the caller must
                // not commit it afterwards.
                transaction.Rollback();
                return false;

            }

            return true;
        }
        #endregion

        #region daldatraLogFile
        /// <summary>
        /// Inserts the whole LogFileList as one unit: either every record is committed or none is.
        /// </summary>
        public bool AddLogFile(CyvatraToDaldatraViewModel CyvatraToMnrobj)
        {
            bool success = false;
            // Gives the variable an object before the try, so the catch block has something to
            // call Rollback on even if BeginTransaction throws.
            MSQLTransaction transaction = new MSQLTransaction();
            try
            {
                transaction = connection.BeginTransaction();
                // A null list still commits the empty transaction and returns true.
                if (CyvatraToMnrobj.LogFileList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.LogFileList.Count; i++)
                    {
                        // On failure the single-record overload has already rolled back, so this
                        // returns false without Commit. For example, if the third of five records
                        // fails, the first two are undone and the last two are never tried.
                        if (!AddLogFile(CyvatraToMnrobj.LogFileList[i], transaction, connection)) return success;
                    }
                }
                transaction.Commit();
                success = true;
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  LogFile " + ex.Message);
                // Reached only when an exception escapes this method itself, such as from
                // BeginTransaction or Commit.
                transaction.Rollback();
            }
            return success;
        }
        public bool AddLogFile(DaldatraLogFile LogFile, MSQLTransaction transaction, MSQLConnection conn)
        {
            string strSql = "";
            try
            {
                using (MSQLCommand com = new MSQLCommand(connection, strSql, transaction))
                {

                    // DID, Type and SubType are written bare; the other fields are quoted, with
                    // free-text fields escaped.
                    strSql = "INSERT INTO daldatraLogFile(ID,UserID,DID,LogTime,Computer,SysUser ,Type , SubType,RecID,RecNum,RecTypeID,FromDate,ToDate,CustID,AccID,GrpID,MatID,CostID,SellManID, StoreID,Notes ,Guid1,Guid2,Guid3,Guid4,Str1,Str2,Str3,Str4,UpdatedAt )VALUES ('" + LogFile.ID.ToString() + "','" + LogFile.UserID.ToString() + "'," + LogFile.DID.ToString() + ",'" + LogFile.LogTime.ToString() + "','" + EscapeSqlLiteral(LogFile.Computer) + "','" + EscapeSqlLiteral(LogFile.SysUser) + "'," + LogFile.Type.ToString() + "," + LogFile.SubType.ToString() + ",'" + LogFile.RecID.ToString() + "','" + EscapeSqlLiteral(LogFile.RecNum) + "','" + LogFile.RecTypeID.ToString() + "','" + LogFile.FromDate.ToString() + "','" + LogFile.ToDate.ToString() + "','";

                    // The Guid1 to Guid4 and Str1 to Str4 values are escaped like text, and
                    // UpdatedAt closes the VALUES list.
                    strSql += LogFile.CustID.ToString() + "','" + LogFile.AccID.ToString() + "','" + LogFile.GrpID.ToString() + "','" + LogFile.MatID.ToString() + "','" + LogFile.CostID.ToString() + "','" + LogFile.SellManID.ToString() + "','" + LogFile.StoreID.ToString() + "','" + EscapeSqlLiteral(LogFile.Notes) + "','" + EscapeSqlLiteral(LogFile.Guid1) + "','" + EscapeSqlLiteral(LogFile.Guid2) + "','" + EscapeSqlLiteral(LogFile.Guid3) + "','" + EscapeSqlLiteral(LogFile.Guid4) + "','" + EscapeSqlLiteral(LogFile.Str1) + "','" + EscapeSqlLiteral(LogFile.Str2) + "','" + EscapeSqlLiteral(LogFile.Str3) + "','" + EscapeSqlLiteral(LogFile.Str4) + "','" + LogFile.UpdatedAt.ToString() + "')";

                    com.SetSQL(strSql);
                    com.ExecuteNonQuery();
                }


            }

            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : insert into  daldatraLogFile " + ex.Message + "where id  " + LogFile.ID.ToString());
                // The rollback also undoes earlier records in the batch when this is called from
                // the list overload.
                transaction.Rollback();
                return false;

            }

            return true;
        }
        #endregion
    }
}
