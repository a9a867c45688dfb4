/*
 * Returns the first four dot-separated groups of one to three digits in a location string, or an
 * empty string on no match or null input.
 */
using System.Text.RegularExpressions;

namespace FirmwareUpdateCheckLib.Drivers.Ports.WSD
{
    class WSDLocationInformationToIPAddressString
    {
        public static string ToIPAddressString(string locationInformation)
        {
            try
            {
                return Regex.Match(locationInformation, @"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}").Value;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
