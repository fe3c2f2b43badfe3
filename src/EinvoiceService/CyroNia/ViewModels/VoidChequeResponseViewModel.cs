/*
 * Outcome of a void request, reported through VoidSuccessful, ResultCode and ResultMessage
 * together with amounts, dates and identifiers.
 */
using System;

namespace EinvoiceService.CyroNia.ViewModels
{
    public class VoidChequeResponseViewModel
    {
        public string ResultMessage { get; set; }
        public bool VoidSuccessful { get; set; }
        public int ResultCode { get; set; }
        public decimal TotalRefundAmount { get; set; }
        public decimal TotalGrossAmount { get; set; }
        /// <summary>
        /// These non-nullable dates stay at DateTime.MinValue when they are never set.
        /// </summary>
        public DateTime VoidDate { get; set; }
        public DateTime IssueDate { get; set; }
        public long TransactionID { get; set; }
        public string NumericDocIdentifier { get; set; }
        public object VoidReference { get; set; }
    }
}
