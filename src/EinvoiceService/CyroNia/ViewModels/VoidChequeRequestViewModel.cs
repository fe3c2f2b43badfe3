/*
 * Request to void a cheque identified by DocIdentifier and its gross amount.
 */
namespace EinvoiceService.CyroNia.ViewModels
{
    public class VoidChequeRequestViewModel
    {
        public decimal TotalGrossAmount { get; set; }

        public string DocIdentifier { get; set; }
    }
}
