/*
 * Decides how closely a Windows device path matches a USB device given by vendor ID, product ID
 * and an optional serial. The constructor builds the lowercase vid/pid token and classifies the
 * serial. For a serial it keeps, it asks Module1 for a parent ID prefix. Match then looks for the
 * token among the path's '#'-separated segments and compares the segment after it, first with the
 * prefix and then with the serial.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.Platform.Win32
{
    internal class UsbDeviceMatcher
    {
        public UsbDeviceMatcher(int vendorID, int productID, string serial)
        {
            // {0:x4} gives four lowercase hex digits, so vendor 0x46D and product 0xC52B give
            // "vid_046d&pid_c52b"; Match compares it case-insensitively.
            this.m_vidPid = string.Format("vid_{0:x4}&pid_{1:x4}", vendorID, productID);
            string givenSerial = null;
            if (!string.IsNullOrEmpty(serial))
            {
                givenSerial = serial;
            }
            this.m_syntheticSerial = false;
            // A serial counts as synthetic when it has exactly one '&', neither first nor last,
            // and every other character is a hex digit; "7&1A2B3C" passes, while "&12", "12&" and
            // "1&2&3" do not.
            if (!(givenSerial == null) && givenSerial.IndexOf('&') > 0 && givenSerial.IndexOf('&') == givenSerial.LastIndexOf('&') && givenSerial.IndexOf('&') < givenSerial.Length - 1)
            {
                m_syntheticSerial = true;
                int i = 0;
                int length = givenSerial.Length;
                while (i < length)
                {
                    if (i != givenSerial.IndexOf('&') && !Uri.IsHexDigit(givenSerial[i]))
                    {
                        this.m_syntheticSerial = false;
                        break;
                    }
                    i++;
                }
            }
            // A synthetic serial is dropped, so it is never compared against paths and no parent
            // ID prefix is looked up for it.
            this.m_serial = (this.m_syntheticSerial ? null : givenSerial);
            string text = null;
            if (this.m_serial != null)
            {
                text = Module1.GetParentIdPrefix(vendorID, productID, this.m_serial);
            }
            // An empty result is stored as null, so Match and the Has* checks only need to test
            // for null.
            this.m_parentIdPrefix = ((string.IsNullOrEmpty(text)) ? null : text);
        }

        public UsbDevicePathMatch Match(string devicePath)
        {
            if (String.IsNullOrEmpty(devicePath))
            {
                return UsbDevicePathMatch.Vidpid_not_in_path_case_insensitive;
            }
            if (devicePath.IndexOf(this.m_vidPid, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return UsbDevicePathMatch.Vidpid_not_in_path_case_insensitive;
            }
            // With neither a serial nor a prefix there is nothing finer to compare, so a vid/pid
            // hit is the best result possible.
            if (this.m_parentIdPrefix == null && this.m_serial == null)
            {
                return UsbDevicePathMatch.Vidpid_only;
            }
            string[] array = devicePath.Split(new char[]
            {
                '#'
            });
            int i = 0;
            while (i < array.Length - 1)
            {
                if (array[i].IndexOf(this.m_vidPid, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string segment = array[i + 1];
                    // The parent ID prefix is tried before the serial, so when both could match,
                    // the prefix result wins.
                    if (this.m_parentIdPrefix != null && Module1.PathSegmentMatches(segment, this.m_parentIdPrefix))
                    {
                        return UsbDevicePathMatch.Parent_id_prefix_matched;
                    }
                    if (this.m_serial != null && Module1.PathSegmentMatches(segment, this.m_serial))
                    {
                        return UsbDevicePathMatch.Serial_number_matched;
                    }
                }
                i++;
            }
            // The vid/pid occurs in the path, but no segment following it matched a unit key.
            return UsbDevicePathMatch.Vidpid_only;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasParentIdPrefix()
        {
            return this.m_parentIdPrefix != null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasSyntheticSerial()
        {
            return this.m_syntheticSerial;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasNoUnitKey()
        {
            // A prefix is only looked up when a serial is kept, so this is true exactly when no
            // serial was kept.
            return this.m_parentIdPrefix == null && this.m_serial == null;
        }

        private string m_vidPid;
        private string m_parentIdPrefix;
        private string m_serial;
        private bool m_syntheticSerial;
    }
}
