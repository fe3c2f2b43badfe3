/*
 * Holds an invoice hash, a UUID and the invoice content as three strings, each empty by default.
 */
namespace EinvoiceService.ViewsDataModel
{
    public class InvoiceBodyViewDataModel
    {
        public string invoiceHash { get; set; }="";
        public string uuid { get; set; } = "";
        public string invoice { get; set; } = "";
    }
}
