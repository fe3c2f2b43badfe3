/*
 * Row shape for table mnrfileoption. It holds an optional Number and Value, six text fields, three
 * Guid fields, an optional UserID and three optional integers, with no logic tying them together.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfileoption")]
    public class DaldatraFileOption
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public int? Value { get; set; }
        /// <summary>
        /// The six strings start empty rather than null; the first allows 1000 characters and the
        /// rest 512.
        /// </summary>
        [StringLength(1000)]
        public string StrValue1 { get; set; } = string.Empty;
        [StringLength(512)]
        public string StrValue2 { get; set; } = string.Empty;
        [StringLength(512)]
        public string StrValue3 { get; set; } = string.Empty;
        [StringLength(512)]
        public string StrValue4 { get; set; } = string.Empty;
        [StringLength(512)]
        public string StrValue5 { get; set; } = string.Empty;
        [StringLength(512)]
        public string StrValue6 { get; set; } = string.Empty;
        public Guid? G1 { get; set; }
        public Guid? G2 { get; set; }
        public Guid? G3 { get; set; }
        public Guid? UserID { get; set; }
        /// <summary>
        /// iValue1 to iValue3 are nullable, so an unset value is stored as NULL rather than 0.
        /// </summary>
        public int? iValue1 { get; set; }
        public int? iValue2 { get; set; }
        public int? iValue3 { get; set; }
    }
}
