/*
 * Calls three IBolService methods in turn and prints what each returns, blocking on each task with
 * .Result. The model, country and language are read from the arguments by position, falling back
 * to defaults. The exit code is 1 when the capabilities result is not Supported; otherwise it is
 * 0, whatever the later calls return.
 */
using System;
using System.IO;
using System.Linq;
using BolService.Data;
using BolService.Service;

namespace BolServiceExample
{
    /// <summary>
    /// The missing caller of BolService: asks for the capabilities of a model, the program
    /// registration link (saving its icon) and the login URL.
    /// Usage: BolServiceExample.exe [model] [country] [language]   (default MFC-Demo US en)
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string model = args.Length > 0 ? args[0] : "MFC-Demo";
            string country = args.Length > 1 ? args[1] : "US";
            string lang = args.Length > 2 ? args[2] : "en";
            // The class is fully qualified because the bare name BolService resolves to the
            // namespace.
            IBolService service = new BolService.Service.BolService();

            // .Result blocks until the task completes; a fault would surface as an
            // AggregateException.
            var capabilities = service.GetServiceCapabilityResponseAsync(model, country, lang).Result;
            // The null-conditional operator prints nothing when no exception was recorded.
            Console.WriteLine("capabilities: {0} {1}", capabilities.ResultCode, capabilities.Exception?.Message);
            if (capabilities.ResultCode != ResultCode.Supported) return 1;
            var response = capabilities.Value;
            Console.WriteLine("  model {0}, country {1}, sales company {2}, version {3}",
                response.Model, response.CountrySpec, response.SalesCompany, response.CapabilitiesVersion);
            // API capabilities are listed first, then service capabilities.
            foreach (var capability in response.Capabilities.ApiCapabilities.Concat(response.Capabilities.ServiceCapabilities))
            {
                Console.WriteLine("  {0}: version {1}, base_url {2}, login_url {3}, link_to {4}",
                    capability.ID, capability.Parameters.Version, capability.Parameters.BaseUrl,
                    capability.Parameters.LoginUrl, capability.Parameters.LinkTo);
            }

            var registration = service.GetPCLinkToProgramRegistration(model, country, lang).Result;
            Console.WriteLine("registration: {0}", registration.ResultCode);
            if (registration.ResultCode == ResultCode.Supported)
            {
                var link = registration.Value;
                Console.WriteLine("  link_to {0}, benefit page {1}, title ({2}) {3}",
                    link.LinkTo, link.BenefitPage, link.DefaultLanguage, link.Titles[link.DefaultLanguage]);
                if (link.Icon != null)
                {
                    // File.Create overwrites any earlier registration_icon.png in the working
                    // directory; CopyTo reads the stream from its current position.
                    using (var file = File.Create("registration_icon.png")) link.Icon.CopyTo(file);
                    // The size is read back from the written file, not from the stream.
                    Console.WriteLine("  icon saved: {0} ({1} bytes)", Path.GetFullPath("registration_icon.png"), new FileInfo("registration_icon.png").Length);
                }
            }

            // The login result is printed whatever its ResultCode is.
            var login = service.GetBolLoginUrl(model, country, lang).Result;
            Console.WriteLine("login url: {0} {1}", login.ResultCode, login.Value);
            return 0;
        }
    }
}
