using System;
using System.Net;
using SharePointLib;

namespace SharePointExample
{
    /// <summary>
    /// The missing caller of SharePointLib: tests the site, then uploads a file to it.
    /// Usage: SharePointExample.exe &lt;library URL&gt; &lt;file&gt; [user password]
    /// The user and password are what the user types when the credential prompt shows (the
    /// stand-in stubs/AuthenticationDlg answers with them); without them the prompt is cancelled.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 3) AuthenticationDlg.Answer = new NetworkCredential(args[2], args[3]);
            var sharePoint = new DORRAVELSharePoint();

            int connected = sharePoint.ConnectTest(args[0], IntPtr.Zero);
            Console.WriteLine("ConnectTest: {0} {1} {2}", connected, sharePoint.GetErrorID(), sharePoint.GetErrorMessage());

            int uploaded = sharePoint.Upload(args[0], args[1], IntPtr.Zero);
            Console.WriteLine("Upload: {0} {1} {2}", uploaded, sharePoint.GetErrorID(), sharePoint.GetErrorMessage());
            return uploaded;
        }
    }
}
