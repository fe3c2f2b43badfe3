/*
 * Describes one row of table mnrhtmlpage: a named page with column count, order, HTML ID and
 * visibility. Its DaldatraHtmlNodes collection holds the nodes that point back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrhtmlpage")]
    public class DaldatraHtmlPage
    {
        public Guid ID { get; set; }

        /// <summary>
        /// Nullable here, while each node's UserID is required.
        /// </summary>
        public Guid? UserID { get; set; }


        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }
        public int? ColNum { get; set; }
        public int? Order { get; set; }

        [StringLength(512)]
        public string? HtmlID { get; set; }
        public double? Number { get; set; }
        public bool Visable { get; set; }


        /// <summary>
        /// Starts as an empty list, so nodes can be added to a new page without a null check.
        /// </summary>
        public ICollection<DaldatraHtmlNode> DaldatraHtmlNodes { get; set; } = new List<DaldatraHtmlNode>();
    }
}
