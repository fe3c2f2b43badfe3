/*
 * Maps one named detail row of a DaldatraCFItem to mnrcfitemd, with an optional number and
 * optional names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcfitemd")]
    public class DaldatraCFItemD
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// CFItemID is non-nullable, so a row always carries a Guid, which is Guid.Empty if it is
        /// never set.
        /// </summary>
        public Guid CFItemID { get; set; }

        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }
        /// <summary>
        /// This navigation is null until it is assigned or loaded.
        /// </summary>
        public DaldatraCFItem? DaldatraCFItem { get; set; }
    }
}
