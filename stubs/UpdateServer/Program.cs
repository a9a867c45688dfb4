// Stand-in for the vendor update server (outside this repo), for runs and tests on 127.0.0.1.
// Answers the three POST endpoints of the UpdateCheck library (011) from the response files in
// data/: a file holds the server's record for a model (and application or firmware ID) with its
// latest version; the reply says "update exists" when the requested version is older, else
// "no update". GET /files/<name> serves data/files/<name> (or a file beside this program).
// Usage: mono UpdateServer.exe [--port N] [--data DIR]. Each request is logged to stdout.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace UpdateServer
{
    public static class Program
    {
        static string DataDir;
        static string BaseUrl;

        public static void Main(string[] args)
        {
            int port = 8080;
            DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") DataDir = args[i + 1];
            }

            BaseUrl = "http://127.0.0.1:" + port;
            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            Console.WriteLine("UpdateServer listening on " + BaseUrl + "/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    Reply(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            Console.WriteLine(context.Request.HttpMethod + " " + path);

            if (context.Request.HttpMethod == "GET" && path.StartsWith("/files/"))
            {
                var name = Path.GetFileName(path);
                var file = new[] { Path.Combine(DataDir, "files", name), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name) }.FirstOrDefault(File.Exists);
                if (file == null) Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                else Reply(context, 200, "application/octet-stream", File.ReadAllBytes(file));
                return;
            }

            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            Console.WriteLine(body);
            var request = XElement.Parse(body);

            XElement response;
            switch (path.ToLowerInvariant())
            {
                case "/kne_app_update/app_update.asmx/fileupdate": response = AppUpdate(request); break;
                case "/kne_notice_ssl/version.asmx/notice": response = Notice(request); break;
                case "/kne_bh7_update_nt_ssl/ifax2.asmx/fileupdate": response = FirmwareUpdate(request); break;
                default: Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found")); return;
            }

            var text = response.ToString();
            Console.WriteLine(text);
            Reply(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Application update file: record data/app_update/&lt;SerialNo&gt;/&lt;AppId&gt;.xml
        /// (ResponseInfo/UpdateInfo with LatestVersion and Path).
        /// </summary>
        static XElement AppUpdate(XElement request)
        {
            var appId = (string)request.Element("AppDownloaderSetting")?.Element("AppId");
            var model = request.Element("ModelInfo");
            var version = (string)model?.Elements("AppInfo").FirstOrDefault(a => (string)a.Element("Id") == appId)?.Element("Version");
            var record = Load("app_update", (string)model?.Element("SerialNo"), appId);
            if (record == null)
            {
                return new XElement("ResponseInfo", new XElement("UpdateInfo", new XElement("AppId", appId), new XElement("VersionCheck", "2")));
            }

            var info = record.Element("UpdateInfo");
            if (!IsOlder(version, (string)info.Element("LatestVersion")))
            {
                info.Element("Path")?.Remove();
                info.SetElementValue("VersionCheck", "1");
            }
            else
            {
                info.SetElementValue("VersionCheck", "0");
            }
            return record;
        }

        /// <summary>
        /// Update tool check: record data/notice/&lt;Name&gt;.xml (a ModelInfo with a FirmInfo per ID:
        /// Id, NewVersion, FirmupdateTool). The reply lists, per requested ModelInfo, the FirmInfo
        /// whose version is older than NewVersion.
        /// </summary>
        static XElement Notice(XElement request)
        {
            var response = new XElement("ResponseInfo", new XElement("Version", "1"));
            foreach (var model in request.Elements("ModelInfo"))
            {
                var record = Load("notice", (string)model.Element("Name"));
                var updates = model.Elements("FirmInfo")
                    .Select(f => new { Version = (string)f.Element("Version"), Latest = record?.Elements("FirmInfo").FirstOrDefault(r => (string)r.Element("Id") == (string)f.Element("Id")) })
                    .Where(f => f.Latest != null && IsOlder(f.Version, (string)f.Latest.Element("NewVersion")))
                    .Select(f => f.Latest);
                response.Add(new XElement("ModelInfo",
                    new XElement("OrderNumber", (string)model.Element("OrderNumber")),
                    new XElement("Name", (string)model.Element("Name")),
                    new XElement("Spec", (string)model.Element("Spec")),
                    new XElement("Target", (string)model.Element("Target")),
                    updates));
            }
            return response;
        }

        /// <summary>
        /// Firmware update file: record data/ifax2/&lt;NAME&gt;/&lt;FIRMID&gt;.xml
        /// (RESPONSEINFO/FIRMUPDATEINFO with LATESTVERSION and PATH).
        /// </summary>
        static XElement FirmwareUpdate(XElement request)
        {
            var firmId = (string)request.Element("FIRMUPDATETOOLINFO")?.Element("FIRMCATEGORY");
            var model = request.Element("FIRMUPDATEINFO")?.Element("MODELINFO");
            var version = (string)model?.Element("FIRMINFO")?.Elements("FIRM").FirstOrDefault(f => (string)f.Element("ID") == firmId)?.Element("VERSION");
            var record = Load("ifax2", (string)model?.Element("NAME"), firmId);
            if (record == null)
            {
                return new XElement("RESPONSEINFO", new XElement("FIRMUPDATEINFO", new XElement("FIRMID", firmId), new XElement("VERSIONCHECK", "2")));
            }

            var info = record.Element("FIRMUPDATEINFO");
            info.SetElementValue("MEMORYVERSION", version);
            if (!IsOlder(version, (string)info.Element("LATESTVERSION")))
            {
                info.Element("PATH")?.Remove();
                info.SetElementValue("VERSIONCHECK", "1");
            }
            else
            {
                info.SetElementValue("VERSIONCHECK", "0");
            }
            return record;
        }

        /// <summary>
        /// Reads a record file; "{BaseUrl}" in it becomes this server's address. Null when missing.
        /// </summary>
        static XElement Load(params string[] parts)
        {
            if (parts.Any(p => string.IsNullOrEmpty(p) || p.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)) return null;
            var file = Path.Combine(DataDir, Path.Combine(parts) + ".xml");
            return File.Exists(file) ? XElement.Parse(File.ReadAllText(file).Replace("{BaseUrl}", BaseUrl)) : null;
        }

        /// <summary>
        /// Compares dotted versions numerically where both parse, else as text.
        /// </summary>
        static bool IsOlder(string version, string latest)
        {
            if (latest == null) return false;
            if (version == null) return true;
            return Version.TryParse(version, out var v) && Version.TryParse(latest, out var l)
                ? v < l
                : string.CompareOrdinal(version, latest) < 0;
        }

        static void Reply(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
