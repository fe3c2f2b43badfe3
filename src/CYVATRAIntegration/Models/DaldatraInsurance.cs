/*
 * Carries one insurance record on the shared Daldatra base: identity fields, contract number and
 * dates, deduction figures, contact details and notes. Every value type is nullable, so a missing
 * field stays null instead of falling to zero or Guid.Empty.
 */
using System;

namespace CYVATRAIntegration.Models
{
    public class DaldatraInsurance : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public Guid? AccID { get; set; }
        public string ContraNum { get; set; }
        public DateTime? ContraDate { get; set; }
        public DateTime? ContraExpDate { get; set; }
        /// <summary>
        /// Both deduction values are doubles, and nothing here bounds them or ties one to the
        /// other.
        /// </summary>
        public double? DeductRate { get; set; }
        public double? MaxDeductVal { get; set; }
        public Guid? CurrencyID { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Telex { get; set; }
        public string Email { get; set; }
        public string WebPage { get; set; }
        public string MailBox { get; set; }
        public string PoBox { get; set; }
        public string Address { get; set; }
        public string ContactPerson { get; set; }
        public string Notes { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
