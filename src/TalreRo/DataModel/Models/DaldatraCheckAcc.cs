/*
 * Records an account check entry in mnrcheckacc: an optional account and user, debit and credit
 * amounts, a required currency with an optional currency value, two dates and notes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcheckacc")]
    public class DaldatraCheckAcc
    {
        public Guid ID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? UserID { get; set; }
        /// <summary>
        /// Debit and Credit are separate nullable doubles, so a row may set either, both or
        /// neither.
        /// </summary>
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        /// <summary>
        /// CurrencyID is the only required reference here, and it is Guid.Empty if never set.
        /// </summary>
        public Guid CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? Date { get; set; }

        [StringLength(1000)]
        public string? Notes { get; set; }
    }
}
