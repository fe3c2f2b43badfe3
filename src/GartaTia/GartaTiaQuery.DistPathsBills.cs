/*
 * Reads incremental change sets from eleven daldatra tables, one public method per table, for the
 * export region. Each method runs one SELECT on the class's shared connection, filtered by
 * UpdatedAt against SuccessExportLastRunTime, and maps every returned row into a model object
 * whose property names double as column names. Whatever cut-off value that member holds when a
 * method runs decides which rows count as changed. Every method returns the same way: an empty
 * list when no rows match, null when the command reports failure or anything throws, and the
 * filled list otherwise. No method calls another, so callers may invoke them in any order.
 */
using ClassLibrary.GlobalModels;
using CommonDll;
using CYVATRAIntegration.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        #region Export To Ralvarex

        /// <summary>
        /// Returns daldatraMatStore rows changed since the export cut-off, each with its GUID keys,
        /// five quantities, AvgCostPrice and UpdatedAt. Callers must tell null (the read failed)
        /// apart from an empty list (nothing changed), because only the first one means the data is
        /// unknown.
        /// </summary>
        public List<DaldatraMatStore> GetMatStore()
        {
            // Created before the try so that the no-rows branch and the normal end both hand back
            // this instance. Only the two failure paths return null instead.
            List<DaldatraMatStore> lstmnrMatStore = new List<DaldatraMatStore>();
            try
            {
                // The cut-off is written with minute precision, so its seconds are dropped. A
                // cut-off of 14:37:45 becomes 14:37, the comparison runs against 14:37:00, and a
                // row updated at 14:37:20 is returned again. The comparison is strictly
                // greater-than, so a row stamped exactly on the minute is left out. This query has
                // no ORDER BY, so rows arrive in whatever order the database returns them.
                string selctQuery = "SELECT * FROM daldatraMatStore WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ";
                // Bound to the class's shared connection field. The using block disposes the
                // command on every exit, including the early returns nested inside it.
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    // Execute signals failure through its return value rather than by throwing.
                    // That case falls to the else branch and ends in null.
                    if (SQLCommand.Execute())
                    {
                        // GetResult is called only after a successful Execute. The using block
                        // disposes the record set even when the no-rows return below leaves before
                        // Close is reached.
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            // An empty result is a normal outcome here. The caller gets the empty
                            // list, never null, for a table with no changes since the cut-off.
                            if (!rcSet.HasRows())
                            {
                                return lstmnrMatStore;
                            }
                            // Each Read advances one row, and the loop ends when Read reports no
                            // more rows. Every field is looked up by the nameof of the matching
                            // model property. The database columns must therefore carry the same
                            // names as the properties, and renaming a property silently changes
                            // which column is read.
                            while (rcSet.Read())
                            {
                                DaldatraMatStore daldatraMatStore = new DaldatraMatStore();
                                daldatraMatStore.ID = rcSet.FldAsGUID(nameof(DaldatraMatStore.ID));
                                daldatraMatStore.MatID = rcSet.FldAsGUID(nameof(DaldatraMatStore.MatID));
                                daldatraMatStore.StoreID = rcSet.FldAsGUID(nameof(DaldatraMatStore.StoreID));
                                daldatraMatStore.Qty1 = rcSet.FldAsDouble(nameof(DaldatraMatStore.Qty1));
                                daldatraMatStore.Qty2 = rcSet.FldAsDouble(nameof(DaldatraMatStore.Qty2));
                                daldatraMatStore.Qty3 = rcSet.FldAsDouble(nameof(DaldatraMatStore.Qty3));
                                daldatraMatStore.Qty4 = rcSet.FldAsDouble(nameof(DaldatraMatStore.Qty4));
                                daldatraMatStore.Qty5 = rcSet.FldAsDouble(nameof(DaldatraMatStore.Qty5));
                                daldatraMatStore.AvgCostPrice = rcSet.FldAsDouble(nameof(DaldatraMatStore.AvgCostPrice));
                                daldatraMatStore.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraMatStore.UpdatedAt));
                                lstmnrMatStore.Add(daldatraMatStore);
                            }
                            // Closed explicitly once the loop finishes. The using block still
                            // disposes the record set afterwards.
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Null here, unlike the empty list above, tells the caller that the query
                        // did not execute at all.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a fixed prefix, the table name and ex.Message are logged. The stack trace
                // and query text are not. The exception is swallowed, so the caller sees only the
                // null return.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraMatStore " + ex.Message);
                return null;
            }
            // Reached only after at least one row was read. The list holds one object per row, in
            // read order.
            return lstmnrMatStore;
        }

        /// <summary>
        /// Returns daldatraCurrency rows changed since the cut-off, with names, codes, part name
        /// and rate, and CurrencyVal. It follows the same null-versus-empty convention as
        /// GetMatStore.
        /// </summary>
        public List<DaldatraCurrency> GetCurrency()
        {
            List<DaldatraCurrency> lstmnrCurrency = new List<DaldatraCurrency>();
            try
            {
                // ORDER BY Number makes the list ascending by Number. The cut-off string is built
                // as in GetMatStore: minute precision with a strict greater-than, so rows updated
                // within the cut-off's minute can be returned again.
                string selctQuery = "SELECT * FROM daldatraCurrency WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number ";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            // No matching rows gives back the empty list created above.
                            if (!rcSet.HasRows())
                            {
                                return lstmnrCurrency;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraCurrency daldatraCurrency = new DaldatraCurrency();
                                daldatraCurrency.ID = rcSet.FldAsGUID(nameof(DaldatraCurrency.ID));
                                // Number is read as an int for currencies. The path-customer,
                                // path-unit and both bill queries read their Number through
                                // FldAsDouble instead, so each property type must match the helper
                                // used for it.
                                daldatraCurrency.Number = rcSet.FldAsInt(nameof(DaldatraCurrency.Number));
                                daldatraCurrency.Name = rcSet.FldAsStr(nameof(DaldatraCurrency.Name));
                                daldatraCurrency.LatinName = rcSet.FldAsStr(nameof(DaldatraCurrency.LatinName));
                                daldatraCurrency.Code = rcSet.FldAsStr(nameof(DaldatraCurrency.Code));
                                daldatraCurrency.PartName = rcSet.FldAsStr(nameof(DaldatraCurrency.PartName));
                                daldatraCurrency.PartLatinName = rcSet.FldAsStr(nameof(DaldatraCurrency.PartLatinName));
                                // PartRate and CurrencyVal both go through FldAsDouble, so they
                                // carry floating-point values, not exact decimals.
                                daldatraCurrency.PartRate = rcSet.FldAsDouble(nameof(DaldatraCurrency.PartRate));
                                daldatraCurrency.CurrencyVal = rcSet.FldAsDouble(nameof(DaldatraCurrency.CurrencyVal));
                                daldatraCurrency.ISOCode = rcSet.FldAsStr(nameof(DaldatraCurrency.ISOCode));
                                daldatraCurrency.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraCurrency.UpdatedAt));
                                lstmnrCurrency.Add(daldatraCurrency);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute returned false, so the method returns null instead of a list.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The logged text names daldatraCurrency, so the log line shows which of the
                // eleven reads failed.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCurrency " + ex.Message);
                return null;
            }
            return lstmnrCurrency;
        }

        /// <summary>
        /// Returns daldatraDISTPathCust rows changed since the cut-off. Each row pairs a PathID
        /// with a CustID and an AccID under its own ID and Number.
        /// </summary>
        public List<DaldatraDISTPathCust> GetDISTPathCustomer()
        {
            List<DaldatraDISTPathCust> lstmnrDISTPathCust = new List<DaldatraDISTPathCust>();
            try
            {
                // The query is built from three concatenated pieces. The leading spaces in the
                // second and third pieces keep WHERE and ORDER BY apart from the preceding text,
                // and removing them would run the words together.
                string selctQuery = "SELECT * FROM daldatraDISTPathCust " +
                                     " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' " +
                                     " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned, and Close is never
                                // reached. Disposal by the using block still releases the record
                                // set.
                                return lstmnrDISTPathCust;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDISTPathCust daldatraDISTPathCust = new DaldatraDISTPathCust();
                                daldatraDISTPathCust.ID = rcSet.FldAsGUID(nameof(DaldatraDISTPathCust.ID));
                                // Number is read with FldAsDouble here, although the rows are
                                // ordered by it as in the int-keyed tables.
                                daldatraDISTPathCust.Number = rcSet.FldAsDouble(nameof(DaldatraDISTPathCust.Number));
                                daldatraDISTPathCust.PathID = rcSet.FldAsGUID(nameof(DaldatraDISTPathCust.PathID));
                                daldatraDISTPathCust.CustID = rcSet.FldAsGUID(nameof(DaldatraDISTPathCust.CustID));
                                daldatraDISTPathCust.AccID = rcSet.FldAsGUID(nameof(DaldatraDISTPathCust.AccID));
                                daldatraDISTPathCust.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDISTPathCust.UpdatedAt));
                                lstmnrDISTPathCust.Add(daldatraDISTPathCust);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Null marks an Execute failure, as in the other readers.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and null is returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDISTPathCust " + ex.Message);
                return null;
            }
            return lstmnrDISTPathCust;
        }

        /// <summary>
        /// Returns daldatraDISTPathUnit rows changed since the cut-off, each linking DistUnitID,
        /// DistPathID and DistClassID with a BeginDate.
        /// </summary>
        public List<DaldatraDISTPathUnit> GetDISTPathUnit()
        {
            List<DaldatraDISTPathUnit> lstmnrDISTPathUnit = new List<DaldatraDISTPathUnit>();
            try
            {
                // The closing quote of the date literal is followed directly by " ORDER BY", so
                // that piece's leading space keeps the SQL valid.
                string selctQuery = "SELECT * FROM daldatraDISTPathUnit " +
                                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                    " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                return lstmnrDISTPathUnit;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDISTPathUnit daldatraDISTPathUnit = new DaldatraDISTPathUnit();
                                daldatraDISTPathUnit.ID = rcSet.FldAsGUID(nameof(DaldatraDISTPathUnit.ID));
                                // Number is read as a double, matching the path-customer reader
                                // rather than the activity and class readers.
                                daldatraDISTPathUnit.Number = rcSet.FldAsDouble(nameof(DaldatraDISTPathUnit.Number));
                                daldatraDISTPathUnit.DistUnitID = rcSet.FldAsGUID(nameof(DaldatraDISTPathUnit.DistUnitID));
                                daldatraDISTPathUnit.DistPathID = rcSet.FldAsGUID(nameof(DaldatraDISTPathUnit.DistPathID));
                                daldatraDISTPathUnit.DistClassID = rcSet.FldAsGUID(nameof(DaldatraDISTPathUnit.DistClassID));
                                // BeginDate uses the same FldAsDate helper as UpdatedAt, but it
                                // plays no part in the filter. Only UpdatedAt decides whether a
                                // row is returned.
                                daldatraDISTPathUnit.BeginDate = rcSet.FldAsDate(nameof(DaldatraDISTPathUnit.BeginDate));
                                daldatraDISTPathUnit.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDISTPathUnit.UpdatedAt));
                                lstmnrDISTPathUnit.Add(daldatraDISTPathUnit);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Returns null when Execute reports failure.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception while querying or mapping, the rows collected so far are
                // discarded and null is returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDISTPathUnit " + ex.Message);
                return null;
            }
            return lstmnrDISTPathUnit;
        }

        /// <summary>
        /// Returns daldatraDistActivity rows changed since the cut-off, each with Number, Code,
        /// Name, LatinName and UpdatedAt.
        /// </summary>
        public List<DaldatraDistActivity> GetDistActivity()
        {
            List<DaldatraDistActivity> lstmnrDistActivity = new List<DaldatraDistActivity>();
            try
            {
                // Ordered by Number, with the same minute-precision, strictly-later UpdatedAt
                // cut-off as the other queries.
                string selctQuery = "SELECT * FROM daldatraDistActivity " +
                                     " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                     " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list comes back, not null.
                                return lstmnrDistActivity;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDistActivity daldatraDistActivity = new DaldatraDistActivity();
                                daldatraDistActivity.ID = rcSet.FldAsGUID(nameof(DaldatraDistActivity.ID));
                                // Number is read as an int for this table.
                                daldatraDistActivity.Number = rcSet.FldAsInt(nameof(DaldatraDistActivity.Number));
                                daldatraDistActivity.Code = rcSet.FldAsStr(nameof(DaldatraDistActivity.Code));
                                daldatraDistActivity.Name = rcSet.FldAsStr(nameof(DaldatraDistActivity.Name));
                                daldatraDistActivity.LatinName = rcSet.FldAsStr(nameof(DaldatraDistActivity.LatinName));
                                daldatraDistActivity.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDistActivity.UpdatedAt));
                                lstmnrDistActivity.Add(daldatraDistActivity);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistActivity " + ex.Message);
                return null;
            }
            return lstmnrDistActivity;
        }

        /// <summary>
        /// Returns daldatraDistVisitActivity rows changed since the cut-off. Each row holds only
        /// its ID, a VisitID, a DistActivityID and UpdatedAt.
        /// </summary>
        public List<DaldatraDistVisitActivity> GetDistVisitActivity()
        {
            List<DaldatraDistVisitActivity> lstmnrDistVisitActivity = new List<DaldatraDistVisitActivity>();
            try
            {
                // This query has no ORDER BY, unlike most of the others, so callers cannot rely on
                // the list order.
                string selctQuery = "SELECT * FROM daldatraDistVisitActivity " +
                                     " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned.
                                return lstmnrDistVisitActivity;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDistVisitActivity daldatraDistVisitActivity = new DaldatraDistVisitActivity();
                                daldatraDistVisitActivity.ID = rcSet.FldAsGUID(nameof(DaldatraDistVisitActivity.ID));
                                // Both reference columns are read as GUIDs through FldAsGUID, like
                                // the row's own ID.
                                daldatraDistVisitActivity.VisitID = rcSet.FldAsGUID(nameof(DaldatraDistVisitActivity.VisitID));
                                daldatraDistVisitActivity.DistActivityID = rcSet.FldAsGUID(nameof(DaldatraDistVisitActivity.DistActivityID));
                                daldatraDistVisitActivity.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDistVisitActivity.UpdatedAt));
                                lstmnrDistVisitActivity.Add(daldatraDistVisitActivity);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with this table's name, and null is returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistVisitActivity " + ex.Message);
                return null;
            }
            return lstmnrDistVisitActivity;
        }

        /// <summary>
        /// Returns daldatraDISTDClass rows changed since the cut-off, including the free-text Notes
        /// column.
        /// </summary>
        public List<DaldatraDISTDClass> GetDistClass()
        {
            List<DaldatraDISTDClass> lstmnrDISTDClass = new List<DaldatraDISTDClass>();
            try
            {
                // Sorted by Number, which this reader takes as an int.
                string selctQuery = "SELECT * FROM daldatraDISTDClass " +
                                     " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                     " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // The empty list here means no class row changed since the
                                // cut-off.
                                return lstmnrDISTDClass;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDISTDClass daldatraDISTDClass = new DaldatraDISTDClass();
                                daldatraDISTDClass.ID = rcSet.FldAsGUID(nameof(DaldatraDISTDClass.ID));
                                daldatraDISTDClass.Number = rcSet.FldAsInt(nameof(DaldatraDISTDClass.Number));
                                daldatraDISTDClass.Code = rcSet.FldAsStr(nameof(DaldatraDISTDClass.Code));
                                daldatraDISTDClass.Name = rcSet.FldAsStr(nameof(DaldatraDISTDClass.Name));
                                daldatraDISTDClass.LatinName = rcSet.FldAsStr(nameof(DaldatraDISTDClass.LatinName));
                                // Notes is read as a string like the other text columns. Its
                                // length and content are passed through unchanged.
                                daldatraDISTDClass.Notes = rcSet.FldAsStr(nameof(DaldatraDISTDClass.Notes));
                                daldatraDISTDClass.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDISTDClass.UpdatedAt));
                                lstmnrDISTDClass.Add(daldatraDISTDClass);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDISTDClass " + ex.Message);
                return null;
            }
            return lstmnrDISTDClass;
        }

        /// <summary>
        /// Returns daldatraDistSrc rows changed since the cut-off. Each row carries a Number, a
        /// ParentID and a TypeID besides its own ID.
        /// </summary>
        public List<DaldatraDistSrc> GetDistSrc()
        {
            List<DaldatraDistSrc> lstmnrDistSrc = new List<DaldatraDistSrc>();
            try
            {
                // Ordered by Number, with the same minute-precision, strictly-later UpdatedAt
                // filter.
                string selctQuery = "SELECT * FROM daldatraDistSrc " +
                                     " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                     " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned, not null.
                                return lstmnrDistSrc;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraDistSrc daldatraDistSrc = new DaldatraDistSrc();
                                daldatraDistSrc.ID = rcSet.FldAsGUID(nameof(DaldatraDistSrc.ID));
                                daldatraDistSrc.Number = rcSet.FldAsInt(nameof(DaldatraDistSrc.Number));
                                // ParentID and TypeID are read as GUIDs. The mapper does not check
                                // whether the referenced rows exist.
                                daldatraDistSrc.ParentID = rcSet.FldAsGUID(nameof(DaldatraDistSrc.ParentID));
                                daldatraDistSrc.TypeID = rcSet.FldAsGUID(nameof(DaldatraDistSrc.TypeID));
                                daldatraDistSrc.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraDistSrc.UpdatedAt));
                                lstmnrDistSrc.Add(daldatraDistSrc);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistSrc " + ex.Message);
                return null;
            }
            return lstmnrDistSrc;
        }

        /// <summary>
        /// Returns daldatraAndBill rows changed since the cut-off. Each holds account, currency,
        /// store, branch, salesman and user references, the totals, posting and term fields, Debit
        /// and Credit, and five free string fields.
        /// </summary>
        public List<DaldatraAndBill> GetAndBill()
        {
            List<DaldatraAndBill> lstmnrAdnBill = new List<DaldatraAndBill>();
            try
            {
                // Sorted by Number and filtered on this header table's own UpdatedAt.
                string selctQuery = "SELECT * FROM daldatraAndBill " +
                                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                    " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned.
                                return lstmnrAdnBill;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraAndBill daldatraAndBill = new DaldatraAndBill();
                                daldatraAndBill.ID = rcSet.FldAsGUID(nameof(DaldatraAndBill.ID));
                                // Number is read as a double here, as in GetBill.
                                daldatraAndBill.Number = rcSet.FldAsDouble(nameof(DaldatraAndBill.Number));
                                daldatraAndBill.Date = rcSet.FldAsDate(nameof(DaldatraAndBill.Date));
                                daldatraAndBill.AccCustID = rcSet.FldAsGUID(nameof(DaldatraAndBill.AccCustID));
                                daldatraAndBill.AccCustName = rcSet.FldAsStr(nameof(DaldatraAndBill.AccCustName));
                                // PayType, IsPosted, TermType, TermCnt and Flag are all read as
                                // ints. Their meanings are not interpreted here and are passed
                                // through as stored.
                                daldatraAndBill.PayType = rcSet.FldAsInt(nameof(DaldatraAndBill.PayType));
                                daldatraAndBill.AccAccountID = rcSet.FldAsGUID(nameof(DaldatraAndBill.AccAccountID));
                                daldatraAndBill.CurrencyID = rcSet.FldAsGUID(nameof(DaldatraAndBill.CurrencyID));
                                daldatraAndBill.CurrencyVal = rcSet.FldAsDouble(nameof(DaldatraAndBill.CurrencyVal));
                                daldatraAndBill.Notes = rcSet.FldAsStr(nameof(DaldatraAndBill.Notes));
                                // Total, TotalItem, TotalExtra and TotalDisc are copied as stored.
                                // The mapper does not check that they add up.
                                daldatraAndBill.Total = rcSet.FldAsDouble(nameof(DaldatraAndBill.Total));
                                daldatraAndBill.TotalItem = rcSet.FldAsDouble(nameof(DaldatraAndBill.TotalItem));
                                daldatraAndBill.TotalExtra = rcSet.FldAsDouble(nameof(DaldatraAndBill.TotalExtra));
                                daldatraAndBill.TotalDisc = rcSet.FldAsDouble(nameof(DaldatraAndBill.TotalDisc));
                                daldatraAndBill.StoreID = rcSet.FldAsGUID(nameof(DaldatraAndBill.StoreID));
                                daldatraAndBill.CostJobID = rcSet.FldAsGUID(nameof(DaldatraAndBill.CostJobID));
                                daldatraAndBill.BillTypeID = rcSet.FldAsGUID(nameof(DaldatraAndBill.BillTypeID));
                                daldatraAndBill.BranchID = rcSet.FldAsGUID(nameof(DaldatraAndBill.BranchID));
                                daldatraAndBill.SalesmanID = rcSet.FldAsGUID(nameof(DaldatraAndBill.SalesmanID));
                                daldatraAndBill.Vendor = rcSet.FldAsStr(nameof(DaldatraAndBill.Vendor));
                                daldatraAndBill.UserID = rcSet.FldAsGUID(nameof(DaldatraAndBill.UserID));
                                daldatraAndBill.VisitID = rcSet.FldAsGUID(nameof(DaldatraAndBill.VisitID));
                                daldatraAndBill.IsPosted = rcSet.FldAsInt(nameof(DaldatraAndBill.IsPosted));
                                daldatraAndBill.VAT = rcSet.FldAsDouble(nameof(DaldatraAndBill.VAT));
                                daldatraAndBill.Class = rcSet.FldAsStr(nameof(DaldatraAndBill.Class));
                                daldatraAndBill.TermType = rcSet.FldAsInt(nameof(DaldatraAndBill.TermType));
                                daldatraAndBill.TermCnt = rcSet.FldAsInt(nameof(DaldatraAndBill.TermCnt));
                                daldatraAndBill.TimeIn = rcSet.FldAsDate(nameof(DaldatraAndBill.TimeIn));
                                daldatraAndBill.Flag = rcSet.FldAsInt(nameof(DaldatraAndBill.Flag));
                                daldatraAndBill.ENotes = rcSet.FldAsStr(nameof(DaldatraAndBill.ENotes));
                                daldatraAndBill.DNotes = rcSet.FldAsStr(nameof(DaldatraAndBill.DNotes));
                                // Debit and Credit are read as independent doubles, and nothing
                                // here relates them to Total.
                                daldatraAndBill.Debit = rcSet.FldAsDouble(nameof(DaldatraAndBill.Debit));
                                daldatraAndBill.Credit = rcSet.FldAsDouble(nameof(DaldatraAndBill.Credit));
                                daldatraAndBill.PayNotes = rcSet.FldAsStr(nameof(DaldatraAndBill.PayNotes));
                                daldatraAndBill.Str1 = rcSet.FldAsStr(nameof(DaldatraAndBill.Str1));
                                daldatraAndBill.Str2 = rcSet.FldAsStr(nameof(DaldatraAndBill.Str2));
                                daldatraAndBill.Str3 = rcSet.FldAsStr(nameof(DaldatraAndBill.Str3));
                                daldatraAndBill.Str4 = rcSet.FldAsStr(nameof(DaldatraAndBill.Str4));
                                daldatraAndBill.Str5 = rcSet.FldAsStr(nameof(DaldatraAndBill.Str5));
                                // UpdatedAt is copied into the model, so the caller can see each
                                // row's change time as well as the cut-off that selected it.
                                daldatraAndBill.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraAndBill.UpdatedAt));
                                lstmnrAdnBill.Add(daldatraAndBill);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraAndBill " + ex.Message);
                return null;
            }
            return lstmnrAdnBill;
        }

        /// <summary>
        /// Returns daldatraAndBillItem rows changed since the cut-off. Each row carries its own ID,
        /// a daldatraBillID GUID, material and store references, five quantities, five bonuses,
        /// pricing, dimensions, dates and VAT fields.
        /// </summary>
        public List<DaldatraAndBillItem> GetAndBillItem()
        {
            List<DaldatraAndBillItem> lstmnrAndBillItem = new List<DaldatraAndBillItem>();
            try
            {
                // The filter uses the item table's own UpdatedAt, so an item is returned only when
                // its own row changed, whatever its header row's UpdatedAt is.
                string selctQuery = "SELECT * FROM daldatraAndBillItem " +
                                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                                    " ORDER BY Number";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned.
                                return lstmnrAndBillItem;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraAndBillItem daldatraAndBillItem = new DaldatraAndBillItem();
                                daldatraAndBillItem.ID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.ID));
                                // The column name comes from the model property daldatraBillID, so
                                // the table column must be spelled the same way for the lookup to
                                // match.
                                daldatraAndBillItem.daldatraBillID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.daldatraBillID));
                                // Number is read as an int for items, unlike the double Number of
                                // the header readers.
                                daldatraAndBillItem.Number = rcSet.FldAsInt(nameof(DaldatraAndBillItem.Number));
                                daldatraAndBillItem.MatID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.MatID));
                                daldatraAndBillItem.StoreID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.StoreID));
                                daldatraAndBillItem.CostJobID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.CostJobID));
                                daldatraAndBillItem.Qty1 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Qty1));
                                daldatraAndBillItem.Qty2 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Qty2));
                                daldatraAndBillItem.Qty3 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Qty3));
                                daldatraAndBillItem.Qty4 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Qty4));
                                daldatraAndBillItem.Qty5 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Qty5));
                                // Unit is read as an int, while Qty1 to Qty5 and the price fields
                                // are doubles.
                                daldatraAndBillItem.Unit = rcSet.FldAsInt(nameof(DaldatraAndBillItem.Unit));
                                daldatraAndBillItem.Price = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Price));
                                daldatraAndBillItem.Disc = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Disc));
                                daldatraAndBillItem.Extra = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Extra));
                                daldatraAndBillItem.Bonus1 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Bonus1));
                                daldatraAndBillItem.Bonus2 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Bonus2));
                                daldatraAndBillItem.Bonus3 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Bonus3));
                                daldatraAndBillItem.Bonus4 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Bonus4));
                                daldatraAndBillItem.Bonus5 = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Bonus5));
                                daldatraAndBillItem.CostItem = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.CostItem));
                                daldatraAndBillItem.Notes = rcSet.FldAsStr(nameof(DaldatraAndBillItem.Notes));
                                // Length, Width and Height are each read as doubles and copied
                                // unchanged.
                                daldatraAndBillItem.Length = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Length));
                                daldatraAndBillItem.Width = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Width));
                                daldatraAndBillItem.Height = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Height));
                                // ExpireDate and ProductDate go through FldAsDate, the same helper
                                // used for UpdatedAt elsewhere.
                                daldatraAndBillItem.ExpireDate = rcSet.FldAsDate(nameof(DaldatraAndBillItem.ExpireDate));
                                daldatraAndBillItem.ProductDate = rcSet.FldAsDate(nameof(DaldatraAndBillItem.ProductDate));
                                daldatraAndBillItem.SalesmanID = rcSet.FldAsGUID(nameof(DaldatraAndBillItem.SalesmanID));
                                daldatraAndBillItem.Vendor = rcSet.FldAsStr(nameof(DaldatraAndBillItem.Vendor));
                                daldatraAndBillItem.VAT = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.VAT));
                                daldatraAndBillItem.VATRatio = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.VATRatio));
                                daldatraAndBillItem.Class = rcSet.FldAsStr(nameof(DaldatraAndBillItem.Class));
                                daldatraAndBillItem.Cnt = rcSet.FldAsDouble(nameof(DaldatraAndBillItem.Cnt));
                                // RelNum and Flag are read as ints and passed through without
                                // interpretation.
                                daldatraAndBillItem.RelNum = rcSet.FldAsInt(nameof(DaldatraAndBillItem.RelNum));
                                daldatraAndBillItem.Flag = rcSet.FldAsInt(nameof(DaldatraAndBillItem.Flag));
                                lstmnrAndBillItem.Add(daldatraAndBillItem);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraAndBillItem " + ex.Message);
                return null;
            }
            return lstmnrAndBillItem;
        }

        /// <summary>
        /// Returns daldatraBill rows changed since the cut-off. This is the widest mapping in the
        /// file: totals, discounts, profits, status, six string fields, three extra dates, link and
        /// parent references, insurance details, TotalPaid and EFaturaNumber.
        /// </summary>
        public List<DaldatraBill> GetBill()
        {
            List<DaldatraBill> lstmnrBill = new List<DaldatraBill>();
            try
            {
                // Ordered by Number, with the same minute-precision, strictly-later UpdatedAt
                // filter as every other reader here.
                string selctQuery = "SELECT * FROM daldatraBill " +
                                    " WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' " +
                                    " ORDER BY Number ";
                using (MSQLCommand SQLCommand = new MSQLCommand(connection, selctQuery))
                {
                    if (SQLCommand.Execute())
                    {
                        using (MSQLRecSet rcSet = SQLCommand.GetResult())
                        {
                            if (!rcSet.HasRows())
                            {
                                // With no rows the empty list is returned.
                                return lstmnrBill;
                            }
                            while (rcSet.Read())
                            {
                                DaldatraBill daldatraBill = new DaldatraBill();
                                daldatraBill.ID = rcSet.FldAsGUID(nameof(DaldatraBill.ID));
                                // Number is read as a double, as in GetAndBill.
                                daldatraBill.Number = rcSet.FldAsDouble(nameof(DaldatraBill.Number));
                                daldatraBill.Date = rcSet.FldAsDate(nameof(DaldatraBill.Date));
                                daldatraBill.AccCustID = rcSet.FldAsGUID(nameof(DaldatraBill.AccCustID));
                                daldatraBill.AccCustName = rcSet.FldAsStr(nameof(DaldatraBill.AccCustName));
                                daldatraBill.PayType = rcSet.FldAsInt(nameof(DaldatraBill.PayType));
                                daldatraBill.AccAccountID = rcSet.FldAsGUID(nameof(DaldatraBill.AccAccountID));
                                daldatraBill.CurrencyID = rcSet.FldAsGUID(nameof(DaldatraBill.CurrencyID));
                                daldatraBill.CurrencyVal = rcSet.FldAsDouble(nameof(DaldatraBill.CurrencyVal));
                                daldatraBill.Notes = rcSet.FldAsStr(nameof(DaldatraBill.Notes));
                                daldatraBill.Total = rcSet.FldAsDouble(nameof(DaldatraBill.Total));
                                daldatraBill.TotalItem = rcSet.FldAsDouble(nameof(DaldatraBill.TotalItem));
                                daldatraBill.TotalExtra = rcSet.FldAsDouble(nameof(DaldatraBill.TotalExtra));
                                daldatraBill.TotalDisc = rcSet.FldAsDouble(nameof(DaldatraBill.TotalDisc));
                                // ItemsExtra, ItemsDisc and Profits are copied as stored, with no
                                // recalculation from item rows.
                                daldatraBill.ItemsExtra = rcSet.FldAsDouble(nameof(DaldatraBill.ItemsExtra));
                                daldatraBill.ItemsDisc = rcSet.FldAsDouble(nameof(DaldatraBill.ItemsDisc));
                                daldatraBill.Profits = rcSet.FldAsDouble(nameof(DaldatraBill.Profits));
                                daldatraBill.Status = rcSet.FldAsInt(nameof(DaldatraBill.Status));
                                daldatraBill.StoreID = rcSet.FldAsGUID(nameof(DaldatraBill.StoreID));
                                daldatraBill.CostJobID = rcSet.FldAsGUID(nameof(DaldatraBill.CostJobID));
                                daldatraBill.BillTypeID = rcSet.FldAsGUID(nameof(DaldatraBill.BillTypeID));
                                daldatraBill.BranchID = rcSet.FldAsGUID(nameof(DaldatraBill.BranchID));
                                daldatraBill.SalesmanID = rcSet.FldAsGUID(nameof(DaldatraBill.SalesmanID));
                                daldatraBill.Vendor = rcSet.FldAsStr(nameof(DaldatraBill.Vendor));
                                daldatraBill.UserID = rcSet.FldAsGUID(nameof(DaldatraBill.UserID));
                                daldatraBill.IsPosted = rcSet.FldAsInt(nameof(DaldatraBill.IsPosted));
                                daldatraBill.VAT = rcSet.FldAsDouble(nameof(DaldatraBill.VAT));
                                daldatraBill.Class = rcSet.FldAsStr(nameof(DaldatraBill.Class));
                                // The string fields here are named str1 to str6 in lower case,
                                // while the daldatraAndBill reader uses Str1 to Str5. Since the
                                // lookup uses nameof, each column name must match its own model's
                                // spelling.
                                daldatraBill.str1 = rcSet.FldAsStr(nameof(DaldatraBill.str1));
                                daldatraBill.str2 = rcSet.FldAsStr(nameof(DaldatraBill.str2));
                                daldatraBill.str3 = rcSet.FldAsStr(nameof(DaldatraBill.str3));
                                daldatraBill.str4 = rcSet.FldAsStr(nameof(DaldatraBill.str4));
                                daldatraBill.str5 = rcSet.FldAsStr(nameof(DaldatraBill.str5));
                                daldatraBill.str6 = rcSet.FldAsStr(nameof(DaldatraBill.str6));
                                daldatraBill.Date1 = rcSet.FldAsDate(nameof(DaldatraBill.Date1));
                                daldatraBill.Date2 = rcSet.FldAsDate(nameof(DaldatraBill.Date2));
                                daldatraBill.Date3 = rcSet.FldAsDate(nameof(DaldatraBill.Date3));
                                // LinkID and ParentID are plain GUID reads, and ParentType is read
                                // as an int. The mapper does not resolve them.
                                daldatraBill.LinkID = rcSet.FldAsGUID(nameof(DaldatraBill.LinkID));
                                daldatraBill.TermType = rcSet.FldAsInt(nameof(DaldatraBill.TermType));
                                daldatraBill.TermCnt = rcSet.FldAsInt(nameof(DaldatraBill.TermCnt));
                                // IsPrINTed is the only field in the file read with FldAsBool.
                                // Flag-like values such as IsPosted and bCheck are read as ints.
                                daldatraBill.IsPrINTed = rcSet.FldAsBool(nameof(DaldatraBill.IsPrINTed));
                                daldatraBill.TimeIn = rcSet.FldAsDate(nameof(DaldatraBill.TimeIn));
                                daldatraBill.ParentID = rcSet.FldAsGUID(nameof(DaldatraBill.ParentID));
                                daldatraBill.ParentType = rcSet.FldAsInt(nameof(DaldatraBill.ParentType));
                                daldatraBill.InsuranceID = rcSet.FldAsGUID(nameof(DaldatraBill.InsuranceID));
                                daldatraBill.InsurCardNum = rcSet.FldAsStr(nameof(DaldatraBill.InsurCardNum));
                                // The insurance fields mix a date, two doubles and several
                                // strings, each read with the helper matching its model property.
                                daldatraBill.InsurExpDate = rcSet.FldAsDate(nameof(DaldatraBill.InsurExpDate));
                                daldatraBill.InsurRate = rcSet.FldAsDouble(nameof(DaldatraBill.InsurRate));
                                daldatraBill.InsurMaxVal = rcSet.FldAsDouble(nameof(DaldatraBill.InsurMaxVal));
                                daldatraBill.InsurClass = rcSet.FldAsStr(nameof(DaldatraBill.InsurClass));
                                daldatraBill.InsurNetwork = rcSet.FldAsStr(nameof(DaldatraBill.InsurNetwork));
                                daldatraBill.InsurNotes = rcSet.FldAsStr(nameof(DaldatraBill.InsurNotes));
                                daldatraBill.TotalPaid = rcSet.FldAsDouble(nameof(DaldatraBill.TotalPaid));
                                daldatraBill.bCheck = rcSet.FldAsInt(nameof(DaldatraBill.bCheck));
                                // ItemsDisc1 and ItemsDisc2 are read separately from ItemsDisc,
                                // and all three are copied as stored.
                                daldatraBill.ItemsDisc1 = rcSet.FldAsDouble(nameof(DaldatraBill.ItemsDisc1));
                                daldatraBill.ItemsDisc2 = rcSet.FldAsDouble(nameof(DaldatraBill.ItemsDisc2));
                                daldatraBill.EFaturaNumber = rcSet.FldAsStr(nameof(DaldatraBill.EFaturaNumber));
                                // UpdatedAt is read last, so every column is looked up before the
                                // object is added to the list.
                                daldatraBill.UpdatedAt = rcSet.FldAsDate(nameof(DaldatraBill.UpdatedAt));
                                lstmnrBill.Add(daldatraBill);
                            }
                            rcSet.Close();
                        }
                    }
                    else
                    {
                        // Execute failed, so null is returned.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the table name with ex.Message, then returns null. Any rows already read
                // are discarded.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraBill " + ex.Message);
                return null;
            }
            // Returns the filled list when at least one bill row changed since the cut-off.
            return lstmnrBill;
        }

        #endregion

    }
}
