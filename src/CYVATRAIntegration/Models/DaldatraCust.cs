/*
 * Holds one customer row of the daldatraCust table: names and Number, price and discount settings,
 * address and contact fields, payment terms, tax, identity and licence numbers, and a map
 * position. It only declares properties on top of ClassLibrary.GlobalModels.Daldatra and has no
 * logic. Almost every value-type property is nullable, so a row can leave any of these columns
 * empty.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not change the table it
    /// maps to.
    /// </summary>
    [Table("daldatraCust")]
    public class DaldatraCust : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public int? PriceType { get; set; }
        public double? DiscRate { get; set; }
        public string Barcode { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Street { get; set; }
        public string Nationality { get; set; }
        public string PoBox { get; set; }
        public string MailBox { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Telex { get; set; }
        public string Email { get; set; }
        public string WebPage { get; set; }
        public string Notes { get; set; }
        public int? TermType { get; set; }
        public int? TermCnt { get; set; }
        public Guid? SalesmanID { get; set; }
        public bool? Inactive { get; set; }
        public bool? Hold { get; set; }
        public Guid? VATAccID { get; set; }
        /// <summary>
        /// Longitude and Latitude are separate nullable doubles, so one can be set while the other
        /// stays null.
        /// </summary>
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
        public double? CurrentPoINT { get; set; }
        public double? BeginPoINT { get; set; }
        public string TaxNum { get; set; }
        public Guid? ClassID { get; set; }
        public int? Type { get; set; }
        public int? ActivityType { get; set; }
        public string TaxCode { get; set; }
        public string IdentityNum { get; set; }
        public string PassportNum { get; set; }
        public string ResidenceNum { get; set; }
        public string RegistrationNum { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string License3 { get; set; }
        /// <summary>
        /// UpdatedAt is nullable, so a row with no time stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? UpdatedAt { get; set; }
       
    }
}
