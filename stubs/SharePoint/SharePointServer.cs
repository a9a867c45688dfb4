// Stand-in for a SharePoint site's document libraries, as 037 SharePointLib uses them over HTTP.
// Listens on 127.0.0.1 only; each URL path maps to a path under the root folder. Every request
// needs HTTP Basic credentials (else 401 with a Basic challenge). GET of a folder answers "200 OK",
// GET of a file its bytes (404 when missing). PUT stores the body: "201 CREATED" for a new file,
// "200 OK" when it replaces one, 409 when the folder does not exist, 413 past the size limit,
// 414 for a path longer than 260 characters.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SharePointStandIn
{
    public class SharePointServer : IDisposable
    {
        private const int MaxPathLength = 260;
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        private readonly string credentials;
        private readonly long maxBytes;
        public readonly string BaseUrl;

        public SharePointServer(int port, string root, string userColonPassword, long maxBytes)
        {
            this.root = Path.GetFullPath(root);
            credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userColonPassword));
            this.maxBytes = maxBytes;
            BaseUrl = string.Format("http://127.0.0.1:{0}", port);
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        private void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { answer(context.Request, context.Response); }
                catch (Exception) { reply(context.Response, 500, "Internal Server Error"); }
                context.Response.Close();
            }
        }

        private void answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (request.Headers["Authorization"] != credentials)
            {
                response.AddHeader("WWW-Authenticate", "Basic realm=\"SharePoint\"");
                reply(response, 401, "Unauthorized");
                return;
            }
            var urlPath = Uri.UnescapeDataString(request.Url.AbsolutePath);
            if (urlPath.Length > MaxPathLength)
            {
                reply(response, 414, "Request-URI Too Long");
                return;
            }
            var path = Path.GetFullPath(Path.Combine(root, urlPath.TrimStart('/')));
            if (!path.StartsWith(root))
            {
                reply(response, 403, "Forbidden");
                return;
            }
            if (request.HttpMethod == "PUT")
            {
                if (request.ContentLength64 > maxBytes)
                {
                    request.InputStream.CopyTo(Stream.Null);
                    reply(response, 413, "Request Entity Too Large");
                    return;
                }
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    reply(response, 409, "Conflict");
                    return;
                }
                bool replaced = File.Exists(path);
                using (var file = File.Create(path)) request.InputStream.CopyTo(file);
                Console.WriteLine("stored {0}", path);
                if (replaced) reply(response, 200, "OK");
                else reply(response, 201, "CREATED");
            }
            else if (request.HttpMethod == "GET" && Directory.Exists(path))
            {
                reply(response, 200, "OK");
            }
            else if (request.HttpMethod == "GET" && File.Exists(path))
            {
                reply(response, 200, "OK");
                var body = File.ReadAllBytes(path);
                response.OutputStream.Write(body, 0, body.Length);
            }
            else
            {
                reply(response, request.HttpMethod == "GET" ? 404 : 405, request.HttpMethod == "GET" ? "Not Found" : "Method Not Allowed");
            }
        }

        private static void reply(HttpListenerResponse response, int status, string description)
        {
            response.StatusCode = status;
            response.StatusDescription = description;
        }

        public void Dispose()
        {
            listener.Close();
        }

        // SharePointStandIn.exe [port] [root folder] [user:password] [max upload bytes]
        // (defaults 8792, ./sharepoint, demo:secret, 10485760); the root gets the document
        // library sites/demo/Shared Documents with its view page Forms/AllItems.aspx.
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8792;
            string root = args.Length > 1 ? args[1] : "sharepoint";
            string credentials = args.Length > 2 ? args[2] : "demo:secret";
            long maxBytes = args.Length > 3 ? long.Parse(args[3]) : 10485760;
            var library = Directory.CreateDirectory(Path.Combine(root, "sites", "demo", "Shared Documents", "Forms"));
            File.WriteAllText(Path.Combine(library.FullName, "AllItems.aspx"), "<html><body>Shared Documents</body></html>");
            using (var server = new SharePointServer(port, root, credentials, maxBytes))
            {
                Console.WriteLine("listening on {0}, library {0}/sites/demo/Shared%20Documents in {1}", server.BaseUrl, Path.GetFullPath(root));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
