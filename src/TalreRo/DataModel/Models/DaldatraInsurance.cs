/*
 * Describes one row of table mnrinsurance. It holds code and names, an optional account and
 * currency, contract number and dates, deduction settings, and contact fields. Every field except
 * ID is nullable, so a row can be saved with only its key set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrinsurance")]
    public class DaldatraInsurance
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }

        /// <summary>
        /// Each StringLength(512) field in this class limits its value to 512 characters, both for
        /// validation and as the column size.
        /// </summary>
        [StringLength(512)]
        public string? Code { get; set; }

        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }

        public Guid? AccID { get; set; }

        /// <summary>
        /// Has no StringLength attribute, unlike the other text fields here, so no length limit is
        /// set for it in this class.
        /// </summary>
        public string? ContraNum { get; set; }
        /// <summary>
        /// Both contract dates are nullable, and nothing in this class checks that the expiry date
        /// follows the start date.
        /// </summary>
        public DateTime? ContraDate { get; set; }
        public DateTime? ContraExpDate { get; set; }
        /// <summary>
        /// DeductRate and MaxDeductVal are separate nullable doubles, and this class does not
        /// compute one from the other.
        /// </summary>
        public double? DeductRate { get; set; }
        public double? MaxDeductVal { get; set; }
        public Guid? CurrencyID { get; set; }

        [StringLength(512)]
        public string? Phone1 { get; set; }

        [StringLength(512)]
        public string? Phone2 { get; set; }

        [StringLength(512)]
        public string? Mobile { get; set; }

        [StringLength(512)]
        public string? Fax { get; set; }

        [StringLength(512)]
        public string? Telex { get; set; }

        [StringLength(512)]
        public string? Email { get; set; }

        [StringLength(512)]
        public string? WebPage { get; set; }

        [StringLength(512)]
        public string? MailBox { get; set; }

        [StringLength(512)]
        public string? PoBox { get; set; }

        [StringLength(512)]
        public string? Address { get; set; }

        [StringLength(512)]
        public string? ContactPerson { get; set; }

        /// <summary>
        /// Allows up to 1000 characters, more than the 512 of the other text fields.
        /// </summary>
        [StringLength(1000)]
        public string? Notes { get; set; }
    }
}
