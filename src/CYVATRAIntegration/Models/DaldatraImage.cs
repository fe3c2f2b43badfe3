/*
 * Entity for daldatraImage rows, storing a picture as raw bytes against an object identified by
 * ObjID and ObjType.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraImage
    [Table("daldatraImage")]
    public class DaldatraImage : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? ObjID { get; set; }
        public int ObjType { get; set; }
        public int Number { get; set; }
        public string Notes { get; set; }
        public byte[] Picture { get; set; }
        public int ImageType { get; set; }
        /// <summary>
        /// CreateDate, UpdateDate and UpdatedAt are non-nullable, so an unset one reads
        /// DateTime.MinValue, and the ints read 0.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
