/*
 * Defines the JSON shape of the capability reply, which BolService reads with
 * DataContractJsonSerializer, and the per-environment host and key used to request it. The reply
 * holds a model header, then a Capabilities object with two lists of Capability entries, each with
 * its own Parameters bag. ServiceConfiguration maps a Config value to a host URL, which an
 * appSettings entry can override, and to the key that HttpService sends with ClientName as Basic
 * credentials.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Serialization;

namespace BolService.Data
{
    /// <summary>
    /// Defines service capability response
    /// </summary>
    [DataContract]
    public class ServiceCapabilityResponse
    {
        [DataMember(Name = "model")]
        public string Model;
        [DataMember(Name = "country_spec")]
        public string CountrySpec;
        [DataMember(Name = "sales_company")]
        public string SalesCompany;
        [DataMember(Name = "capabilities_version")]
        public string CapabilitiesVersion;
        [DataMember(Name = "capabilities")]
        public Capabilities Capabilities;

    }

    [DataContract]
    public class Capabilities
    {
        /// <summary>
        /// BolService searches this list by ID for "BOL_API", and searches ServiceCapabilities for
        /// "PC_LinkToProgramRegistration".
        /// </summary>
        [DataMember(Name = "api_capabilities")]
        public List<Capability> ApiCapabilities;
        [DataMember(Name = "service_capabilities")] 
        public List<Capability> ServiceCapabilities;
    }

    [DataContract]
    public class Capability
    {
        [DataMember(Name = "id")]
        public string ID;
        [DataMember(Name = "parameters")]
        public Parameters Parameters;
    }

    /// <summary>
    /// One parameter bag shared by every capability. Each entry fills only the fields it has, and
    /// members missing from the JSON stay null.
    /// </summary>
    [DataContract]
    public class Parameters
    {
        [DataMember(Name = "version")]
        public string Version;
        [DataMember(Name = "base_url")]
        public string BaseUrl;
        [DataMember(Name = "login_url")]
        public string LoginUrl;
        [DataMember(Name = "default_language")]
        public string DefaultLanguage;
        [DataMember(Name = "icon")]
        public string Icon;
        [DataMember(Name = "caption")]
        public string Caption;
        /// <summary>
        /// Read as a plain JSON object of string pairs because BolService turns on simple
        /// dictionary format.
        /// </summary>
        [DataMember(Name = "images")]
        public Dictionary<string, string> Images;
        [DataMember(Name = "redirect_page")]
        public string RedirectPage;
        [DataMember(Name = "benefit_page")]
        public string BenefitPage;
        [DataMember(Name = "link_to")]
        public string LinkTo;
        [DataMember(Name = "titles")]
        public Dictionary<string,string> Titles;
        [DataMember(Name = "descriptions")]
        public Dictionary<string, string> Descriptions;
    }

    public class ServiceConfiguration
    {
        // URL of Cap Client for Development
        private const string CAP_CLIENT_HOST_DEV = "https://capabilities-api.dev.example";

        // API Key of Cap Client for Development
        private const string CAP_CLIENT_KEY_DEV = "YOUR_DEV_API_KEY";

        // URL of Cap Client for Production
        private const string CAP_CLIENT_HOST_PROD = "https://capabilities-api.prod.example";

        // API Key of Cap Client for Production
        private const string CAP_CLIENT_KEY_PROD = "YOUR_PROD_API_KEY";

        // URL of Cap Client for QAS
        private const string CAP_CLIENT_HOST_QAS = "https://capabilities-api.qas.example";

        // API Key of Cap Client for QAS
        private const string CAP_CLIENT_KEY_QAS = "YOUR_DEV_API_KEY";

        // Name of cap client
        public const string ClientName = "YOUR_CLIENT_NAME";

        /// <summary>
        /// Looks for an appSettings override first. The key uses the enum name, so Config.Qas reads
        /// "CapabilitiesApiHost.Qas".
        /// </summary>
        public static string GetClientUrl(Config config)
        {
            // The caller's App.config may name another host: key "CapabilitiesApiHost.<Config>".
            var host = ConfigurationManager.AppSettings["CapabilitiesApiHost." + config];
            // A missing or empty setting falls back to the built-in host for that environment.
            if (!string.IsNullOrEmpty(host)) return host;
            switch (config)
            {
                case Config.Dev:
                    return CAP_CLIENT_HOST_DEV;

                case Config.Qas:
                    return CAP_CLIENT_HOST_QAS;

                // Prod and any value outside the enum both get the production host.
                case Config.Prod:
                default:
                    return CAP_CLIENT_HOST_PROD;
            }
        }

        /// <summary>
        /// The key has no appSettings override, so a request to an overridden host still carries
        /// the built-in key for its environment.
        /// </summary>
        public static string GetClientKey(Config config)
        {
            switch (config)
            {
                case Config.Dev:
                    return CAP_CLIENT_KEY_DEV;

                case Config.Qas:
                    return CAP_CLIENT_KEY_QAS;

                // As with the host, values outside the enum get the production key.
                case Config.Prod:
                default:
                    return CAP_CLIENT_KEY_PROD;
            }
        }
    }
}
