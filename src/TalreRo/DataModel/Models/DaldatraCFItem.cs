/*
 * Defines one custom-field item in mnrcfitem: names, an optional Type, the bForced and bUnique
 * switches, a default value, a link back to its DaldatraCFGrp and the DaldatraCFItemD rows under
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcfitem")]
    public class DaldatraCFItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public string? CFGrpID { get; set; }

        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }
        public int? Type { get; set; }
        public bool bForced { get; set; }
        public bool bUnique { get; set; }
        public string? DefValue { get; set; }
        /// <summary>
        /// GetDefValue and SetDefValue read and write the DefValue property with no checks;
        /// SetDefValue takes a non-nullable string, so setting the value back to null has to go
        /// through the property.
        /// </summary>
        public string? GetDefValue() { return DefValue; }
        public void SetDefValue(string value) { DefValue = value; }

        /// <summary>
        /// JsonIgnore stops System.Text.Json from writing the group when an item is serialized, so
        /// serializing a group with its items does not loop from item back to group.
        /// </summary>
        [JsonIgnore]
        public DaldatraCFGrp? DaldatraCFGrp { get; set; }
        /// <summary>
        /// The collection starts empty, so detail rows can be added without a null check.
        /// </summary>
        public ICollection<DaldatraCFItemD> DaldatraCFItemDs { get; set; } = [];
    }
}
