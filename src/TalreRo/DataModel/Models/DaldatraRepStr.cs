/*
 * Maps named records to mnrrepstr and their string pairs to mnrrepstrdetail. Each detail row
 * carries Str1 and Str2 plus an optional RepStrID, and a parent owns its details through a
 * collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrepstr")]
    public class DaldatraRepStr
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        [StringLength(512)] public string? LName { get; set; }
        public int Selected { get; set; }

        public ICollection<DaldatraRepStrDetail> DaldatraRepStrDetails { get; set; } = new List<DaldatraRepStrDetail>();
    }

    [Table("mnrrepstrdetail")]
    public class DaldatraRepStrDetail
    {
        public Guid ID { get; set; }
        public Guid? RepStrID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)] public string? Str1 { get; set; }
        [StringLength(512)] public string? Str2 { get; set; }

        /// <summary>
        /// JsonIgnore keeps System.Text.Json from writing this back reference, so serializing a
        /// parent with loaded details does not loop from detail to parent and back.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public DaldatraRepStr? DaldatraRepStr { get; set; }
    }
}
