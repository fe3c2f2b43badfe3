/*
 * Posts SOAP envelopes to the drug-tracking web service and turns the drug-list reply into
 * AvailableDrug records. CallWebService is the transport: it joins the base URL and a service
 * path, adds Basic credentials and returns the reply body. On any failure it returns an empty
 * string, which the callers shown treat as no answer. GetAvailableDrugList picks which account to
 * log in with, makes the call and hands the XML to GetSetting.ParseXmlDrug. The static _logger
 * must be assigned before either method runs, since both log through it.
 */
using Microsoft.Extensions.Logging;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using DTTSIntClassLibrary;

namespace DTTSIntService
{
    public class DTTSIntServiceApi
    {
        /// <summary>
        /// Shared by every call in this class and assigned from outside (CallPack sets it) before
        /// any request, because the failure paths log through it.
        /// </summary>
        public static ILogger _logger;


        /// <summary>
        /// Returns the response body only for a success status. A non-success status or any
        /// exception is logged with the full URL and collapses to "", so callers cannot tell a
        /// transport error from a rejected request. Resturl is passed to RestRequest as a path
        /// relative to BaseUrl.
        /// </summary>
        public   static async Task<string> CallWebService(string BaseUrl, string Resturl, string action, string UserName, string Password, string SoapEnvelopeXml)
        {
            string url = BaseUrl + Resturl;
            string soapResult = "";
            try
            {
                // Sets the TLS version process-wide, not just for this client, before the request
                // is built.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new RestClient ( BaseUrl);
                var request = new RestRequest(Resturl, Method.Post);

                request.AddHeader("Content-Type", "application/xml");


                string ConcatCredentials =  UserName + ":" + Password;

                // Basic auth value: user "a" with password "b" gives "a:b", which encodes to
                // "YTpi". Encoding.ASCII turns any non-ASCII character into '?', so such
                // credentials are sent altered.
                string bytes = Convert.ToBase64String(Encoding.ASCII.GetBytes(ConcatCredentials));
                request.AddHeader("Authorization", "Basic "+ bytes);
               
                // The envelope is sent as the raw body, with the same content type as the header
                // above.
                request.AddParameter("application/xml", SoapEnvelopeXml,ParameterType.RequestBody);
                RestResponse response = await client.ExecuteAsync(request);
                if (response.IsSuccessStatusCode)
                {
                    soapResult = response.Content;
                }
                else
                {
                    _logger.LogError("dtts api error url" + url);
                    return "";
                }


            }
            catch (Exception e)
            {
                _logger.LogError("dtts api error url" + url + e.Message);
                return "";
            }
            return soapResult;


        }
        public static async Task<List<AvailableDrug>> GetAvailableDrugList(DTTSSetting DTTSSettingObj, List<Store> StoreList)
        { 
            // An empty URL is reloaded from the database and written back onto the caller's
            // settings object, so later calls with the same object skip the lookup.
            if (DTTSSettingObj.URL == "")
            {
                DTTSSettingObj.URL = DTTSIntServiceSql.GetSetting.GetDTTSSettingurl();
                _logger.LogInformation("DTTSIntServiceApi : Regenerate url :" + DTTSSettingObj.URL);

            }

            DTTSIntServiceSql.GetSetting GetSettingobj = new DTTSIntServiceSql.GetSetting();
            List<AvailableDrug> AvailableDrugList = new List<AvailableDrug>();
            AvailableDrugList.Clear();
            try
            {
                string soapEnvelopeXml = GetSettingobj.AvailableDrugTemplate();
                string Resturl = "/DrugListService/DrugListService?wsdl";
                string action = "POST";
                string response_Content = "";
                // With branches enabled and at least one store, the request logs in with the first
                // store's credentials; otherwise it uses the main account. Both branches post the
                // same template to the drug-list path.
                if (DTTSSettingObj.bBranches && StoreList.Count > 0)
                {
                      response_Content = await CallWebService(DTTSSettingObj.URL, Resturl, action, StoreList[0].userName, StoreList[0].password, soapEnvelopeXml);
                    if (!string.IsNullOrEmpty(response_Content))
                    {
                        AvailableDrugList = GetSettingobj.ParseXmlDrug(response_Content);
                      
                    }
                    else
                    {
                        _logger.LogError("DTTSIntServiceApi : DrugListService wrong store "
                        + "   account:" + StoreList[0].userName
                       );
                    }

                }
                else
                {
                    response_Content = await CallWebService(DTTSSettingObj.URL, Resturl, action, DTTSSettingObj.Account, DTTSSettingObj.Password, soapEnvelopeXml);
                    if (!string.IsNullOrEmpty(response_Content))
                    {
                        AvailableDrugList = GetSettingobj.ParseXmlDrug(response_Content);
                       
                    }
                    else
                    {
                        _logger.LogError("DTTSIntServiceApi : DrugListService  wrong store " + "   main account:" + DTTSSettingObj.Account

                       );
                    }
                }
              
             
            }
            catch (Exception e)
            {
                _logger.LogError("DTTSIntServiceApi GetAvailableDrugList" + e.Message);

            }
            // After an empty reply or an exception, the empty list created above is returned, so
            // callers get no drugs rather than an error.
            return AvailableDrugList;


        }



    }
}
