/*
 * Entity for daldatraFileOption rows: a number and value, a user link, and sets of numbered
 * string, Guid and int slots. All are nullable, and none has logic.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraFileOption
    [Table("daldatraFileOption")]
    public class DaldatraFileOption : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public int? Value { get; set; }
        /// <summary>
        /// StrValue1 to StrValue6 and iValue1 to iValue3 are numbered slots. This class gives them
        /// no fixed meaning.
        /// </summary>
        public string StrValue1 { get; set; }
        public string StrValue2 { get; set; }
        public string StrValue3 { get; set; }
        public Guid? G1 { get; set; }
        public Guid? G2 { get; set; }
        public Guid? G3 { get; set; }
        public Guid? UserID { get; set; }
        public string StrValue4 { get; set; }
        public string StrValue5 { get; set; }
        public string StrValue6 { get; set; }
        public int? iValue1 { get; set; }
        public int? iValue2 { get; set; }
        public int? iValue3 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
