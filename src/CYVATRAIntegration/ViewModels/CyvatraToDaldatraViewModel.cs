/*
 * Carries thirteen lists of bill, entry, payment, serial-number store and log records in one
 * object, so a whole batch of these rows can be passed around as one unit.
 */
using ClassLibrary.GlobalModels;
using CYVATRAIntegration.Models;
using System.Collections.Generic;

namespace CYVATRAIntegration.ViewModels
{
    /// <summary>
    /// No list is created here, so each property stays null until assigned; all thirteen list types
    /// also appear on DaldatraToCyvatraViewModel.
    /// </summary>
    public class CyvatraToDaldatraViewModel
    {
        public List<DaldatraBill> BillList { get; set; }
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
        public List<DaldatraSNStore> SNStoreList { get; set; }
        public List<DaldatraLogFile> LogFileList { get; set; }
    }
}
