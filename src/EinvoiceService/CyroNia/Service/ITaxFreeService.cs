/*
 * Declares async tax-free operations: listing countries, getting a traveller, searching travellers
 * by document id, checking eligibility, issuing a rendered cheque and voiding a cheque. Every call
 * takes a TestConnectionRequest with the settings, and the eligibility, issue, void and
 * GetTraveller2Async calls also take a session token string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EinvoiceService.CyroNia.ViewModels;

namespace EinvoiceService.CyroNia.Service;

public interface ITaxFreeService
{
    Task<List<CountryViewModel>> GetCountriesAsync(TestConnectionRequest settings);
    Task<TravellerResponseViewModel> GetTravellerAsync(TestConnectionRequest settings, TravellerRequestViewModel request);
    Task<TravellerSearchResponseViewModel> SearchTravellerByDocIdAsync(TestConnectionRequest settings, TravellerSearchRequestViewModel request);

    Task<EligibilityResponseViewModel> CheckEligibilityAsync(TestConnectionRequest settings, EligibilityRequestViewModel request, string sessionToken);

    Task<IssueRenderedChequeResponseViewModel> IssueRenderedChequeAsync(TestConnectionRequest settings, IssueRenderedChequeRequestViewModel request, string sessionToken);

    /// <summary>
    /// This call takes the same inputs and returns the same result type as GetTravellerAsync, with
    /// a session token added.
    /// </summary>
    Task<TravellerResponseViewModel> GetTraveller2Async(TestConnectionRequest settings, TravellerRequestViewModel request, string sessionToken);

    Task<VoidChequeResponseViewModel> VoidChequeAsync(TestConnectionRequest settings, VoidChequeRequestViewModel request, string sessionToken);
}
