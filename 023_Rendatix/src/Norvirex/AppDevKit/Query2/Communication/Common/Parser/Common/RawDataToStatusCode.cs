/*
 * Maps a missing status code to -1 and passes any present code through unchanged.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public class RawDataToStatusCode
    {
        public static int Change(int? rawStatusCode)
        {
            if (!rawStatusCode.HasValue)
            {
                return -1;
            }
            return rawStatusCode.Value;
        }
    }
}
