/*
 * Eight region values, numbered implicitly zero to seven in order.
 */
namespace Norvirex.Common.Device
{
    public enum BrCountrySpec
    {
        USCanada,
        China,
        Japan,
        Asia,
        EastAsia,
        Europe,
        Oceania,
        Others
    }
}
