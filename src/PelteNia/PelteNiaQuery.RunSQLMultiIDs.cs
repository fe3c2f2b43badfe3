/*
 * Loads the rows of the table named after type T whose Id is in a given list of GUIDs. It builds
 * one T per row by reflection and fills each public property from the column of the same name,
 * using the reader's typed FldAs helpers. Properties typed as one of the known child collections
 * are filled by a further GetData query keyed on the row's ID column, so one call runs the parent
 * query plus one query per collection property per row. Alongside the objects it returns a map
 * from each row's ID to the total number of child items loaded for it.
 */
using CommonDll;
using TalreRo.RalvaRexDeskUtilities;
using TalreRo.DataModel.Models;
using TalreRo.SalesBills;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NGGCoreOAuthAPI;
using SharpCompress.Writers;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Returns the built objects and the ID-to-child-count map, taking the table name from
        /// typeof(T).Name, so T's class name must match the table name. T needs a public
        /// parameterless constructor for Activator.CreateInstance; otherwise creating a row throws,
        /// and the catch around the read loop logs it and stops reading. Errors are logged through
        /// _logger at three levels (per property, per read loop, whole method) rather than thrown.
        /// </summary>
        async Task<Tuple<List<T>, Dictionary<Guid, int>>> RunSQLMultiIDs<T>(List<Guid> guids) where T : class
        {
            // Used in the SQL text, in the DaldatraMaterial check further down and in every log
            // message.
            string tableName = typeof(T).Name;
            // Keyed by each row's ID (or SPID) value; each entry starts at 0 and grows by the size
            // of every child collection loaded for that row.
            Dictionary<Guid, int> dict = new Dictionary<Guid, int>();
            List<T> list = new List<T>();
            try
            {

                // Each GUID is quoted and the quotes are joined by commas, e.g. two GUIDs a and b
                // give 'a','b', which is then placed inside the IN list below.
                string ids = "'" + string.Join("','", guids.Select(g=> g.ToString())) + "'";
                // Select * returns every column of the table; if reading a property's column
                // throws, the per-property catch logs it and that property keeps its default.
                string strSQL = $"Select * from {tableName} where Id in ({ids})";

                // The command is disposed when the block ends, including on both early returns
                // below.
                using (MSQLCommand sqlCmd = new MSQLCommand(connection, strSQL))
                {
                    // A false result from ExecuteAsync is the only path that returns null instead
                    // of a tuple, so callers must check for null before reading Item1 or Item2.
                    if (!await sqlCmd.ExecuteAsync())
                        return null;
                    // The reader is disposed at the end of this block even when the empty-result
                    // return below is taken.
                    using (var dr = sqlCmd.GetResult())
                    {
                        // Holds the current row's key once its ID or SPID property has been read.
                        // It is declared outside the loop, so it carries over from one row to the
                        // next until overwritten.
                        Guid spID = Guid.Empty;
                        // No matching rows: return the empty list and empty dictionary rather than
                        // null.
                        if (!dr.HasRows())
                            return new Tuple<List<T>, Dictionary<Guid, int>>(list, dict);
                        // An exception escaping the per-property try, from ReadAsync,
                        // CreateInstance or building pDic, ends the whole read loop; objects
                        // already added stay in list.
                        try
                        {
                            while (await dr.ReadAsync())
                            {
                                Type type = typeof(T);
                                // Each property keeps the value the constructor gave it unless one
                                // of the branches below overwrites it.
                                T clObj = (T)Activator.CreateInstance(type);
                                var properties = typeof(T).GetProperties();
                                // Keyed by upper-cased name, so two properties differing only in
                                // case would make ToDictionary throw ArgumentException on every
                                // row, ending the loop through the outer catch.
                                var pDic = properties
                                 .ToDictionary(p => p.Name.ToUpper(), p => p);
                                // Only the PropertyInfo values are iterated; the upper-cased keys
                                // are never looked up.
                                var tableObj = pDic.Values;
                                foreach (PropertyInfo prop in tableObj)
                                {
                                    try
                                    {
                                        // Names are compared after upper-casing, so Id, ID and
                                        // spId all match. This check runs before the type
                                        // dispatch, so a Guid-typed ID property is also assigned
                                        // by the Guid branch below. dict.Add throws on a key
                                        // already present, for example when a type has both ID and
                                        // SPID with the same value; the per-property catch then
                                        // logs it and skips the rest of that property's handling.
                                        if (prop.Name.ToUpper() == "ID" || prop.Name.ToUpper()== "SPID")
                                        {
                                            spID = dr.FldAsGUID(prop.Name);
                                            dict.Add(spID, 0);
                                        }
                                            // The property type picks the reader helper by exact
                                            // type equality, so any type not listed below,
                                            // including other collection interfaces, falls through
                                            // and keeps its constructor value.
                                            Type propType = prop.PropertyType;
                                        // Any property named UpdatedAt, in any case, gets the
                                        // current local time rather than the stored column value.
                                        if (prop.Name.ToUpper() == "UPDATEDAT")
                                        {
                                            prop.SetValue(clObj, DateTime.Now);
                                        }
                                        else if (propType != null && propType == typeof(String))
                                        {
                                            // A null read becomes an empty string and every square
                                            // bracket is removed, e.g. [abc] becomes abc and a[b]c
                                            // becomes abc.
                                            string tempValue = (dr.FldAsStr(prop.Name)??"")
                                                .Replace("[", "").Replace("]", "");
                                            prop.SetValue(clObj, tempValue);
                                        }
                                        else if (propType != null && propType == typeof(int))
                                        {
                                            // int properties read through FldAsInt.
                                            prop.SetValue(clObj, dr.FldAsInt(prop.Name));
                                        }
                                        else if (propType != null && (propType == typeof(int?)))
                                        {
                                            // int? uses the same FldAsInt helper as int, so the
                                            // property receives whatever that helper returns for
                                            // the column.
                                            prop.SetValue(clObj, dr.FldAsInt(prop.Name));

                                        }
                                        else if (propType != null && (propType == typeof(double) || propType == typeof(double?)))
                                        {

                                            // One branch serves both double and double?, through
                                            // FldAsDouble.
                                            prop.SetValue(clObj, dr.FldAsDouble(prop.Name));

                                        }
                                        else if (propType != null && (propType == typeof(long) || propType == typeof(long?)))
                                        {

                                            // long and long? both read through FldAsBigint.
                                            prop.SetValue(clObj, dr.FldAsBigint(prop.Name));

                                        }
                                        else if (propType != null && (propType == typeof(bool) || propType == typeof(Boolean?)))
                                        {

                                            // bool and bool? both read through FldAsBool.
                                            prop.SetValue(clObj, dr.FldAsBool(prop.Name));

                                        }
                                        else if (propType != null && (propType == typeof(byte) || propType == typeof(byte?)))
                                        {

                                            // byte and byte? both read through FldAsByte.
                                            prop.SetValue(clObj, dr.FldAsByte(prop.Name));

                                        }
                                        else if (propType != null && propType == typeof(DateTime))
                                        {
                                            // DateTime properties read through FldAsDate.
                                            prop.SetValue(clObj, dr.FldAsDate(prop.Name));
                                        }
                                        else if (propType != null && propType == typeof(DateTime?))
                                        {
                                            // The same FldAsDate helper as the non-nullable branch
                                            // above.
                                            prop.SetValue(clObj, dr.FldAsDate(prop.Name));
                                        }
                                        else if (propType != null && propType == typeof(Guid))
                                        {
                                            // When no value is present, Guid.Empty is stored, so
                                            // the property always receives a defined Guid.
                                            Guid? gVal = dr.FldAsGUID(prop.Name);
                                            if (gVal.HasValue)
                                                prop.SetValue(clObj, gVal.Value);
                                            else
                                                prop.SetValue(clObj, Guid.Empty);
                                        }
                                        else if (propType != null && propType == typeof(Guid?))
                                        {
                                            // Unlike the usual meaning of Guid?, the property
                                            // receives Guid.Empty rather than null when no value
                                            // is present.
                                            Guid? gVal = dr.FldAsGUID(prop.Name);
                                            if (gVal.HasValue)
                                                prop.SetValue(clObj, gVal.Value);
                                            else
                                                prop.SetValue(clObj, Guid.Empty);
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraAccItem>))
                                        {
                                            // Every collection branch follows one pattern. It
                                            // queries the child table through GetData<Parent,
                                            // Child> with the foreign-key column name and this
                                            // row's ID column as text, assigns the list, and adds
                                            // its count to dict[spID]. Here the key column is
                                            // ParentID. The child lookup reads the ID column
                                            // directly, not spID.
                                            List<DaldatraAccItem> childItems = await this.GetData<DaldatraAcc, DaldatraAccItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            // dict[spID] needs spID to already hold this row's
                                            // key, so the ID or SPID property must come before any
                                            // collection property in the reflected order.
                                            // Otherwise the indexer uses the previous row's key,
                                            // or throws KeyNotFoundException on the first row,
                                            // where spID is still Guid.Empty.
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraAccAgeChartItem>))
                                        {
                                            List<DaldatraAccAgeChartItem> childItems = await this.GetData<DaldatraAccAgeChart, DaldatraAccAgeChartItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraActInvSnItem>))
                                        {
                                            List<DaldatraActInvSnItem> childItems = await this.GetData<DaldatraActInvSn, DaldatraActInvSnItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraActualInvItem>))
                                        {
                                            List<DaldatraActualInvItem> childItems = await this.GetData<DaldatraActualInv, DaldatraActualInvItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBalancingAccItem>))
                                        {
                                            // The key column here is BalancingAccID instead of
                                            // ParentID.
                                            List<DaldatraBalancingAccItem> childItems = await this.GetData<DaldatraBalancingAcc, DaldatraBalancingAccItem>("BalancingAccID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBIAges>))
                                        {
                                            // Both DaldatraBill children keyed by BillID are this
                                            // one and DaldatraBillSN below; the discount, item and
                                            // payment children use daldatraBillID instead.
                                            List<DaldatraBIAges> childItems = await this.GetData<DaldatraBill, DaldatraBIAges>("BillID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBillDisc>))
                                        {
                                            List<DaldatraBillDisc> childItems = await this.GetData<DaldatraBill, DaldatraBillDisc>("daldatraBillID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBillItem>))
                                        {
                                            List<DaldatraBillItem> childItems = await this.GetData<DaldatraBill, DaldatraBillItem>("daldatraBillID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBillPay>))
                                        {
                                            List<DaldatraBillPay> childItems = await this.GetData<DaldatraBill, DaldatraBillPay>("daldatraBillID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            // For a bill row with 4 items, 1 discount and 2
                                            // payments, its dict entry reaches 0 + 1 + 4 + 2 = 7
                                            // from these three branches, plus any BIAges and SN
                                            // counts.
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraBillSN>))
                                        {
                                            List<DaldatraBillSN> childItems = await this.GetData<DaldatraBill, DaldatraBillSN>("BillID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraCFItem>))
                                        {
                                            // CF items are keyed by CFGrpID.
                                            List<DaldatraCFItem> childItems = await this.GetData<DaldatraCFGrp, DaldatraCFItem>("CFGrpID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraCFItemD>))
                                        {
                                            // The parent type passed to GetData here is
                                            // DaldatraCFItem, the child type of the branch above,
                                            // and the key column is CFItemID.
                                            List<DaldatraCFItemD> childItems = await this.GetData<DaldatraCFItem, DaldatraCFItemD>("CFItemID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraCondDetail>))
                                        {
                                            // Condition details use the common ParentID key.
                                            List<DaldatraCondDetail> childItems = await this.GetData<DaldatraCondMain, DaldatraCondDetail>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraCostJobItem>))
                                        {
                                            List<DaldatraCostJobItem> childItems = await this.GetData<DaldatraCostJob, DaldatraCostJobItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraDebitAccItem>))
                                        {
                                            List<DaldatraDebitAccItem> childItems = await this.GetData<DaldatraDebitAcc, DaldatraDebitAccItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }

                                        else if (propType != null && propType == typeof(ICollection<DaldatraEntryItem>))
                                        {
                                            // Entry items are keyed by daldatraEntryID, the same
                                            // prefixed style as the bill children.
                                            List<DaldatraEntryItem> childItems = await this.GetData<DaldatraEntry, DaldatraEntryItem>("daldatraEntryID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraFavAccDetail>))
                                        {
                                            List<DaldatraFavAccDetail> childItems = await this.GetData<DaldatraFavAcc, DaldatraFavAccDetail>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraFinMenuItem>))
                                        {
                                            // Menu items are keyed by FinMenuID.
                                            List<DaldatraFinMenuItem> childItems = await this.GetData<DaldatraFinMenu, DaldatraFinMenuItem>("FinMenuID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraGrpItem>))
                                        {
                                            // GrpID is shared with the return-limit branch below,
                                            // so a group type holding both collections runs two
                                            // queries on the same key.
                                            List<DaldatraGrpItem> childItems = await this.GetData<DaldatraGrp, DaldatraGrpItem>("GrpID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }

                                        else if (propType != null && propType == typeof(ICollection<DaldatraHtmlNode>))
                                        {
                                            // HTML nodes are keyed by PageID.
                                            List<DaldatraHtmlNode> childItems = await this.GetData<DaldatraHtmlPage, DaldatraHtmlNode>("PageID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraFinTBItem>))
                                        {
                                            // Trial-balance items are keyed by FinTBID.
                                            List<DaldatraFinTBItem> childItems = await this.GetData<DaldatraFinTB, DaldatraFinTBItem>("FinTBID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraGrpReturnLimit>))
                                        {
                                            List<DaldatraGrpReturnLimit> childItems = await this.GetData<DaldatraGrp, DaldatraGrpReturnLimit>("GrpID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }

                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatStore>))
                                        {
                                            // Store links are loaded only when T is not
                                            // DaldatraMaterial. For that type the property keeps
                                            // its constructor value and adds nothing to the count.
                                            if (tableName != "DaldatraMaterial")
                                            {
                                                List<DaldatraMatStore> childItems = await this.GetData<DaldatraStore, DaldatraMatStore>("StoreID", dr.FldAsGUID("ID").ToString(), "");
                                                prop.SetValue(clObj, childItems);
                                                dict[spID] += childItems.Count;
                                            }

                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatBarcode>))
                                        {
                                            // The DaldatraMaterial children split between two key
                                            // columns: barcode, collect, price change and replace
                                            // use MatID, while limit and offer use ParentID.
                                            List<DaldatraMatBarcode> childItems = await this.GetData<DaldatraMaterial, DaldatraMatBarcode>("MatID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatCollect>))
                                        {
                                            List<DaldatraMatCollect> childItems = await this.GetData<DaldatraMaterial, DaldatraMatCollect>("MatID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatLimit>))
                                        {
                                            List<DaldatraMatLimit> childItems = await this.GetData<DaldatraMaterial, DaldatraMatLimit>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatOffer>))
                                        {
                                            List<DaldatraMatOffer> childItems = await this.GetData<DaldatraMaterial, DaldatraMatOffer>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatPriceChange>))
                                        {
                                            List<DaldatraMatPriceChange> childItems = await this.GetData<DaldatraMaterial, DaldatraMatPriceChange>("MatID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMatReplace>))
                                        {
                                            List<DaldatraMatReplace> childItems = await this.GetData<DaldatraMaterial, DaldatraMatReplace>("MatID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraMtFileDetail>))
                                        {
                                            // File details use the common ParentID key.
                                            List<DaldatraMtFileDetail> childItems = await this.GetData<DaldatraMtFileMain, DaldatraMtFileDetail>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraOfferDetailCond>))
                                        {
                                            List<DaldatraOfferDetailCond> childItems = await this.GetData<DaldatraOfferMainCond, DaldatraOfferDetailCond>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraOfferGrantItem>))
                                        {
                                            List<DaldatraOfferGrantItem> childItems = await this.GetData<DaldatraOfferGrant, DaldatraOfferGrantItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraPrfChartItem>))
                                        {
                                            List<DaldatraPrfChartItem> childItems = await this.GetData<DaldatraPrfChart, DaldatraPrfChartItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraQuickMatLstItem>))
                                        {
                                            List<DaldatraQuickMatLstItem> childItems = await this.GetData<DaldatraQuickMatLst, DaldatraQuickMatLstItem>("ParentID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraRepStrDetail>))
                                        {
                                            // Detail rows here are keyed by RepStrID.
                                            List<DaldatraRepStrDetail> childItems = await this.GetData<DaldatraRepStr, DaldatraRepStrDetail>("RepStrID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraUserDiscSec>))
                                        {
                                            // All three DaldatraUsers children key on UserID, so a
                                            // user row with all three collections adds the sum of
                                            // the three list counts to its entry.
                                            List<DaldatraUserDiscSec> childItems = await this.GetData<DaldatraUsers, DaldatraUserDiscSec>("UserID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraUserObject>))
                                        {
                                            List<DaldatraUserObject> childItems = await this.GetData<DaldatraUsers, DaldatraUserObject>("UserID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }
                                        else if (propType != null && propType == typeof(ICollection<DaldatraUserPriceSec>))
                                        {
                                            List<DaldatraUserPriceSec> childItems = await this.GetData<DaldatraUsers, DaldatraUserPriceSec>("UserID", dr.FldAsGUID("ID").ToString(), "");
                                            prop.SetValue(clObj, childItems);
                                            dict[spID] += childItems.Count;
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // A per-property failure is logged with the table name
                                        // followed directly by the row's ID, then the loop moves
                                        // to the next property. One bad column leaves only that
                                        // property unset while the object is still added.
                                        _logger.LogError($"PelteNiaSqlQuery : error in {tableName}{dr.FldAsGUID("ID")} - {ex.Message} - {ex.InnerException?.ToString()}");
                                    }
                                }
                                // Added after all properties are processed, whatever failed
                                // inside. The list follows the reader's row order, which the query
                                // leaves unordered.
                                list.Add(clObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached only for failures outside the per-property try. Reading
                            // stops, but the objects and counts gathered so far are kept and
                            // returned.
                            _logger.LogError($"PelteNiaSqlQuery : error in {tableName} - {ex.Message} - {ex.InnerException?.ToString()}");
                        }
                        // Closed explicitly before the using block disposes it; the empty-result
                        // return skips this call and relies on disposal alone.
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures while building or running the command, such as an exception
                // from ExecuteAsync. They are logged, and the method still returns a tuple of
                // whatever was gathered rather than null.
                _logger.LogError($"PelteNiaSqlQuery : select * from  {tableName} - {ex.Message} - {ex.InnerException?.ToString()}");
            }
            // The same tuple shape as the empty-result return, so after a logged failure a caller
            // cannot tell a partial result from a complete one.
            return new Tuple<List<T>, Dictionary<Guid, int>>(list, dict);
        }
    }
}
