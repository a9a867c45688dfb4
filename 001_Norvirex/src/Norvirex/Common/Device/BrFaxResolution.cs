/*
 * Three fax resolution levels, numbered zero to two in order.
 */
namespace Norvirex.Common.Device
{
    public enum BrFaxResolution 
    {
        Standard,
        Fine,
        Superfine
    }
}
