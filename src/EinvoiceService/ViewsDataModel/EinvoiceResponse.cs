/*
 * Reports the outcome of handling one e-invoice: a success flag and message, the QR code and hash
 * strings, and the reporting response.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace EinvoiceService.ViewsDataModel
{
    public class EinvoiceResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public string QRCode { get; set; } = string.Empty;
        public string HashCode { get; set; } = string.Empty;
        /// <summary>
        /// reportResponse is a public field with no initializer, unlike the properties above. It
        /// stays null until assigned, so check it before reading its validationResults or statuses.
        /// </summary>
        public InvoiceReportingResponseViewDataModel reportResponse;
    }

}
