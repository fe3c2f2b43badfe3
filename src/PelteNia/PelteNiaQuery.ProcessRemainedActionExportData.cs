/*
 * Hands pending row changes for a set of tables to chunk checks and row deletions, then records
 * progress. Each upsert key is lowercased and matched to a table case, which loads that key's rows
 * through GetData and passes them with a list name to PelteNiaSync.CheckChunk; the first false
 * result ends the call. Each delete key is then matched the same way, and its Guids go to
 * DeleteRows under the same list name, where a false result is recorded but the loop goes on. Each
 * dictionary is cleared after its loop, and the record's Number is saved through SaveToJson only
 * if every DeleteRows call returned true.
 */
namespace PelteNia 
{
    using TalreRo.DataModel.Data;
    using TalreRo.DataModel.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Returns true only when no CheckChunk call returned false and every DeleteRows call
        /// returned true. Any upsert failure returns false at once, which leaves both dictionaries
        /// as they were and makes no DeleteRows call. The two dictionaries are changed in place, so
        /// the caller sees both emptied whenever no CheckChunk call fails. Of the record, only its
        /// Number field is read here. Every call is awaited before the next one starts, so tables
        /// are handled strictly one after another.
        /// </summary>
        public async Task<bool> ProcessRemainedActionExportData( CommonDll.MSQLRecSet rs, Dictionary<string, List<Guid>> ActionExportData, Dictionary<string, List<Guid>> Update_Insert_DataToSend, Dictionary<string, List<Guid>> Delete_DataToSend, string table)
        {
            // Running result. The upsert loop returns directly on failure instead of setting this,
            // so only the delete loop can make it false, and once it is false it stays false.
            bool success = true;
            int CurrentNumber = 0;
            // Read once from the record's Number field and reused unchanged as the last argument
            // of every CheckChunk call and, as text, for SaveToJson. For example, a Number of 42
            // gives checks that all receive 42, and on success SaveToJson("42").
            CurrentNumber = rs.FldAsInt("Number");
            // insert into webdatamodel
            foreach (string tableName in Update_Insert_DataToSend.Keys)
            {
                // Matching uses the lowercased key, so 'MNRBILL' and 'mnrBill' both land in the
                // mnrbill case. A key that matches no case does nothing, and the loop moves on
                // without error. Two keys that differ only in casing would each run through the
                // same case. Tables are processed in the dictionary's key enumeration order, not
                // in the order of these cases.
                switch (tableName.ToLower())
                {
                    // Every case repeats one pattern: load rows for the key's Guid list, check
                    // them under a list name, and end the whole method if the check returns false.
                    // The type argument, the assigned member and the name string must all refer to
                    // the same table. This users case is the only one whose list name keeps the
                    // Daldatra prefix.
                    case "mnrusers":
                        // GetData returns a pair. Item1 holds the rows that go on to the check,
                        // and Item2 is forwarded unchanged as CheckChunk's third argument.
                        var daldatraUsersResult = await GetData<DaldatraUsers>(Update_Insert_DataToSend[tableName]);
                        // An assignment expression yields the assigned value, so CheckChunk
                        // receives Item1 itself. The newly created DaldatraToDaldatraWebDataModel
                        // is not stored anywhere after this line. The string must match the name
                        // used for this table in the delete switch, or upserts and deletions would
                        // address different lists.
                        if (!await PelteNiaSync.CheckChunk<DaldatraUsers>(new DaldatraToDaldatraWebDataModel().DaldatraUsersList = daldatraUsersResult.Item1, "DaldatraUsersList", daldatraUsersResult.Item2, CurrentNumber))
                        {
                            // Returning here skips the remaining keys, both Clear calls, every
                            // deletion and SaveToJson. The caller's dictionaries therefore still
                            // hold all upsert and delete entries, including those of tables that
                            // were already checked in this call.
                            return false;
                        }
                        // After a passing check, control goes back to the foreach for the next
                        // key.
                        break;
                    // From this case on, list names drop the Daldatra prefix: DaldatraFileOption
                    // is checked as 'FileOptionList'.
                    case "mnrfileoption":
                        var daldatraFileOptionResult = await GetData<DaldatraFileOption>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFileOption>(new DaldatraToDaldatraWebDataModel().FileOptionList = daldatraFileOptionResult.Item1, "FileOptionList", daldatraFileOptionResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // Worked case: a key 'MnrFileInfo' with three Guids lowercases to
                    // 'mnrfileinfo', so GetData<DaldatraFileInfo> is asked for those three rows
                    // and the result is checked under 'FileInfoList'.
                    case "mnrfileinfo":
                        var daldatraFileInfoResult = await GetData<DaldatraFileInfo>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFileInfo>(new DaldatraToDaldatraWebDataModel().FileInfoList = daldatraFileInfoResult.Item1, "FileInfoList", daldatraFileInfoResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbranch":
                        var daldatraBranchResult = await GetData<DaldatraBranch>(Update_Insert_DataToSend[tableName]);
                        // If this check returns false after, say, the users and file cases passed,
                        // those earlier tables have already been checked, yet their keys stay in
                        // the dictionary and are handed over again on the next call.
                        if (!await PelteNiaSync.CheckChunk<DaldatraBranch>(new DaldatraToDaldatraWebDataModel().BranchList = daldatraBranchResult.Item1, "BranchList", daldatraBranchResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // 'mnrgrp' and 'mnrcfgrp' are separate cases. A switch on strings compares
                    // whole values, so 'mnrcfgrp' never falls into this case despite the shared
                    // ending.
                    case "mnrgrp":
                        var daldatraGrpResult = await GetData<DaldatraGrp>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraGrp>(new DaldatraToDaldatraWebDataModel().GrpList = daldatraGrpResult.Item1, "GrpList", daldatraGrpResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfgrp":
                        var daldatraCFGrpResult = await GetData<DaldatraCFGrp>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFGrp>(new DaldatraToDaldatraWebDataModel().CFGrpList = daldatraCFGrpResult.Item1, "CFGrpList", daldatraCFGrpResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // A key whose Guid list is empty still calls GetData and CheckChunk. Nothing
                    // here skips empty lists, so such a key's result depends entirely on what
                    // those two calls return for no rows.
                    case "mnrmaterial":
                        var daldatraMaterialResult = await GetData<DaldatraMaterial>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMaterial>(new DaldatraToDaldatraWebDataModel().MaterialList = daldatraMaterialResult.Item1, "MaterialList", daldatraMaterialResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // 'mnrbilltype' feeds BillTypeList. 'mnrbill', 'mnrbillpayed', 'mnrbillsn' and
                    // 'mnrbillintegration' are distinct cases further down, each with its own type
                    // and list name.
                    case "mnrbilltype":
                        var daldatraBillTypeResult = await GetData<DaldatraBillType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillType>(new DaldatraToDaldatraWebDataModel().BillTypeList = daldatraBillTypeResult.Item1, "BillTypeList", daldatraBillTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrstore":
                        var daldatraStoreResult = await GetData<DaldatraStore>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraStore>(new DaldatraToDaldatraWebDataModel().StoreList = daldatraStoreResult.Item1, "StoreList", daldatraStoreResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // Currency rows and currency history rows, which use the key 'mnrcurhistory',
                    // go to two separate lists, CurrencyList and CurHistoryList.
                    case "mnrcurrency":
                        var daldatraCurrencyResult = await GetData<DaldatraCurrency>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCurrency>(new DaldatraToDaldatraWebDataModel().CurrencyList = daldatraCurrencyResult.Item1, "CurrencyList", daldatraCurrencyResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcostjob":
                        // Each case declares its own result variable. All case sections of one
                        // switch share a single declaration space in C#, so a new case must pick a
                        // name that no other case here uses.
                        var daldatraCostJobResult = await GetData<DaldatraCostJob>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCostJob>(new DaldatraToDaldatraWebDataModel().CostJobList = daldatraCostJobResult.Item1, "CostJobList", daldatraCostJobResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfinmenu":
                        // Nothing runs in parallel: the next key's GetData starts only after this
                        // CheckChunk has completed and the switch has been left.
                        var daldatraFinMenuResult = await GetData<DaldatraFinMenu>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFinMenu>(new DaldatraToDaldatraWebDataModel().FinMenuList = daldatraFinMenuResult.Item1, "FinMenuList", daldatraFinMenuResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfintb":
                        var daldatraFinTBResult = await GetData<DaldatraFinTB>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFinTB>(new DaldatraToDaldatraWebDataModel().FinTBList = daldatraFinTBResult.Item1, "FinTBList", daldatraFinTBResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcurhistory":
                        var daldatraCurHistoryResult = await GetData<DaldatraCurHistory>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCurHistory>(new DaldatraToDaldatraWebDataModel().CurHistoryList = daldatraCurHistoryResult.Item1, "CurHistoryList", daldatraCurHistoryResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustclass":
                        var daldatraCustClassResult = await GetData<DaldatraCustClass>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustClass>(new DaldatraToDaldatraWebDataModel().CustClassList = daldatraCustClassResult.Item1, "CustClassList", daldatraCustClassResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // 'mnrcust', 'mnrcustclass', 'mnrcustprice', 'mnrcustomchart' and
                    // 'mnrcustomrep' are five separate cases. Exact matching keeps the longer keys
                    // from reaching this 'mnrcust' case despite the shared start.
                    case "mnrcust":
                        var daldatraCustResult = await GetData<DaldatraCust>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCust>(new DaldatraToDaldatraWebDataModel().CustList = daldatraCustResult.Item1, "CustList", daldatraCustResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // 'mnracc' stands apart from 'mnraccagechart', 'mnrbalancingacc', 'mnrmatacc',
                    // 'mnrcheckacc', 'mnrdebitacc' and 'mnrfavacc', each of which feeds its own
                    // list.
                    case "mnracc":
                        var daldatraAccResult = await GetData<DaldatraAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAcc>(new DaldatraToDaldatraWebDataModel().AccList = daldatraAccResult.Item1, "AccList", daldatraAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractivity":
                        // The type is DaldatraActivity, but the member and the string are both
                        // spelled 'ActivitiyList', and the delete case uses that same spelling.
                        // Renaming one of the three without the others would make upserts and
                        // deletions address different names.
                        var daldatraActivityResult = await GetData<DaldatraActivity>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActivity>(new DaldatraToDaldatraWebDataModel().ActivitiyList = daldatraActivityResult.Item1, "ActivitiyList", daldatraActivityResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbalancingacc":
                        var daldatraBalancingAccResult = await GetData<DaldatraBalancingAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBalancingAcc>(new DaldatraToDaldatraWebDataModel().BalancingAccList = daldatraBalancingAccResult.Item1, "BalancingAccList", daldatraBalancingAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmatacc":
                        var daldatraMatAccResult = await GetData<DaldatraMatAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMatAcc>(new DaldatraToDaldatraWebDataModel().MatAccList = daldatraMatAccResult.Item1, "MatAccList", daldatraMatAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfobj":
                        // The CF tables 'mnrcfgrp', 'mnrcfobj', 'mnrcfitem' and 'mnrcftypes' each
                        // map to a list named after the type without its Daldatra prefix, for
                        // example DaldatraCFObj to CFObjList.
                        var daldatraCFObjResult = await GetData<DaldatraCFObj>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFObj>(new DaldatraToDaldatraWebDataModel().CFObjList = daldatraCFObjResult.Item1, "CFObjList", daldatraCFObjResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfitem":
                        var daldatraCFItemResult = await GetData<DaldatraCFItem>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFItem>(new DaldatraToDaldatraWebDataModel().CFItemList = daldatraCFItemResult.Item1, "CFItemList", daldatraCFItemResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcftypes":
                        // The plural is kept throughout this case: type DaldatraCFTypes, member
                        // and string CFTypesList. The delete switch repeats 'CFTypesList' exactly.
                        var daldatraCFTypesResult = await GetData<DaldatraCFTypes>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFTypes>(new DaldatraToDaldatraWebDataModel().CFTypesList = daldatraCFTypesResult.Item1, "CFTypesList", daldatraCFTypesResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbill":
                        var daldatraBillResult = await GetData<DaldatraBill>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBill>(new DaldatraToDaldatraWebDataModel().BillList = daldatraBillResult.Item1, "BillList", daldatraBillResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcondmain":
                        var daldatraCondMainResult = await GetData<DaldatraCondMain>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCondMain>(new DaldatraToDaldatraWebDataModel().CondMainList = daldatraCondMainResult.Item1, "CondMainList", daldatraCondMainResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillpayed":
                        // 'mnrbillpayed' has its own type, DaldatraBillPayed, and its own list,
                        // BillPayedList. Its rows are never checked together with the plain bill
                        // rows.
                        var daldatraBillPayedResult = await GetData<DaldatraBillPayed>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillPayed>(new DaldatraToDaldatraWebDataModel().BillPayedList = daldatraBillPayedResult.Item1, "BillPayedList", daldatraBillPayedResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillsn":
                        // The type and list keep the upper-case SN (DaldatraBillSN, BillSNList).
                        // The key matches only because it is lowercased before the switch.
                        var daldatraBillSNResult = await GetData<DaldatraBillSN>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillSN>(new DaldatraToDaldatraWebDataModel().BillSNList = daldatraBillSNResult.Item1, "BillSNList", daldatraBillSNResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpay":
                        // 'mnrpay', 'mnrpayterm' and 'mnrpaytype' are three exact keys with the
                        // lists PayList, PayTermList and PayTypeList.
                        var daldatraPayResult = await GetData<DaldatraPay>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPay>(new DaldatraToDaldatraWebDataModel().PayList = daldatraPayResult.Item1, "PayList", daldatraPayResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpayterm":
                        var daldatraPayTermResult = await GetData<DaldatraPayTerm>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPayTerm>(new DaldatraToDaldatraWebDataModel().PayTermList = daldatraPayTermResult.Item1, "PayTermList", daldatraPayTermResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpaytype":
                        var daldatraPayTypeResult = await GetData<DaldatraPayType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPayType>(new DaldatraToDaldatraWebDataModel().PayTypeList = daldatraPayTypeResult.Item1, "PayTypeList", daldatraPayTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrentry":
                        // Item2 from each GetData call goes only to the CheckChunk call beside it.
                        // No value is carried from one table's case to the next, apart from
                        // CurrentNumber.
                        var daldatraEntryResult = await GetData<DaldatraEntry>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraEntry>(new DaldatraToDaldatraWebDataModel().EntryList = daldatraEntryResult.Item1, "EntryList", daldatraEntryResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsellman":
                        var daldatraSellManResult = await GetData<DaldatraSellMan>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSellMan>(new DaldatraToDaldatraWebDataModel().SellManList = daldatraSellManResult.Item1, "SellManList", daldatraSellManResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcheckacc":
                        var daldatraCheckAccResult = await GetData<DaldatraCheckAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCheckAcc>(new DaldatraToDaldatraWebDataModel().CheckAccList = daldatraCheckAccResult.Item1, "CheckAccList", daldatraCheckAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcheckitemobj":
                        var daldatraCheckItemObjResult = await GetData<DaldatraCheckItemObj>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCheckItemObj>(new DaldatraToDaldatraWebDataModel().CheckItemObjList = daldatraCheckItemObjResult.Item1, "CheckItemObjList", daldatraCheckItemObjResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomcollect":
                        // 'mnrcomcollect' and 'mnrcomcollectval' are separate tables with separate
                        // lists, ComCollectList and ComCollectValList.
                        var daldatraComCollectResult = await GetData<DaldatraComCollect>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComCollect>(new DaldatraToDaldatraWebDataModel().ComCollectList = daldatraComCollectResult.Item1, "ComCollectList", daldatraComCollectResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomcollectval":
                        var daldatraComCollectValResult = await GetData<DaldatraComCollectVal>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComCollectVal>(new DaldatraToDaldatraWebDataModel().ComCollectValList = daldatraComCollectValResult.Item1, "ComCollectValList", daldatraComCollectValResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomhis":
                        var daldatraComHisResult = await GetData<DaldatraComHis>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComHis>(new DaldatraToDaldatraWebDataModel().ComHisList = daldatraComHisResult.Item1, "ComHisList", daldatraComHisResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommand":
                        var daldatraCommandResult = await GetData<DaldatraCommand>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCommand>(new DaldatraToDaldatraWebDataModel().CommandList = daldatraCommandResult.Item1, "CommandList", daldatraCommandResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommat":
                        // Member names keep the type's inner capitals (ComMat, not Commat). The
                        // key is matched in lowercase, so how the caller capitalises it never has
                        // to agree with these member names.
                        var daldatraComMatResult = await GetData<DaldatraComMat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComMat>(new DaldatraToDaldatraWebDataModel().ComMatList = daldatraComMatResult.Item1, "ComMatList", daldatraComMatResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommission":
                        var daldatraCommissionResult = await GetData<DaldatraCommission>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCommission>(new DaldatraToDaldatraWebDataModel().CommissionList = daldatraCommissionResult.Item1, "CommissionList", daldatraCommissionResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcompartcollect":
                        var daldatraComPartCollectResult = await GetData<DaldatraComPartCollect>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComPartCollect>(new DaldatraToDaldatraWebDataModel().ComPartCollectList = daldatraComPartCollectResult.Item1, "ComPartCollectList", daldatraComPartCollectResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustomchart":
                        var daldatraCustomChartResult = await GetData<DaldatraCustomChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustomChart>(new DaldatraToDaldatraWebDataModel().CustomChartList = daldatraCustomChartResult.Item1, "CustomChartList", daldatraCustomChartResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustomrep":
                        var daldatraCustomRepResult = await GetData<DaldatraCustomRep>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustomRep>(new DaldatraToDaldatraWebDataModel().CustomRepList = daldatraCustomRepResult.Item1, "CustomRepList", daldatraCustomRepResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustprice":
                        var daldatraCustPriceResult = await GetData<DaldatraCustPrice>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustPrice>(new DaldatraToDaldatraWebDataModel().CustPriceList = daldatraCustPriceResult.Item1, "CustPriceList", daldatraCustPriceResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdebitacc":
                        var daldatraDebitAccResult = await GetData<DaldatraDebitAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDebitAcc>(new DaldatraToDaldatraWebDataModel().DebitAccList = daldatraDebitAccResult.Item1, "DebitAccList", daldatraDebitAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdepart":
                        var daldatraDepartResult = await GetData<DaldatraDepart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDepart>(new DaldatraToDaldatraWebDataModel().DepartList = daldatraDepartResult.Item1, "DepartList", daldatraDepartResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdskduenote":
                        var daldatraDskDueNoteResult = await GetData<DaldatraDskDueNote>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDskDueNote>(new DaldatraToDaldatraWebDataModel().DskDueNoteList = daldatraDskDueNoteResult.Item1, "DskDueNoteList", daldatraDskDueNoteResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavacc":
                        var daldatraFavAccResult = await GetData<DaldatraFavAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavAcc>(new DaldatraToDaldatraWebDataModel().FavAccList = daldatraFavAccResult.Item1, "FavAccList", daldatraFavAccResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavlinks":
                        // The key and the type are plural (mnrfavlinks, DaldatraFavLinks), but the
                        // member and the string are the singular 'FavLinkList'. The delete case
                        // passes 'FavLinkList' too.
                        var daldatraFavLinksResult = await GetData<DaldatraFavLinks>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavLinks>(new DaldatraToDaldatraWebDataModel().FavLinkList = daldatraFavLinksResult.Item1, "FavLinkList", daldatraFavLinksResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavmat":
                        var daldatraFavMatResult = await GetData<DaldatraFavMat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavMat>(new DaldatraToDaldatraWebDataModel().FavMatList = daldatraFavMatResult.Item1, "FavMatList", daldatraFavMatResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrhtmlpage":
                        var daldatraHtmlPageResult = await GetData<DaldatraHtmlPage>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraHtmlPage>(new DaldatraToDaldatraWebDataModel().HtmlPageList = daldatraHtmlPageResult.Item1, "HtmlPageList", daldatraHtmlPageResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrinsurance":
                        var daldatraInsuranceResult = await GetData<DaldatraInsurance>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraInsurance>(new DaldatraToDaldatraWebDataModel().InsuranceList = daldatraInsuranceResult.Item1, "InsuranceList", daldatraInsuranceResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrinvsettlement":
                        // The type spells InvSettleMent with an inner capital M, while the key is
                        // all lowercase. Both the member and the string keep that capital.
                        var daldatraInvSettleMentResult = await GetData<DaldatraInvSettleMent>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraInvSettleMent>(new DaldatraToDaldatraWebDataModel().InvSettleMentList = daldatraInvSettleMentResult.Item1, "InvSettleMentList", daldatraInvSettleMentResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrperiod":
                        var daldatraPeriodResult = await GetData<DaldatraPeriod>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPeriod>(new DaldatraToDaldatraWebDataModel().PeriodList = daldatraPeriodResult.Item1, "PeriodList", daldatraPeriodResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpiages":
                        var daldatraPIAgesResult = await GetData<DaldatraPIAges>(Update_Insert_DataToSend[tableName]);
                        // Type DaldatraPIAges maps to the singular 'PIAgeList'. The delete case
                        // must keep passing 'PIAgeList' to stay paired with this one.
                        if (!await PelteNiaSync.CheckChunk<DaldatraPIAges>(new DaldatraToDaldatraWebDataModel().PIAgeList = daldatraPIAgesResult.Item1, "PIAgeList", daldatraPIAgesResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrprfchart":
                        var daldatraPrfChartResult = await GetData<DaldatraPrfChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPrfChart>(new DaldatraToDaldatraWebDataModel().PrfChartList = daldatraPrfChartResult.Item1, "PrfChartList", daldatraPrfChartResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrprinttype":
                        var daldatraPrintTypeResult = await GetData<DaldatraPrintType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPrintType>(new DaldatraToDaldatraWebDataModel().PrintTypeList = daldatraPrintTypeResult.Item1, "PrintTypeList", daldatraPrintTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrquickmatlst":
                        var daldatraQuickMatLstResult = await GetData<DaldatraQuickMatLst>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraQuickMatLst>(new DaldatraToDaldatraWebDataModel().QuickMatLstList = daldatraQuickMatLstResult.Item1, "QuickMatLstList", daldatraQuickMatLstResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrepstr":
                        var daldatraRepStrResult = await GetData<DaldatraRepStr>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRepStr>(new DaldatraToDaldatraWebDataModel().RepStrList = daldatraRepStrResult.Item1, "RepStrList", daldatraRepStrResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptcell":
                        var daldatraRptCellResult = await GetData<DaldatraRptCell>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptCell>(new DaldatraToDaldatraWebDataModel().RptCellList = daldatraRptCellResult.Item1, "RptCellList", daldatraRptCellResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptfont":
                        var daldatraRptFontResult = await GetData<DaldatraRptFont>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptFont>(new DaldatraToDaldatraWebDataModel().RptFontList = daldatraRptFontResult.Item1, "RptFontList", daldatraRptFontResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptformat":
                        var daldatraRptFormatResult = await GetData<DaldatraRptFormat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptFormat>(new DaldatraToDaldatraWebDataModel().RptFormatList = daldatraRptFormatResult.Item1, "RptFormatList", daldatraRptFormatResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptheader":
                        var daldatraRptHeaderResult = await GetData<DaldatraRptHeader>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptHeader>(new DaldatraToDaldatraWebDataModel().RptHeaderList = daldatraRptHeaderResult.Item1, "RptHeaderList", daldatraRptHeaderResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrpts":
                        var daldatraRptsResult = await GetData<DaldatraRpts>(Update_Insert_DataToSend[tableName]);
                        // 'mnrrpts' and 'mnrrptsformats' differ only by the suffix. Exact matching
                        // sends each to its own case and list.
                        if (!await PelteNiaSync.CheckChunk<DaldatraRpts>(new DaldatraToDaldatraWebDataModel().RptsList = daldatraRptsResult.Item1, "RptsList", daldatraRptsResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptsformats":
                        var daldatraRptsFormatsResult = await GetData<DaldatraRptsFormats>(Update_Insert_DataToSend[tableName]);
                        // Key and type are plural (mnrrptsformats, DaldatraRptsFormats), but the
                        // list name is 'RptsFormatList', with Format in the singular. The delete
                        // switch uses the same string.
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptsFormats>(new DaldatraToDaldatraWebDataModel().RptsFormatList = daldatraRptsFormatsResult.Item1, "RptsFormatList", daldatraRptsFormatsResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrshortkey":
                        var daldatraShortKeyResult = await GetData<DaldatraShortKey>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraShortKey>(new DaldatraToDaldatraWebDataModel().ShortKeyList = daldatraShortKeyResult.Item1, "ShortKeyList", daldatraShortKeyResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsmshis":
                        var daldatraSmsHisResult = await GetData<DaldatraSmsHis>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSmsHis>(new DaldatraToDaldatraWebDataModel().SmsHisList = daldatraSmsHisResult.Item1, "SmsHisList", daldatraSmsHisResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsmsstate":
                        var daldatraSmsStateResult = await GetData<DaldatraSmsState>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSmsState>(new DaldatraToDaldatraWebDataModel().SmsStateList = daldatraSmsStateResult.Item1, "SmsStateList", daldatraSmsStateResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsnstore":
                        var daldatraSNStoreResult = await GetData<DaldatraSNStore>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSNStore>(new DaldatraToDaldatraWebDataModel().SNStoreList = daldatraSNStoreResult.Item1, "SNStoreList", daldatraSNStoreResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrspecmatcode":
                        var daldatraSpecMatCodeResult = await GetData<DaldatraSpecMatCode>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSpecMatCode>(new DaldatraToDaldatraWebDataModel().SpecMatCodeList = daldatraSpecMatCodeResult.Item1, "SpecMatCodeList", daldatraSpecMatCodeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrtblmarge":
                        var daldatraTblMargeResult = await GetData<DaldatraTblMarge>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraTblMarge>(new DaldatraToDaldatraWebDataModel().TblMargeList = daldatraTblMargeResult.Item1, "TblMargeList", daldatraTblMargeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrtodolist":
                        var daldatraToDoListResult = await GetData<DaldatraToDoList>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraToDoList>(new DaldatraToDaldatraWebDataModel().ToDoListList = daldatraToDoListResult.Item1, "ToDoListList", daldatraToDoListResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrwarranty":
                        var daldatraWarrantyResult = await GetData<DaldatraWarranty>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraWarranty>(new DaldatraToDaldatraWebDataModel().WarrantyList = daldatraWarrantyResult.Item1, "WarrantyList", daldatraWarrantyResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnraccagechart":
                        var daldatraAccAgeChartResult = await GetData<DaldatraAccAgeChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAccAgeChart>(new DaldatraToDaldatraWebDataModel().AccAgeChartList = daldatraAccAgeChartResult.Item1, "AccAgeChartList", daldatraAccAgeChartResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractinvsn":
                        var daldatraActInvSnResult = await GetData<DaldatraActInvSn>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActInvSn>(new DaldatraToDaldatraWebDataModel().ActInvSnList = daldatraActInvSnResult.Item1, "ActInvSnList", daldatraActInvSnResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractualinv":
                        var daldatraActualInvResult = await GetData<DaldatraActualInv>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActualInv>(new DaldatraToDaldatraWebDataModel().ActualInvList = daldatraActualInvResult.Item1, "ActualInvList", daldatraActualInvResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmultidb":
                        var daldatraMultiDBResult = await GetData<DaldatraMultiDB>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMultiDB>(new DaldatraToDaldatraWebDataModel().MultiDBList = daldatraMultiDBResult.Item1, "MultiDBList", daldatraMultiDBResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrnotes":
                        var daldatraNotesResult = await GetData<DaldatraNotes>(Update_Insert_DataToSend[tableName]);
                        // 'mnrnotes' and 'mnrnotestype' are separate exact keys, so notes and note
                        // types are checked under NotesList and NotesTypeList respectively.
                        if (!await PelteNiaSync.CheckChunk<DaldatraNotes>(new DaldatraToDaldatraWebDataModel().NotesList = daldatraNotesResult.Item1, "NotesList", daldatraNotesResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrnotestype":
                        var daldatraNotesTypeResult = await GetData<DaldatraNotesType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraNotesType>(new DaldatraToDaldatraWebDataModel().NotesTypeList = daldatraNotesTypeResult.Item1, "NotesTypeList", daldatraNotesTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferclass":
                        var daldatraOfferClassResult = await GetData<DaldatraOfferClass>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferClass>(new DaldatraToDaldatraWebDataModel().OfferClassList = daldatraOfferClassResult.Item1, "OfferClassList", daldatraOfferClassResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferdiscount":
                        var daldatraOfferDiscountResult = await GetData<DaldatraOfferDiscount>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferDiscount>(new DaldatraToDaldatraWebDataModel().OfferDiscountList = daldatraOfferDiscountResult.Item1, "OfferDiscountList", daldatraOfferDiscountResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnroffergrant":
                        var daldatraOfferGrantResult = await GetData<DaldatraOfferGrant>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferGrant>(new DaldatraToDaldatraWebDataModel().OfferGrantList = daldatraOfferGrantResult.Item1, "OfferGrantList", daldatraOfferGrantResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferoptions":
                        var daldatraOfferOptionsResult = await GetData<DaldatraOfferOptions>(Update_Insert_DataToSend[tableName]);
                        // DaldatraOfferOptions maps to the singular 'OfferOptionList'. The other
                        // offer tables keep their type name as the list stem, for example
                        // OfferSrcList.
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferOptions>(new DaldatraToDaldatraWebDataModel().OfferOptionList = daldatraOfferOptionsResult.Item1, "OfferOptionList", daldatraOfferOptionsResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnroffersrc":
                        var daldatraOfferSrcResult = await GetData<DaldatraOfferSrc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferSrc>(new DaldatraToDaldatraWebDataModel().OfferSrcList = daldatraOfferSrcResult.Item1, "OfferSrcList", daldatraOfferSrcResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmtfilemain":
                        var daldatraMtFileMainResult = await GetData<DaldatraMtFileMain>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMtFileMain>(new DaldatraToDaldatraWebDataModel().MtFileMainList = daldatraMtFileMainResult.Item1, "MtFileMainList", daldatraMtFileMainResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrappoint":
                        var daldatraAppointResult = await GetData<DaldatraAppoint>(Update_Insert_DataToSend[tableName]);
                        // 'mnrappoint' and 'mnrappointtype' are distinct keys with the lists
                        // AppointList and AppointTypeList.
                        if (!await PelteNiaSync.CheckChunk<DaldatraAppoint>(new DaldatraToDaldatraWebDataModel().AppointList = daldatraAppointResult.Item1, "AppointList", daldatraAppointResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrappointtype":
                        var daldatraAppointTypeResult = await GetData<DaldatraAppointType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAppointType>(new DaldatraToDaldatraWebDataModel().AppointTypeList = daldatraAppointTypeResult.Item1, "AppointTypeList", daldatraAppointTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillintegration":
                        var daldatraBillIntegrationResult = await GetData<DaldatraBillIntegration>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillIntegration>(new DaldatraToDaldatraWebDataModel().BillIntegrationList = daldatraBillIntegrationResult.Item1, "BillIntegrationList", daldatraBillIntegrationResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnregintbilltype":
                        var daldatraEGIntBillTypeResult = await GetData<DaldatraEGIntBillType>(Update_Insert_DataToSend[tableName]);
                        // The key starts 'mnreg' because the type part EGIntBillType is
                        // lowercased. The member and string keep the capitals as
                        // 'EGIntBillTypeList'.
                        if (!await PelteNiaSync.CheckChunk<DaldatraEGIntBillType>(new DaldatraToDaldatraWebDataModel().EGIntBillTypeList = daldatraEGIntBillTypeResult.Item1, "EGIntBillTypeList", daldatraEGIntBillTypeResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    // Last upsert case. Any other key falls through the switch untouched and is
                    // still removed by the Clear that follows.
                    case "mnregintoption":
                        var daldatraEGIntOptionResult = await GetData<DaldatraEGIntOption>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraEGIntOption>(new DaldatraToDaldatraWebDataModel().EGIntOptionList = daldatraEGIntOptionResult.Item1, "EGIntOptionList", daldatraEGIntOptionResult.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        // A passing check on the last key ends the foreach, and execution reaches
                        // the Clear below.
                        break;
                }
            }
            // This point is reached only when every matched check passed. The Clear waits until
            // the foreach is done, because changing a Dictionary while enumerating its Keys makes
            // the next enumeration step throw InvalidOperationException. Unmatched keys are
            // discarded here along with the handled ones.
            Update_Insert_DataToSend.Clear();
            // delete from webdatamodel
            bool deleted = true;
            // Runs only after every upsert check has passed. Unlike the loop above, a false result
            // does not stop it, so each listed table gets its DeleteRows call.
            foreach (string tableName in Delete_DataToSend.Keys)
            {
                // Same lowercase matching as above. A key with no case leaves deleted at its value
                // from the previous iteration, which is true before any case has run, so such a
                // key neither adds nor clears a failure. Trace: keys 'mnrbill' (DeleteRows false)
                // then 'other' leave deleted false and success false. With 'other' first, deleted
                // is still true and success is unchanged.
                switch (tableName.ToLower())
                {
                    // Each case passes the same list name that its upsert case gave CheckChunk,
                    // together with the Guid list from the delete dictionary.
                    case "mnrusers":
                        // The result replaces deleted rather than being combined with it.
                        // Combining into success happens once per key, after the switch.
                        deleted = await DeleteRows("DaldatraUsersList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfileoption":
                        deleted = await DeleteRows("FileOptionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfileinfo":
                        deleted = await DeleteRows("FileInfoList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbranch":
                        deleted = await DeleteRows("BranchList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrgrp":
                        deleted = await DeleteRows("GrpList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfgrp":
                        deleted = await DeleteRows("CFGrpList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmaterial":
                        deleted = await DeleteRows("MaterialList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbilltype":
                        deleted = await DeleteRows("BillTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrstore":
                        deleted = await DeleteRows("StoreList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcurrency":
                        deleted = await DeleteRows("CurrencyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcostjob":
                        deleted = await DeleteRows("CostJobList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfinmenu":
                        deleted = await DeleteRows("FinMenuList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfintb":
                        deleted = await DeleteRows("FinTBList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcurhistory":
                        deleted = await DeleteRows("CurHistoryList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustclass":
                        deleted = await DeleteRows("CustClassList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcust":
                        // A false result here does not skip later keys. DeleteRows calls for the
                        // remaining tables still run, and only the final success records that
                        // something failed.
                        deleted = await DeleteRows("CustList", Delete_DataToSend[tableName]);
                        break;
                    case "mnracc":
                        deleted = await DeleteRows("AccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractivity":
                        // 'ActivitiyList' is spelled exactly as in the upsert case, so both steps
                        // address the same list name.
                        deleted = await DeleteRows("ActivitiyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbalancingacc":
                        deleted = await DeleteRows("BalancingAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmatacc":
                        deleted = await DeleteRows("MatAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfobj":
                        deleted = await DeleteRows("CFObjList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfitem":
                        deleted = await DeleteRows("CFItemList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcftypes":
                        deleted = await DeleteRows("CFTypesList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbill":
                        // A Guid listed for the same table in both dictionaries is first checked
                        // through CheckChunk and only afterwards passed here, because the upsert
                        // loop finishes before this loop starts.
                        deleted = await DeleteRows("BillList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcondmain":
                        deleted = await DeleteRows("CondMainList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillpayed":
                        deleted = await DeleteRows("BillPayedList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillsn":
                        deleted = await DeleteRows("BillSNList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpay":
                        deleted = await DeleteRows("PayList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpayterm":
                        deleted = await DeleteRows("PayTermList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpaytype":
                        deleted = await DeleteRows("PayTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrentry":
                        deleted = await DeleteRows("EntryList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsellman":
                        deleted = await DeleteRows("SellManList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcheckacc":
                        deleted = await DeleteRows("CheckAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcheckitemobj":
                        deleted = await DeleteRows("CheckItemObjList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomcollect":
                        deleted = await DeleteRows("ComCollectList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomcollectval":
                        deleted = await DeleteRows("ComCollectValList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomhis":
                        deleted = await DeleteRows("ComHisList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommand":
                        deleted = await DeleteRows("CommandList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommat":
                        deleted = await DeleteRows("ComMatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommission":
                        deleted = await DeleteRows("CommissionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcompartcollect":
                        deleted = await DeleteRows("ComPartCollectList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustomchart":
                        deleted = await DeleteRows("CustomChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustomrep":
                        deleted = await DeleteRows("CustomRepList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustprice":
                        deleted = await DeleteRows("CustPriceList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdebitacc":
                        deleted = await DeleteRows("DebitAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdepart":
                        deleted = await DeleteRows("DepartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdskduenote":
                        deleted = await DeleteRows("DskDueNoteList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavacc":
                        deleted = await DeleteRows("FavAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavlinks":
                        // Singular 'FavLinkList', matching the string that the mnrfavlinks upsert
                        // case passes to CheckChunk.
                        deleted = await DeleteRows("FavLinkList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavmat":
                        deleted = await DeleteRows("FavMatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrhtmlpage":
                        deleted = await DeleteRows("HtmlPageList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrinsurance":
                        deleted = await DeleteRows("InsuranceList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrinvsettlement":
                        deleted = await DeleteRows("InvSettleMentList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrperiod":
                        deleted = await DeleteRows("PeriodList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpiages":
                        // Singular 'PIAgeList', matching the upsert case for DaldatraPIAges.
                        deleted = await DeleteRows("PIAgeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrprfchart":
                        deleted = await DeleteRows("PrfChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrprinttype":
                        deleted = await DeleteRows("PrintTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrquickmatlst":
                        deleted = await DeleteRows("QuickMatLstList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrepstr":
                        deleted = await DeleteRows("RepStrList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptcell":
                        deleted = await DeleteRows("RptCellList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptfont":
                        deleted = await DeleteRows("RptFontList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptformat":
                        deleted = await DeleteRows("RptFormatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptheader":
                        deleted = await DeleteRows("RptHeaderList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrpts":
                        deleted = await DeleteRows("RptsList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptsformats":
                        // 'RptsFormatList' matches the name used when these rows were upserted,
                        // not the plural key.
                        deleted = await DeleteRows("RptsFormatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrshortkey":
                        deleted = await DeleteRows("ShortKeyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsmshis":
                        deleted = await DeleteRows("SmsHisList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsmsstate":
                        deleted = await DeleteRows("SmsStateList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsnstore":
                        deleted = await DeleteRows("SNStoreList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrspecmatcode":
                        deleted = await DeleteRows("SpecMatCodeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrtblmarge":
                        deleted = await DeleteRows("TblMargeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrtodolist":
                        deleted = await DeleteRows("ToDoListList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrwarranty":
                        deleted = await DeleteRows("WarrantyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnraccagechart":
                        deleted = await DeleteRows("AccAgeChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractinvsn":
                        deleted = await DeleteRows("ActInvSnList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractualinv":
                        deleted = await DeleteRows("ActualInvList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmultidb":
                        deleted = await DeleteRows("MultiDBList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrnotes":
                        deleted = await DeleteRows("NotesList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrnotestype":
                        deleted = await DeleteRows("NotesTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferclass":
                        deleted = await DeleteRows("OfferClassList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferdiscount":
                        deleted = await DeleteRows("OfferDiscountList", Delete_DataToSend[tableName]);
                        break;
                    case "mnroffergrant":
                        deleted = await DeleteRows("OfferGrantList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferoptions":
                        // Singular 'OfferOptionList', matching the upsert case for
                        // DaldatraOfferOptions.
                        deleted = await DeleteRows("OfferOptionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnroffersrc":
                        deleted = await DeleteRows("OfferSrcList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmtfilemain":
                        deleted = await DeleteRows("MtFileMainList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrappoint":
                        deleted = await DeleteRows("AppointList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrappointtype":
                        deleted = await DeleteRows("AppointTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillintegration":
                        deleted = await DeleteRows("BillIntegrationList", Delete_DataToSend[tableName]);
                        break;
                    case "mnregintbilltype":
                        deleted = await DeleteRows("EGIntBillTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnregintoption":
                        // Last delete case. Its result, like every other case's, flows into
                        // success just after the switch.
                        deleted = await DeleteRows("EGIntOptionList", Delete_DataToSend[tableName]);
                        break;
                }
                // AND-ing keeps a single false for the rest of the run. For example, results true,
                // false, true give success true, then false, then false. Putting success on the
                // right does not prevent DeleteRows from running, because each call has already
                // completed inside the switch.
                success = deleted && success;
            }
            // Cleared after the foreach for the same enumeration reason as the upsert Clear.
            // Pending deletions are dropped here even when some of them returned false, so those
            // entries are not passed in again by this dictionary.
            Delete_DataToSend.Clear();
            // Progress is saved only when every deletion returned true. After a false result the
            // number is not saved, although both dictionaries have already been emptied.
            if (success)
            {
                // The int is written as decimal text, so a Number of 1205 is saved as "1205". This
                // also runs when both dictionaries were empty on entry, since success is then
                // still true.
                SaveToJson(CurrentNumber.ToString());
            }
            // At this point true means every matched upsert check passed and every DeleteRows call
            // returned true. False here can only come from a deletion, because an upsert failure
            // already returned earlier.
            return success;
        }
    }
}
