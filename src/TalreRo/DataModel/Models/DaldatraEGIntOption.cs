/*
 * Row shape for table mnregintoption: Account, Password and URL settings, plus a block of Sender
 * text fields. Each text field is capped at 512 characters by MaxLength.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnregintoption")]
    public class DaldatraEGIntOption
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// None of these strings has a default. They are null on a new object until assigned,
        /// unlike classes here that start with empty strings.
        /// </summary>
        [MaxLength(512)]
        public string Account { get; set; }
        [MaxLength(512)]
        public string Password { get; set; }
        [MaxLength(512)]
        public string URL { get; set; }
        [MaxLength(512)]
        public string SenderWebSite { get; set; }
        [MaxLength(512)]
        public string SenderVkn { get; set; }
        [MaxLength(512)]
        public string SenderName { get; set; }
        [MaxLength(512)]
        public string SenderBuilding { get; set; }
        [MaxLength(512)]
        public string SenderCity { get; set; }
        [MaxLength(512)]
        public string SenderCountryCode { get; set; }
        [MaxLength(512)]
        public string SenderMobile { get; set; }
        [MaxLength(512)]
        public string SenderMail { get; set; }
        [MaxLength(512)]
        public string SenderCountry { get; set; }
    }
}
