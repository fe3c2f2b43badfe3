/*
 * Row shape for table mnrcustomrep: optional UserID, Number and DID values, two names, and one
 * text field, Str1.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrcustomrep")]
    public class DaldatraCustomRep
    {
        public Guid ID { get; set; }
        public Guid? UserID { get; set; }

        public double? Number { get; set; }

        public int? DID { get; set; }
        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        /// <summary>
        /// Str1 allows up to 4000 characters, well above the 512 used for the names.
        /// </summary>
        [StringLength(4000)]
        public string Str1 { get; set; }

    }
}
