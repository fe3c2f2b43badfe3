/*
 * Maps table mnrbiages: a dated quantity row with notes that belongs to a DaldatraBill. The bill
 * lists these rows in its DaldatraBIAges collection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace TalreRo.DataModel.Models
{
    [Table("mnrbiages")]
    public class DaldatraBIAges
    {
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        public Guid BillID { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// Qty is required and defaults to 0, while Number and Date may be null.
        /// </summary>
        public double Qty { get; set; }
        public DateTime? Date { get; set; }
        [StringLength(512)]
        public string? Notes { get; set; }
        public DaldatraBill? DaldatraBill { get; set; }
    }
}
