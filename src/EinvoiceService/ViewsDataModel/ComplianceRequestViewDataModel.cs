/*
 * Holds one csr string, empty by default, as the body of a compliance request.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace EinvoiceService.ViewsDataModel
{
    public class ComplianceRequestViewDataModel
    {
        public string csr { get; set; } = "";
    }
}
