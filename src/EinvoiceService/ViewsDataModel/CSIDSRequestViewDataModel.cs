/*
 * Carries a single compliance_request_id string for a request body, starting as empty text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace EinvoiceService.ViewsDataModel
{
    public class CSIDSRequestViewDataModel
    {
        public string compliance_request_id { get; set; } = string.Empty;
    }
}
