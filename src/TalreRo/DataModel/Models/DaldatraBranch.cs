/*
 * Holds a branch record mapped to mnrbranch: identity, names and notes, optional account
 * references, two long mask values, map coordinates, and address and registration details. Apart
 * from ID, Number and Code, every property is nullable, so a new instance needs only those three
 * to be non-null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbranch")]
    public class DaldatraBranch
    {
        public Guid ID { get; set; }
        public int Number { get; set; }

        /// <summary>
        /// Code is the only string here that is non-nullable; it starts as string.Empty.
        /// </summary>
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;

        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }

        /// <summary>
        /// Notes allows 1000 characters, double the 512 cap on the name fields.
        /// </summary>
        [StringLength(1000)]
        public string? Notes { get; set; }

        /// <summary>
        /// ParentID is nullable, so a branch with no parent stores null rather than Guid.Empty.
        /// </summary>
        public Guid? ParentID { get; set; }
        public Guid? AccAssetsID { get; set; }
        public Guid? AccDepID { get; set; }
        public Guid? AccAcumDepID { get; set; }
        public Guid? AccExpID { get; set; }
        public Guid? AccCapitalWinsID { get; set; }
        public Guid? AccCapitalLossID { get; set; }
        public Guid? AccEstimateAddID { get; set; }
        public Guid? AccEstimateLossID { get; set; }
        /// <summary>
        /// ExSMask1 and ExSMask2 are nullable longs, so an unset mask is null rather than 0.
        /// </summary>
        public long? ExSMask1 { get; set; }
        public long? ExSMask2 { get; set; }
        /// <summary>
        /// Longitude and Latitude are nullable doubles, and nothing here checks that they fall
        /// within valid coordinate ranges.
        /// </summary>
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
        /// <summary>
        /// From here on, the address and registration strings carry no StringLength attribute, so
        /// the data annotations put no length limit on them.
        /// </summary>
        public string? CommercialRegistrationNum { get; set; }
        public string? Country { get; set; }
        public string? Governorate { get; set; }
        public string? City { get; set; }
        public string? Area { get; set; }
        public string? Street { get; set; }
        public string? Neighborhood { get; set; }
        public string? Building { get; set; }
        public string? UnitNumber { get; set; }
        public string? PostalCode { get; set; }
        public string? AdditionalNum { get; set; }
        public string? MunicipalLicenseNum { get; set; }
        public string? SocialInsurance { get; set; }
        public string? ChamberCommerce { get; set; }
    }
}
