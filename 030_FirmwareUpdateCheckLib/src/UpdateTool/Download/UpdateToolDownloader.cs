/*
 * Streams a URL into a file inside a new random subfolder of the temp directory. It reports
 * progress after each chunk and returns the file's path for signature checking and execution.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.UpdateTool.Download
{
    /// <summary>
    /// アップデートツールを一時フォルダにダウンロードする（システムのプロキシを使う）
    /// </summary>
    public class UpdateToolDownloader : IFileDownloader
    {
        public async Task<string> DownloadAsync(string url, Action<DownloadProgressData> progressAction = null, CancellationToken? cancelToken = null)
        {
            var token = cancelToken ?? CancellationToken.None;
            // A fresh random folder on every call keeps the file name taken from the URL without
            // colliding with earlier downloads.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The name is the last segment of the URL path, with any query ignored:
            // ".../tools/x.exe?a=1" gives "x.exe".
            var filePath = Path.Combine(folder, Path.GetFileName(new Uri(url).LocalPath));

            // ResponseHeadersRead makes GetAsync return once the headers arrive, so the body is
            // streamed to disk rather than buffered in memory.
            using (var client = new HttpClient(new HttpClientHandler { Proxy = WebProxyCreater.CreateDefault(), UseProxy = true }))
            using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
            {
                // A non-success status throws HttpRequestException before the file is created.
                response.EnsureSuccessStatusCode();
                var total = response.Content.Headers.ContentLength;
                using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (var output = File.Create(filePath))
                {
                    // The buffer is 81920 bytes. Progress is reported once per chunk, on whatever
                    // thread the read completes, which need not be the caller's thread.
                    var buffer = new byte[81920];
                    long received = 0;
                    int read;
                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                    {
                        await output.WriteAsync(buffer, 0, read, token).ConfigureAwait(false);
                        received += read;
                        progressAction?.Invoke(new DownloadProgressData(received, total));
                    }
                }
            }
            // Returned only after the streams are disposed, so the file is flushed and closed when
            // the caller verifies or runs it.
            return filePath;
        }
    }
}
