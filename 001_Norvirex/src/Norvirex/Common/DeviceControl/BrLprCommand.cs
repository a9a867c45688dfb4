/*
 * Contract for an LPR command: send its job over a given connection, and stop on request.
 */
namespace Norvirex.Common.DeviceControl
{
    public abstract class BrLprCommand
    {
        internal abstract BrPrintState Send(IBrConnection connection);
        internal abstract void Cancel(bool force = false);
    }
}
