/*
 * Row shape for table mnrerrorlog. Every column apart from ID can be null; the columns hold
 * integer codes, two message strings, two numbers and two Guids.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrerrorlog")]
    public class DaldatraErrorLog
    {
        public Guid ID { get; set; }
        public int? Type { get; set; }
        public int? Num { get; set; }
        /// <summary>
        /// Msg1 and Msg2 carry no length attribute, so no maximum is declared for them.
        /// </summary>
        public string Msg1 { get; set; }
        public string Msg2 { get; set; }
        public double? Num1 { get; set; }
        public double? Num2 { get; set; }
        public Guid? id1 { get; set; }
        public Guid? id2 { get; set; }
        public int? Level { get; set; }
        public int? spid { get; set; }
    }
}
