/*
 * Holds the parameters of the program registration link capability, either copied from a parsed
 * Parameters object or passed in directly. When built from Parameters, the icon URL is downloaded
 * at once through the system proxy with default network credentials, so the object holds an open
 * stream instead of the URL.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using BolService.Service;

namespace BolService.Data
{
    public class LinkToProgramRegistration
    {
        public string LinkTo;
        public string RedirectPage;
        public string BenefitPage;
        public Stream Icon;
        public string DefaultLanguage;
        public Dictionary<string, string> Titles;
        public Dictionary<string, string> Descriptions;

        public LinkToProgramRegistration(Parameters parameters)
        {
            LinkTo = parameters.LinkTo;
            RedirectPage = parameters.RedirectPage;
            BenefitPage = parameters.BenefitPage;
            Icon = GetServiceIcon(parameters.Icon);
            DefaultLanguage = parameters.DefaultLanguage;
            Titles = parameters.Titles;
            Descriptions = parameters.Descriptions;
        }

        public LinkToProgramRegistration(string linkTo, string redirectPage, string benefitPage, Stream icon, string defaultLanguage, 
            Dictionary<string,string> titles, Dictionary<string,string> descriptions)
        {
            LinkTo = linkTo;
            RedirectPage = redirectPage;
            BenefitPage = benefitPage;
            Icon = icon;
            DefaultLanguage = defaultLanguage;
            Titles = titles;
            Descriptions = descriptions;
        }

        private static Stream GetServiceIcon(string iconUrl)
        {
            var proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            // Uses a 6000 ms timeout, the same as the capability request in BolService.
            var client = new HttpService(6000, proxy);
            // Result blocks until the download ends. A failed request or a non-success status
            // gives a null Value, so Icon becomes null instead of an exception being thrown.
            return client.GetStream(iconUrl).Result.Value;
        }
    }
}
