/*
 * Answers capability questions for a model, country spec and language by fetching one JSON reply
 * from the capability API and picking entries out of it. GetServiceCapabilityResponseAsync does
 * the request and parsing, and every other method calls it, directly or through
 * GetPCLinkToProgramRegistration, so each call makes a fresh request with no caching. A failed
 * request becomes ConnectionFailed, and an error thrown while requesting or parsing becomes
 * NotSupported. A missing capability or field becomes NotSupported with no exception.
 */
using System;
using System.IO;
using System.Linq;
using BolService.Data;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Net;

namespace BolService.Service
{
    public class BolService : IBolService
    {
        /// <summary>
        /// Fixed at construction, it picks the host and key for every request this instance makes.
        /// </summary>
        private readonly Config _config;

        public BolService(Config config = Config.Prod)
        {
            _config = config;
        }

        /// <summary>
        /// Retrieves capabilities information
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="countryName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public async Task<ServiceResult<ServiceCapabilityResponse>> GetServiceCapabilityResponseAsync(string modelName, string countryName, string lang)
        {
            try
            {
                var proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                var client = new HttpService(6000, proxy);
                // With model "A1", country "EU" and language "en", this gives host +
                // "/capabilities/v1?model=A1&country_spec=EU&language=en". The values go in
                // exactly as given.
                string requestUri = ServiceConfiguration.GetClientUrl(_config)
                        + "/capabilities/v1?model=" + modelName
                        + "&country_spec=" + countryName
                        + "&language=" + lang;
                // HttpService turns network failures and timeouts into a null Value instead of
                // throwing.
                var response = await client.GetResponseContent(
                    requestUri,
                    ServiceConfiguration.ClientName,
                    ServiceConfiguration.GetClientKey(_config));
                // Value is non-null only for a success status, so null means a non-success status,
                // a timeout or a network failure.
                if (response.Value != null)
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(response.Value)))
                    {
                        var settings = new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true };
                        var serializer = new DataContractJsonSerializer(typeof(ServiceCapabilityResponse), settings);
                        // Malformed JSON throws here and ends in the catch below as NotSupported.
                        var result = serializer.ReadObject(stream) as ServiceCapabilityResponse;
                        return new ServiceResult<ServiceCapabilityResponse>(result, ResultCode.Supported);
                    }
                }
                else
                    return new ServiceResult<ServiceCapabilityResponse>(null, ResultCode.ConnectionFailed, response.Exception);
            }
            catch (Exception ex)
            {
                // Kept separate from ConnectionFailed: the server answered, but the reply could
                // not be handled.
                return new ServiceResult<ServiceCapabilityResponse>(null, ResultCode.NotSupported, ex);
            }
        }

        /// <summary>
        /// Return link to program registration capability parameters
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="countryName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public async Task<ServiceResult<LinkToProgramRegistration>> GetPCLinkToProgramRegistration(string modelName, string countryName, string lang)
        {
            // Retrieve capability information
            var serviceCapabilityResponse = await GetServiceCapabilityResponseAsync(modelName, countryName, lang);
            // Passes on ConnectionFailed or NotSupported with its exception unchanged.
            if (serviceCapabilityResponse.ResultCode != ResultCode.Supported)
            {
                return new ServiceResult<LinkToProgramRegistration>(null, serviceCapabilityResponse.ResultCode, serviceCapabilityResponse.Exception);
            }
            // Takes the first service capability with this ID; any later duplicates are ignored.
            var capaServicePCLink = serviceCapabilityResponse.Value?.Capabilities.ServiceCapabilities.FirstOrDefault(a => a.ID == "PC_LinkToProgramRegistration");
            if (capaServicePCLink != null)
            {
                // The constructor downloads the icon before returning, so this step waits on a
                // second HTTP request.
                var service = new LinkToProgramRegistration(capaServicePCLink.Parameters);
                return new ServiceResult<LinkToProgramRegistration>(service, ResultCode.Supported);
            }

            return new ServiceResult<LinkToProgramRegistration>(null, ResultCode.NotSupported);
        }

        public async Task<ServiceResult<string>> GetBolLoginUrl(string modelName, string countryName, string lang)
        {
            // Retrieve capability information
            var serviceCapabilityResponse = await GetServiceCapabilityResponseAsync(modelName, countryName, lang);
            if (serviceCapabilityResponse.ResultCode != ResultCode.Supported)
            {
                return new ServiceResult<string>(null, serviceCapabilityResponse.ResultCode, serviceCapabilityResponse.Exception);
            }
            // The login entry is searched among the API capabilities, not the service
            // capabilities.
            var capaServiceBolLink = serviceCapabilityResponse.Value?.Capabilities.ApiCapabilities.FirstOrDefault(a => a.ID == "BOL_API");
            if (capaServiceBolLink != null)
            {
                // A null login_url is still reported as Supported.
                return new ServiceResult<string>(capaServiceBolLink.Parameters.LoginUrl, ResultCode.Supported);
            }

            return new ServiceResult<string>(null, ResultCode.NotSupported);
        }

        public async Task<ServiceResult<string>> GetServiceUrl(string modelName, string countryName, string lang)
        {
            // Retrieve link to program registration info
            var res = await GetPCLinkToProgramRegistration(modelName, countryName, lang);
            if (res.ResultCode != ResultCode.Supported)
            {
                return new ServiceResult<string>(null, res.ResultCode, res.Exception);
            }
            // A registration entry without link_to gives NotSupported, even though the capability
            // exists.
            if (res.Value?.LinkTo != null)
                return new ServiceResult<string>(res.Value.LinkTo, ResultCode.Supported);

            return new ServiceResult<string>(null, ResultCode.NotSupported);
        }

        public async Task<ServiceResult<Stream>> GetServiceIcon(string modelName, string countryName, string lang)
        {
            // Retrieve link to program registration info
            var res = await GetPCLinkToProgramRegistration(modelName, countryName, lang);
            if (res.ResultCode != ResultCode.Supported)
            {
                return new ServiceResult<Stream>(null, res.ResultCode, res.Exception);
            }
            
            // Icon is null when its download failed. The caller gets the open stream and must
            // dispose it.
            if (res.Value?.Icon != null)
                return new ServiceResult<Stream>(res.Value.Icon, ResultCode.Supported);

            return new ServiceResult<Stream>(null, ResultCode.NotSupported);
        }
    }
}
