// Stand-in for the usage-log upload server that the collector (006) posts rotated log files to.
// Listens on 127.0.0.1 only and stores each POSTed body as <folder>/<X-Client-Id>/<X-File-Name>.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace BfLogUploadServer
{
    public class UploadServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public UploadServer(int port, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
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
                var request = context.Request;
                var clientId = request.Headers["X-Client-Id"];
                var fileName = Path.GetFileName(request.Headers["X-File-Name"] ?? "");
                if (request.HttpMethod != "POST" || string.IsNullOrEmpty(clientId) || fileName == "")
                {
                    context.Response.StatusCode = 400;
                }
                else
                {
                    var dir = Directory.CreateDirectory(Path.Combine(folder, Path.GetFileName(clientId)));
                    using (var file = File.Create(Path.Combine(dir.FullName, fileName)))
                    {
                        request.InputStream.CopyTo(file);
                    }
                    Console.WriteLine("stored {0}/{1}", clientId, fileName);
                    context.Response.StatusCode = 201;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        // BfLogUploadServer.exe [port] [folder]   (default 8790 and ./uploads)
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8790;
            string folder = args.Length > 1 ? args[1] : "uploads";
            using (new UploadServer(port, folder))
            {
                Console.WriteLine("listening on 127.0.0.1:{0}, storing in {1}", port, Path.GetFullPath(folder));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
