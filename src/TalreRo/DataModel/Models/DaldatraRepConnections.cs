/*
 * Maps a row of mnrrepconnections with an int SPID, login and start times, a user ID and number,
 * and an int Exclusive value; it has no ID property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrepconnections")]
    public class DaldatraRepConnections
    {
        public int SPID { get; set; }
        public DateTime login_time { get; set; }
        public Guid UserID { get; set; }
        public int UserNumber { get; set; }
        public int Exclusive { get; set; }
        public DateTime TimeStart { get; set; }
    }
}
