/*
 * Row shape for table mnrdebitacc, the header of a header–item pair. It holds currency, period,
 * date range and option fields, and owns DaldatraDebitAccItem rows that point back through their
 * DaldatraDebitAcc reference.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrdebitacc")]
    public class DaldatraDebitAcc
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        public Guid? CurrencyID { get; set; }
        public int? PeriodNum { get; set; }
        public int? Type { get; set; }
        /// <summary>
        /// FromDate and ToDate are both nullable, and nothing here checks their order.
        /// </summary>
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public bool? bAccum { get; set; }
        public bool? bAbs { get; set; }
        public Guid? UserID { get; set; }

        /// <summary>
        /// Starts as an empty list, so items can be added to a new header without a null check.
        /// </summary>
        public ICollection<DaldatraDebitAccItem> DaldatraDebitAccItems { get; set; } = new List<DaldatraDebitAccItem>();
    }
}
