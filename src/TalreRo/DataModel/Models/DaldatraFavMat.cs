/*
 * Row shape for table mnrfavmat, tying optional MatID and StoreID keys and an optional Number to a
 * required UserID.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfavmat")]
    public class DaldatraFavMat
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? MatID { get; set; }
        public Guid? StoreID { get; set; }
        public Guid UserID { get; set; }

    }
}
