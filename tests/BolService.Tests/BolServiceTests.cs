/*
 * Checks BolService.Service.BolService against a CapabilitiesServer that listens on a loopback
 * port and serves the data folder beside the tests. CapabilitiesFixture writes a temporary
 * configuration whose CapabilitiesApiHost.Prod setting names that server, then creates a second
 * application domain that uses it. It builds a Caller inside that domain, and the tests call it
 * across the domain boundary. Caller runs the service there and returns an Outcome, which is
 * marked Serializable so it crosses back by value; a capabilities result travels as JSON bytes. A
 * single fixture is shared by all tests of the class.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using BolService.Data;
using CapabilitiesApi;
using Xunit;

namespace BolService.Tests
{
    /// <summary>
    /// The capabilities stand-in on a free port, and an application domain whose configuration
    /// names it as the production host, as a caller's App.config would.
    /// </summary>
    public class CapabilitiesFixture : IDisposable
    {
        internal readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        internal readonly CapabilitiesServer Server;
        internal readonly Caller Caller;
        private readonly AppDomain domain;
        private readonly string configFile = Path.GetTempFileName();

        public CapabilitiesFixture()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped so
            // that the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new CapabilitiesServer(port, DataDir, "YOUR_CLIENT_NAME:YOUR_PROD_API_KEY");
            // App settings belong to an application domain. The host address is therefore written
            // into the configuration file of the new domain rather than the test domain's.
            File.WriteAllText(configFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"CapabilitiesApiHost.Prod\" value=\"" + Server.BaseUrl + "\" /></appSettings></configuration>");
            // ApplicationBase is the test folder, so the new domain loads the same assemblies from
            // it.
            domain = AppDomain.CreateDomain("BolServiceCaller", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            // Caller derives from MarshalByRefObject, so this returns a proxy, and every call on
            // it runs inside the new domain.
            Caller = (Caller)domain.CreateInstanceAndUnwrap(typeof(Caller).Assembly.FullName, typeof(Caller).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            Server.Dispose();
            File.Delete(configFile);
        }
    }

    [Serializable]
    public class Outcome
    {
        public ResultCode Code;
        public string Text;
        public byte[] Bytes;
    }

    /// <summary>
    /// Calls IBolService inside the configured domain and hands back what came out.
    /// </summary>
    public class Caller : MarshalByRefObject
    {
        /// <summary>
        /// This field initializer runs when the new domain constructs Caller, so the service object
        /// lives in that domain and sees its configuration.
        /// </summary>
        private readonly Service.IBolService service = new Service.BolService();

        public Outcome Capabilities(string model)
        {
            // .Result blocks until the task completes. Any exception from the call surfaces
            // wrapped in an AggregateException.
            var result = service.GetServiceCapabilityResponseAsync(model, "US", "en").Result;
            var json = new MemoryStream();
            // When Value is null, the stream stays empty and Bytes is a zero-length array.
            if (result.Value != null) new DataContractJsonSerializer(typeof(ServiceCapabilityResponse)).WriteObject(json, result.Value);
            return new Outcome { Code = result.ResultCode, Bytes = json.ToArray() };
        }

        public Outcome Registration(string model)
        {
            var result = service.GetPCLinkToProgramRegistration(model, "US", "en").Result;
            var icon = new MemoryStream();
            result.Value?.Icon?.CopyTo(icon);
            // Joins the link and the title in the default language with "|". When Value is null,
            // both sides are null and Text becomes just "|".
            return new Outcome { Code = result.ResultCode, Text = result.Value?.LinkTo + "|" + result.Value?.Titles?[result.Value.DefaultLanguage], Bytes = icon.ToArray() };
        }

        public Outcome Login(string model)
        {
            var result = service.GetBolLoginUrl(model, "US", "en").Result;
            return new Outcome { Code = result.ResultCode, Text = result.Value };
        }
    }

    public class BolServiceTests : IClassFixture<CapabilitiesFixture>
    {
        private readonly CapabilitiesFixture fixture;

        public BolServiceTests(CapabilitiesFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void KnownModelGivesTheParsedCapabilities()
        {
            var outcome = fixture.Caller.Capabilities("MFC-Demo");

            Assert.Equal(ResultCode.Supported, outcome.Code);
            var response = (ServiceCapabilityResponse)new DataContractJsonSerializer(typeof(ServiceCapabilityResponse)).ReadObject(new MemoryStream(outcome.Bytes));
            Assert.Equal("MFC-Demo", response.Model);
            Assert.Equal("1.2", response.CapabilitiesVersion);
            // Assert.Single fails unless the parsed list has exactly one entry, so this also
            // checks the count.
            Assert.Equal("BOL_API", Assert.Single(response.Capabilities.ApiCapabilities).ID);
            var registration = Assert.Single(response.Capabilities.ServiceCapabilities).Parameters;
            Assert.Equal("Enregistrez votre appareil", registration.Titles["fr"]);
            // The banner URL starts with the server's own base address, as served from the data
            // folder.
            Assert.Equal(fixture.Server.BaseUrl + "/icons/registration.png", registration.Images["banner"]);
        }

        [Fact]
        public void UnknownModelIsReportedAsConnectionFailedOnEveryCall()
        {
            // MFC-None has no record on the server, and all three service calls must report
            // ConnectionFailed for it.
            Assert.Equal(ResultCode.ConnectionFailed, fixture.Caller.Capabilities("MFC-None").Code);
            Assert.Equal(ResultCode.ConnectionFailed, fixture.Caller.Registration("MFC-None").Code);
            Assert.Equal(ResultCode.ConnectionFailed, fixture.Caller.Login("MFC-None").Code);
        }

        [Fact]
        public void RegistrationLinkComesWithItsIcon()
        {
            var outcome = fixture.Caller.Registration("MFC-Demo");

            Assert.Equal(ResultCode.Supported, outcome.Code);
            Assert.Equal(fixture.Server.BaseUrl + "/register|Register your machine", outcome.Text);
            // The icon stream must match the served file byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(fixture.DataDir, "icons", "registration.png")), outcome.Bytes);
        }

        [Fact]
        public void LoginUrlIsTheBolApiOne()
        {
            var outcome = fixture.Caller.Login("MFC-Demo");

            Assert.Equal(ResultCode.Supported, outcome.Code);
            Assert.Equal(fixture.Server.BaseUrl + "/bol/login", outcome.Text);
        }
    }
}
