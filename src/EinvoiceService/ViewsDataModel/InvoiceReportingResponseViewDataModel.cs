/*
 * Collects the response to reporting or clearing an invoice: status strings, validation results,
 * two QR status values, an error message and the cleared invoice.
 */
namespace EinvoiceService.ViewsDataModel
{
    public class InvoiceReportingResponseViewDataModel
    {
        public string ReportingStatus { get; set; } = "";
        public string ClearanceStatus { get; set; } = "";
        public ValidationResultsViewDataModel validationResults { get; set; } = new ValidationResultsViewDataModel();
        /// <summary>
        /// Both QR status members are typed as object but start as an empty string. Readers should
        /// check the runtime type before casting.
        /// </summary>
        public object QrSellertStatus { get; set; } = "";
        public object QrBuyertStatus { get; set; } = "";
        public string ErrorMessage { get; set; } = "";
        public string clearedInvoice { get; set; } = "";
    }
}
