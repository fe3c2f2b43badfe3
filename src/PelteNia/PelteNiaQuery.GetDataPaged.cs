/*
 * Reads rows of the table named after the entity type T and builds one T per row by setting each
 * public property through reflection. It also attaches child collections by calling a separate
 * two-type GetData overload, keyed by the row's ID. With no SQL text supplied, the query is built
 * from the type name and paged with OFFSET/FETCH; otherwise the caller's SQL is run unchanged.
 * Alongside the list it returns a map from each row's key to the number of child items loaded for
 * that row. Errors are logged through _logger rather than thrown, so callers may receive a partial
 * list.
 */
using CommonDll;
using TalreRo.DataModel.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;


namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Returns null only when the command fails to execute; on no rows, or when an exception is
        /// caught, it returns a tuple holding whatever was gathered. Item1 is the list of built
        /// entities and Item2 maps each row's ID or SPID value to the total count of its child
        /// items. NextRows and OffsetRows are used only when Sql is empty.
        /// </summary>
        public async Task<Tuple<List<T>, Dictionary<Guid, int>>> GetData<T>(string Sql = "", int NextRows = 0, int OffsetRows = 0)
            where T : class
        {
            // One entry is added per row when an ID or SPID property is read, starting at 0, and
            // each child collection loaded for that row adds its Count to the entry.
            var RowsCount = new Dictionary<Guid, int>();
            // The CLR type name doubles as the table name in the generated SELECT, and it is also
            // the prefix in every log message.
            var TypeName = typeof(T).Name;

            List<T> list = new List<T>();
            try
            {
                // Raises the shared static last-run time to at least year 1900 by adding the
                // missing years while keeping month, day and time. For example, year 1 gets
                // AddYears(1899) and becomes year 1900. Values already at 1900 or later are left
                // alone. This changes shared class state, and it happens on every call before any
                // query runs.
                if (PelteNiaQuery.SuccessExportLastRunTime.Year < 1900)
                    PelteNiaQuery.SuccessExportLastRunTime = PelteNiaQuery.SuccessExportLastRunTime.AddYears(1900 - PelteNiaQuery.SuccessExportLastRunTime.Year);

                // Holds either the generated paged SELECT or the caller's SQL text, and it is
                // passed as-is to MSQLCommand.
                string cmdstr = "";
                // Only an empty string selects the generated query, so any non-empty Sql bypasses
                // the paging parameters completely.
                if (Sql == "")
                {
                    // Both branches produce the same text, so DaldatraCFItem is queried exactly
                    // like every other type.
                    if (TypeName != "DaldatraCFItem")
                        cmdstr = $"SELECT * from {TypeName} ";
                    else
                        cmdstr = $"SELECT * from {TypeName} ";

                    // OFFSET/FETCH paging needs an ORDER BY, and sorting by ID keeps the page
                    // boundaries consistent from one call to the next. The table must therefore
                    // have an ID column.
                    cmdstr = cmdstr + $" ORDER BY ID ";
                    // For example, OffsetRows 20 and NextRows 10 on DaldatraBill produce "SELECT *
                    // from DaldatraBill  ORDER BY ID  OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
                    // With OffsetRows 0 the query starts at the first row.
                    cmdstr = cmdstr + $" OFFSET {OffsetRows} ROWS";
                    // A NextRows of zero or less omits FETCH, so every row from the offset to the
                    // end is returned.
                    if (NextRows > 0)
                        cmdstr = cmdstr + $" FETCH NEXT {NextRows} ROWS ONLY";
                }
                else
                {
                    // Caller-supplied SQL is used verbatim. Its columns must still match the
                    // property names of T, because each field is read by property name.
                    cmdstr = Sql;
                }
                // The command runs on the shared static connection, and the using block disposes
                // it on every exit path, including the early returns.
                using (MSQLCommand cmd = new MSQLCommand(PelteNiaQuery.connection, cmdstr))
                {
                    // A failed execution is reported as null rather than an empty tuple, so
                    // callers must check for null before touching Item1 or Item2.
                    if (!await cmd.ExecuteAsync())
                        return null;

                    // The reader is disposed by the using block even when an exception ends the
                    // read loop early.
                    using (MSQLReader r = cmd.GetResult())
                    {
                        // Declared outside the row loop, so it keeps the last key seen until the
                        // current row's ID or SPID property sets it again. Every child-count
                        // update below relies on it.
                        Guid id = Guid.Empty;
                        // An empty result returns the empty list and empty map straight away,
                        // without reaching the reflection code.
                        if (!r.HasRows())
                            return new Tuple<List<T>, Dictionary<Guid, int>>(list, RowsCount);

                        try
                        {
                            // Each iteration builds one new entity. A field-level error only skips
                            // that field, while an error outside the field loop ends the whole
                            // read.
                            while (await r.ReadAsync())
                            {
                                Type myType = typeof(T);
                                // Requires T to have a public parameterless constructor. Otherwise
                                // CreateInstance throws, the catch below logs it, and no further
                                // rows are read.
                                T newItem = (T)Activator.CreateInstance(myType);
                                // Keys are upper-cased property names. Two properties whose names
                                // differ only by case would make ToDictionary throw, which ends
                                // the read through the catch below. Only the Values are iterated,
                                // so the keys serve to reject such duplicates.
                                var dbProperties = typeof(T).GetProperties().ToDictionary(p => p.Name.ToUpper(), p => p);

                                // Property order follows reflection, so an ID or SPID property is
                                // only sure to be captured before the collection properties if it
                                // comes earlier in that order.
                                foreach (var dataField in dbProperties.Values)
                                {
                                    try
                                    {
                                        // Both ID and SPID are treated as the row key. The Add
                                        // throws if the same key value appears twice, for example
                                        // a duplicate ID across rows or a type whose ID and SPID
                                        // hold the same value. The field catch logs that error,
                                        // and because there is no continue, this block alone does
                                        // not set the property value.
                                        if (dataField.Name.ToUpper() == "ID" || dataField.Name.ToUpper() == "SPID")
                                        {
                                            // The value is kept in id so later collection
                                            // properties of this row can add their counts to the
                                            // matching entry.
                                            id = r.FldAsGUID(dataField.Name);
                                            RowsCount.Add(id, 0);
                                        }

                                        // UpdatedAt is never read from the database. It is stamped
                                        // with the local time at which the row was built, so every
                                        // row in one call gets nearly the same value.
                                        if (dataField.Name.ToUpper() == "UPDATEDAT")
                                        {
                                            dataField.SetValue(newItem, DateTime.Now);
                                            continue;
                                        }
                                        // Each supported type below sets the value and continues.
                                        // A property whose type matches none of the branches is
                                        // left at its default value.
                                        var type = dataField.PropertyType;
                                        if (type == null)
                                            continue;

                                        if (type == typeof(string))
                                        {
                                            // A null column becomes an empty string, and every '['
                                            // and ']' character is removed. For example, "[A1]" is
                                            // stored as "A1".
                                            string data = (r.FldAsStr(dataField.Name) ?? "").Replace("[", "").Replace("]", "");
                                            dataField.SetValue(newItem, data);
                                            continue;
                                        }

                                        if (type == typeof(int))
                                        {
                                            // The value read from the reader is set on the
                                            // property. SetValue needs the boxed type to match the
                                            // property type, and any mismatch is caught and logged
                                            // below.
                                            dataField.SetValue(newItem, r.FldAsInt(dataField.Name));
                                            continue;
                                        }
                                        // Nullable int properties use the same reader call as
                                        // plain int, so they get whatever FldAsInt returns for a
                                        // null column.
                                        if (type == typeof(int?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsInt(dataField.Name));
                                            continue;
                                        }

                                        // Plain and nullable variants share one branch for double,
                                        // and likewise for long, bool and byte below.
                                        if (type == typeof(double) || type == typeof(double?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsDouble(dataField.Name));
                                            continue;
                                        }

                                        if (type == typeof(long) || type == typeof(long?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsBigint(dataField.Name));
                                            continue;
                                        }

                                        if (type == typeof(bool) || type == typeof(bool?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsBool(dataField.Name));
                                            continue;
                                        }

                                        if (type == typeof(byte) || type == typeof(byte?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsByte(dataField.Name));
                                            continue;
                                        }

                                        // DateTime and DateTime? are handled by two separate
                                        // branches that make the same reader call.
                                        if (type == typeof(DateTime))
                                        {
                                            dataField.SetValue(newItem, r.FldAsDate(dataField.Name));
                                            continue;
                                        }

                                        if (type == typeof(DateTime?))
                                        {
                                            dataField.SetValue(newItem, r.FldAsDate(dataField.Name));
                                            continue;
                                        }

                                        // Plain and nullable Guid properties are read by property
                                        // name. If the null check fails, Guid.Empty is stored.
                                        if (type == typeof(Guid))
                                        {
                                            var guid = r.FldAsGUID(dataField.Name);
                                            if (guid != null)
                                            {
                                                dataField.SetValue(newItem, guid);
                                            }
                                            else
                                            {
                                                dataField.SetValue(newItem, Guid.Empty);
                                            }
                                            continue;
                                        }

                                        if (type == typeof(Guid?))
                                        {
                                            var guid = r.FldAsGUID(dataField.Name);
                                            if (guid != null)
                                            {
                                                dataField.SetValue(newItem, guid);
                                            }
                                            else
                                            {
                                                dataField.SetValue(newItem, Guid.Empty);
                                            }
                                            continue;
                                        }

                                        // Each collection branch that follows has the same shape.
                                        // It calls the two-type GetData overload with a link
                                        // column name and this row's ID column as text, stores the
                                        // result in the property, and adds its Count to the row's
                                        // entry in RowsCount. The link column differs from one
                                        // child type to another, such as ParentID, BillID,
                                        // daldatraBillID, MatID or UserID. When adding a new child
                                        // type, copy the column name from the child table rather
                                        // than assuming ParentID.
                                        if (type == typeof(ICollection<DaldatraAccItem>))
                                        {
                                            // The link value always comes from the ID column, even
                                            // when the row key in id was taken from SPID.
                                            var value = await GetData<DaldatraAcc, DaldatraAccItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            // If no ID or SPID key has been added for this row
                                            // yet, the indexer throws KeyNotFoundException. The
                                            // field catch then logs it, and the property keeps the
                                            // collection already assigned on the line above.
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraAccAgeChartItem>))
                                        {
                                            var value = await GetData<DaldatraAccAgeChart, DaldatraAccAgeChartItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraActInvSnItem>))
                                        {
                                            var value = await GetData<DaldatraActInvSn, DaldatraActInvSnItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraActualInvItem>))
                                        {
                                            var value = await GetData<DaldatraActualInv, DaldatraActualInvItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraBalancingAccItem>))
                                        {
                                            var value = await GetData<DaldatraBalancingAcc, DaldatraBalancingAccItem>("BalancingAccID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        // The Bill children use two different link columns. BIAges
                                        // and SN link on BillID, while Disc, Item and Pay link on
                                        // daldatraBillID.
                                        if (type == typeof(ICollection<DaldatraBIAges>))
                                        {
                                            var value = await GetData<DaldatraBill, DaldatraBIAges>("BillID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraBillDisc>))
                                        {
                                            var value = await GetData<DaldatraBill, DaldatraBillDisc>("daldatraBillID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraBillItem>))
                                        {
                                            var value = await GetData<DaldatraBill, DaldatraBillItem>("daldatraBillID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraBillPay>))
                                        {
                                            var value = await GetData<DaldatraBill, DaldatraBillPay>("daldatraBillID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraBillSN>))
                                        {
                                            var value = await GetData<DaldatraBill, DaldatraBillSN>("BillID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraCFItem>))
                                        {
                                            // This is the one place where DaldatraCFItem is the
                                            // child type. The next branch uses it as the parent of
                                            // DaldatraCFItemD, so a CFItem row loaded through this
                                            // method gets its own children.
                                            var value = await GetData<DaldatraCFGrp, DaldatraCFItem>("CFGrpID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraCFItemD>))
                                        {
                                            var value = await GetData<DaldatraCFItem, DaldatraCFItemD>("CFItemID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraCondDetail>))
                                        {
                                            var value = await GetData<DaldatraCondMain, DaldatraCondDetail>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraCostJobItem>))
                                        {
                                            var value = await GetData<DaldatraCostJob, DaldatraCostJobItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraDebitAccItem>))
                                        {
                                            var value = await GetData<DaldatraDebitAcc, DaldatraDebitAccItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraEntryItem>))
                                        {
                                            var value = await GetData<DaldatraEntry, DaldatraEntryItem>("daldatraEntryID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraFavAccDetail>))
                                        {
                                            var value = await GetData<DaldatraFavAcc, DaldatraFavAccDetail>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraFinMenuItem>))
                                        {
                                            var value = await GetData<DaldatraFinMenu, DaldatraFinMenuItem>("FinMenuID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        // Grp rows carry two child collections, GrpItem here and
                                        // GrpReturnLimit below, and both are loaded through GrpID.
                                        if (type == typeof(ICollection<DaldatraGrpItem>))
                                        {
                                            var value = await GetData<DaldatraGrp, DaldatraGrpItem>("GrpID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraHtmlNode>))
                                        {
                                            var value = await GetData<DaldatraHtmlPage, DaldatraHtmlNode>("PageID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraFinTBItem>))
                                        {
                                            var value = await GetData<DaldatraFinTB, DaldatraFinTBItem>("FinTBID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraGrpReturnLimit>))
                                        {
                                            var value = await GetData<DaldatraGrp, DaldatraGrpReturnLimit>("GrpID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatStore>))
                                        {
                                            // When T is DaldatraMaterial, the MatStore collection
                                            // is skipped and left at its default, and it adds
                                            // nothing to RowsCount. Other owners load it through
                                            // StoreID, using the store parent type.
                                            if (TypeName == nameof(DaldatraMaterial))
                                                continue;
                                            var value = await GetData<DaldatraStore, DaldatraMatStore>("StoreID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        // The material children load through MatID or ParentID
                                        // depending on the child type. Each one makes a separate
                                        // query per material row.
                                        if (type == typeof(ICollection<DaldatraMatBarcode>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatBarcode>("MatID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatCollect>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatCollect>("MatID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatLimit>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatLimit>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatOffer>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatOffer>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatPriceChange>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatPriceChange>("MatID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMatReplace>))
                                        {
                                            var value = await GetData<DaldatraMaterial, DaldatraMatReplace>("MatID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraMtFileDetail>))
                                        {
                                            var value = await GetData<DaldatraMtFileMain, DaldatraMtFileDetail>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraOfferDetailCond>))
                                        {
                                            var value = await GetData<DaldatraOfferMainCond, DaldatraOfferDetailCond>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraOfferGrantItem>))
                                        {
                                            var value = await GetData<DaldatraOfferGrant, DaldatraOfferGrantItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraPrfChartItem>))
                                        {
                                            var value = await GetData<DaldatraPrfChart, DaldatraPrfChartItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraQuickMatLstItem>))
                                        {
                                            var value = await GetData<DaldatraQuickMatLst, DaldatraQuickMatLstItem>("ParentID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraRepStrDetail>))
                                        {
                                            var value = await GetData<DaldatraRepStr, DaldatraRepStrDetail>("RepStrID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        // The three user collections all link on UserID, so a user
                                        // row triggers three extra queries.
                                        if (type == typeof(ICollection<DaldatraUserDiscSec>))
                                        {
                                            var value = await GetData<DaldatraUsers, DaldatraUserDiscSec>("UserID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraUserObject>))
                                        {
                                            var value = await GetData<DaldatraUsers, DaldatraUserObject>("UserID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }

                                        if (type == typeof(ICollection<DaldatraUserPriceSec>))
                                        {
                                            var value = await GetData<DaldatraUsers, DaldatraUserPriceSec>("UserID", r.FldAsGUID("ID").ToString(), "");
                                            dataField.SetValue(newItem, value);
                                            RowsCount[id] = RowsCount[id] + value.Count;
                                            continue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Per-field failures are logged with the type name and the
                                        // row's ID column, and then the loop moves on to the next
                                        // property. The item is still added with whatever fields
                                        // were set before and after the failure.
                                        _logger.LogError("PelteNiaSqlQuery : error in " + TypeName + r.FldAsGUID("ID").ToString() + " - " + ex.Message + " - " + ex.InnerException);
                                    }
                                }

                                // Rows are appended in reader order. With generated SQL that is
                                // ascending ID within the requested page.
                                list.Add(newItem);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception outside the field loop ends the read. Rows already
                            // added stay in the list, and RowsCount keeps the entries made so far.
                            _logger.LogError("PelteNiaSqlQuery : error in " + TypeName + " - " + ex.Message + " - " + ex.InnerException);
                        }

                        // The reader is closed explicitly after reading, and the enclosing using
                        // block then disposes it.
                        r.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures in setup, command creation or execution. The method still
                // returns a tuple, which may hold an empty or partial list, instead of throwing.
                _logger.LogError("PelteNiaSqlQuery : select * from  " + TypeName + " - " + ex.Message + " - " + ex.InnerException);
            }

            // Reached after a normal read or after any caught exception. Callers cannot tell a
            // complete result from a partial one without checking the log.
            return new Tuple<List<T>, Dictionary<Guid, int>>(list, RowsCount);
        }

    }
}
