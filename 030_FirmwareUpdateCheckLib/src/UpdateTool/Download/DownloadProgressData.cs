/*
 * One progress report from the downloader: the bytes written so far, and the Content-Length total
 * when the server sent one. A completed fraction can only be computed when TotalBytes has a value.
 */
namespace FirmwareUpdateCheckLib.UpdateTool.Download
{
    /// <summary>
    /// ダウンロードの進捗
    /// </summary>
    public class DownloadProgressData
    {
        public DownloadProgressData(long receivedBytes, long? totalBytes)
        {
            this.ReceivedBytes = receivedBytes;
            this.TotalBytes = totalBytes;
        }

        public long ReceivedBytes { get; }

        /// <summary>
        /// サーバーがサイズを返さなければnull
        /// </summary>
        public long? TotalBytes { get; }
    }
}
