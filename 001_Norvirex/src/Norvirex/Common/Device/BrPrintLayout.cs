/*
 * Each value equals the number of pages placed on one sheet.
 */
namespace Norvirex.Common.Device
{
    /// <summary>
    /// Page Layout
    /// </summary>
    public enum BrPrintLayout
    {
        L_1in1 = 1,
        L_2in1 = 2,
        L_4in1 = 4,
        L_9in1 = 9,
        L_16in1 = 16
    }
}
