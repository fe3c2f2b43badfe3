/*
 * Row shape for table mnrdskfavdrv: a required UserID and integer Type, with optional Number, DID
 * and TypeID.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrdskfavdrv")]
    public class DaldatraDskFavDrv
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public int? DID { get; set; }
        public Guid UserID { get; set; }
        public int Type { get; set; }
        public Guid? TypeID { get; set; }
    }
}
