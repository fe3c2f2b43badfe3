/*
 * Entity bound to the mdsversion table. Version is a non-nullable int, while UDate is kept as a
 * string rather than a date.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // mdsversion
    [Table("mdsversion")]
    public class DaldatraMdsversion : ClassLibrary.GlobalModels.Daldatra
    {
        public int Version { get; set; }
        public string UDate { get; set; }
        public string Msg { get; set; }

    }
}
