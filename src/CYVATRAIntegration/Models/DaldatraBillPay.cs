/*
 * Binds the daldatraBillPay table to a class of nullable auto-properties with no behavior; it
 * mirrors DaldatraBillDisc but holds Debit and Credit plus a second CurrencyVal2.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraBillPay")]
    public class DaldatraBillPay : Daldatra
    {
        public Guid? daldatraBillID { get; set; }
        public double? Number { get; set; }
        public Guid? AccID { get; set; }
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public string Vendor { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SalesmanID { get; set; }
        public Guid? ContraAccID { get; set; }
        public string Class { get; set; }
        /// <summary>
        /// CurrencyVal2 is separate from CurrencyVal, and nothing in the class derives one from the
        /// other.
        /// </summary>
        public double? CurrencyVal2 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
