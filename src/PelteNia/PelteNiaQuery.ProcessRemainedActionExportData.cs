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
        public async Task<bool> ProcessRemainedActionExportData( CommonDll.MSQLRecSet rs, Dictionary<string, List<Guid>> ActionExportData, Dictionary<string, List<Guid>> Update_Insert_DataToSend, Dictionary<string, List<Guid>> Delete_DataToSend, string table)
        {
            bool success = true;
            int CurrentNumber = 0;
            CurrentNumber = rs.FldAsInt("Number");
            // insert into webdatamodel
            foreach (string tableName in Update_Insert_DataToSend.Keys)
            {
                switch (tableName.ToLower())
                {
                    case "mnrusers":
                        var data142 = await GetData<DaldatraUsers>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraUsers>(new DaldatraToDaldatraWebDataModel().DaldatraUsersList = data142.Item1, "DaldatraUsersList", data142.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfileoption":
                        var data3 = await GetData<DaldatraFileOption>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFileOption>(new DaldatraToDaldatraWebDataModel().FileOptionList = data3.Item1, "FileOptionList", data3.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfileinfo":
                        var data197 = await GetData<DaldatraFileInfo>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFileInfo>(new DaldatraToDaldatraWebDataModel().FileInfoList = data197.Item1, "FileInfoList", data197.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbranch":
                        var data43 = await GetData<DaldatraBranch>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBranch>(new DaldatraToDaldatraWebDataModel().BranchList = data43.Item1, "BranchList", data43.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrgrp":
                        var data61 = await GetData<DaldatraGrp>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraGrp>(new DaldatraToDaldatraWebDataModel().GrpList = data61.Item1, "GrpList", data61.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfgrp":
                        var data69 = await GetData<DaldatraCFGrp>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFGrp>(new DaldatraToDaldatraWebDataModel().CFGrpList = data69.Item1, "CFGrpList", data69.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmaterial":
                        var data45 = await GetData<DaldatraMaterial>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMaterial>(new DaldatraToDaldatraWebDataModel().MaterialList = data45.Item1, "MaterialList", data45.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbilltype":
                        var data39 = await GetData<DaldatraBillType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillType>(new DaldatraToDaldatraWebDataModel().BillTypeList = data39.Item1, "BillTypeList", data39.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrstore":
                        var data255 = await GetData<DaldatraStore>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraStore>(new DaldatraToDaldatraWebDataModel().StoreList = data255.Item1, "StoreList", data255.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcurrency":
                        var data133 = await GetData<DaldatraCurrency>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCurrency>(new DaldatraToDaldatraWebDataModel().CurrencyList = data133.Item1, "CurrencyList", data133.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcostjob":
                        var data137 = await GetData<DaldatraCostJob>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCostJob>(new DaldatraToDaldatraWebDataModel().CostJobList = data137.Item1, "CostJobList", data137.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfinmenu":
                        var data168 = await GetData<DaldatraFinMenu>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFinMenu>(new DaldatraToDaldatraWebDataModel().FinMenuList = data168.Item1, "FinMenuList", data168.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfintb":
                        var data170 = await GetData<DaldatraFinTB>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFinTB>(new DaldatraToDaldatraWebDataModel().FinTBList = data170.Item1, "FinTBList", data170.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcurhistory":
                        var data134 = await GetData<DaldatraCurHistory>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCurHistory>(new DaldatraToDaldatraWebDataModel().CurHistoryList = data134.Item1, "CurHistoryList", data134.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustclass":
                        var data15 = await GetData<DaldatraCustClass>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustClass>(new DaldatraToDaldatraWebDataModel().CustClassList = data15.Item1, "CustClassList", data15.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcust":
                        var data24 = await GetData<DaldatraCust>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCust>(new DaldatraToDaldatraWebDataModel().CustList = data24.Item1, "CustList", data24.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnracc":
                        var data1 = await GetData<DaldatraAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAcc>(new DaldatraToDaldatraWebDataModel().AccList = data1.Item1, "AccList", data1.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractivity":
                        var data4 = await GetData<DaldatraActivity>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActivity>(new DaldatraToDaldatraWebDataModel().ActivitiyList = data4.Item1, "ActivitiyList", data4.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbalancingacc":
                        var data5 = await GetData<DaldatraBalancingAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBalancingAcc>(new DaldatraToDaldatraWebDataModel().BalancingAccList = data5.Item1, "BalancingAccList", data5.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmatacc":
                        var data7 = await GetData<DaldatraMatAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMatAcc>(new DaldatraToDaldatraWebDataModel().MatAccList = data7.Item1, "MatAccList", data7.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfobj":
                        var data70 = await GetData<DaldatraCFObj>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFObj>(new DaldatraToDaldatraWebDataModel().CFObjList = data70.Item1, "CFObjList", data70.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcfitem":
                        var data71 = await GetData<DaldatraCFItem>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFItem>(new DaldatraToDaldatraWebDataModel().CFItemList = data71.Item1, "CFItemList", data71.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcftypes":
                        var data72 = await GetData<DaldatraCFTypes>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCFTypes>(new DaldatraToDaldatraWebDataModel().CFTypesList = data72.Item1, "CFTypesList", data72.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbill":
                        var data160 = await GetData<DaldatraBill>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBill>(new DaldatraToDaldatraWebDataModel().BillList = data160.Item1, "BillList", data160.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcondmain":
                        var data35 = await GetData<DaldatraCondMain>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCondMain>(new DaldatraToDaldatraWebDataModel().CondMainList = data35.Item1, "CondMainList", data35.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillpayed":
                        var data155 = await GetData<DaldatraBillPayed>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillPayed>(new DaldatraToDaldatraWebDataModel().BillPayedList = data155.Item1, "BillPayedList", data155.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillsn":
                        var data254 = await GetData<DaldatraBillSN>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillSN>(new DaldatraToDaldatraWebDataModel().BillSNList = data254.Item1, "BillSNList", data254.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpay":
                        var data165 = await GetData<DaldatraPay>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPay>(new DaldatraToDaldatraWebDataModel().PayList = data165.Item1, "PayList", data165.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpayterm":
                        var data166 = await GetData<DaldatraPayTerm>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPayTerm>(new DaldatraToDaldatraWebDataModel().PayTermList = data166.Item1, "PayTermList", data166.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpaytype":
                        var data167 = await GetData<DaldatraPayType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPayType>(new DaldatraToDaldatraWebDataModel().PayTypeList = data167.Item1, "PayTypeList", data167.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrentry":
                        var data16 = await GetData<DaldatraEntry>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraEntry>(new DaldatraToDaldatraWebDataModel().EntryList = data16.Item1, "EntryList", data16.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsellman":
                        var data194 = await GetData<DaldatraSellMan>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSellMan>(new DaldatraToDaldatraWebDataModel().SellManList = data194.Item1, "SellManList", data194.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcheckacc":
                        var data38 = await GetData<DaldatraCheckAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCheckAcc>(new DaldatraToDaldatraWebDataModel().CheckAccList = data38.Item1, "CheckAccList", data38.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcheckitemobj":
                        var data40 = await GetData<DaldatraCheckItemObj>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCheckItemObj>(new DaldatraToDaldatraWebDataModel().CheckItemObjList = data40.Item1, "CheckItemObjList", data40.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomcollect":
                        var data54 = await GetData<DaldatraComCollect>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComCollect>(new DaldatraToDaldatraWebDataModel().ComCollectList = data54.Item1, "ComCollectList", data54.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomcollectval":
                        var data55 = await GetData<DaldatraComCollectVal>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComCollectVal>(new DaldatraToDaldatraWebDataModel().ComCollectValList = data55.Item1, "ComCollectValList", data55.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcomhis":
                        var data56 = await GetData<DaldatraComHis>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComHis>(new DaldatraToDaldatraWebDataModel().ComHisList = data56.Item1, "ComHisList", data56.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommand":
                        var data57 = await GetData<DaldatraCommand>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCommand>(new DaldatraToDaldatraWebDataModel().CommandList = data57.Item1, "CommandList", data57.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommat":
                        var data58 = await GetData<DaldatraComMat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComMat>(new DaldatraToDaldatraWebDataModel().ComMatList = data58.Item1, "ComMatList", data58.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcommission":
                        var data59 = await GetData<DaldatraCommission>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCommission>(new DaldatraToDaldatraWebDataModel().CommissionList = data59.Item1, "CommissionList", data59.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcompartcollect":
                        var data60 = await GetData<DaldatraComPartCollect>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraComPartCollect>(new DaldatraToDaldatraWebDataModel().ComPartCollectList = data60.Item1, "ComPartCollectList", data60.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustomchart":
                        var data220 = await GetData<DaldatraCustomChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustomChart>(new DaldatraToDaldatraWebDataModel().CustomChartList = data220.Item1, "CustomChartList", data220.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustomrep":
                        var data18 = await GetData<DaldatraCustomRep>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustomRep>(new DaldatraToDaldatraWebDataModel().CustomRepList = data18.Item1, "CustomRepList", data18.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrcustprice":
                        var data25 = await GetData<DaldatraCustPrice>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraCustPrice>(new DaldatraToDaldatraWebDataModel().CustPriceList = data25.Item1, "CustPriceList", data25.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdebitacc":
                        var data23 = await GetData<DaldatraDebitAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDebitAcc>(new DaldatraToDaldatraWebDataModel().DebitAccList = data23.Item1, "DebitAccList", data23.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdepart":
                        var data26 = await GetData<DaldatraDepart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDepart>(new DaldatraToDaldatraWebDataModel().DepartList = data26.Item1, "DepartList", data26.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrdskduenote":
                        var data29 = await GetData<DaldatraDskDueNote>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraDskDueNote>(new DaldatraToDaldatraWebDataModel().DskDueNoteList = data29.Item1, "DskDueNoteList", data29.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavacc":
                        var data161 = await GetData<DaldatraFavAcc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavAcc>(new DaldatraToDaldatraWebDataModel().FavAccList = data161.Item1, "FavAccList", data161.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavlinks":
                        var data162 = await GetData<DaldatraFavLinks>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavLinks>(new DaldatraToDaldatraWebDataModel().FavLinkList = data162.Item1, "FavLinkList", data162.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrfavmat":
                        var data163 = await GetData<DaldatraFavMat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraFavMat>(new DaldatraToDaldatraWebDataModel().FavMatList = data163.Item1, "FavMatList", data163.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrhtmlpage":
                        var data171 = await GetData<DaldatraHtmlPage>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraHtmlPage>(new DaldatraToDaldatraWebDataModel().HtmlPageList = data171.Item1, "HtmlPageList", data171.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrinsurance":
                        var data172 = await GetData<DaldatraInsurance>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraInsurance>(new DaldatraToDaldatraWebDataModel().InsuranceList = data172.Item1, "InsuranceList", data172.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrinvsettlement":
                        var data173 = await GetData<DaldatraInvSettleMent>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraInvSettleMent>(new DaldatraToDaldatraWebDataModel().InvSettleMentList = data173.Item1, "InvSettleMentList", data173.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrperiod":
                        var data184 = await GetData<DaldatraPeriod>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPeriod>(new DaldatraToDaldatraWebDataModel().PeriodList = data184.Item1, "PeriodList", data184.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrpiages":
                        var data185 = await GetData<DaldatraPIAges>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPIAges>(new DaldatraToDaldatraWebDataModel().PIAgeList = data185.Item1, "PIAgeList", data185.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrprfchart":
                        var data102 = await GetData<DaldatraPrfChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPrfChart>(new DaldatraToDaldatraWebDataModel().PrfChartList = data102.Item1, "PrfChartList", data102.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrprinttype":
                        var data186 = await GetData<DaldatraPrintType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraPrintType>(new DaldatraToDaldatraWebDataModel().PrintTypeList = data186.Item1, "PrintTypeList", data186.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrquickmatlst":
                        var data191 = await GetData<DaldatraQuickMatLst>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraQuickMatLst>(new DaldatraToDaldatraWebDataModel().QuickMatLstList = data191.Item1, "QuickMatLstList", data191.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrepstr":
                        var data26782 = await GetData<DaldatraRepStr>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRepStr>(new DaldatraToDaldatraWebDataModel().RepStrList = data26782.Item1, "RepStrList", data26782.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptcell":
                        var data82 = await GetData<DaldatraRptCell>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptCell>(new DaldatraToDaldatraWebDataModel().RptCellList = data82.Item1, "RptCellList", data82.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptfont":
                        var data83 = await GetData<DaldatraRptFont>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptFont>(new DaldatraToDaldatraWebDataModel().RptFontList = data83.Item1, "RptFontList", data83.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptformat":
                        var data84 = await GetData<DaldatraRptFormat>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptFormat>(new DaldatraToDaldatraWebDataModel().RptFormatList = data84.Item1, "RptFormatList", data84.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptheader":
                        var data86 = await GetData<DaldatraRptHeader>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptHeader>(new DaldatraToDaldatraWebDataModel().RptHeaderList = data86.Item1, "RptHeaderList", data86.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrpts":
                        var data87 = await GetData<DaldatraRpts>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRpts>(new DaldatraToDaldatraWebDataModel().RptsList = data87.Item1, "RptsList", data87.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrrptsformats":
                        var data88 = await GetData<DaldatraRptsFormats>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraRptsFormats>(new DaldatraToDaldatraWebDataModel().RptsFormatList = data88.Item1, "RptsFormatList", data88.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrshortkey":
                        var data192 = await GetData<DaldatraShortKey>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraShortKey>(new DaldatraToDaldatraWebDataModel().ShortKeyList = data192.Item1, "ShortKeyList", data192.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsmshis":
                        var data32 = await GetData<DaldatraSmsHis>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSmsHis>(new DaldatraToDaldatraWebDataModel().SmsHisList = data32.Item1, "SmsHisList", data32.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsmsstate":
                        var data105 = await GetData<DaldatraSmsState>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSmsState>(new DaldatraToDaldatraWebDataModel().SmsStateList = data105.Item1, "SmsStateList", data105.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrsnstore":
                        var data193 = await GetData<DaldatraSNStore>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSNStore>(new DaldatraToDaldatraWebDataModel().SNStoreList = data193.Item1, "SNStoreList", data193.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrspecmatcode":
                        var data89 = await GetData<DaldatraSpecMatCode>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraSpecMatCode>(new DaldatraToDaldatraWebDataModel().SpecMatCodeList = data89.Item1, "SpecMatCodeList", data89.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrtblmarge":
                        var data13 = await GetData<DaldatraTblMarge>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraTblMarge>(new DaldatraToDaldatraWebDataModel().TblMargeList = data13.Item1, "TblMargeList", data13.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrtodolist":
                        var data90 = await GetData<DaldatraToDoList>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraToDoList>(new DaldatraToDaldatraWebDataModel().ToDoListList = data90.Item1, "ToDoListList", data90.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrwarranty":
                        var data140 = await GetData<DaldatraWarranty>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraWarranty>(new DaldatraToDaldatraWebDataModel().WarrantyList = data140.Item1, "WarrantyList", data140.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnraccagechart":
                        var data175 = await GetData<DaldatraAccAgeChart>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAccAgeChart>(new DaldatraToDaldatraWebDataModel().AccAgeChartList = data175.Item1, "AccAgeChartList", data175.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractinvsn":
                        var data163847 = await GetData<DaldatraActInvSn>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActInvSn>(new DaldatraToDaldatraWebDataModel().ActInvSnList = data163847.Item1, "ActInvSnList", data163847.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnractualinv":
                        var data178 = await GetData<DaldatraActualInv>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraActualInv>(new DaldatraToDaldatraWebDataModel().ActualInvList = data178.Item1, "ActualInvList", data178.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmultidb":
                        var data181 = await GetData<DaldatraMultiDB>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMultiDB>(new DaldatraToDaldatraWebDataModel().MultiDBList = data181.Item1, "MultiDBList", data181.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrnotes":
                        var data200 = await GetData<DaldatraNotes>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraNotes>(new DaldatraToDaldatraWebDataModel().NotesList = data200.Item1, "NotesList", data200.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrnotestype":
                        var data201 = await GetData<DaldatraNotesType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraNotesType>(new DaldatraToDaldatraWebDataModel().NotesTypeList = data201.Item1, "NotesTypeList", data201.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferclass":
                        var data205 = await GetData<DaldatraOfferClass>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferClass>(new DaldatraToDaldatraWebDataModel().OfferClassList = data205.Item1, "OfferClassList", data205.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferdiscount":
                        var data206 = await GetData<DaldatraOfferDiscount>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferDiscount>(new DaldatraToDaldatraWebDataModel().OfferDiscountList = data206.Item1, "OfferDiscountList", data206.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnroffergrant":
                        var data207 = await GetData<DaldatraOfferGrant>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferGrant>(new DaldatraToDaldatraWebDataModel().OfferGrantList = data207.Item1, "OfferGrantList", data207.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrofferoptions":
                        var data208 = await GetData<DaldatraOfferOptions>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferOptions>(new DaldatraToDaldatraWebDataModel().OfferOptionList = data208.Item1, "OfferOptionList", data208.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnroffersrc":
                        var data209 = await GetData<DaldatraOfferSrc>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraOfferSrc>(new DaldatraToDaldatraWebDataModel().OfferSrcList = data209.Item1, "OfferSrcList", data209.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrmtfilemain":
                        var data221 = await GetData<DaldatraMtFileMain>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraMtFileMain>(new DaldatraToDaldatraWebDataModel().MtFileMainList = data221.Item1, "MtFileMainList", data221.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrappoint":
                        var data22 = await GetData<DaldatraAppoint>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAppoint>(new DaldatraToDaldatraWebDataModel().AppointList = data22.Item1, "AppointList", data22.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrappointtype":
                        var data223 = await GetData<DaldatraAppointType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraAppointType>(new DaldatraToDaldatraWebDataModel().AppointTypeList = data223.Item1, "AppointTypeList", data223.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnrbillintegration":
                        var data225 = await GetData<DaldatraBillIntegration>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraBillIntegration>(new DaldatraToDaldatraWebDataModel().BillIntegrationList = data225.Item1, "BillIntegrationList", data225.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnregintbilltype":
                        var data237 = await GetData<DaldatraEGIntBillType>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraEGIntBillType>(new DaldatraToDaldatraWebDataModel().EGIntBillTypeList = data237.Item1, "EGIntBillTypeList", data237.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                    case "mnregintoption":
                        var data238 = await GetData<DaldatraEGIntOption>(Update_Insert_DataToSend[tableName]);
                        if (!await PelteNiaSync.CheckChunk<DaldatraEGIntOption>(new DaldatraToDaldatraWebDataModel().EGIntOptionList = data238.Item1, "EGIntOptionList", data238.Item2, CurrentNumber))
                        {
                            return false;
                        }
                        break;
                }
            }
            Update_Insert_DataToSend.Clear();
            // delete from webdatamodel
            bool success2 = true;
            foreach (string tableName in Delete_DataToSend.Keys)
            {
                switch (tableName.ToLower())
                {
                    case "mnrusers":
                        success2 = await DeleteRows("DaldatraUsersList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfileoption":
                        success2 = await DeleteRows("FileOptionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfileinfo":
                        success2 = await DeleteRows("FileInfoList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbranch":
                        success2 = await DeleteRows("BranchList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrgrp":
                        success2 = await DeleteRows("GrpList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfgrp":
                        success2 = await DeleteRows("CFGrpList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmaterial":
                        success2 = await DeleteRows("MaterialList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbilltype":
                        success2 = await DeleteRows("BillTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrstore":
                        success2 = await DeleteRows("StoreList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcurrency":
                        success2 = await DeleteRows("CurrencyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcostjob":
                        success2 = await DeleteRows("CostJobList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfinmenu":
                        success2 = await DeleteRows("FinMenuList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfintb":
                        success2 = await DeleteRows("FinTBList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcurhistory":
                        success2 = await DeleteRows("CurHistoryList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustclass":
                        success2 = await DeleteRows("CustClassList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcust":
                        success2 = await DeleteRows("CustList", Delete_DataToSend[tableName]);
                        break;
                    case "mnracc":
                        success2 = await DeleteRows("AccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractivity":
                        success2 = await DeleteRows("ActivitiyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbalancingacc":
                        success2 = await DeleteRows("BalancingAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmatacc":
                        success2 = await DeleteRows("MatAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfobj":
                        success2 = await DeleteRows("CFObjList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcfitem":
                        success2 = await DeleteRows("CFItemList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcftypes":
                        success2 = await DeleteRows("CFTypesList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbill":
                        success2 = await DeleteRows("BillList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcondmain":
                        success2 = await DeleteRows("CondMainList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillpayed":
                        success2 = await DeleteRows("BillPayedList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillsn":
                        success2 = await DeleteRows("BillSNList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpay":
                        success2 = await DeleteRows("PayList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpayterm":
                        success2 = await DeleteRows("PayTermList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpaytype":
                        success2 = await DeleteRows("PayTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrentry":
                        success2 = await DeleteRows("EntryList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsellman":
                        success2 = await DeleteRows("SellManList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcheckacc":
                        success2 = await DeleteRows("CheckAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcheckitemobj":
                        success2 = await DeleteRows("CheckItemObjList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomcollect":
                        success2 = await DeleteRows("ComCollectList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomcollectval":
                        success2 = await DeleteRows("ComCollectValList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcomhis":
                        success2 = await DeleteRows("ComHisList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommand":
                        success2 = await DeleteRows("CommandList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommat":
                        success2 = await DeleteRows("ComMatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcommission":
                        success2 = await DeleteRows("CommissionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcompartcollect":
                        success2 = await DeleteRows("ComPartCollectList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustomchart":
                        success2 = await DeleteRows("CustomChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustomrep":
                        success2 = await DeleteRows("CustomRepList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrcustprice":
                        success2 = await DeleteRows("CustPriceList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdebitacc":
                        success2 = await DeleteRows("DebitAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdepart":
                        success2 = await DeleteRows("DepartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrdskduenote":
                        success2 = await DeleteRows("DskDueNoteList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavacc":
                        success2 = await DeleteRows("FavAccList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavlinks":
                        success2 = await DeleteRows("FavLinkList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrfavmat":
                        success2 = await DeleteRows("FavMatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrhtmlpage":
                        success2 = await DeleteRows("HtmlPageList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrinsurance":
                        success2 = await DeleteRows("InsuranceList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrinvsettlement":
                        success2 = await DeleteRows("InvSettleMentList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrperiod":
                        success2 = await DeleteRows("PeriodList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrpiages":
                        success2 = await DeleteRows("PIAgeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrprfchart":
                        success2 = await DeleteRows("PrfChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrprinttype":
                        success2 = await DeleteRows("PrintTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrquickmatlst":
                        success2 = await DeleteRows("QuickMatLstList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrepstr":
                        success2 = await DeleteRows("RepStrList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptcell":
                        success2 = await DeleteRows("RptCellList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptfont":
                        success2 = await DeleteRows("RptFontList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptformat":
                        success2 = await DeleteRows("RptFormatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptheader":
                        success2 = await DeleteRows("RptHeaderList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrpts":
                        success2 = await DeleteRows("RptsList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrrptsformats":
                        success2 = await DeleteRows("RptsFormatList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrshortkey":
                        success2 = await DeleteRows("ShortKeyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsmshis":
                        success2 = await DeleteRows("SmsHisList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsmsstate":
                        success2 = await DeleteRows("SmsStateList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrsnstore":
                        success2 = await DeleteRows("SNStoreList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrspecmatcode":
                        success2 = await DeleteRows("SpecMatCodeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrtblmarge":
                        success2 = await DeleteRows("TblMargeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrtodolist":
                        success2 = await DeleteRows("ToDoListList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrwarranty":
                        success2 = await DeleteRows("WarrantyList", Delete_DataToSend[tableName]);
                        break;
                    case "mnraccagechart":
                        success2 = await DeleteRows("AccAgeChartList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractinvsn":
                        success2 = await DeleteRows("ActInvSnList", Delete_DataToSend[tableName]);
                        break;
                    case "mnractualinv":
                        success2 = await DeleteRows("ActualInvList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmultidb":
                        success2 = await DeleteRows("MultiDBList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrnotes":
                        success2 = await DeleteRows("NotesList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrnotestype":
                        success2 = await DeleteRows("NotesTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferclass":
                        success2 = await DeleteRows("OfferClassList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferdiscount":
                        success2 = await DeleteRows("OfferDiscountList", Delete_DataToSend[tableName]);
                        break;
                    case "mnroffergrant":
                        success2 = await DeleteRows("OfferGrantList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrofferoptions":
                        success2 = await DeleteRows("OfferOptionList", Delete_DataToSend[tableName]);
                        break;
                    case "mnroffersrc":
                        success2 = await DeleteRows("OfferSrcList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrmtfilemain":
                        success2 = await DeleteRows("MtFileMainList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrappoint":
                        success2 = await DeleteRows("AppointList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrappointtype":
                        success2 = await DeleteRows("AppointTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnrbillintegration":
                        success2 = await DeleteRows("BillIntegrationList", Delete_DataToSend[tableName]);
                        break;
                    case "mnregintbilltype":
                        success2 = await DeleteRows("EGIntBillTypeList", Delete_DataToSend[tableName]);
                        break;
                    case "mnregintoption":
                        success2 = await DeleteRows("EGIntOptionList", Delete_DataToSend[tableName]);
                        break;
                }
                success = success2 && success;
            }
            Delete_DataToSend.Clear();
            if (success)
            {
                SaveToJson(CurrentNumber.ToString());
            }
            return success;
        }
    }
}
