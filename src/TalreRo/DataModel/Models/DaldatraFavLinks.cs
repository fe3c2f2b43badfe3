/*
 * Row shape for table mnrfavlinks: a numbered entry with two names and a Link string.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfavlinks")]
    public class DaldatraFavLinks
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        /// <summary>
        /// Link has no length attribute, unlike the names, so no maximum is declared.
        /// </summary>
        public string Link { get; set; }
    }
}
