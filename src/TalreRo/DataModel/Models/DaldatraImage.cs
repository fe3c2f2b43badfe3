/*
 * Describes one row of table mnrimage, which links to any other record through ObjID plus the
 * ObjType number. No navigation property is declared, so the object is referred to only by these
 * two values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrimage")]
    public class DaldatraImage
    {
        public Guid ID { get; set; }
        public Guid ObjID { get; set; }
        public int? ObjType { get; set; }
        public int? Number { get; set; }
        [StringLength(512)]
        public string? Notes { get; set; }

        /// <summary>
        /// Nullable ints and dates, so a new image has no type or timestamps until they are set.
        /// </summary>
        public int? ImageType { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
    }
}
