/*
 * Carries one progress snapshot of a download, the byte counts and the stage it has reached, from
 * HttpService to its progress callback.
 */
namespace Updater.Wpf.Model
{
    public enum HttpServiceState
    {
        InProcessingWaitResponse,
        InProcessingReadStream,
        Complete,
        Error,
    }

    public class HttpProgress
    {
        public long TotalSize { get; private set; }
        public long TotalRead { get; private set; }

        public int Progress
        {
            // Integer percentage: an unknown size (-1) or a zero size gives 0, and 2048 read of
            // 8192 gives 204800 / 8192 = 25.
            get { return (int)(this.TotalSize <= 0 ? 0 : this.TotalRead * 100 / this.TotalSize); }
            private set { this.Progress = value; }
        }

        public HttpServiceState State { get; private set; }

        public HttpProgress(long totalSize, long totalRead, HttpServiceState state)
        {
            this.TotalSize = totalSize;
            this.TotalRead = totalRead;
            this.State = state;
        }
    }
}
