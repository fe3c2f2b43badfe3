/*
 * Row shape for table mnrdebitaccitem: one line under a DaldatraDebitAcc, with optional ParentID,
 * AccID, CostJobID and SellmanID keys and two names.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrdebitaccitem")]
    public class DaldatraDebitAccItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SellmanID { get; set; }
        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        /// <summary>
        /// Nullable navigation back to the header, so an item object can exist before it is
        /// attached to one.
        /// </summary>
        public DaldatraDebitAcc? DaldatraDebitAcc { get; set; }

    }
}
