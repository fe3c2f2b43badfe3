/*
 * Entity for daldatraCheckAcc rows, linking an account, a user and a currency to amounts and
 * dates. Every column is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraCheckAcc
    [Table("daldatraCheckAcc")]
    public class DaldatraCheckAcc : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? AccID { get; set; }
        public Guid? UserID { get; set; }
        /// <summary>
        /// Debit and credit are two separate nullable doubles, and each stays null until it is
        /// assigned.
        /// </summary>
        public double? DeBIT { get; set; }
        public double? Credit { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? Date { get; set; }
        public string Notes { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
