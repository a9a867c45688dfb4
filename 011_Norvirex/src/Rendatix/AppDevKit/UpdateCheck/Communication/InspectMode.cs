/*
 * Inspect switch whose numeric values, 1 and 0, are sent as integers.
 */
namespace Rendatix.AppDevKit.UpdateCheck.Communication
{
    public enum InspectMode
    {
        On = 1,
        Off = 0,
    }
}
