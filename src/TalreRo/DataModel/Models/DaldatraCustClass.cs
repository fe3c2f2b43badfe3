/*
 * Row shape for table mnrcustclass: a numbered, coded entry with two names and notes, each text
 * capped at 512 characters.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrcustclass")]
    public class DaldatraCustClass
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Number is a double here, not an int as in most sibling tables.
        /// </summary>
        public double Number { get; set; }
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;
        [StringLength(512)]
        public string Name { get; set; } = string.Empty;
        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;
        [StringLength(512)]
        public string Notes { get; set; } = string.Empty;
    }
}
