/*
 * Row shape for table mnrfavacc: a named, coded entry with an optional UserID, nullable bool
 * options, DebitColor and CreditColor integers and a CurrencyID. It owns a list of
 * DaldatraFavAccDetail rows.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfavacc")]
    public class DaldatraFavAcc
    {
        public Guid ID { get; set; }
        public Guid? UserID { get; set; }
        /// <summary>
        /// Every option is a nullable bool, so each can be true, false or unset, and readers must
        /// decide how to treat unset.
        /// </summary>
        public bool? BAccCode { get; set; }
        public bool? BAccCredit { get; set; }
        public bool? BAccDebit { get; set; }
        public bool? BAccBalance { get; set; }
        public bool? BAccCurrency { get; set; }
        public Guid? CurrencyID { get; set; }
        public int? DebitColor { get; set; }
        public int? CreditColor { get; set; }
        public bool? BCostJob { get; set; }
        public bool? BBalByAccCur { get; set; }
        public int? Number { get; set; }
        [StringLength(512)]
        public string Name { get; set; }
        [StringLength(512)]
        public string LatinName { get; set; }
        [StringLength(512)]
        public string Code { get; set; }

        /// <summary>
        /// Initialized empty, so detail rows can be added to a new object without a null check.
        /// </summary>
        public ICollection<DaldatraFavAccDetail> DaldatraFavAccDetails { get; set; } = new List<DaldatraFavAccDetail>();
    }
}
