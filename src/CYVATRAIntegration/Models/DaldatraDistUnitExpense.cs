/*
 * Maps a row of the daldatraDistUnitExpense table, pairing a DistUnitID with an ExpenseID under a
 * Number.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistUnitExpense")]
    public class DaldatraDistUnitExpense : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public Guid? DistUnitID { get; set; }
        public Guid? ExpenseID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
