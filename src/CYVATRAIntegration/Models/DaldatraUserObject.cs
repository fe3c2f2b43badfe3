/*
 * Entity for daldatraUserObject rows, keyed by user, object and type, with one nullable int column
 * for each action such as Open, Add, Edit, Delete, Browse and Post.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraUserObject
    [Table("daldatraUserObject")]
    public class DaldatraUserObject : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public Guid? UserID { get; set; }
        public int? Object { get; set; }
        public Guid? TypeID { get; set; }
        /// <summary>
        /// Open through bCheck are nullable ints rather than bools, so null, 0, 1 or any other
        /// integer can be stored. This class gives the values no meaning.
        /// </summary>
        public int? Open { get; set; }
        public int? Add { get; set; }
        public int? Edit { get; set; }
        public int? Delete { get; set; }
        public int? Browse { get; set; }
        /// <summary>
        /// PrINT and PrINTPost keep this casing. Renaming them changes the property names that any
        /// name-based binding uses.
        /// </summary>
        public int? PrINT { get; set; }
        public int? Type { get; set; }
        public int? BrowsPost { get; set; }
        public int? AddPost { get; set; }
        public int? EditPost { get; set; }
        public int? DeletePost { get; set; }
        public int? PrINTPost { get; set; }
        public int? Post { get; set; }
        public int? GenEntry { get; set; }
        public int? PostEntry { get; set; }
        public int? ReadPrice { get; set; }
        public int? ChangePrice { get; set; }
        public int? Sms { get; set; }
        public int? bCheck { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
