/*
 * Bundles one list per record type into a single object so they can travel as one unit:
 * currencies, groups, materials, customers, accounts, stores and users, then the cost-job,
 * distribution, rack, bill, entry, payment and log tables. Nothing here fills, checks or links the
 * lists. The code that builds or reads the object decides which lists it sets, and any list it
 * skips stays null. The bill, entry, payment, serial-number store and log lists use the same
 * element types as CyvatraToDaldatraViewModel, so such a list can be assigned from one object to
 * the other as it stands.
 */
using ClassLibrary.GlobalModels;
using CYVATRAIntegration.Models;
using System.Collections.Generic;

namespace CYVATRAIntegration.ViewModels
{
    /// <summary>
    /// The auto-properties have no initializers, so a consumer that loops over a list it did not
    /// assign must check it for null first.
    /// </summary>
    public class DaldatraToCyvatraViewModel
    {
        public List<DaldatraCurrency> CurrencyList { get; set; }
        public List<DaldatraGrp> GrpList { get; set; }
        public List<DaldatraMaterial> MaterialList { get; set; }
        public List<DaldatraSellman> SellmanList { get; set; }
        public List<DaldatraCust> CustList { get; set; }
        public List<DaldatraActivity> ActivityList { get; set; }
        public List<DaldatraAcc> AccList { get; set; }
        public List<DaldatraCustPrice> CustPriceList { get; set; }
        public List<DaldatraStore> StoreList { get; set; }
        public List<DaldatraMatStore> MatStoreList { get; set; }
        public List<DaldatraBranch> BranchList { get; set; }
        public List<DaldatraGrpItem> GrpItemList { get; set; }
        public List<DaldatraDistQuiz> DistQuizList { get; set; }
        public List<DaldatraDistQuizItem> DistQuizItemList { get; set; }
        public List<DaldatraAccItem> AccItemList { get; set; }
        public List<DaldatraMatBarcode> MatBarcodeList { get; set; }
        public List<DaldatraCurHistory> CurHistoryList { get; set; }
        public List<DaldatraFileInfo> FileInfoList { get; set; }
        public List<DaldatraUsers> UsersList { get; set; }
        public List<DaldatraFileOption> FileOptionList { get; set; }
        public List<DaldatraUserDiscSec> UserDiscSecList { get; set; }
        public List<DaldatraCheckAcc> CheckAccList { get; set; }
        public List<DaldatraUserLimitation> UserLimitationList { get; set; }
        public List<DaldatraUserObject> UserObjectList { get; set; }
    
        /// <summary>
        /// Header and item records sit in separate lists, for example CostJobList and
        /// CostJobItemList. Nothing here ties an item to its header, so any pairing depends on the
        /// keys inside the model types.
        /// </summary>
        public List<DaldatraCostJob> CostJobList { get; set; }
        public List<DaldatraCostJobItem> CostJobItemList { get; set; }
        public List<DaldatraDistMultiAnswer> DistMultiAnswerList { get; set; }
        public List<DaldatraDISTPaths> DISTPathsList { get; set; }
        public List<DaldatraDISTPathCust> DISTPathCustList { get; set; }
        public List<DaldatraDistActivity> DistActivityList { get; set; }
        public List<DaldatraDISTUnit> DISTUnitList { get; set; }
        public List<DaldatraDISTVisits> DISTVisitsList { get; set; }
        public List<DaldatraDistVisitActivity> DistVisitActivityList { get; set; }

        public List<DaldatraDISTDClass> DISTDClassList { get; set; }
        public List<DaldatraDISTPathUnit> DISTPathUnitList { get; set; }
        public List<DaldatraDistOptions> DistOptionsList { get; set; }
        public List<DaldatraDistCompany> DistCompanyList { get; set; }
        public List<DaldatraDistUnitQuiz> DistUnitQuizList { get; set; }
        public List<DaldatraQuizVisitAnswer> QuizVisitAnswerList { get; set; }
        public List<DaldatraDistExpense> DistExpensList { get; set; }
        public List<DaldatraDistUnitExpense> DistUnitExpenseList { get; set; }
        public List<DaldatraDistSMS> DistSMSList { get; set; }
        public List<DaldatraDistUnitLocation> DistUnitLocationList { get; set; }
        public List<DaldatraRackPortion> RackPortionList { get; set; }
        public List<DaldatraDistContGrp> DistContGrpList { get; set; }
        public List<DaldatraRackPortionItem> RackPortionItemList { get; set; }
        public List<DaldatraDistTerms> DistTermsList { get; set; }
        public List<DaldatraInsurance> InsuranceList { get; set; }
        /// <summary>
        /// From BillTypeList down, the thirteen lists shared with CyvatraToDaldatraViewModel are
        /// interleaved with BillTypeList, MatAccList, PayTypeList, OfferList, DistSrcList and
        /// RepSrcsList, which have no counterpart there.
        /// </summary>
        public List<DaldatraBillType> BillTypeList { get; set; }
        public List<DaldatraBill> BillList { get; set; }
        public List<DaldatraMatAcc> MatAccList { get; set; }
        public List<DaldatraBillItem> BillItemList { get; set; }
        public List<DaldatraAndBill> AndBillList { get; set; }
        public List<DaldatraAndBillItem> AndBillItemList { get; set; }
        public List<DaldatraBillPay> BillPayList { get; set; }
        public List<DaldatraBillSN> BillSNList { get; set; }
        public List<DaldatraBillDisc> BillDiscList { get; set; }
        public List<DaldatraEntry> EntryList { get; set; }
        public List<DaldatraEntryItem> EntryItemList { get; set; }
        public List<DaldatraPay> PayList { get; set; }
        public List<DaldatraPayTerm> PayTermList { get; set; }
        public List<DaldatraPayType> PayTypeList { get; set; }
        public List<DaldatraSNStore> SNStoreList { get; set; }
        public List<DaldatraOffer> OfferList { get; set; }
        public List<DaldatraDistSrc> DistSrcList { get; set; }
        public List<DaldatraRepSrcs> RepSrcsList { get; set; }
        /// <summary>
        /// LogFileList ends both view models, so log rows can travel with the data in either shape.
        /// </summary>
        public List<DaldatraLogFile> LogFileList { get; set; }


    }
}
