/*
 * Maps table mnrbillintegration: a row naming a BillID, with date, flags, status codes and stored
 * responses. It has no navigation to DaldatraBill.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillintegration")]
    public class DaldatraBillIntegration
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        public Guid BillID { get; set; }
        public DateTime Date { get; set; }

        public bool SendCompleteFlag { get; set; }

        public int SystemFlag { get; set; }
        /// <summary>
        /// MaxLength caps BillApiResponse and Notes at 4000 characters. Response and StatusResponse
        /// carry no length attribute, so this model sets no limit on them.
        /// </summary>
        [MaxLength(4000)]
        public string? BillApiResponse { get; set; }

        public int Status { get; set; }

        [MaxLength(4000)]
        public string? Notes { get; set; }
        public string? Response { get; set; }
        public int BillType { get; set; }
        public string? StatusResponse { get; set; }
    }
}
