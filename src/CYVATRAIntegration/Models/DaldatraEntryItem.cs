/*
 * Maps a row of the daldatraEntryItem table: a line that carries a daldatraEntryID, an account,
 * DeBIT and Credit amounts, currency values, tax fields and links to a salesman, a cost job and a
 * contra account.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraEntryItem")]
    public class DaldatraEntryItem : ClassLibrary.GlobalModels.Daldatra
    {
        /// <summary>
        /// daldatraEntryID is nullable, so a line can exist with no entry set.
        /// </summary>
        public Guid? daldatraEntryID { get; set; }
        public int? Number { get; set; }
        public DateTime? Date { get; set; }
        public Guid? AccID { get; set; }
        /// <summary>
        /// DeBIT and Credit are separate nullable doubles, and nothing here stops both from being
        /// set on one line.
        /// </summary>
        public double? DeBIT { get; set; }
        public double? Credit { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public Guid? SalesmanID { get; set; }
        public string Vendor { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? ContraAccID { get; set; }
        public string Class { get; set; }
        public double? CurrencyVal2 { get; set; }
        public int? ItemType { get; set; }
        public int? TaxType { get; set; }
        public double? Tax { get; set; }
        public string EntityName { get; set; }
        public string TaxNum { get; set; }
        public string InvoiceNum { get; set; }
        /// <summary>
        /// This class has no UpdatedAt property, unlike the other daldatra tables here.
        /// </summary>
        public Guid? TaxAccID { get; set; }
    }
}
