/*
 * Row shape for table mnrcustomchart: an ID, a required ParentID, two names capped at 512
 * characters and an optional integer Type.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrcustomchart")]
    public class DaldatraCustomChart
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Non-nullable, so every row carries a parent key value.
        /// </summary>
        public Guid ParentID { get; set; }

        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        public int? Type { get; set; }
    }
}
