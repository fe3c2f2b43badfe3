/*
 * Reads rows changed since the last successful export from quiz, account, rack-portion,
 * file-option, file-info and currency-history tables, and turns each row into a model object.
 * Every method builds a SELECT whose cutoff comes from the shared SuccessExportLastRunTime field.
 * It runs that query with an MSQLCommand on the shared connection field and copies named columns
 * out of the MSQLRecSet one row at a time. Header tables filter on their own UpdatedAt. The item
 * tables are joined to their parent and filtered on the parent's UpdatedAt instead. Every method
 * returns null when the command does not execute, an empty list when nothing matched, and
 * otherwise the filled list.
 */
using ClassLibrary.GlobalModels;
using CommonDll;
using CYVATRAIntegration.Models;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        /// <summary>
        /// Loads daldatraDistQuiz rows whose UpdatedAt is after the last successful export, ordered
        /// by Number. It returns null in two cases: when the command fails to execute, and when an
        /// exception is thrown, which is logged first. It returns an empty list when no row
        /// matches. A caller can therefore tell a failure apart from a run with no changes.
        /// </summary>
        public List<DaldatraDistQuiz> GetDistQuiz()
        {
            List<DaldatraDistQuiz> _DataToImport = new List<DaldatraDistQuiz>();
            try
            {
                // The cutoff is formatted to whole minutes, so seconds are dropped. A last run at
                // 10:15:40 becomes a cutoff of 10:15, and because the comparison is strict, a row
                // updated at 10:15:20 is selected again on the next run.
                var query = @"SELECT * FROM daldatraDistQuiz  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY Number";
                // The command uses the shared connection field, and the using block disposes it on
                // every exit, including the early returns below.
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // A false result ends the method with null before any record set is opened.
                    if (!command.Execute())
                        return null;




                    // The record set is disposed by the using block even when the empty-result
                    // return below leaves early.
                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No matching rows gives back the still-empty list rather than null.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        // Each Read moves to the next row, and each row becomes a new model.
                        // Columns are fetched by name, so these strings must match the table's
                        // column names.
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistQuiz();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.Code = resultReader.FldAsStr("Code");
                            t.Name = resultReader.FldAsStr("Name");
                            t.LatinName = resultReader.FldAsStr("LatinName");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            // Rows are appended in the order the reader returns them, so the list
                            // follows ORDER BY Number.
                            _DataToImport.Add(t);
                        }
                        // Close runs only on the path that read rows; on the empty-result return
                        // above, only the using disposal applies.
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the table name and ex.Message are written; the stack trace is not included.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistQuiz " + ex.Message);
                return null;
            }
            // Reached only after a full read, because the catch above returns null instead of
            // falling through here.
            return _DataToImport;


        }


        /// <summary>
        /// Loads the question rows of every quiz whose header changed since the last export. The
        /// join filters on the parent's UpdatedAt, so all items of a changed quiz are returned,
        /// including unchanged ones. An item whose quiz header was not touched is not selected.
        /// Failure handling matches GetDistQuiz: a failed execute or an exception gives null.
        /// </summary>
        public List<DaldatraDistQuizItem> GetDistQuizItem()
        {
            List<DaldatraDistQuizItem> _DataToImport = new List<DaldatraDistQuizItem>();
            try
            {
                // Only qi.* is selected, so the column names read below belong to the item table.
                // Ordering is by item Number across all quizzes, not grouped per quiz. For
                // example, quiz A with items 1 and 2 and quiz B with item 1 come out as A1 and B1,
                // in either order, followed by A2.
                var query = @"SELECT  qi.*   FROM  daldatraDistQuiz  AS q   INNER JOIN  daldatraDistQuizItem qi ON q.id =qi.ParentID  WHERE q.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY qi.Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // As in GetDistQuiz, a false result returns null and no rows are read.
                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // A quiz set with no items, or no changed quiz at all, both end here with
                        // an empty list.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistQuizItem();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            // ParentID is the column the join matches to the quiz ID, so each item
                            // can be paired with a header from GetDistQuiz.
                            t.ParentID = resultReader.FldAsGUID("ParentID");
                            t.Question = resultReader.FldAsStr("Question");
                            t.QuestionType = resultReader.FldAsInt("QuestionType");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The log text names the item table even though the failed query also reads
                // daldatraDistQuiz.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistQuizItem " + ex.Message);
                return null;
            }
            return _DataToImport;


        }

        /// <summary>
        /// Loads answer-choice rows changed since the last export, filtered on their own UpdatedAt
        /// and ordered by Number. Here an exception is logged and the method falls through to the
        /// final return, so the caller gets whatever rows were read before the failure. Only a
        /// failed execute yields null.
        /// </summary>
        public List<DaldatraDistMultiAnswer> GetDistMultiAnswer()
        {
            List<DaldatraDistMultiAnswer> _DataToImport = new List<DaldatraDistMultiAnswer>();
            try
            {
                var query = @"SELECT * FROM daldatraDistMultiAnswer  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // A false result is the only path in this method that returns null.
                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistMultiAnswer();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.ParentID = resultReader.FldAsGUID("ParentID");
                            // Each answer row holds two separate GUID references, ParentID and
                            // ParentItemID, and both are copied as they are.
                            t.ParentItemID = resultReader.FldAsGUID("ParentItemID");
                            t.Answer = resultReader.FldAsStr("Answer");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);
                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // There is no return in this catch, so control reaches the final return with a
                // possibly partial list.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistMultiAnswer " + ex.Message);

            }
            return _DataToImport;


        }


        /// <summary>
        /// Loads changed account rows ordered by Number, copying thirty columns per row. These
        /// include texts, GUID references, integers, doubles, two bigint masks and three boolean
        /// flags. A failed execute returns null, while an exception is logged and the rows read so
        /// far are returned.
        /// </summary>
        public List<DaldatraAcc> GetAcc()
        {
            List<DaldatraAcc> _DataToImport = new List<DaldatraAcc>();
            try
            {
                // The same minute-precision cutoff as the other methods applies to the account's
                // own UpdatedAt.
                var query = @"SELECT * FROM daldatraAcc  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    // With thirty fields per row, one column name that does not match the table
                    // affects every row of the result.
                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraAcc();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.Name = resultReader.FldAsStr("Name");
                            t.LatinName = resultReader.FldAsStr("LatinName");
                            t.Code = resultReader.FldAsStr("Code");
                            t.Notes = resultReader.FldAsStr("Notes");
                            t.ParentID = resultReader.FldAsGUID("ParentID");
                            t.FinalAccID = resultReader.FldAsGUID("FinalAccID");
                            t.Type = resultReader.FldAsInt("Type");
                            t.BudgetType = resultReader.FldAsInt("BudgetType");
                            // Budget, Debit, Credit, CurrencyVal and TaxValue are all read through
                            // FldAsDouble.
                            t.Budget = resultReader.FldAsDouble("Budget");
                            t.MatchDate = resultReader.FldAsDate("MatchDate");
                            t.DeBIT = resultReader.FldAsDouble("Debit");
                            t.Credit = resultReader.FldAsDouble("Credit");
                            t.CurrencyID = resultReader.FldAsGUID("CurrencyID");
                            t.CurrencyVal = resultReader.FldAsDouble("CurrencyVal");
                            t.CustID = resultReader.FldAsGUID("CustID");
                            t.ActivityID = resultReader.FldAsGUID("ActivityID");
                            t.NSons = resultReader.FldAsInt("NSons");
                            t.UseFlage = resultReader.FldAsInt("UseFlage");
                            t.Balanced = resultReader.FldAsInt("Balanced");
                            t.DirType = resultReader.FldAsInt("DirType");
                            // The two mask columns go through FldAsBigint rather than FldAsInt.
                            t.ExSMask1 = resultReader.FldAsBigint("ExSMask1");
                            t.ExSMask2 = resultReader.FldAsBigint("ExSMask2");
                            t.bEnterCostJob = resultReader.FldAsBool("bEnterCostJob");
                            t.TaxAccID = resultReader.FldAsGUID("TaxAccID");
                            t.bUseTax = resultReader.FldAsBool("bUseTax");
                            t.bTaxFixed = resultReader.FldAsBool("bTaxFixed");
                            t.TaxValue = resultReader.FldAsDouble("TaxValue");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);
                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the method continues to the final return instead of returning
                // null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraAcc " + ex.Message);
            }
            return _DataToImport;


        }

        /// <summary>
        /// Loads the item rows of every account whose header changed since the last export. The
        /// join filters on the parent account's UpdatedAt, so all items of a changed account are
        /// returned and no item-level timestamp is checked. Results are ordered by item Number
        /// across all accounts. A failed execute returns null, and an exception returns the rows
        /// read so far.
        /// </summary>
        public List<DaldatraAccItem> GetAccItem()
        {
            List<DaldatraAccItem> _DataToImport = new List<DaldatraAccItem>();
            try
            {
                // Only acci.* is selected, so the fields read below come from the item table, not
                // the account table.
                var query = @"SELECT  acci.*   FROM  daldatraAcc  acc   INNER JOIN  daldatraAccItem acci ON acc.ID =acci.ParentID  WHERE acc.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY acci.Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // A false result skips reading and returns null.
                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraAccItem();
                            t.ID = resultReader.FldAsGUID("ID");
                            // ParentID matches the account ID in the join, while AccID is a second
                            // account reference copied as it is.
                            t.ParentID = resultReader.FldAsGUID("ParentID");
                            t.AccID = resultReader.FldAsGUID("AccID");
                            // Number is read with FldAsDouble here, while the other tables in this
                            // file read Number with FldAsInt.
                            t.Number = resultReader.FldAsDouble("Number");
                            t.Value = resultReader.FldAsDouble("Value");
                            t.Type = resultReader.FldAsInt("Type");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the method logs and then returns the list gathered up to that
                // point.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraAccItem " + ex.Message);
            }
            return _DataToImport;


        }
        /// <summary>
        /// Loads quiz answers recorded during visits and changed since the last export. The query
        /// has no ORDER BY, so rows arrive in whatever order the server returns them. Each row
        /// refers to a visit, a quiz, a question and a user, and holds both a text Answer and an
        /// AnswerID. A failed execute returns null, and an exception returns the rows read so far.
        /// </summary>
        public List<DaldatraQuizVisitAnswer> GetQuizVisitAnswer()
        {
            List<DaldatraQuizVisitAnswer> _DataToImport = new List<DaldatraQuizVisitAnswer>();
            try
            {
                // Without ORDER BY, two runs over the same data may produce the list in different
                // orders.
                var query = @"SELECT * FROM daldatraQuizVisitAnswer  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed answers gives an empty list rather than null.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraQuizVisitAnswer();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.VisitID = resultReader.FldAsGUID("VisitID");
                            t.QuizID = resultReader.FldAsGUID("QuizID");
                            t.QuesID = resultReader.FldAsGUID("QuesID");
                            t.QuestionType = resultReader.FldAsInt("QuestionType");
                            t.Answer = resultReader.FldAsStr("Answer");
                            t.AnswerID = resultReader.FldAsGUID("AnswerID");
                            t.UserID = resultReader.FldAsGUID("UserID");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);
                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Execution falls through to the final return after this log line.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraQuizVisitAnswer " + ex.Message);
            }
            return _DataToImport;
        }


        /// <summary>
        /// Loads the links between a DistUnitID and a QuizID changed since the last export, ordered
        /// by Number. Each row pairs one unit with one quiz, so a quiz assigned to three units
        /// appears as three rows. A failed execute returns null, and an exception returns the rows
        /// read so far.
        /// </summary>
        public List<DaldatraDistUnitQuiz> GetDistUnitQuiz()
        {
            List<DaldatraDistUnitQuiz> _DataToImport = new List<DaldatraDistUnitQuiz>();
            try
            {
                var query = @"SELECT * FROM daldatraDistUnitQuiz  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'  ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // A false result returns null and the table is not read.
                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistUnitQuiz();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.DistUnitID = resultReader.FldAsGUID("DistUnitID");
                            t.QuizID = resultReader.FldAsGUID("QuizID");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);
                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The partially filled list is returned after this log line.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistUnitQuiz " + ex.Message);
            }
            return _DataToImport;
        }
        /// <summary>
        /// Loads rack-portion headers changed since the last export, each referring to an account,
        /// a user and a visit. The query has no ORDER BY. A failed execute returns null, and an
        /// exception returns the rows read so far.
        /// </summary>
        public List<DaldatraRackPortion> GetRackPortion()
        {
            List<DaldatraRackPortion> _DataToImport = new List<DaldatraRackPortion>();
            try
            {
                var query = @"SELECT * FROM daldatraRackPortion  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed headers means an empty list; the item query in
                        // GetRackPortionItem uses the same cutoff against this table.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraRackPortion();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.AccID = resultReader.FldAsGUID("AccID");
                            t.UserID = resultReader.FldAsGUID("UserID");
                            t.VisitID = resultReader.FldAsGUID("VisitID");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);
                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraRackPortion " + ex.Message);
            }
            return _DataToImport;
        }

        /// <summary>
        /// Loads the items of every rack portion whose header changed since the last export. Like
        /// the other item methods, it filters through the parent's UpdatedAt and returns all items
        /// of each changed header. The SQL text is concatenated from several pieces and has no
        /// ORDER BY. A failed execute returns null, and an exception returns the rows read so far.
        /// </summary>
        public List<DaldatraRackPortionItem> GetRackPortionItem()
        {
            List<DaldatraRackPortionItem> _DataToImport = new List<DaldatraRackPortionItem>();
            try
            {
                var query = "SELECT\u00A0" +
                        " rpi.*\u00A0\u00A0"+
                     " FROM\u00A0" +
                        " daldatraRackPortion\u00A0" +
                        " rp\u00A0" +
                        " INNER JOIN\u00A0" +
                        " daldatraRackPortionItem rpi ON rp.ID =rpi.ParentID\u00A0" +
                     @" WHERE rp.UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    // A false result returns null before any row is read.
                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraRackPortionItem();
                            t.ID = resultReader.FldAsGUID("ID");
                            // ParentID is the column the join matches to the rack-portion ID.
                            t.ParentID = resultReader.FldAsGUID("ParentID");
                            t.CompanyID = resultReader.FldAsGUID("CompanyID");
                            t.ContGrpID = resultReader.FldAsGUID("ContGrpID");
                            // Percent is copied as a double through FldAsDouble.
                            t.Percent = resultReader.FldAsDouble("Percent");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The method continues to the final return with the rows gathered so far.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraRackPortionItem " + ex.Message);
            }
            return _DataToImport;


        }

        /// <summary>
        /// Loads changed daldatraDistContGrp rows ordered by Number, with the same ID, Number,
        /// Code, Name and LatinName shape as GetDistQuiz. Unlike GetDistQuiz, an exception here is
        /// logged and the rows read so far are returned, while a failed execute still returns null.
        /// </summary>
        public List<DaldatraDistContGrp> GetDistContGrp()
        {
            List<DaldatraDistContGrp> _DataToImport = new List<DaldatraDistContGrp>();
            try
            {
                var query = @"SELECT * FROM daldatraDistContGrp  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"' ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed groups gives an empty list.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistContGrp();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.Code = resultReader.FldAsStr("Code");
                            t.Name = resultReader.FldAsStr("Name");
                            t.LatinName = resultReader.FldAsStr("LatinName");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // No return in this catch, so the list built before the exception is returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistContGrp " + ex.Message);
            }
            return _DataToImport;


        }

        /// <summary>
        /// Loads changed term rows ordered by Number, each pairing an OldName with a NewName. A
        /// failed execute returns null, and an exception returns the rows read so far.
        /// </summary>
        public List<DaldatraDistTerms> GetDistTerms()
        {
            List<DaldatraDistTerms> _DataToImport = new List<DaldatraDistTerms>();
            try
            {
                var query = @"SELECT * FROM daldatraDistTerms  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"' ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed terms gives an empty list rather than null.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraDistTerms();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.OldName = resultReader.FldAsStr("OldName");
                            t.NewName = resultReader.FldAsStr("NewName");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, control reaches the final return.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistTerms " + ex.Message);
            }
            return _DataToImport;


        }


        /// <summary>
        /// Loads changed file-info rows with no ORDER BY. Type is read as a string, while SysType
        /// is read as an integer. A failed execute returns null, and an exception returns the rows
        /// read so far.
        /// </summary>
        public List<DaldatraFileInfo> GetFileInfo()
        {
            List<DaldatraFileInfo> _DataToImport = new List<DaldatraFileInfo>();
            try
            {
                var query = @"SELECT * FROM daldatraFileInfo  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed rows gives an empty list.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraFileInfo();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Value = resultReader.FldAsStr("Value");
                            t.Type = resultReader.FldAsStr("Type");
                            t.SysType = resultReader.FldAsInt("SysType");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The partially filled list is returned after this log line.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraFileInfo " + ex.Message);
            }
            return _DataToImport;

        }
        /// <summary>
        /// Loads currency-history rows changed since the last export, without ordering. Date and
        /// UpdatedAt are separate columns, and only UpdatedAt is filtered. A recently edited rate
        /// for an old Date is therefore included, while a rate whose row was not updated after the
        /// cutoff is left out whatever its Date. A failed execute returns null, and an exception
        /// returns the rows read so far.
        /// </summary>
        public List<DaldatraCurHistory> GetCurHistory()
        {
            List<DaldatraCurHistory> _DataToImport = new List<DaldatraCurHistory>();
            try
            {
                var query = @"SELECT * FROM daldatraCurHistory  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"'";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed rates gives an empty list.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraCurHistory();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.CurrencyID = resultReader.FldAsGUID("CurrencyID");
                            t.CurrencyVal = resultReader.FldAsDouble("CurrencyVal");
                            // Date is copied as it is, and the filter never looks at it.
                            t.Date = resultReader.FldAsDate("Date");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Control continues to the final return with the rows read before the exception.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCurHistory " + ex.Message);
            }
            return _DataToImport;
        }
        /// <summary>
        /// Loads changed option rows ordered by Number, copying seventeen columns per row. These
        /// are an integer Value, six StrValue strings, three iValue integers, three GUID columns
        /// read with FldAsGUID, a UserID, and ID, Number and UpdatedAt. A failed execute returns
        /// null, and an exception returns the rows read so far.
        /// </summary>
        public List<DaldatraFileOption> GetFileOption()
        {
            List<DaldatraFileOption> _DataToImport = new List<DaldatraFileOption>();
            try
            {
                var query = @"SELECT * FROM daldatraFileOption  WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + @"' ORDER BY Number";
                using (MSQLCommand command = new MSQLCommand(connection, query))
                {


                    if (!command.Execute())
                        return null;




                    using (MSQLRecSet resultReader = command.GetResult())
                    {
                        // No changed options gives an empty list.
                        if (!resultReader.HasRows())
                            return _DataToImport;
                        while (resultReader.Read())
                        {
                            var t = new DaldatraFileOption();
                            t.ID = resultReader.FldAsGUID("ID");
                            t.Number = resultReader.FldAsInt("Number");
                            t.Value = resultReader.FldAsInt("Value");
                            t.StrValue1 = resultReader.FldAsStr("StrValue1");
                            t.StrValue2 = resultReader.FldAsStr("StrValue2");
                            t.StrValue3 = resultReader.FldAsStr("StrValue3");
                            t.G1 = resultReader.FldAsGUID("G1");
                            t.G2 = resultReader.FldAsGUID("G2");
                            t.G3 = resultReader.FldAsGUID("G3");
                            t.UserID = resultReader.FldAsGUID("UserID");
                            t.StrValue4 = resultReader.FldAsStr("StrValue4");
                            t.StrValue5 = resultReader.FldAsStr("StrValue5");
                            t.StrValue6 = resultReader.FldAsStr("StrValue6");
                            t.iValue1 = resultReader.FldAsInt("iValue1");
                            t.iValue2 = resultReader.FldAsInt("iValue2");
                            t.iValue3 = resultReader.FldAsInt("iValue3");
                            t.UpdatedAt = resultReader.FldAsDate("UpdatedAt");
                            _DataToImport.Add(t);

                        }
                        resultReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns whatever was read before the exception.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraFileOption " + ex.Message);
            }
            return _DataToImport;

        }

    }
}
