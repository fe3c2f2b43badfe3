/*
 * Authentication failure exception that hands message, error code and HTTP status unchanged to
 * CyroNiaApiException.
 */
using System.Net;

namespace EinvoiceService.CyroNia.Service
{
    public class AuthenticationException : CyroNiaApiException
    {
        public AuthenticationException(string message, string errorCode, HttpStatusCode statusCode)
            : base(message, errorCode, statusCode)
        {
        }
    }
}
