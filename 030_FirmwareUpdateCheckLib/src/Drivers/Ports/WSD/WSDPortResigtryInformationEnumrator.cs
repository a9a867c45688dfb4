/*
 * Reads every device entry under the WSD provider enumeration key of the local machine into
 * WSDPortResigtryInformation objects. Enum lists the subkey names and calls Get for each, keeping
 * the entries that were read and have a ContainerID; both methods return null rather than throw.
 */
using FirmwareUpdateCheckLib.Utilities.Registries;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FirmwareUpdateCheckLib.Drivers.Ports.WSD
{
    class WSDPortResigtryInformationEnumrator
    {
        const string RegistryBaseKey = @"System\CurrentControlSet\Enum\SWD\DAFWSDProvider\";

        public static IEnumerable<WSDPortResigtryInformation> Enum() {
            try {
                // OpenSubKey gives null for a missing key; GetSubKeyNames then throws, and Enum
                // returns null, not an empty list.
                using (var hive = Registry.LocalMachine.OpenSubKey(RegistryBaseKey, false)) {
                    return hive.GetSubKeyNames()
                        .Select(subKeyName => Get(subKeyName))
                        .Where(info => info != null)
                        .Where(info => info.ContainerID != null)
                        .ToList();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static WSDPortResigtryInformation Get(string subKeyName)
        {
            try
            {
                var key = $@"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Enum\SWD\DAFWSDProvider\{subKeyName}";
                // A value of a non-string kind makes its cast throw, so that entry becomes null
                // and Enum drops it.
                var friendlyName = (string)RegistryEx.GetValue(key, "FriendlyName");
                var locationInformation = (string)RegistryEx.GetValue(key, "LocationInformation");
                var containerID = (string)RegistryEx.GetValue(key, "ContainerID");
                var service = (string)RegistryEx.GetValue(key, "Service");

                return new WSDPortResigtryInformation(friendlyName, locationInformation, service, containerID);
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
