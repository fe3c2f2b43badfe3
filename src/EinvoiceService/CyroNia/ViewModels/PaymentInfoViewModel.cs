namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// View model for a traveller's payment info
    /// </summary>
    public class PaymentInfoViewModel
    {
    }
}
