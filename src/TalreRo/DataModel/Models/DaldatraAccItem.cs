/*
 * Maps table mnraccitem: a row tied to a parent and a DaldatraAcc by required Guids, plus two
 * properties held only in memory.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnraccitem")]
    public class DaldatraAccItem
    {
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        public Guid AccID { get; set; }

        public double? Number { get; set; }
        /// <summary>
        /// DefaultValue is only metadata; the C# property still starts as null.
        /// </summary>
        [DefaultValue(0)] public double? Value { get; set; }
        [DefaultValue(0)] public int? Type { get; set; }
        /// <summary>
        /// Being NotMapped, Debit is never stored or loaded, so a queried row reads 0 here until
        /// code sets it; TaxAccID likewise stays Guid.Empty.
        /// </summary>
        [NotMapped]
        public double Debit { get; set; }
        [NotMapped] public Guid TaxAccID { get; set; }
        public DaldatraAcc? DaldatraAcc { get; set; }
    }
}
