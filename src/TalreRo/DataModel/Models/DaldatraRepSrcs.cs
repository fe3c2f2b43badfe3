/*
 * Maps a row of mnrrepsrcs that ties an optional SPID and RepID to a type, a required int
 * SubTypeID and an optional LinkID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrepsrcs")]
    public class DaldatraRepSrcs
    {
        public Guid ID { get; set; }
        public int? SPID { get; set; }
        public Guid? RepID { get; set; }
        public Guid? TypeID { get; set; }
        public int SubTypeID { get; set; }
        public Guid? LinkID { get; set; }
    }
}
