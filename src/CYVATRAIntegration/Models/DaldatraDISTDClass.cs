/*
 * Carries one record with a number, code, name, Latin name, notes and update time, each optional
 * and null when absent.
 */
using System;

namespace CYVATRAIntegration.Models
{
    public class DaldatraDISTDClass : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Notes { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
