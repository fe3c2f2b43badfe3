/*
 * Defines an entity class that the Table attribute binds to the daldatraAcc table; it holds only
 * auto-properties with no logic and extends Daldatra, so instances also carry that base type's
 * members.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    /// <summary>
    /// The attribute gives the table name explicitly, starting lowercase unlike the class name, so
    /// renaming the class leaves the mapping unchanged.
    /// </summary>
    [Table("daldatraAcc")]
    public class DaldatraAcc : Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public string Notes { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? FinalAccID { get; set; }
        public int? Type { get; set; }
        public int? BudgetType { get; set; }
        public double? Budget { get; set; }
        public DateTime? MatchDate { get; set; }
        public double? DeBIT { get; set; }
        public double? Credit { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public Guid? CustID { get; set; }
        public Guid? ActivityID { get; set; }
        public int? NSons { get; set; }
        public int? UseFlage { get; set; }
        public int? Balanced { get; set; }
        public int? DirType { get; set; }
        /// <summary>
        /// ExSMask1 and ExSMask2 are the only non-nullable numbers here, so they can never be null
        /// and read 0 on a new instance.
        /// </summary>
        public double ExSMask1 { get; set; }
        public double ExSMask2 { get; set; }
        public bool? bEnterCostJob { get; set; }
        public Guid? TaxAccID { get; set; }
        public bool? bUseTax { get; set; }
        public bool? bTaxFixed { get; set; }
        public double? TaxValue { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
