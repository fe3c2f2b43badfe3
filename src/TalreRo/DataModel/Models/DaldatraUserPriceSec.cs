/*
 * Maps a row of mnruserpricesec that gives one user an int Security value for an int PriceType,
 * with a reference back to that user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnruserpricesec")]
    public class DaldatraUserPriceSec
    {
        [Required] public Guid ID { get; set; }
        [Required] public Guid UserID { get; set; }
        public int? PriceType { get; set; }
        public int? Security { get; set; }

        public DaldatraUsers? User { get; set; }
    }
}
