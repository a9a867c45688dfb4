/*
 * Drives the SharePoint upload client end to end against a local SharePointServer that serves a
 * temporary folder tree, with sites/demo/Shared Documents as the document library. The constructor
 * builds the tree, picks a port, and starts the server with the login demo:secret and a size limit
 * of 1024. It also writes a small file to upload and sets the credential the prompt will answer
 * with. Each test then checks the return code, the error ID the client keeps afterwards, and what
 * landed in the library folder. Dispose stops the server and deletes the tree.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SharePointLib;
using SharePointStandIn;
using Xunit;

namespace SharePointLib.Tests
{
    // Uploads through DORRAVELSharePoint to the SharePoint stand-in on a free port; the credential
    // prompt stand-in answers with AuthenticationDlg.Answer.
    public class UploadTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "sptest_" + Guid.NewGuid().ToString("N"));
        private readonly string library;
        private readonly string libraryUrl;
        private readonly string file;
        private readonly SharePointServer server;

        public UploadTests()
        {
            library = Directory.CreateDirectory(Path.Combine(root, "sites", "demo", "Shared Documents")).FullName;
            // Binding to port 0 lets the OS choose a free loopback port; the listener is stopped
            // at once so the server can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = new SharePointServer(port, root, "demo:secret", 1024);
            // The space in the library name is written as %20 in the URL, while the folder on disk
            // keeps the space.
            libraryUrl = server.BaseUrl + "/sites/demo/Shared%20Documents";
            file = Path.Combine(root, "fax_0001.pdf");
            File.WriteAllText(file, "first fax");
            AuthenticationDlg.Answer = new NetworkCredential("demo", "secret");
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(root, true);
        }

        [Fact]
        public void UploadedFileStandsInTheLibrary()
        {
            var sharePoint = new DORRAVELSharePoint();

            // A return of 0 means success, and GetErrorID then reports S2 for a completed upload.
            Assert.Equal(0, sharePoint.Upload(libraryUrl, file, IntPtr.Zero));
            Assert.Equal(ErrorID.S2, sharePoint.GetErrorID());
            Assert.Equal("first fax", File.ReadAllText(Path.Combine(library, "fax_0001.pdf")));
        }

        [Fact]
        public void ViewPageAddressUploadsIntoItsLibrary()
        {
            var sharePoint = new DORRAVELSharePoint();

            // The address of a view page under the library's Forms folder is accepted, and the
            // file must land in the library folder itself, not under Forms.
            Assert.Equal(0, sharePoint.Upload(libraryUrl + "/Forms/AllItems.aspx", file, IntPtr.Zero));
            Assert.True(File.Exists(Path.Combine(library, "fax_0001.pdf")));
        }

        [Fact]
        public void RefusedLoginIsAnAuthenticationError()
        {
            AuthenticationDlg.Answer = new NetworkCredential("demo", "wrong");
            var sharePoint = new DORRAVELSharePoint();

            // A refused login returns -2 from both ConnectTest and Upload, sets E3 as the error
            // ID, and writes nothing to the library.
            Assert.Equal(-2, sharePoint.ConnectTest(libraryUrl, IntPtr.Zero));
            Assert.Equal(-2, sharePoint.Upload(libraryUrl, file, IntPtr.Zero));
            Assert.Equal(ErrorID.E3, sharePoint.GetErrorID());
            Assert.False(File.Exists(Path.Combine(library, "fax_0001.pdf")));
        }

        [Fact]
        public void ExistingFileIsReplaced()
        {
            var sharePoint = new DORRAVELSharePoint();
            Assert.Equal(0, sharePoint.Upload(libraryUrl, file, IntPtr.Zero));
            // The local file changes between the two uploads so the check can tell that the second
            // upload overwrote the first.
            File.WriteAllText(file, "second fax");

            Assert.Equal(0, sharePoint.Upload(libraryUrl, file, IntPtr.Zero));
            Assert.Equal(ErrorID.S2, sharePoint.GetErrorID());
            Assert.Equal("second fax", File.ReadAllText(Path.Combine(library, "fax_0001.pdf")));
        }

        [Fact]
        public void TooLargeFileIsReportedAsSizeOver()
        {
            // 2048 bytes exceed the limit of 1024 set in the constructor; this case returns -1
            // with error ID E5, unlike the -2 of a refused login.
            File.WriteAllBytes(file, new byte[2048]);
            var sharePoint = new DORRAVELSharePoint();

            Assert.Equal(-1, sharePoint.Upload(libraryUrl, file, IntPtr.Zero));
            Assert.Equal(ErrorID.E5, sharePoint.GetErrorID());
        }
    }
}
