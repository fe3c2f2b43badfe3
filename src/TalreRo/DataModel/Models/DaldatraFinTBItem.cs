/*
 * Row shape for table mnrfintbitem: one line under a DaldatraFinTB with an account key, optional
 * CostJobID and SellManID, debit and credit amounts, and currency values.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfintbitem")]
    public class DaldatraFinTBItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// FinTBID, AccID and CurrencyID are non-nullable, so every line carries values for them.
        /// </summary>
        public Guid FinTBID { get; set; }

        public Guid AccID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SellManID { get; set; }
        public double? Debit { get; set; }
        public double? Credit { get; set; }

        public Guid CurrencyID { get; set; }
        /// <summary>
        /// CurrencyVal is required here, while CurrencyVal2 may be null.
        /// </summary>
        public double CurrencyVal { get; set; }
        public double? CurrencyVal2 { get; set; }
        [StringLength(512)]
        public string Notes { get; set; }

        public DaldatraFinTB? DaldatraFinTB { get; set; }
    }
}
