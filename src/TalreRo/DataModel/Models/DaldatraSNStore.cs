/*
 * Maps a row of mnrsnstore that records an SN string against a material, a store, a bill and a
 * date, with an optional int Flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrsnstore")]
    public class DaldatraSNStore
    {
        public Guid ID { get; set; }
        public Guid MatID { get; set; }
        [StringLength(512)] public string SN { get; set; } = string.Empty;
        public Guid StoreID { get; set; }
        public Guid BillID { get; set; }
        public DateTime Date { get; set; }
        public int? Flag { get; set; }
    }
}
