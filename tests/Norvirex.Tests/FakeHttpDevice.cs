using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Norvirex.Tests
{
    /// <summary>
    /// Test helper: the device's web API answered in-process on 127.0.0.1 (a free port), while the
    /// device stand-in has no HTTP side. Sessions, the address book and the fax read flags are kept
    /// in memory; every request is recorded.
    /// </summary>
    public sealed class FakeHttpDevice : IDisposable
    {
        public const string BA = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords";
        public int Port { get; }
        public string Node => "127.0.0.1:" + Port;
        public List<string> Requests { get; } = new List<string>();
        public XElement Dials = new XElement("vcards");
        public string FaxFeed;
        public string Capabilities;
        public string CopyCapabilities;
        public Dictionary<string, string> Mibs = new Dictionary<string, string>();
        /// <summary>When set, requests need HTTP Digest authentication (RFC 2617, qop=auth) with these.</summary>
        public string DigestUser, DigestPassword;
        public int Unauthorized;
        private readonly HttpListener _listener = new HttpListener();
        private int _nextId = 1;
        public List<string> Commands { get; } = new List<string>();
        private readonly Queue<string> _events = new Queue<string>();

        public FakeHttpDevice()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    Write(context.Response, "text/plain", e.ToString());
                }
            }
        }

        private static void Write(HttpListenerResponse response, string type, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string method = request.Headers["X-HTTP-Method-Override"] ?? request.HttpMethod;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = request.Url.AbsolutePath;
            lock (Requests) Requests.Add(method + " " + request.Url.PathAndQuery);
            HttpListenerResponse response = context.Response;
            if (DigestUser != null && !DigestValid(request.Headers["Authorization"], request.HttpMethod))
            {
                Unauthorized++;
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Digest realm=\"device\", nonce=\"" + Nonce + "\", qop=\"auth\", algorithm=MD5");
                Write(response, "text/plain", "");
                return;
            }
            switch (path)
            {
                case "/serio_smp/create_session":
                    Write(response, "application/x-www-form-urlencoded", "session_id=5");
                    return;
                case "/serio_smp/session/delete":
                    Write(response, "text/plain", "");
                    return;
                case "/serio_smp/session/register_command":
                    lock (Commands)
                    {
                        Commands.Add(body);
                        // the job is taken and done at once
                        _events.Enqueue("<SerioEvent version='1'><JobReceived/><JobStarted/></SerioEvent>");
                    }
                    Write(response, "application/x-www-form-urlencoded", "command_id=" + (90 + Commands.Count));
                    return;
                case "/serio_smp/session/event/fetch":
                    string ev = null;
                    lock (Commands) if (_events.Count > 0) ev = _events.Dequeue();
                    if (ev == null)
                    {
                        response.StatusCode = 204;
                        response.Close();
                        return;
                    }
                    Write(response, "multipart/mixed; boundary=b0undary",
                        "--b0undary\r\nContent-Disposition: form-data; name=\"session_id\"\r\n" +
                        "Content-Type: application/x-www-form-urlencoded\r\n\r\nsession_id=" + request.QueryString["session_id"] + "\r\n" +
                        "--b0undary\r\nContent-Disposition: form-data; name=\"Event\"\r\nContent-Type: text/xml\r\n\r\n" +
                        ev + "\r\n--b0undary--\r\n");
                    return;
                case "/phoenix/capabilities":
                    Write(response, "text/xml", Capabilities);
                    return;
                case "/phoenix/faxes/rx/index":
                    if (method == "PUT")
                    {
                        FaxFeed = body;
                        Write(response, "text/xml", "<responses><status>100</status><response><status>100</status></response></responses>");
                        return;
                    }
                    Write(response, "text/xml", FaxFeed);
                    return;
                case "/phoenix/faxes/rx/images":
                    byte[] image = Encoding.ASCII.GetBytes("FAXIMAGE " + request.QueryString["image_id"] + " page " + request.QueryString["page"]);
                    response.ContentType = "image/tiff";
                    response.OutputStream.Write(image, 0, image.Length);
                    response.Close();
                    return;
                case "/phoenix/address_book/dials":
                    Write(response, "text/xml", AddressBook(method, body));
                    return;
                case "/phoenix/mib":
                    // {"mib":[{"oid":..,"value":..}]} is kept; each entry is answered with status 0
                    var set = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, string>>>>(body);
                    foreach (var entry in set["mib"]) Mibs[entry["oid"]] = entry["value"];
                    Write(response, "application/json", "{\"response\":[" + string.Join(",", set["mib"].Select(e => "{\"status\":\"0\"}")) + "]}");
                    return;
                case "/phoenix/device_info" when request.QueryString["src"] == "capability":
                    Write(response, "text/xml", CopyCapabilities);
                    return;
                case "/phoenix/device_info":
                    string values = string.Concat(body.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(m => (Mibs.TryGetValue(m.Replace("%MIB(", "").Replace(")%", ""), out string v) ? v : "") + ","));
                    Write(response, "text/plain", values);
                    return;
            }
            response.StatusCode = 404;
            response.Close();
        }

        private const string Nonce = "5f1c2a9e0b7d4c31";

        private static string Md5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private bool DigestValid(string header, string method)
        {
            if (header == null || !header.StartsWith("Digest "))
            {
                return false;
            }
            var fields = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(header.Substring(7), "(\\w+)=(\"([^\"]*)\"|[^,\\s]+)"))
            {
                fields[m.Groups[1].Value] = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value;
            }
            string ha1 = Md5(DigestUser + ":device:" + DigestPassword);
            string ha2 = Md5(method + ":" + fields["uri"]);
            string expected = fields.ContainsKey("qop")
                ? Md5(ha1 + ":" + Nonce + ":" + fields["nc"] + ":" + fields["cnonce"] + ":" + fields["qop"] + ":" + ha2)
                : Md5(ha1 + ":" + Nonce + ":" + ha2);
            return fields["username"] == DigestUser && fields["nonce"] == Nonce && fields["response"] == expected;
        }

        private string AddressBook(string method, string body)
        {
            if (method == "GET")
            {
                return Dials.ToString();
            }
            var sent = XElement.Parse(body);
            var answer = new XElement("responses", new XElement("status", 100));
            foreach (XElement vcard in sent.Elements("vcard"))
            {
                string id = (string)vcard.Attribute(XName.Get("dial-id", BA));
                XElement kept = Dials.Elements("vcard").FirstOrDefault(v => (string)v.Attribute(XName.Get("dial-id", BA)) == id);
                if (method == "POST")
                {
                    id = (_nextId++).ToString();
                    vcard.SetAttributeValue(XName.Get("dial-id", BA), id);
                    Dials.Add(vcard);
                }
                else if (kept == null)
                {
                    answer.Add(new XElement("response", new XElement("status", 404), new XElement("location", id)));
                    continue;
                }
                else if (method == "PUT")
                {
                    kept.ReplaceWith(vcard);
                }
                else
                {
                    kept.Remove();
                }
                answer.Add(new XElement("response", new XElement("status", 100), new XElement("location", id)));
            }
            return answer.ToString();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
