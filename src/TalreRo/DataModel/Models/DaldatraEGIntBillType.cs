/*
 * Row shape for table mnregintbilltype: an optional ParentID and BillTypeID, two text settings,
 * and a required integer BillType.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnregintbilltype")]
    public class DaldatraEGIntBillType
    {
        public Guid ID { get; set; }
        public Guid? ParentID { get; set; }
        public int? Number { get; set; }
        public Guid? BillTypeID { get; set; }
        /// <summary>
        /// Uses MaxLength rather than StringLength; either way the text is capped at 512
        /// characters.
        /// </summary>
        [MaxLength(512)]
        public string EFaturaTypeName { get; set; }
        [MaxLength(512)]
        public string EFaturaNumType { get; set; }
        public int BillType { get; set; }
    }
}
