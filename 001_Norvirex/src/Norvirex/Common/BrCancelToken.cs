/*
 * Declares a single query, IsCancelled, that implementers answer when polled.
 */
namespace Norvirex.Common
{
    public interface BrCancelToken
    {
        bool IsCancelled();
    }
}
