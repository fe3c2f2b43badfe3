/*
 * Maps a row of the daldatraEntry table, a header with number, date, currency, branch, type,
 * parent, posting state and user fields.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraEntry")]
    public class DaldatraEntry : ClassLibrary.GlobalModels.Daldatra
    {
        /// <summary>
        /// Number is a double? here and in DaldatraPay, while several other tables use int?.
        /// </summary>
        public double? Number { get; set; }
        public DateTime? Date { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public Guid? BranchID { get; set; }
        public Guid? EntryTypeID { get; set; }
        /// <summary>
        /// ParentID, ParentType and ParentNumber are separate nullable columns, and nothing here
        /// keeps them in step.
        /// </summary>
        public Guid? ParentID { get; set; }
        public int? ParentType { get; set; }
        public double? ParentNumber { get; set; }
        public int? IsPosted { get; set; }
        public int? State { get; set; }
        public DateTime? CDate { get; set; }
        public Guid? UserID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
