/*
 * Entity for the daldatraAccItem table, with one plain property per column and no logic. The Table
 * attribute below binds the class to that table.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraAccItem
    [Table("daldatraAccItem")]
    public class DaldatraAccItem : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? ParentID { get; set; }
        public Guid? AccID { get; set; }
        /// <summary>
        /// Number, Value and Type are non-nullable, so a new instance holds 0 in each until it is
        /// set.
        /// </summary>
        public double Number { get; set; }
        public double Value { get; set; }
        public int Type { get; set; }
    }
}
