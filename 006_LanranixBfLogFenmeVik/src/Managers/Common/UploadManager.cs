using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

using Lanranix.BfLog.FenmeVik.Constants;

namespace Lanranix.BfLog.FenmeVik.Managers.Common
{
    /// <summary>
    /// Posts rotated log files, one request each, to the upload_url setting.
    /// </summary>
    class UploadManager
    {
        private const int TIMEOUT_MS = 5000;
        private readonly List<string> files;

        internal UploadManager(List<string> files)
        {
            this.files = files;
        }

        /// <summary>
        /// True when the upload server accepts a connection.
        /// </summary>
        internal static bool IsConnective()
        {
            try
            {
                var uri = new Uri(SettingManager.GetString(SettingKeys.UploadUrl));
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(uri.Host, uri.Port).Wait(TIMEOUT_MS) && client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Files that fail are taken out of the list, so they stay for the next upload.
        /// </summary>
        internal void Upload(string clientId)
        {
            foreach (var file in files.ToArray())
            {
                if (!post(file, clientId)) files.Remove(file);
            }
        }

        private bool post(string file, string clientId)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(SettingManager.GetString(SettingKeys.UploadUrl));
                request.Method = "POST";
                request.Timeout = TIMEOUT_MS;
                request.ContentType = "application/json; charset=utf-8";
                request.Headers["X-Client-Id"] = clientId;
                request.Headers["X-File-Name"] = Path.GetFileName(file);
                var body = File.ReadAllBytes(file);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode / 100 == 2;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
