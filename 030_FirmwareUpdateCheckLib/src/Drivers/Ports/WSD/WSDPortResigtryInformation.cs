/*
 * Holds the four registry values read for one WSD provider device entry. IPAddressString is
 * computed from LocationInformation on every read, so it is empty rather than null when no address
 * is found.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.WSD
{
    class WSDPortResigtryInformation
    {
        public string FriendlyName { get; }
        public string LocationInformation { get; }
        public string Service { get; }
        public string ContainerID { get; }

        public string IPAddressString => WSDLocationInformationToIPAddressString.ToIPAddressString(LocationInformation);

        public WSDPortResigtryInformation(string friendlyName, string locationInformation, string service, string containerID)
        {
            FriendlyName = friendlyName;
            LocationInformation = locationInformation;
            Service = service;
            ContainerID = containerID;
        }

    }
}
