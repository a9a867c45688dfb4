// Stand-in for the capabilities web API that 003 BolService queries. Listens on 127.0.0.1 only.
// GET /capabilities/v1?model=M&country_spec=C&language=L answers data/<M>.json (404 for an unknown
// model, 401 without the expected Basic credentials); GET /icons/<name> answers data/icons/<name>.
// "{base}" in a JSON file is replaced by this server's address, so icon URLs point back here.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace CapabilitiesApi
{
    public class CapabilitiesServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;
        private readonly string credentials;
        public readonly string BaseUrl;

        public CapabilitiesServer(int port, string dataDir, string credentials)
        {
            this.dataDir = dataDir;
            this.credentials = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(credentials));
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
                try { answer(context); }
                catch (Exception) { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        private void answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            string file = null;
            if (path == "/capabilities/v1")
            {
                if (request.Headers["Authorization"] != credentials)
                {
                    context.Response.StatusCode = 401;
                    return;
                }
                var model = Path.GetFileName(request.QueryString["model"] ?? "");
                file = Path.Combine(dataDir, model + ".json");
            }
            else if (path.StartsWith("/icons/"))
            {
                file = Path.Combine(dataDir, "icons", Path.GetFileName(path));
            }
            if (file == null || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] body;
            if (file.EndsWith(".json"))
            {
                context.Response.ContentType = "application/json; charset=utf-8";
                body = Encoding.UTF8.GetBytes(File.ReadAllText(file).Replace("{base}", BaseUrl));
            }
            else
            {
                context.Response.ContentType = "image/png";
                body = File.ReadAllBytes(file);
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            listener.Close();
        }

        // CapabilitiesApi.exe [port] [data folder] [client:key]
        // (defaults 8791, data beside the exe, YOUR_CLIENT_NAME:YOUR_PROD_API_KEY)
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8791;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string credentials = args.Length > 2 ? args[2] : "YOUR_CLIENT_NAME:YOUR_PROD_API_KEY";
            using (var server = new CapabilitiesServer(port, data, credentials))
            {
                Console.WriteLine("listening on {0}, answering from {1}", server.BaseUrl, Path.GetFullPath(data));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
