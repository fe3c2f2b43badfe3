/*
 * Gathers one List property per Daldatra model type into a single container object. The
 * constructor assigns nothing, so every list starts null, and callers must assign a list before
 * adding rows or test for null before reading. Header and detail types sit in separate sibling
 * lists, such as AccList beside AccItemList and BillList beside BillItemList. The container
 * therefore does not nest detail rows under their headers; any pairing must be done by the code
 * that reads the lists.
 */
using TalreRo.DataModel.Models;
using System.Collections.Generic;

namespace TalreRo.DataModel.Data
{
    public class DaldatraToDaldatraWebDataModel
    {
        /// <summary>
        /// Empty on purpose as far as the code shows: no list is created here, so a new instance
        /// holds only nulls.
        /// </summary>
        public DaldatraToDaldatraWebDataModel()
        {
        }
		#region TalreRo Lists
		/// <summary>
		/// Holds DaldatraAcc rows, which map to the mnracc table. Each such row also has its own
		/// DaldatraAccItems collection, which is separate from AccItemList and is not stored in
		/// that table.
		/// </summary>
		public List<DaldatraAcc> AccList { get; set; }
        public List<DaldatraCust> CustList { get; set; }
        public List<DaldatraCurrency> CurrencyList { get; set; }
        /// <summary>
        /// Detail rows for accounts, kept apart from AccList, so nothing here ties an item to its
        /// account.
        /// </summary>
        public List<DaldatraAccItem> AccItemList { get; set; }
        public List<DaldatraAccAgeChart> AccAgeChartList { get; set; }
        public List<DaldatraAccAgeChartItem> AccAgeChartItemList { get; set; }
        public List<DaldatraActInvSn> ActInvSnList { get; set; }
        public List<DaldatraActInvSnItem> ActInvSnItemList { get; set; }
        public List<DaldatraActivity> ActivitiyList { get; set; }
        public List<DaldatraActualInv> ActualInvList { get; set; }
        public List<DaldatraActualInvItem> ActualInvItemList { get; set; }
        public List<DaldatraAppoint> AppointList { get; set; }
        public List<DaldatraAppointType> AppointTypeList { get; set; }
        public List<DaldatraBalancingAcc> BalancingAccList { get; set; }
        public List<DaldatraBalancingAccItem> BalancingAccItemList { get; set; }
        public List<DaldatraBIAges> BIAgeseList { get; set; }
        /// <summary>
        /// Bill headers; their lines, discounts, payments and serial numbers live in the
        /// BillItemList through BillSNList siblings below.
        /// </summary>
        public List<DaldatraBill> BillList { get; set; }
        public List<DaldatraBillItem> BillItemList { get; set; }
        public List<DaldatraBillDisc> BillDiscList { get; set; }
        public List<DaldatraBillPay> BillPayList { get; set; }
        public List<DaldatraBillPayed> BillPayedList { get; set; }
        public List<DaldatraBillPayDef> BillPayDefList { get; set; }
        public List<DaldatraBillSN> BillSNList { get; set; }
        public List<DaldatraBillType> BillTypeList { get; set; }
        public List<DaldatraBranch> BranchList { get; set; }
        public List<DaldatraCFGrp> CFGrpList { get; set; }
        public List<DaldatraCFItem> CFItemList { get; set; }
        public List<DaldatraCFItemD> CFItemDList { get; set; }
        public List<DaldatraCFObj> CFObjList { get; set; }
        public List<DaldatraCFTypes> CFTypesList { get; set; }
        public List<DaldatraCheckAcc> CheckAccList { get; set; }
        public List<DaldatraCheckItemObj> CheckItemObjList { get; set; }
        public List<DaldatraComCollect> ComCollectList { get; set; }
        public List<DaldatraComCollectVal> ComCollectValList { get; set; }
        public List<DaldatraComPartCollect> ComPartCollectList { get; set; }
        public List<DaldatraComMat> ComMatList { get; set; }
        public List<DaldatraComHis> ComHisList { get; set; }
        public List<DaldatraCommand> CommandList { get; set; }
        public List<DaldatraCondMain> CondMainList { get; set; }
        public List<DaldatraCondDetail> CondDetailList { get; set; }
        public List<DaldatraCostJob> CostJobList { get; set; }
        public List<DaldatraCostJobItem> CostJobItemList { get; set; }
        public List<DaldatraCurHistory> CurHistoryList { get; set; }
        public List<DaldatraCustClass> CustClassList { get; set; }
        public List<DaldatraCustomChart> CustomChartList { get; set; }
        public List<DaldatraCustomRep> CustomRepList { get; set; }
        public List<DaldatraCustPrice> CustPriceList { get; set; }
        public List<DaldatraCommission> CommissionList { get; set; }
        public List<DaldatraDebitAcc> DebitAccList { get; set; }
        public List<DaldatraDebitAccItem> DebitAccItemList { get; set; }
        public List<DaldatraDepart> DepartList { get; set; }
        public List<DaldatraDskDueNote> DskDueNoteList { get; set; }
        public List<DaldatraDskFavDrv> DskFavDrvList { get; set; }
        public List<DaldatraEntry> EntryList { get; set; }
        public List<DaldatraEntryItem> EntryItemList { get; set; }
        public List<DaldatraErrorLog> ErrorLogList { get; set; }
        public List<DaldatraFavAcc> FavAccList { get; set; }
        public List<DaldatraFavAccDetail> FavAccDetailList { get; set; }
        public List<DaldatraFavLinks> FavLinkList { get; set; }
        public List<DaldatraFavMat> FavMatList { get; set; }
        public List<DaldatraFileInfo> FileInfoList { get; set; }
        public List<DaldatraFileOption> FileOptionList { get; set; }
        public List<DaldatraFinMenu> FinMenuList { get; set; }
        public List<DaldatraFinMenuItem> FinMenuItemList { get; set; }
        public List<DaldatraFinTB> FinTBList { get; set; }
        public List<DaldatraFinTBItem> FinTBItemList { get; set; }
        public List<DaldatraGrp> GrpList { get; set; }
        public List<DaldatraGrpItem> GrpItemList { get; set; }
        public List<DaldatraGrpReturnLimit> GrpReturnLimitList { get; set; }
        public List<DaldatraInsurance> InsuranceList { get; set; }
        public List<DaldatraInvSettleMent> InvSettleMentList { get; set; }
        public List<DaldatraLogFile> LogFileList { get; set; }
        public List<DaldatraLogFileDetail> LogFileDetailList { get; set; }
        public List<DaldatraHtmlPage> HtmlPageList { get; set; }
        public List<DaldatraHtmlNode> HtmlNodeList { get; set; }
        public List<DaldatraMatAcc> MatAccList { get; set; }
        public List<DaldatraMaterial> MaterialList { get; set; }
        public List<DaldatraMatStore> MatStoreList { get; set; }
        public List<DaldatraMatBarcode> MatBarcodeList { get; set; }
        public List<DaldatraMatCollect> MatCollectList { get; set; }
        public List<DaldatraMatLimit> MatLimitList { get; set; }
        public List<DaldatraMatPriceChange> MatPriceChangeList { get; set; }
        public List<DaldatraMatReplace> MatReplaceList { get; set; }
        public List<DaldatraMatOffer> MatOfferList { get; set; }
        public List<DaldatraMatClass> MatClassList { get; set; }
        public List<DaldatraMtFileMain> MtFileMainList { get; set; }
        public List<DaldatraMtFileDetail> MtFileDetailList { get; set; }
        public List<DaldatraNotes> NotesList { get; set; }
        public List<DaldatraNotesType> NotesTypeList { get; set; }
        public List<DaldatraOffer> OfferList { get; set; }
        public List<DaldatraOfferClass> OfferClassList { get; set; }
        public List<DaldatraOfferDetailCond> OfferDetailCondList { get; set; }
        public List<DaldatraOfferDiscount> OfferDiscountList { get; set; }
        public List<DaldatraOfferGrant> OfferGrantList { get; set; }
        public List<DaldatraOfferGrantItem> OfferGrantItemList { get; set; }
        public List<DaldatraOfferMainCond> OfferMainCondList { get; set; }
        public List<DaldatraOfferOptions> OfferOptionList { get; set; }
        public List<DaldatraOfferSrc> OfferSrcList { get; set; }
        public List<DaldatraPayType> PayTypeList { get; set; }
        public List<DaldatraPayTerm> PayTermList { get; set; }
        public List<DaldatraPay> PayList { get; set; }
        public List<DaldatraPeriod> PeriodList { get; set; }
        public List<DaldatraMultiDB> MultiDBList { get; set; }
        public List<DaldatraQryModel> QryModelList { get; set; }
        public List<DaldatraPIAges> PIAgeList { get; set; }
        public List<DaldatraPrfChart> PrfChartList { get; set; }
        public List<DaldatraPrfChartItem> PrfChartItemList { get; set; }
        public List<DaldatraPrintType> PrintTypeList { get; set; }
        public List<DaldatraPrintTypeDetail> PrintTypeDetailList { get; set; }
        public List<DaldatraQuickMatLst> QuickMatLstList { get; set; }
        public List<DaldatraQuickMatLstItem> QuickMatLstItemList { get; set; }
        public List<DaldatraRepSrcs> RepSrcsList { get; set; }
        public List<DaldatraRepConnections> RepConnectionsList { get; set; }
        public List<DaldatraRepStr> RepStrList { get; set; }
        public List<DaldatraRepStrDetail> RepStrDetailList { get; set; }
        public List<DaldatraRptCell> RptCellList { get; set; }
        public List<DaldatraRptFont> RptFontList { get; set; }
        public List<DaldatraRptFormat> RptFormatList { get; set; }
        public List<DaldatraRptHeader> RptHeaderList { get; set; }
        public List<DaldatraRptsFormats> RptsFormatList { get; set; }
        public List<DaldatraRpts> RptsList { get; set; }
        public List<DaldatraSellMan> SellManList { get; set; }
        public List<DaldatraShortKey> ShortKeyList { get; set; }
        public List<DaldatraSNStore> SNStoreList { get; set; }
        public List<DaldatraSmsHis> SmsHisList { get; set; }
        public List<DaldatraSmsState> SmsStateList { get; set; }
        public List<DaldatraSpecMatCode> SpecMatCodeList { get; set; }
        public List<DaldatraStore> StoreList { get; set; }
        public List<DaldatraTblMarge> TblMargeList { get; set; }
        public List<DaldatraUserDiscSec> UserDiscSecList { get; set; }
        public List<DaldatraUserObject> UserObjectList { get; set; }
        public List<DaldatraUserPriceSec> UserPriceSecList { get; set; }
        /// <summary>
        /// Its name keeps the Daldatra prefix while the others drop it, so code that looks lists up
        /// by name must use it as spelled.
        /// </summary>
        public List<DaldatraUsers> DaldatraUsersList { get; set; }
        public List<DaldatraWarranty> WarrantyList { get; set; }
        public List<DaldatraToDoList> ToDoListList { get; set; }
        /// <summary>
        /// These final three lists hold integration-related rows and, like the rest, are null until
        /// assigned.
        /// </summary>
        public List<DaldatraBillIntegration> BillIntegrationList { get; set; }
        public List<DaldatraEGIntBillType> EGIntBillTypeList { get; set; }
        public List<DaldatraEGIntOption> EGIntOptionList { get; set; }
        #endregion

    }
}
