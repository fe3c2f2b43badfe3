/*
 * Fetches two lists from a local data service. Each call appends a route to the shared base
 * address and sends it through the static Apis helper with no token and no body. The JSON reply is
 * then deserialized into view models. Errors are only logged, so a failed call returns an empty
 * list instead of throwing.
 */
using Microsoft.Extensions.Logging;
using CYVATRAIntegration.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using System.Threading.Tasks;
using WindowsServiceTest;

namespace GartaTiaApi
{
    public class CYVATRAServiceApi
    {
        string BaseURL = "https://localhost:44359/api/data";
        /// <summary>
        /// Static, so every CYVATRAServiceApi instance and every concurrent call share this single
        /// helper.
        /// </summary>
        public static Apis api1 = new Apis();

        public async Task<List<CYVATRAIntegration.ViewModels.CyvatraToDaldatraViewModel>> CyvatraToDaldatra(ILogger _logger)
        {
            var url = BaseURL + "/CyvatraToDaldatra";
            List<CYVATRAIntegration.ViewModels.CyvatraToDaldatraViewModel> CyvatraToDaldatraList = new List<CYVATRAIntegration.ViewModels.CyvatraToDaldatraViewModel>();
            try
            {
                CyvatraToDaldatraList.Clear();
                var Flag = 0;
                var respCust = await api1.ApiRequest(_logger, url, "", "", Flag);
                // If the reply is the JSON literal null, deserialization yields null, and that
                // null replaces the empty list as the return value.
                CyvatraToDaldatraList = JsonConvert.DeserializeObject<List<CYVATRAIntegration.ViewModels.CyvatraToDaldatraViewModel>>(respCust);
            }
            catch (Exception ex)
            {
                // Only the message is logged. The assignment above never ran, so the caller gets
                // the empty list created before the try.
                _logger.LogError("GartaTiaApi : CyvatraToDaldatra " + ex.Message);
            }
            return CyvatraToDaldatraList;
        }
        public async Task<List<CYVATRAIntegration.ViewModels.DaldatraToCyvatraViewModel>> DaldatraToCyvatra(ILogger _logger)
        {
            List<CYVATRAIntegration.ViewModels.DaldatraToCyvatraViewModel> DaldatraToCyvatraList = new List<CYVATRAIntegration.ViewModels.DaldatraToCyvatraViewModel>();
            var url = BaseURL + "/DaldatraToCyvatra";
            try
            {
                DaldatraToCyvatraList.Clear();
                var Flag = 0;
                var respCust = await api1.ApiRequest(_logger, url, "", "", Flag);
                // Same flow as CyvatraToDaldatra; only the route and the element type differ.
                DaldatraToCyvatraList = JsonConvert.DeserializeObject<List<CYVATRAIntegration.ViewModels.DaldatraToCyvatraViewModel>>(respCust);
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaApi : DaldatraToCyvatra " + ex.Message);
            }
            return DaldatraToCyvatraList;
        }
    }
}
