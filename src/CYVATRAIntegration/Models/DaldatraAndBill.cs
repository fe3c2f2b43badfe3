/*
 * Binds the daldatraAndBill table to a class of auto-properties with no behavior; every
 * value-typed member is nullable, so an absent value stays null rather than becoming 0 or a
 * default date.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraAndBill")]
    public class DaldatraAndBill : Daldatra
    {
        /// <summary>
        /// Number is a double? here, whereas DaldatraAndBillItem uses int? for Number, so copying
        /// one into the other needs an explicit cast.
        /// </summary>
        public double? Number { get; set; }
        public DateTime? Date { get; set; }
        public Guid? AccCustID { get; set; }
        public string AccCustName { get; set; }
        public int? PayType { get; set; }
        public Guid? AccAccountID { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public double? Total { get; set; }
        public double? TotalItem { get; set; }
        public double? TotalExtra { get; set; }
        public double? TotalDisc { get; set; }
        public Guid? StoreID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? BillTypeID { get; set; }
        public Guid? BranchID { get; set; }
        public Guid? SalesmanID { get; set; }
        public string Vendor { get; set; }
        public Guid? UserID { get; set; }
        public Guid? VisitID { get; set; }
        public int? IsPosted { get; set; }
        public double? VAT { get; set; }
        public string Class { get; set; }
        public int? TermType { get; set; }
        public int? TermCnt { get; set; }
        public DateTime? TimeIn { get; set; }
        public int? Flag { get; set; }
        public string ENotes { get; set; }
        public string DNotes { get; set; }
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        public string PayNotes { get; set; }
        /// <summary>
        /// Str1 to Str5 are five plain string slots; the class sets no limit on their length or
        /// content.
        /// </summary>
        public string Str1 { get; set; }
        public string Str2 { get; set; }
        public string Str3 { get; set; }
        public string Str4 { get; set; }
        public string Str5 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
