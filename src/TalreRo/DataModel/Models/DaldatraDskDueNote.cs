/*
 * Row shape for table mnrdskduenote: two required flags, two optional day values and an optional
 * bDetail flag, tied to a required UserID.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrdskduenote")]
    public class DaldatraDskDueNote
    {
        public Guid ID { get; set; }
        public bool bPaid { get; set; }
        public bool bRecieved { get; set; }
        public int? PaidDay { get; set; }
        public int? RecievedDay { get; set; }
        public bool? bDetail { get; set; }
        public Guid UserID { get; set; }
    }
}
