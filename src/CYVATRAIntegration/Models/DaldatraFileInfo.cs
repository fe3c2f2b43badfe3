/*
 * Entity for daldatraFileInfo rows. Value and Type are strings, while SysType is a nullable int.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraFileInfo
    [Table("daldatraFileInfo")]
    public class DaldatraFileInfo : ClassLibrary.GlobalModels.Daldatra
    {
        public string Value { get; set; }
        public string Type { get; set; }
        public int? SysType { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
