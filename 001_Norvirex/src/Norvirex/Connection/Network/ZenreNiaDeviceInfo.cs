/*
 * Holds what is known about one discovered device, starting with empty strings, false flags and an
 * empty MAC list. Equality and hashing use only IPAddress, so two records with the same address
 * are equal whatever their other fields say.
 */
using System;
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Connection.Network
{
    public class ZenreNiaDeviceInfo
    {
        public String ModelName { get; set; }
        public String VendorName { get; set; }
        public String SerialNumber { get; set; }
        public String Location { get; set; }
        public String NodeName { get; set; }

        public String IPAddress { get; set; }
        public String MACAddress { get; set; }
        public List<String> AllNICMacAddresses { get; set; }

        public BrPrinterModelType PrinterType { get; set; }

        public bool PrintSupport { get; set; }
        public bool ScanSupport { get; set; }
        public bool FaxSupport { get; set; }

        public bool DataControlSupport { get; set; }
        public bool QueryControlSupport { get; set; }
        public bool WorkflowSupport { get; set; }
        public bool RemoteCopySupport { get; set; }

        public bool StatusViaHttpSupport { get; set; }
        public bool BOCLogSupport { get; set; }
        public bool PhoenixMIBSetSupport { get; set; }

        public ZenreNiaDeviceInfo()
        {
            ModelName = "";
            VendorName = "";
            SerialNumber = "";
            Location = "";
            NodeName = "";

            IPAddress = "";
            MACAddress = "";

            PrintSupport = false;
            ScanSupport = false;
            FaxSupport = false;

            DataControlSupport = false;
            QueryControlSupport = false;

            AllNICMacAddresses = new List<String>();

            WorkflowSupport = false;
            RemoteCopySupport = false;

            StatusViaHttpSupport = false;
            BOCLogSupport = false;

            PhoenixMIBSetSupport = false;
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (obj == this)
                {
                    return true;
                }

                if (obj == null || this == null)
                {
                    return false;
                }

                if (!(obj is ZenreNiaDeviceInfo))
                {
                    return false;
                }

                ZenreNiaDeviceInfo dest = (ZenreNiaDeviceInfo)obj;

                // A null or empty address on either side equals only another null or empty
                // address, so two records that both lack an address compare equal.
                if (string.IsNullOrEmpty(dest.IPAddress))
                {
                    return string.IsNullOrEmpty(this.IPAddress);
                }

                if (string.IsNullOrEmpty(this.IPAddress))
                {
                    return false;
                }

                // The comparison is ordinal and exact, so the same host written differently, such
                // as with leading zeros, compares unequal.
                if (this.IPAddress.Equals(dest.IPAddress))
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            // Any exception inside the checks is swallowed and reported as not equal.
            return false;
        }

        public override int GetHashCode()
        {
            // Null and empty both hash to 0, which matches Equals treating them as equal.
            if (string.IsNullOrEmpty(this.IPAddress))
            {
                return 0;
            }

            return this.IPAddress.GetHashCode();
        }
    }
}
