/*
 * Exposes the operating system's locale and version as strings.
 */
using System.Net.Http;

namespace Rendatix.AppDevKit.UpdateCheck.Enviroment
{
    public interface IOSEnviroment
    {
        string Locale { get; }

        string OSVersion { get; }
    }
}
