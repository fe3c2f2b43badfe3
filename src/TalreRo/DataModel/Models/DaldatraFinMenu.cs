/*
 * Row shape for table mnrfinmenu: a coded, named header with an optional ParentID and notes,
 * owning a list of DaldatraFinMenuItem rows.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfinmenu")]
    public class DaldatraFinMenu
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? ParentID { get; set; }
        /// <summary>
        /// Notes has no length cap or default, so it is null on a new object, unlike Code and the
        /// names.
        /// </summary>
        public string Notes { get; set; }
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;
        [StringLength(512)]
        public string Name { get; set; } = string.Empty;
        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;

        /// <summary>
        /// Starts empty, so items can be added directly.
        /// </summary>
        public ICollection<DaldatraFinMenuItem> DaldatraFinMenuItems { get; set; } = new List<DaldatraFinMenuItem>();
    }
}
