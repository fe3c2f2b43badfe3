/*
 * Holds the fields returned for a compliance request: a request number, a disposition message, a
 * token and a secret.
 */
namespace EinvoiceService.ViewsDataModel
{
    public class ComplianceResponseViewDataModel
    {
       
        /// <summary>
        /// requestID is nullable but initialized to 0. An unset value therefore reads as 0, and
        /// null appears only when assigned explicitly.
        /// </summary>
        public long? requestID { get; set; } = 0;
        public string dispositionMessage { get; set; } = "";
        public string binarySecurityToken { get; set; } = "";
        public string secret { get; set; } = "";
    }
}
