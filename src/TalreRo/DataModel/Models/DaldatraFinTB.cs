/*
 * Row shape for table mnrfintb: a header with optional Number, PeriodID and notes, owning a list
 * of DaldatraFinTBItem rows that starts empty.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfintb")]
    public class DaldatraFinTB
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? PeriodID { get; set; }
        public string Notes { get; set; }

        public ICollection<DaldatraFinTBItem> DaldatraFinTBItems { get; set; } = new List<DaldatraFinTBItem>();
    }
}
