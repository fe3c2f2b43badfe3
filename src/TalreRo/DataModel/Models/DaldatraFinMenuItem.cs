/*
 * Row shape for table mnrfinmenuitem: one line under a DaldatraFinMenu, with names, a Class label,
 * optional AccID, CostJobID and SellManID keys, and notes.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfinmenuitem")]
    public class DaldatraFinMenuItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// Non-nullable, so every item row carries a menu key value.
        /// </summary>
        public Guid FinMenuID { get; set; }

        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        [StringLength(512)]
        public string Class { get; set; }
        public Guid? AccID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SellManID { get; set; }
        [StringLength(512)]
        public string Notes { get; set; }

        /// <summary>
        /// Nullable navigation back to the owning menu.
        /// </summary>
        public DaldatraFinMenu? DaldatraFinMenu { get; set; }
    }
}
