/*
 * Sink for raw XML messages, tagged with a direction string given by the caller.
 */
namespace Norvirex.AppDevKit.UpdateCheck.ETC.Log
{
    public interface ILogger
    {
        void WriteXML(string xml, string messageDirection);
    }
}
