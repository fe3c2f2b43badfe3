/*
 * Describes one row of table mnrmatlimit: max, min and order limits and a location for a store,
 * tied to a parent record and to a material by navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrmatlimit")]
    public class DaldatraMatLimit
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public Guid StoreID { get; set; }
        /// <summary>
        /// Nullable here, while the material's own MaxLimit, MinLimit and OrderLimit are
        /// non-nullable doubles.
        /// </summary>
        public double? MaxLimit { get; set; }
        public double? MinLimit { get; set; }
        public double? OrderLimit { get; set; }
        /// <summary>
        /// Has no StringLength attribute, so no length limit is set for it in this class.
        /// </summary>
        public string? Location { get; set; }
        public DaldatraMaterial? DaldatraMaterial { get; set; }
    }
}
