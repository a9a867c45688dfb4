namespace Elravo.UI.Core.Messages
{
    /// <summary>
    /// ScanResultView and SelectPhotoPoolView import this namespace; the messages it held are not in the
    /// repo and nothing names one. This type only makes the namespace exist.
    /// </summary>
    internal static class MessagesNamespace
    {
    }
}
