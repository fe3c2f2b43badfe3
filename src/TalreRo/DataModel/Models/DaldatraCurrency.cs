/*
 * Defines a currency in mnrcurrency: a number, names, a code and an ISO code, names for its part,
 * a PartRate and a CurrencyVal. Every string starts as string.Empty and is capped at 512
 * characters, so none of them is null on a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcurrency")]

    public class DaldatraCurrency
    {
        public Guid ID { get; set; }
        public int Number { get; set; }

        [StringLength(512)]
        public string Name { get; set; } = string.Empty;

        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;

        [StringLength(512)]
        public string Code { get; set; } = string.Empty;

        [StringLength(512)]
        public string PartName { get; set; } = string.Empty;

        [StringLength(512)]
        public string PartLatinName { get; set; } = string.Empty;

        [StringLength(512)]
        public string ISOCode { get; set; } = string.Empty;
        /// <summary>
        /// PartRate and CurrencyVal are doubles that default to 0, so a new instance has both at 0
        /// until they are set; DaldatraCurHistory holds separate CurrencyVal values, each tied to a
        /// Date.
        /// </summary>
        public double PartRate { get; set; }
        public double CurrencyVal { get; set; }
    }
}
