/*
 * Error body for failed authentication; without JsonPropertyName, names follow serializer options,
 * and only InnerExceptionType and ErrorDetails are marked nullable.
 */
using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    public class UserAuthenticationErrorResponse
    {
        public string ErrorMessage { get; set; }
        public string ExceptionType { get; set; }
        public string InternalCode { get; set; }
        public string? InnerExceptionType { get; set; }
        public string ErrorCode { get; set; }
        public string? ErrorDetails { get; set; }
    }
}
