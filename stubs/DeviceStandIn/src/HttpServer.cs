// Stand-in for a network printer/MFP (see Program.cs): its web API over plain HTTP (default port 80).
// /phoenix/*: capabilities, copy capability, fax inbox feed and images answered with the files in http/ beside
// the exe; address book (dials, groups) and fax read flags kept in memory; set-MIB (JSON) and the MIB template
// (device_info?src=template) go to the device table. /serio_smp/*: sessions, registered commands (stored as jobs)
// and their events, queued in memory per session. POST with X-HTTP-Method-Override counts as that method.
// With a login (USER:PASSWORD) every request needs HTTP Digest authentication (MD5, qop=auth).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DeviceStandIn
{
    public class HttpServer
    {
        const string Realm = "device", Nonce = "5f1c2a9e0b7d4c31";
        static readonly XNamespace Ba = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords";
        readonly DeviceTable table;
        readonly JobStore jobs;
        readonly string files, user, password;
        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();
        readonly Dictionary<string, XElement> books = new Dictionary<string, XElement>();   // "dials"/"groups"
        readonly Dictionary<string, Queue<string>> events = new Dictionary<string, Queue<string>>();  // per session
        string faxFeed;
        int nextId = 1, nextSession = 1, nextCommand = 1;

        public int Port { get; }

        public HttpServer(DeviceTable table, JobStore jobs, string files, int port, string login)
        {
            this.table = table;
            this.jobs = jobs;
            this.files = files;
            if (login != null && login != "off") { user = login.Split(':')[0]; password = login.Substring(user.Length + 1); }
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            foreach (var book in new[] { "dials", "groups" }) books[book] = new XElement("vcards");
            faxFeed = File.ReadAllText(Path.Combine(files, "fax-feed.xml"));
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            try { listener.Start(); }
            catch (HttpListenerException e) { throw new IOException($"HTTP port {port}: {e.Message}"); }
        }

        public void Start() => Accept.Loop("http", listener.GetContext, Serve);

        void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string method = request.Headers["X-HTTP-Method-Override"] ?? request.HttpMethod;
            try
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                if (user != null && !DigestValid(request.Headers["Authorization"], request.HttpMethod))
                {
                    Log.Write($"HTTP {method} {request.Url.PathAndQuery} -> 401");
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", $"Digest realm=\"{Realm}\", nonce=\"{Nonce}\", qop=\"auth\", algorithm=MD5");
                    Write(response, "text/plain", "");
                    return;
                }
                Log.Write($"HTTP {method} {request.Url.PathAndQuery}");
                Answer(request, response, method, body);
            }
            catch (Exception e)
            {
                Log.Write($"HTTP {method} {request.Url.PathAndQuery} -> 500 {e.Message}");
                response.StatusCode = 500;
                try { Write(response, "text/plain", e.Message); } catch (Exception) { }
            }
        }

        void Answer(HttpListenerRequest request, HttpListenerResponse response, string method, string body)
        {
            var query = request.QueryString;
            string path = request.Url.AbsolutePath;
            switch (path)
            {
                case "/serio_smp/create_session":
                    lock (sync) { var id = (nextSession++).ToString(); events[id] = new Queue<string>(); Write(response, "application/x-www-form-urlencoded", "session_id=" + id); }
                    return;
                case "/serio_smp/session/delete":
                    lock (sync) events.Remove(query["session_id"] ?? "");
                    Write(response, "text/plain", "");
                    return;
                case "/serio_smp/session/register_command":
                    int command;
                    lock (sync)
                    {
                        command = nextCommand++;
                        // the job is taken and started at once
                        if (events.TryGetValue(query["session_id"] ?? "", out var queue))
                            queue.Enqueue("<SerioEvent version='1'><JobReceived/><JobStarted/></SerioEvent>");
                    }
                    Log.Write("HTTP command stored: " + jobs.Save(jobs.NextNumber(), "serio-command.xml", Encoding.UTF8.GetBytes(body)));
                    Write(response, "application/x-www-form-urlencoded", "command_id=" + command);
                    return;
                case "/serio_smp/session/command/register_subcommand":
                case "/serio_smp/session/command/delete":
                    Write(response, "text/plain", "");
                    return;
                case "/serio_smp/session/event/fetch":
                    string ev = null;
                    lock (sync) if (events.TryGetValue(query["session_id"] ?? "", out var queue) && queue.Count > 0) ev = queue.Dequeue();
                    if (ev == null) { response.StatusCode = 204; response.Close(); return; }
                    Write(response, "multipart/mixed; boundary=b0undary",
                        "--b0undary\r\nContent-Disposition: form-data; name=\"session_id\"\r\n" +
                        "Content-Type: application/x-www-form-urlencoded\r\n\r\nsession_id=" + query["session_id"] + "\r\n" +
                        "--b0undary\r\nContent-Disposition: form-data; name=\"Event\"\r\nContent-Type: text/xml\r\n\r\n" +
                        ev + "\r\n--b0undary--\r\n");
                    return;
                case "/phoenix/capabilities":
                    WriteFile(response, "text/xml", "capabilities.xml");
                    return;
                case "/phoenix/device_info" when query["src"] == "capability":
                    WriteFile(response, "text/xml", "copy-capability.xml");
                    return;
                case "/phoenix/device_info":
                    // body "%MIB(oid)%,%MIB(oid)%,..." -> each value from the table, followed by ","
                    Write(response, "text/plain", string.Concat(Regex.Matches(body, @"%MIB\(([\d.]+)\)%").Cast<Match>()
                        .Select(m => MibText(table.Get(m.Groups[1].Value)) + ",")));
                    return;
                case "/phoenix/mib":
                    SetMib(response, body);
                    return;
                case "/phoenix/faxes/rx/index":
                    if (method == "PUT")
                    {
                        lock (sync) faxFeed = body;
                        Write(response, "text/xml", "<responses><status>100</status><response><status>100</status></response></responses>");
                    }
                    else lock (sync) Write(response, "text/xml", faxFeed);
                    return;
                case "/phoenix/faxes/rx/images":
                    var image = File.ReadAllBytes(Path.Combine(files, "fax-image.tif"));
                    response.ContentType = "image/tiff";
                    response.ContentLength64 = image.Length;
                    response.OutputStream.Write(image, 0, image.Length);
                    response.Close();
                    return;
                case "/phoenix/address_book/dials":
                case "/phoenix/address_book/groups":
                    lock (sync) Write(response, "text/xml", AddressBook(books[path.Substring(path.LastIndexOf('/') + 1)], method, body));
                    return;
            }
            Log.Write("HTTP not found: " + path);
            response.StatusCode = 404;
            response.Close();
        }

        static string MibText(SnmpValue v) =>
            v == null ? "" : v.Tag == BerNode.OctetString ? Encoding.UTF8.GetString(v.Content) : DeviceTable.FormatValue(v).Split(' ').Last();

        /// <summary>{"mib":[{"oid":..,"value":..},..]}: each known OID takes the value (as the table's type), status 0; else 1.</summary>
        void SetMib(HttpListenerResponse response, string body)
        {
            var statuses = new List<string>();
            foreach (Match m in Regex.Matches(body, "\\{\\s*\"oid\"\\s*:\\s*\"([\\d.]+)\"\\s*,\\s*\"value\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"\\s*\\}"))
            {
                var old = table.Get(m.Groups[1].Value);
                string value = Regex.Unescape(m.Groups[2].Value);
                SnmpValue set = null;
                try
                {
                    if (old != null)
                        set = old.Tag == BerNode.OctetString ? new SnmpValue(old.Tag, Encoding.UTF8.GetBytes(value)) : DeviceTable.ParseValue(old.Tag, value);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException) { }
                bool ok = set != null;
                if (ok) table.Set(new[] { new KeyValuePair<string, SnmpValue>(m.Groups[1].Value, set) });
                statuses.Add(ok ? "{\"status\":\"0\"}" : "{\"status\":\"1\"}");
            }
            Write(response, "application/json", "{\"response\":[" + string.Join(",", statuses) + "]}");
        }

        /// <summary>GET lists the book; POST adds (new ids), PUT replaces, DELETE removes the sent vcards by id.</summary>
        string AddressBook(XElement book, string method, string body)
        {
            if (method == "GET") return book.ToString();
            var answer = new XElement("responses", new XElement("status", 100));
            foreach (var vcard in XElement.Parse(body).Elements("vcard"))
            {
                string id = (string)vcard.Attribute(Ba + "dial-id");
                var kept = book.Elements("vcard").FirstOrDefault(v => (string)v.Attribute(Ba + "dial-id") == id);
                if (method == "POST")
                {
                    id = (nextId++).ToString();
                    vcard.SetAttributeValue(Ba + "dial-id", id);
                    book.Add(vcard);
                }
                else if (kept == null)
                {
                    answer.Add(new XElement("response", new XElement("status", 404), new XElement("location", id)));
                    continue;
                }
                else if (method == "PUT") kept.ReplaceWith(vcard);
                else kept.Remove();
                answer.Add(new XElement("response", new XElement("status", 100), new XElement("location", id)));
            }
            return answer.ToString();
        }

        bool DigestValid(string header, string method)
        {
            if (header == null || !header.StartsWith("Digest ")) return false;
            var f = Regex.Matches(header.Substring(7), "(\\w+)=(\"([^\"]*)\"|[^,\\s]+)").Cast<Match>()
                         .ToDictionary(m => m.Groups[1].Value, m => m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value);
            if (!f.ContainsKey("uri") || !f.ContainsKey("response")) return false;
            // Servers using HTTP Digest issue and check their own nonces. Here the expected hash
            // is always built from the fixed Realm and Nonce: the nonce and realm fields the
            // client sends are never read, and nc is hashed exactly as sent. A response computed
            // for any other nonce or realm therefore never matches.
            string ha1 = Md5($"{user}:{Realm}:{password}"), ha2 = Md5(method + ":" + f["uri"]);
            string expected = f.ContainsKey("qop")
                ? Md5($"{ha1}:{Nonce}:{f["nc"]}:{f["cnonce"]}:{f["qop"]}:{ha2}")
                : Md5($"{ha1}:{Nonce}:{ha2}");
            return f.TryGetValue("username", out var u) && u == user && f["response"] == expected;
        }

        static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        void WriteFile(HttpListenerResponse response, string type, string name) =>
            Write(response, type, File.ReadAllText(Path.Combine(files, name), Encoding.UTF8));

        static void Write(HttpListenerResponse response, string type, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
