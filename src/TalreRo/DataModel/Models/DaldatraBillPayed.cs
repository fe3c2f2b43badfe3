/*
 * Maps table mnrbillpayed. It links an optional EntryItemID and PayID with a pay type, value,
 * currency and record type. Type is NotMapped, so EF Core never stores it and a loaded row reads 0
 * there.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillpayed")]

    public class DaldatraBillPayed
    {
        public Guid ID { get; set; }
        public Guid? EntryItemID { get; set; }
        public Guid? PayID { get; set; }
        public int? PayType { get; set; }
        public double? Val { get; set; }
        /// <summary>
        /// CurrencyID is required, so every row stores a Guid (Guid.Empty if unset) even when Val
        /// and CurrencyVal are null.
        /// </summary>
        public Guid CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public int? RecType { get; set; }
        /// <summary>
        ///  نوع العملية
        /// </summary>
        [NotMapped]
        public int Type { get; set; }


    }
}
