/*
 * Progress and keep-alive notifications. The page argument is zero when the caller omits it.
 */
namespace Norvirex.Common
{
    public interface IBrProcessCallback
    {
        void OnUpdateProcessProgress(int progress, int page = 0);
        void OnNotifyProcessAlive();
    }
}
