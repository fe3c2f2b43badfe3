/*
 * Declares async calls that request a session token and test a connection, both taking a
 * TestConnectionRequest.
 */
using System.Threading.Tasks;
using EinvoiceService.CyroNia.ViewModels;

namespace EinvoiceService.CyroNia.Service;

public interface IUserAuthenticationService
{
    Task<RequestSessionTokenResponse> GetSessionTokenAsync(TestConnectionRequest option);
    Task<TestConnectionResult> TestConnectionAsync(TestConnectionRequest testRequest);
}
