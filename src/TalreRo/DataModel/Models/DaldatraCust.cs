/*
 * Defines the row shape for table mnrcust. Each row holds number, name, barcode, prefix and suffix
 * fields, address and contact text, tax and identity numbers, pricing and term settings, map
 * coordinates, point balances and timestamps. A few flags and parent keys are NotMapped, so they
 * exist on the in-memory object but are never stored. The class has no logic, and nothing here
 * checks or links these values.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrcust")]
    public class DaldatraCust
    {
        public Guid ID { get; set; }

        /// <summary>
        /// Nullable, unlike most numeric fields here, so a row may carry no number at all.
        /// </summary>
        public int? Number { get; set; }
        /// <summary>
        /// Every text property in this class except ClassId starts as an empty string and is capped
        /// at 512 characters, or 1000 for Notes. A new object therefore holds no null text until a
        /// caller assigns one.
        /// </summary>
        [StringLength(512)]
        public string Name { get; set; } = string.Empty;
        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;
        [StringLength(512)]
        public string Barcode { get; set; } = string.Empty;
        [StringLength(512)]
        public string Prefix { get; set; } = string.Empty;
        [StringLength(512)]
        public string Suffix { get; set; } = string.Empty;

        [StringLength(512)]
        public string Country { get; set; } = string.Empty;
        [StringLength(512)]
        public string City { get; set; } = string.Empty;
        [StringLength(512)]
        public string Area { get; set; } = string.Empty;
        [StringLength(512)]
        public string Street { get; set; } = string.Empty;
        [StringLength(512)]
        public string Nationality { get; set; } = string.Empty;

        [StringLength(512)]
        public string PoBox { get; set; } = string.Empty;
        [StringLength(512)]
        public string MailBox { get; set; } = string.Empty;

        [StringLength(512)]
        public string Phone1 { get; set; } = string.Empty;
        [StringLength(512)]
        public string Phone2 { get; set; } = string.Empty;
        [StringLength(512)]
        public string Mobile { get; set; } = string.Empty;
        [StringLength(512)]
        public string Fax { get; set; } = string.Empty;
        [StringLength(512)]
        public string Telex { get; set; } = string.Empty;

        [StringLength(512)]
        public string Email { get; set; } = string.Empty;
        [StringLength(512)]
        public string WebPage { get; set; } = string.Empty;

        [StringLength(1000)]
        public string Notes { get; set; } = string.Empty;

        /// <summary>
        /// PriceType, TermType and TermCnt are plain ints with no range check here, so an unset
        /// value reads as 0.
        /// </summary>
        public int PriceType { get; set; }
        public double DiscRate { get; set; }

        public int TermType { get; set; }
        public int TermCnt { get; set; }


        [StringLength(512)]
        public string TaxNum { get; set; } = string.Empty;
        [StringLength(512)]
        public string TaxCode { get; set; } = string.Empty;
        [StringLength(512)]
        public string IdentityNum { get; set; } = string.Empty;
        [StringLength(512)]
        public string PassportNum { get; set; } = string.Empty;
        [StringLength(512)]
        public string ResidenceNum { get; set; } = string.Empty;
        [StringLength(512)]
        public string RegistrationNum { get; set; } = string.Empty;
        [StringLength(512)]
        public string License1 { get; set; } = string.Empty;
        [StringLength(512)]
        public string License2 { get; set; } = string.Empty;
        [StringLength(512)]
        public string License3 { get; set; } = string.Empty;

        /// <summary>
        /// Not persisted: this flag and the parent keys marked NotMapped are lost once the row is
        /// saved and read back.
        /// </summary>
        [NotMapped]
        public bool bCreateAccCard { get; set; }
        [NotMapped]
        public Guid AccParentId { get; set; }

        public Guid? SalesmanID { get; set; }
        public bool Inactive { get; set; }
        [NotMapped]
        public bool bCreateTaxAccCard { get; set; }
        /// <summary>
        /// Unlike SalesmanID, this key is non-nullable, so every stored row carries a value for it.
        /// </summary>
        public Guid VATAccId { get; set; }
        [NotMapped]
        public Guid AccVatParentId { get; set; }

        public double Longitude { get; set; }
        public double Latitude { get; set; }

        public double CurrentPoint { get; set; }
        public double BeginPoint { get; set; }
        public bool Hold { get; set; }
        /// <summary>
        /// This is the only string without a length cap or an empty-string default, so it stays
        /// null on a new object and maps with no declared maximum length.
        /// </summary>
        public string ClassId { get; set; }
        public int Type { get; set; }
        public int ActivityType { get; set; }
        /// <summary>
        /// No default is assigned, so a timestamp that is never set holds DateTime.MinValue.
        /// </summary>
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
