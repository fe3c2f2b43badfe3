/*
 * Maps a row of mnruserdiscsec that sets an optional MinPrice and MaxDisc for each user and type,
 * with a reference to the owning user.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnruserdiscsec")]
    public class DaldatraUserDiscSec
    {
        [Required] public Guid ID { get; set; }
        [Required] public Guid UserID { get; set; }
        [Required] public Guid TypeID { get; set; }
        /// <summary>
        /// DefaultValue(0) is metadata only and does not set the property, so a new instance still
        /// holds null.
        /// </summary>
        [DefaultValue(0)] public int? MinPrice { get; set; }
        [DefaultValue(0)] public double? MaxDisc { get; set; }

        public DaldatraUsers? User { get; set; }
    }
}
