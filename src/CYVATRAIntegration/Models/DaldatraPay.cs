/*
 * Maps a row of the daldatraPay table: number, date, notes, currency and rate, pay type, account,
 * branch, cost job, salesman and user links.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraPay")]
    public class DaldatraPay : ClassLibrary.GlobalModels.Daldatra
    {
        /// <summary>
        /// Number is a double? here, as in DaldatraEntry.
        /// </summary>
        public double? Number { get; set; }
        public DateTime? Date { get; set; }
        public string Notes { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public Guid? PayTypeID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? BranchID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SalesmanID { get; set; }
        public Guid? UserID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
