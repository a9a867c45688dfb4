/*
 * Creates scanner DriverInformation records from registry sections. Section names are subkeys of a
 * fixed key under the local-machine software hive, with the WOW6432 segment inserted, and each
 * name is looked up for scanner details to choose a network or USB port.
 */
using System.Collections.Generic;
using System.Linq;

namespace FirmwareUpdateCheckLib.Drivers.Scanners
{
    /// <summary>
    /// スキャナーのドライバ情報を生成するクラス
    /// </summary>
    public class ScannerDriverInformationCreator : IScannerDriverInformationCreator
    {
        public ScannerDriverInformationCreator()
        {
        }

        private IEnumerable<string> EnumSectionNames()
        {
            const string RegKeyName = @"ExampleVendor\SoftwareUpdateNotification\DriverList\";

            var regKey = Utilities.Registries.RegistryEx.RegistryKeySoftware + Utilities.Registries.RegistryEx.GetWow6432Path() + @"\" + RegKeyName;

            return FirmwareUpdateCheckLib.Utilities.Registries.RegistryEx.GetLocalMachineSubKeys(regKey);
        }

        public DriverInformation GetDriverInformation(string sectionName)
        {
            var scInfo = ScannerInfoWrapper.ScannerInformation.GetScannerInformation(sectionName);

            // Sections with no scanner information give null, which EnumDriverInformation filters
            // out.
            if (scInfo == null) return null;

            // Non-USB scanners get a network port aimed at IPAddressOrNodeName; USB scanners get a
            // WinUSB port keyed by VID and PID. Both use the section name as the port name.
            Ports.IPort port = !scInfo.IsUSB
                ? (Ports.IPort)new Ports.Network.NetworkPort(sectionName, scInfo.IPAddressOrNodeName, Ports.Network.NetworkPortDestinationType.IPAddress)
                : new Ports.WinUSB.WinUSBPort(sectionName, vid: scInfo.VID, pid: scInfo.PID);

            return new DriverInformation(sectionName, sectionName, "Rendatix", port, false, DriverInformation.DriverType.Scanner);
        }

        public IEnumerable<DriverInformation> EnumDriverInformation()
        {
            var sectionNames = EnumSectionNames();

            // Select and Where are deferred, so each section is looked up only when the result is
            // enumerated, and again on every re-enumeration.
            var driverinfos = sectionNames.Select(sectionName =>
            {
                return this.GetDriverInformation(sectionName);
            });

            return driverinfos.Where(info => info != null);
        }
    }
}
