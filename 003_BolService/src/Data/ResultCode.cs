/*
 * Outcome categories that BolService reports for each capability lookup.
 */
namespace BolService.Data
{
    public enum ResultCode
    {
        Supported,
        NotSupported,
        ConnectionFailed
    }
}
