/*
 * Starts the UpdateServer stub under mono on a loopback port and points the UpdateCheckServer app
 * setting of this assembly's config file at it. The port comes from briefly binding a TcpListener
 * to port 0 and then releasing it, so the stub can bind that port itself. The constructor waits
 * for the stub's "UpdateServer listening" line, then drains the rest of its output on a background
 * thread. SetServer is static, so a test can repoint the setting without a fixture, and Dispose
 * kills the stub if it is still running.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Norvirex.AppDevKit.UpdateCheck.Tests
{
    /// <summary>
    /// Starts stubs/UpdateServer on a free loopback port and points the library's UpdateCheckServer
    /// setting at it (in this test assembly's config file).
    /// </summary>
    public sealed class UpdateServerFixture : IDisposable
    {
        private readonly Process process;

        public string BaseUrl { get; }

        public UpdateServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener releases the port so that the stub can bind it.
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port;

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port} --data \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the stub writes its first line; if the stub exits first, ReadLine
            // returns null and the check below throws.
            var first = process.StandardOutput.ReadLine();
            if (first == null || !first.StartsWith("UpdateServer listening"))
            {
                throw new InvalidOperationException("UpdateServer did not start: " + first + " " + exe);
            }
            // Reads and discards the stub's remaining output so the redirected pipe cannot fill up
            // and stall it; as a background thread it does not keep the test host alive.
            new Thread(() => { while (process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();

            SetServer(BaseUrl);
        }

        public static void SetServer(string url)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Adds the key when it is absent and overwrites it otherwise, so repeated calls leave
            // a single entry.
            if (config.AppSettings.Settings["UpdateCheckServer"] == null) config.AppSettings.Settings.Add("UpdateCheckServer", url);
            else config.AppSettings.Settings["UpdateCheckServer"].Value = url;
            // ConfigurationSaveMode.Modified writes only the settings that changed back to the
            // config file.
            config.Save(ConfigurationSaveMode.Modified);
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }
}
