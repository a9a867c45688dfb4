/*
 * Byte-sized workflow service status codes where zero means success and every error value has the
 * high bit set, so each is 0x80 or above.
 */
namespace Elravo.UI.PushWorkflow
{
    public enum WorkflowServiceStatus : byte
    {
        Success = 0x00,
        ErrorGeneral = 0x80,
        ErrorNotFoundItem = 0x81,
        ErrorPreexecution = 0x82,
        ErrorInvalidProtocol = 0xC0,
        ErrorServiceNotFound = 0xC1,
        ErrorConnectionFailure = 0xC2
    }
}
