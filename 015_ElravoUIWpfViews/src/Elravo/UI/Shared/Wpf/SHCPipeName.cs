/*
 * Pipe name constants, one for request commands and one for event notifications.
 */
namespace Elravo.UI.Shared.Wpf
{
    public static class SHCPipeName
    {
        /// <summary>
        /// Being const, these strings are compiled into every referencing assembly, so renaming one
        /// means rebuilding those assemblies too.
        /// </summary>
        public const string RequestCommand = "iPSReceiveRequestCommandPipe_LE";
        public const string NotifyEvent = "iPSNotifyEventPipe_LE";
    }
}
