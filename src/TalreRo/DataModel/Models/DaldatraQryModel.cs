/*
 * A plain class with no Table attribute that carries one Guid, a string, a double and an int; Str
 * starts empty, never null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    public class DaldatraQryModel
    {
        public Guid ID { get; set; }
        public string Str { get; set; } = string.Empty;
        public double DoubleVal { get; set; }
        public int IntVal { get; set; }
    }
}
