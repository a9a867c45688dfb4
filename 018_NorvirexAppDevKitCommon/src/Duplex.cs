/*
 * Names one-sided printing and the two edges a sheet can flip on.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum Duplex
    {
        Simplex,
        FlipOnLongEdge,
        FlipOnShortEdge
    }
}
