/*
 * Describes one row of table mnrhtmlnode, a node placed on an HTML page for a user. It holds grid
 * sizes and indexes, an order value, optional HTML IDs and a visibility flag, and navigates to its
 * page, whose DaldatraHtmlNodes collection holds the same rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrhtmlnode")]
    public class DaldatraHtmlNode
    {
        public Guid ID { get; set; }

        /// <summary>
        /// PageID and UserID are non-nullable, so each node must name a page and a user.
        /// </summary>
        public Guid  PageID { get; set; }
        public Guid  UserID { get; set; }

        public int DID { get; set; }
        
        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }
        /// <summary>
        /// All of these layout values are nullable ints and default to null on a new node.
        /// </summary>
        public int? ColsLength { get; set; }
        public int? RowsLength { get; set; }
        public int? ColIndex { get; set; }
        public int? RowIndex { get; set; }
        public int? NOrder { get; set; }

        [StringLength(512)]
        public string? CustomHtmlID { get; set; }
        
        [StringLength(512)]
        public string? RefreshHtmlID { get; set; }
        public bool Visable { get; set; }
        public Guid? CustomID { get; set; }

        public DaldatraHtmlPage? DaldatraHtmlPage { get; set; }
    }
}
