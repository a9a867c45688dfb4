/*
 * Builds DriverInformation for a scanner from its section name.
 */
namespace FirmwareUpdateCheckLib.Drivers.Scanners
{
    public interface IScannerDriverInformationCreator
    {
        DriverInformation GetDriverInformation(string sectionName);

    }
}
