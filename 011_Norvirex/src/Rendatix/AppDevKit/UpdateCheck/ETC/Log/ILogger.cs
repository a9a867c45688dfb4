/*
 * Receives XML text together with a title, and implementations decide where to write it.
 */
using Rendatix.AppDevKit.UpdateCheck.Communication;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
namespace Rendatix.AppDevKit.UpdateCheck.ETC.Log
{
    public interface ILogger
    {
        void WriteXML(string xml, string title);
    }
}
