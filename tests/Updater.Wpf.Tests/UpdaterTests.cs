/*
 * Tests the updater's update check and installer download over HTTP. UpdateServerFixture starts
 * UpdateServer.exe under mono on a free loopback port once for the whole class, kills it
 * afterwards, and hands its base URL to the tests. The check test runs in a separate application
 * domain because the check reads its server address from that domain's configuration file; the
 * results come back through domain data. The cancellation test uses a raw TcpListener so that it
 * controls exactly how much of the body arrives.
 */
using Norvirex.AppDevKit.UpdateCheck.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Updater.Wpf.Model;
using Xunit;

namespace Updater.Wpf.Tests
{
    /// <summary>
    /// Runs the update server stand-in on a free loopback port.
    /// </summary>
    public sealed class UpdateServerFixture : IDisposable
    {
        /// <summary>
        /// Goes five levels up from the test output folder, then into the server's build folder.
        /// Both the process working directory and the expected download bytes come from this path.
        /// </summary>
        public static readonly string StandInDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "UpdateServer", "bin", "Debug", "net48"));
        private readonly Process server;

        public string BaseUrl { get; }

        public UpdateServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port;

            // UseShellExecute must be false for standard output to be redirected.
            server = Process.Start(new ProcessStartInfo("mono", "UpdateServer.exe --port " + port)
            {
                WorkingDirectory = StandInDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the first output line, so no test sends a request before the server is
            // listening.
            Assert.StartsWith("UpdateServer listening", server.StandardOutput.ReadLine());
            // The stand-in logs each request; its output is drained so it never blocks.
            server.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            // Waits for the killed process to end before disposing of the Process object.
            server.Kill();
            server.WaitForExit();
            server.Dispose();
        }
    }

    /// <summary>
    /// The updater's check (CircleIndicatorView) and download (DownloadProgressView) against the stand-in.
    /// </summary>
    public class UpdaterTests : IClassFixture<UpdateServerFixture>
    {
        private static readonly string StandInDir = UpdateServerFixture.StandInDir;
        private readonly string baseUrl;

        public UpdaterTests(UpdateServerFixture fixture)
        {
            baseUrl = fixture.BaseUrl;
        }

        /// <summary>
        /// The check runs in an application domain whose .config names the stand-in (UpdateCheckServer),
        /// as the updater's own Updater.Wpf.exe.config does.
        /// </summary>
        [Fact]
        public void Check_GivesTheInstallerUrlOnlyForAnOlderVersion()
        {
            var configFile = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid() + ".config");
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.Wpf.exe.config"));
            // Points the first add entry of appSettings at this run's server; the test relies on
            // that entry being the server address.
            config.Root.Element("appSettings").Element("add").SetAttributeValue("value", baseUrl);
            config.Save(configFile);
            // The new domain reads the copied config instead of the test host's; ApplicationBase
            // stays the test folder so that the updater assemblies still load.
            var domain = AppDomain.CreateDomain("Updater", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
            try
            {
                // CheckInDomain is static, so the delegate crosses into the new domain without a
                // target object.
                domain.DoCallBack(CheckInDomain);
                Assert.Equal(UpdateCheckResultType.Success, domain.GetData("1.0.0.0 result"));
                Assert.Equal(baseUrl + "/files/IPSWSetup.bin", domain.GetData("1.0.0.0 url"));
                Assert.NotEqual(UpdateCheckResultType.Success, domain.GetData("2.1.0.0 result"));
                Assert.Null(domain.GetData("2.1.0.0 url"));
            }
            finally
            {
                // The domain is unloaded first, then its config file is deleted.
                AppDomain.Unload(domain);
                File.Delete(configFile);
            }
        }

        private static void CheckInDomain()
        {
            foreach (var installed in new[] { "1.0.0.0", "2.1.0.0" })
            {
                // .Result blocks on the async check; each key joins the version with result or
                // url, so the two versions' outcomes stay apart.
                var update = UpdateServerAccessService.CheckUpdateExists(installed).Result;
                AppDomain.CurrentDomain.SetData(installed + " result", update.Result);
                AppDomain.CurrentDomain.SetData(installed + " url", update.URL);
            }
        }

        [Fact]
        public void Download_SavesTheInstallerWithProgress_AndFailsOnAMissingFile()
        {
            var target = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid() + ".bin");
            try
            {
                var progress = new List<HttpProgress>();
                // progress.Add records every report in order, so the first and the last report can
                // be checked.
                var result = new HttpService().SaveData(baseUrl + "/files/IPSWSetup.bin", progress.Add, CancellationToken.None, target).Result;

                // The expected bytes are read directly from the server's data folder, the same
                // file it serves.
                var expected = File.ReadAllBytes(Path.Combine(StandInDir, "data", "files", "IPSWSetup.bin"));
                Assert.Equal(HttpServiceResult.Success, result.Result);
                Assert.Equal(expected, File.ReadAllBytes(target));
                // The first report must be the wait-for-response state, and the last must show 100
                // with the full length read.
                Assert.Equal(HttpServiceState.InProcessingWaitResponse, progress.First().State);
                Assert.Equal(100, progress.Last().Progress);
                Assert.Equal(expected.Length, progress.Last().TotalRead);

                var missing = new HttpService().SaveData(baseUrl + "/files/none.bin", _ => { }, CancellationToken.None, target).Result;
                Assert.Equal(HttpServiceResult.Failed, missing.Result);
                // A 404 comes back as Failed with the status code kept, not as an exception.
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            }
            finally
            {
                File.Delete(target);
            }
        }

        /// <summary>
        /// The user cancels while the next chunk is still awaited (the server has sent only part of the body).
        /// </summary>
        [Fact]
        public void Download_CanceledWhileAChunkIsAwaited_IsCanceled()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var target = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid() + ".bin");
            try
            {
                var cancel = new CancellationTokenSource();
                // The download starts before AcceptTcpClient so its request can be accepted. The
                // progress callback arms cancellation 300 ms after reading begins.
                var download = new HttpService().SaveData("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/files/IPSWSetup.bin",
                    p => { if (p.State == HttpServiceState.InProcessingReadStream) cancel.CancelAfter(300); }, cancel.Token, target);
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    // Consumes the request without parsing it.
                    stream.Read(new byte[4096], 0, 4096);
                    // Announces 100 bytes but sends only 10, so the download is still waiting for
                    // the rest when cancellation fires.
                    var part = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100\r\n\r\n0123456789");
                    stream.Write(part, 0, part.Length);
                    // Asserted inside the using block, so the connection is still open and only
                    // the token can end the wait.
                    Assert.Equal(HttpServiceResult.Canceled, download.Result.Result);
                }
            }
            finally
            {
                // Stopping the listener and deleting the partial file happen whether or not the
                // assertion held.
                listener.Stop();
                File.Delete(target);
            }
        }
    }
}
