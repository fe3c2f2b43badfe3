/*
 * Binds the daldatraRepSrcs table to a class of nullable auto-properties in which SPID and
 * SubTypeID are int? while RepID, TypeID and LinkID are Guid?.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraRepSrcs")]
    public class DaldatraRepSrcs : Daldatra
    {
        public int? SPID { get; set; }
        public Guid? RepID { get; set; }
        public Guid? TypeID { get; set; }
        public int? SubTypeID { get; set; }
        public Guid? LinkID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
