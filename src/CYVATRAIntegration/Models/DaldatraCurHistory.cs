/*
 * Entity for daldatraCurHistory rows: a currency ID, a value and a date, all nullable, with no
 * logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraCurHistory
    [Table("daldatraCurHistory")]
    public class DaldatraCurHistory : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
