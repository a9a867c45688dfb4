/*
 * Extracts the host part of a URL and returns it only when it parses as an IP address, otherwise
 * null.
 */
using System;
using System.Net;

namespace Norvirex.Platform.Win32
{
    public class WSDPortAddressFinder
    {
        private static string ParseIPAddressFromPresentationUrl(string locationInfo)
        {
            if (locationInfo != null)
            {
                //start of IP Address
                string firstMark = "://";
                int posFirst = locationInfo.IndexOf(firstMark);

                if (posFirst >= 0)
                {
                    //start of IP Address
                    string strIPAddress = null;
                    int posStart = firstMark.Length + posFirst;


                    //end of ipaddress, (baseUri or EndPoint(:port))
                    int posEnd = locationInfo.IndexOf(":", posStart);//except port.
                    if (posEnd >= 0)
                    {
                        strIPAddress = locationInfo.Substring(posStart, posEnd - posStart);
                    }
                    else
                    {//has baseUri.

                        int posBaseUri = locationInfo.IndexOf("/", posStart);
                        if (posBaseUri >= 0)
                        {
                            strIPAddress = locationInfo.Substring(posStart, posBaseUri - posStart);
                        }
                    }


                    IPAddress address = null;
                    // A host name that is not a numeric address fails TryParse and gives null;
                    // when parsing succeeds, the original substring is returned, not the parsed
                    // address.
                    if (strIPAddress != null && IPAddress.TryParse(strIPAddress, out address))
                    {
                        return strIPAddress;
                    }
                }
            }
            return null;
        }
    }
}
