/*
 * Binds the daldatraPayType table to a wide class of nullable auto-properties with no behavior.
 * The members fall into groups by prefix: b-prefixed bool? flags, Fld-prefixed settings,
 * Def-prefixed Guid? values, and name and sms text. The class enforces no relation between any two
 * of them.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraPayType")]
    public class DaldatraPayType : Daldatra
    {
        public int? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public int? Color1 { get; set; }
        public int? Color2 { get; set; }
        /// <summary>
        /// Each b-prefixed flag is a bool? with three states, true, false and null, so code testing
        /// one must choose how null counts, for example with ?? false.
        /// </summary>
        public bool? bAutoPost { get; set; }
        public bool? bDetailed { get; set; }
        public bool? bBranch { get; set; }
        public bool? bCostJob { get; set; }
        public bool? bCostJobForAll { get; set; }
        public bool? bSalesman { get; set; }
        public bool? bSalesmanForAll { get; set; }
        /// <summary>
        /// The Fld-prefixed members are int? except FldDName and FldCName, which are strings, so
        /// code treating all Fld members alike must allow for both types.
        /// </summary>
        public int? FldAcc { get; set; }
        public int? FldDeBIT { get; set; }
        public int? FldCredit { get; set; }
        public int? FldCurrency { get; set; }
        public int? FldCurVal { get; set; }
        public int? FldCurEqu { get; set; }
        public int? FldNotes { get; set; }
        public int? FldSalesMan { get; set; }
        public int? FldVendor { get; set; }
        public int? FldCostJob { get; set; }
        public int? FldContraAcc { get; set; }
        public Guid? DefAccID { get; set; }
        public Guid? DefCostJobID { get; set; }
        public Guid? DefBranchID { get; set; }
        public Guid? DefSalesManID { get; set; }
        public int? FldClass { get; set; }
        public string MenuName { get; set; }
        public string MenuLatinName { get; set; }
        public bool? bUseSMS { get; set; }
        public bool? bForceCostJob { get; set; }
        public bool? bForceSalesman { get; set; }
        public bool? bBeginEntry { get; set; }
        /// <summary>
        /// smsMsg and smsLatinMsg are plain strings, and nothing in the class checks them against
        /// bUseSMS or the bsms flags.
        /// </summary>
        public string smsMsg { get; set; }
        public string smsLatinMsg { get; set; }
        public bool? bsmsAdd { get; set; }
        public bool? bsmsUpdate { get; set; }
        public bool? bsmsDelete { get; set; }
        public int? FldDate { get; set; }
        public int? FldDeBIT2 { get; set; }
        public int? FldCredit2 { get; set; }
        public int? Type { get; set; }
        public string FldDName { get; set; }
        public string FldCName { get; set; }
        public Guid? DefCurID { get; set; }
        public double? CFldMask { get; set; }
        public bool? bTaxEntry { get; set; }
        public Guid? DefTaxAccID { get; set; }
        public int? FldTax { get; set; }
        public int? FldTaxRatio { get; set; }
        public int? FldTaxType { get; set; }
        public int? FldEntityName { get; set; }
        public int? FldTaxNum { get; set; }
        public int? FldInvoiceNum { get; set; }
        public int? FldTaxAcc { get; set; }
        public DateTime? UpdatedAt { get; set; }

    }
}
