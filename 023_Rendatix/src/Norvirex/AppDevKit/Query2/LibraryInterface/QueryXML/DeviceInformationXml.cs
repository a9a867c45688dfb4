/*
 * Defines an empty class that keeps no state and does nothing beyond construction.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// It has no access modifier, so it is internal to its assembly.
    /// </summary>
    class DeviceInformationXml
    {
        public DeviceInformationXml()
        {
        }
    }
}
