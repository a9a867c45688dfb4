/*
 * Its WriteLine accepts a message and does nothing with it, so calls to it produce no output.
 */
namespace Norvirex.AppDevKit.Query2.ETC.Logger
{
    public class QueryDebug
    {
        public static void WriteLine(string message)
        {
        }
    }
}
