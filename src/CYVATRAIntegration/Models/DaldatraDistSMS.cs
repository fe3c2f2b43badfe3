/*
 * Entity for daldatraDistSMS rows, holding user name, password, message, sender and recipient as
 * plain strings with no checks or formatting.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraDistSMS
    [Table("daldatraDistSMS")]
    public class DaldatraDistSMS : ClassLibrary.GlobalModels.Daldatra
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Msg { get; set; }
        public string Sender { get; set; }
        public string To { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
