/*
 * Callback that is handed the IBrSerioControl instance in onSerioShutdown.
 */
namespace Norvirex.DataControl
{
    public interface IBrSerioShutdownListener
    {
        void onSerioShutdown(IBrSerioControl serioControl);
    }
}
