/*
 * Binds the daldatraUserLimitation table to a class of nullable auto-properties with no behavior;
 * Username, AppName and Email are plain strings with no length or format checks in the class.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraUserLimitation")]
    public class DaldatraUserLimitation : Daldatra
    {
        public string Username { get; set; }
        public int? Status { get; set; }
        public int? AppType { get; set; }
        public string AppName { get; set; }
        public string Email { get; set; }
        public int? Role { get; set; }
        public Guid? ParentID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
