/*
 * The progress callback and the nullable token both default to null, so a call with only a URL is
 * allowed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.UpdateTool.Download
{
    public interface IFileDownloader
    {
        /// <summary>
        /// 指定したURLのファイルをダウンロードして、ローカルのファイルフルパスを返す
        /// </summary>
        Task<string> DownloadAsync(string url, Action<DownloadProgressData> progressAction = null, CancellationToken? cancelToken = null);

    }
}
