/*
 * Row shape for table mnrfileinfo: Value text of up to 4000 characters, a Type label of up to 512,
 * and an optional integer SysType.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfileinfo")]
    public class DaldatraFileInfo
    {
        public Guid ID { get; set; }
        [StringLength(4000)]
        public string Value { get; set; }
        [StringLength(512)]
        public string Type { get; set; }

        public int? SysType { get; set; }

    }
}
