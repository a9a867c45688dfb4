/*
 * Finds the IP address of a WSD printer port by linking two registry areas through a shared
 * ContainerID. The port's print-enumeration entry gives the ContainerID, and the WSD provider
 * entry with that ContainerID and service WSDPrintDevice gives the location the address is taken
 * from; any failure yields null.
 */
using FirmwareUpdateCheckLib.Drivers.Ports.Network;
using FirmwareUpdateCheckLib.Utilities.Registries;
using System;
using System.Linq;

namespace FirmwareUpdateCheckLib.Drivers.Ports.WSD
{
    class WSDPortGetter : IPortGetter
    {
        const string RegistryBaseKey = @"HKEY_LOCAL_MACHINE\System\ControlSet001\Enum\SWD\PRINTENUM\";
        const string RegistryValueNameContainerID = "ContainerID";


        public IPort GetPort(string portName)
        {
            try
            {
                var containerID = GetContaierID(portName);
                if (containerID == null) return null;
                // If Enum returns null, Where throws and the catch turns that into null; the
                // ContainerID comparison is case-sensitive.
                var DAFWSDProviderInfo = WSDPortResigtryInformationEnumrator.Enum().Where(info => info.ContainerID == containerID).Where(info => info.Service == "WSDPrintDevice").FirstOrDefault();
                if (DAFWSDProviderInfo == null) return null;
                if (DAFWSDProviderInfo.IPAddressString == null) return null;
                return new NetworkPort(portName, DAFWSDProviderInfo.IPAddressString, NetworkPortDestinationType.IPAddress);
            }
            catch
            {
                return null;
            }
        }

        string GetContaierID(string portName) => RegistryEx.GetValue(RegistryBaseKey + portName, RegistryValueNameContainerID) as string;

    }
}
