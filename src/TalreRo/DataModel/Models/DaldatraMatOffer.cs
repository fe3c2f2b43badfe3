/*
 * Describes one row of table mnrmatoffer: a quantity tied to a group ID and a parent, with a
 * navigation to the material.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrmatoffer")]
    public class DaldatraMatOffer
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public Guid GrpID { get; set; }
        /// <summary>
        /// Non-nullable, so a new row starts with a quantity of 0.
        /// </summary>
        public double Qty { get; set; }
        public DaldatraMaterial? DaldatraMaterial { get; set; }
    }
}
