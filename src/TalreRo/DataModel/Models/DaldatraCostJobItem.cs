/*
 * Maps one mnrcostjobitem row that carries a required Value, an optional Number held as a double,
 * and a nullable ParentID and CostJobID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcostjobitem")]
    public class DaldatraCostJobItem
    {
        /// <summary>
        /// This key is spelled Id, while the other models use ID; C# is case-sensitive, so code
        /// must use this exact spelling.
        /// </summary>
        public Guid Id { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? CostJobID { get; set; }
        public double? Number { get; set; }
        public double Value { get; set; }

        /// <summary>
        /// This navigation to a DaldatraCostJob is null until it is assigned or loaded.
        /// </summary>
        public DaldatraCostJob? DaldatraCostJob { get; set; }
    }
}
