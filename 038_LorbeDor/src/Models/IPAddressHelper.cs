/*
 * Converts IPv4 addresses between dotted text, zero-padded text for ordering, and a 32-bit number
 * held in a long. The long form lets a range be walked one address at a time, and the padded text
 * lets addresses be ordered with a plain string compare.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Shell;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using Binding = System.Windows.Data.Binding;

namespace LorbeDor.Models
{
    public static class IPAddressHelper
    {
        public static IPAddress ToIPAddress(this string text)
        {
            if (string.IsNullOrEmpty(text)) return null;

            // Only text that contains four dot-separated groups of one to three digits reaches the
            // parse step.
            if (!Regex.IsMatch(text, @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}"))
            {
                return null;
            }

            return IPAddress.TryParse(text.RemoveZero(), out var ipAddress) ? ipAddress : null;
        }

        public static bool IsIpAddress(this string text)
        {
            return text.ToIPAddress() != null;
        }

        private static string RemoveZero(this string text)
        {
            return text
                .Split('.')
                .Select(numString => numString.TrimStart('0'))
                .Select(numString => string.IsNullOrEmpty(numString) ? "0" : numString)
                .Aggregate((p, q) => p + "." + q);
        }
        
        public static string ToStringForComparison(this IPAddress ip) => $"{ip.GetAddressBytes()[0]:d3}.{ip.GetAddressBytes()[1]:d3}.{ip.GetAddressBytes()[2]:d3}.{ip.GetAddressBytes()[3]:d3}";

        public static long ToLong(this IPAddress ip)
        {
            byte[] bytes = ip.GetAddressBytes();

            return (long)(bytes[0] * Math.Pow(256, 3) + bytes[1] * Math.Pow(256, 2) + bytes[2] * Math.Pow(256, 1) + bytes[3] );
        }

        public static IPAddress ToIPAddress(this long data)
        {
            // Reverses ToLong; each cast to byte drops the fractional part of the double division,
            // so 3232235786 gives back 192, 168, 1 and 10.
            var byte1 = (byte)(data / Math.Pow(256, 3));
            var byte2 = (byte)(data % Math.Pow(256, 3) / Math.Pow(256, 2));
            var byte3 = (byte)(data % Math.Pow(256, 2) / Math.Pow(256, 1));
            var byte4 = (byte)(data % Math.Pow(256, 1));
            return new IPAddress(new[] { byte1, byte2, byte3, byte4 });
        }
    }
}
