using System;
using System.Linq;
using System.Net;
using CommonUI.Modules.Wpf.Properties;
using LorbeDor.Models;
using LorbeDor.ViewModels;

namespace UIModulesAddressRangeExample
{
    /// <summary>
    /// Plays the part of a device-search settings screen using UIModules (038), which nothing in the repo
    /// calls: the two typed addresses (leading zeros allowed) become a unicast search range, whose
    /// addresses are listed. Its labels are the library's own display strings.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress from = args.Length == 2 ? args[0].ToIPAddress() : null;
            IPAddress to = args.Length == 2 ? args[1].ToIPAddress() : null;
            if (from == null || to == null)
            {
                Console.Error.WriteLine("usage: UIModulesAddressRange.exe <from address> <to address>");
                return 1;
            }

            var range = new UnicastAddressRange(from, to);
            Console.WriteLine($"{Resources.SEARCH_SETTINGS_ADDRESS_RANGE} {Resources.SEARCH_SETTINGS_ADDRESS_RANGE_FROM} {range.StartAddress} {Resources.SEARCH_SETTINGS_ADDRESS_RANGE_TO} {range.EndAddress}");
            var addresses = range.GetAllIPAddresses().Take(1000).ToList();
            foreach (IPAddress address in addresses)
            {
                Console.WriteLine(address);
            }
            Console.WriteLine($"{addresses.Count} address(es)");
            return 0;
        }
    }
}
