using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
    /// <summary>
    /// OIDs that only the newer (Norvirex) tree asks for. hrSystemDate is the standard
    /// Host Resources MIB object; the numbers of the private objects are not in the repo and
    /// are chosen here under 1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.200 (see README).
    /// </summary>
    public partial class RendatixOIDs
    {
        private const string NewerOidBase = "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.200.";

        /// <summary>
        /// Device clock (hrSystemDate, DateAndTime octets).
        /// </summary>
        public class OID_HrSystemDate : ByteArraysMIBQueryObject
        {
            public OID_HrSystemDate()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.25.1.2")
            {
                this.OidType = PredefinedOidType.OID_HrSystemDate;
            }
        }

        /// <summary>
        /// Secure function lock: 2 = on.
        /// </summary>
        public class OID_IsSecureFuntionLockOn : IntegerMIBQueryObject
        {
            public OID_IsSecureFuntionLockOn()
                : base(MIBQueryType.Scalar, NewerOidBase + "1.1")
            {
                this.OidType = PredefinedOidType.OID_IsSecureFuntionLock;
            }
        }

        /// <summary>
        /// Per-function lock state: 1 = enabled, 0 = disabled (locked).
        /// </summary>
        public class OID_IsSecureFuntionLockFunctionEnable : IntegerMIBQueryObject
        {
            internal OID_IsSecureFuntionLockFunctionEnable(int function)
                : base(MIBQueryType.Scalar, NewerOidBase + "1.2." + function.ToString())
            {
                this.OidType = PredefinedOidType.OID_IsSecureFuntionLock;
            }
        }

        public class OID_IsSecureFuntionLockPrintEnable : OID_IsSecureFuntionLockFunctionEnable
        {
            public OID_IsSecureFuntionLockPrintEnable() : base(1) { }
        }

        public class OID_IsSecureFuntionLockScanEnable : OID_IsSecureFuntionLockFunctionEnable
        {
            public OID_IsSecureFuntionLockScanEnable() : base(2) { }
        }

        public class OID_IsSecureFuntionLockCopyEnable : OID_IsSecureFuntionLockFunctionEnable
        {
            public OID_IsSecureFuntionLockCopyEnable() : base(3) { }
        }

        public class OID_IsSecureFuntionLockFaxTxEnable : OID_IsSecureFuntionLockFunctionEnable
        {
            public OID_IsSecureFuntionLockFaxTxEnable() : base(4) { }
        }

        public class OID_IsSecureFuntionLockFaxRxEnable : OID_IsSecureFuntionLockFunctionEnable
        {
            public OID_IsSecureFuntionLockFaxRxEnable() : base(5) { }
        }

        /// <summary>
        /// Firmware version table of ADS3 scanners (same text form as OID_FirmwareVersionBase).
        /// </summary>
        public class OID_FirmwareVersionBaseForADS3 : StringMIBQueryObject
        {
            public OID_FirmwareVersionBaseForADS3(int index)
                : base(MIBQueryType.TableEntry, NewerOidBase + "2.1." + index.ToString())
            {
                this.OidType = PredefinedOidType.OID_FirmwareVersionForADS3;
            }
        }

        /// <summary>
        /// Main firmware version of ADS3 scanners.
        /// </summary>
        public class OID_MainFirmwareVersionForADS3 : StringMIBQueryObject
        {
            public OID_MainFirmwareVersionForADS3()
                : base(MIBQueryType.Scalar, NewerOidBase + "2.2")
            {
                this.OidType = PredefinedOidType.OID_FirmwareVersionForADS3;
            }
        }

        /// <summary>
        /// Function capability list (text, see DeviceFunctionCapabilitiesParser).
        /// </summary>
        public class OID_BrFuncCapability : StringMIBQueryObject
        {
            public OID_BrFuncCapability()
                : base(MIBQueryType.Scalar, NewerOidBase + "3")
            {
                this.OidType = PredefinedOidType.OID_BrFuncCapability;
            }
        }

        /// <summary>
        /// Life page count display: 1 = on.
        /// </summary>
        public class OID_BrLifePagecntFunction : IntegerMIBQueryObject
        {
            public OID_BrLifePagecntFunction()
                : base(MIBQueryType.Scalar, NewerOidBase + "4")
            {
                this.OidType = PredefinedOidType.OID_BrLifePagecntFunction;
            }
        }

        /// <summary>
        /// Supported fax receive modes, one per row.
        /// </summary>
        public class OID_FaxReceiveModeSupportEx : IntegerMIBQueryObject
        {
            public OID_FaxReceiveModeSupportEx(int index)
                : base(MIBQueryType.TableEntry, NewerOidBase + "5.1." + index.ToString())
            {
                this.OidType = PredefinedOidType.OID_FaxReceiveModeSupportEx;
            }
        }

        /// <summary>
        /// Supply method (SuppliesMethodType number).
        /// </summary>
        public class OID_BrInfoSupplyType : IntegerMIBQueryObject
        {
            public OID_BrInfoSupplyType()
                : base(MIBQueryType.Scalar, NewerOidBase + "6")
            {
                this.OidType = PredefinedOidType.OID_BrInfoSupplyType;
            }
        }

        /// <summary>
        /// Cartridge model number of supply row <c>index</c>.
        /// </summary>
        public class OID_SupplyCartridgeNumber : StringMIBQueryObject
        {
            public OID_SupplyCartridgeNumber(int index)
                : base(MIBQueryType.TableEntry, NewerOidBase + "7.1." + index.ToString())
            {
                this.OidType = PredefinedOidType.OID_SupplyCartridgeNumber;
            }
        }

        /// <summary>
        /// Cartridge colour of supply row <c>index</c>: 1 black, 2 cyan, 3 magenta, 4 yellow.
        /// </summary>
        public class OID_SupplyCartridgeColor : IntegerMIBQueryObject
        {
            public OID_SupplyCartridgeColor(int index)
                : base(MIBQueryType.TableEntry, NewerOidBase + "7.2." + index.ToString())
            {
                this.OidType = PredefinedOidType.OID_SupplyCartridgeColor;
            }
        }

        /// <summary>
        /// Status description text as UTF-8 octets.
        /// </summary>
        public class OID_BrInfoAlertStatusDescription : ByteArraysMIBQueryObject
        {
            public OID_BrInfoAlertStatusDescription()
                : base(MIBQueryType.Scalar, NewerOidBase + "8")
            {
                this.OidType = PredefinedOidType.OID_BrInfoAlertStatusDescription;
            }
        }
    }
}
