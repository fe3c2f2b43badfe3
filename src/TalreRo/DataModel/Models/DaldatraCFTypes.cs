/*
 * Links a TypeID to a CFItemID in mnrcftypes, one pair per row, each row with its own ID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcftypes")]
    public class DaldatraCFTypes
    {
        public Guid ID { get; set; }
        public Guid TypeID { get; set; }
        public Guid CFItemID { get; set; }
    }
}
