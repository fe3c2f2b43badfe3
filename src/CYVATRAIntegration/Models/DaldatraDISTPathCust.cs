/*
 * Maps a row of the daldatraDISTPathCust table, linking a PathID with a CustID and an AccID.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDISTPathCust")]
    public class DaldatraDISTPathCust : ClassLibrary.GlobalModels.Daldatra
    {
        /// <summary>
        /// Number is a non-nullable double, so an unset value reads as 0, not null.
        /// </summary>
        public double Number { get; set; }
        public Guid? PathID { get; set; }
        public Guid? CustID { get; set; }
        public Guid? AccID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
