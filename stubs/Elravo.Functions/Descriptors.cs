// Stand-in for the product's descriptor messages (generated protocol-buffer classes of
// Elravo.Common.Descriptor.*, not in the repo): immutable messages with builders, holding only the
// fields that the Elravo app reads or sets.
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.Device
{
    public enum ConnectionType
    {
        CT_Network,
        CT_USB,
    }

    /// <summary>
    /// These are plain settable properties with no builder and a custom ToString. Generated
    /// protobuf messages are read-only, are made through a Builder, and print their fields in text
    /// format from ToString.
    /// </summary>
    public sealed class ConnectionInfo
    {
        public ConnectionType Interface { get; set; }
        public string NodeName { get; set; } = "";
        public string IpAddress { get; set; } = "";
        public int VendorId { get; set; }
        public int ProductId { get; set; }

        public override string ToString()
        {
            return Interface == ConnectionType.CT_USB
                ? $"USB {VendorId:X4}:{ProductId:X4}"
                : $"Network {NodeName} {IpAddress}";
        }
    }

    /// <summary>A device as found by discovery or kept in the device history.</summary>
    public sealed class DeviceInfoCapability
    {
        public string UniqueId { get; set; } = "";
        public string ModelName { get; set; } = "";
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();

        public override string ToString()
        {
            return $"{ModelName} [{UniqueId}] {ConnectionInfo}";
        }
    }

    /// <summary>What a device search looks for.</summary>
    public sealed class DiscoverCondition
    {
        private DiscoverCondition()
        {
        }

        public bool EnableFetchDeviceIcon { get; private set; }
        /// <summary>
        /// The lists stay writable after Build. Generated messages expose repeated fields as
        /// read-only lists.
        /// </summary>
        public IList<ConnectionType> InterfaceList { get; private set; } = new List<ConnectionType>();
        public IList<string> SearchAddressesList { get; private set; } = new List<string>();

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed class Builder
        {
            private readonly DiscoverCondition _result = new DiscoverCondition();

            public Builder SetEnableFetchDeviceIcon(bool value)
            {
                _result.EnableFetchDeviceIcon = value;
                return this;
            }

            public Builder AddInterface(ConnectionType value)
            {
                _result.InterfaceList.Add(value);
                return this;
            }

            public Builder AddSearchAddresses(string value)
            {
                _result.SearchAddressesList.Add(value);
                return this;
            }

            /// <summary>
            /// Build hands back the builder's own instance, so later Set or Add calls on the same
            /// builder change a message that is already built. A generated builder never changes a
            /// message it has already built.
            /// </summary>
            public DiscoverCondition Build()
            {
                return _result;
            }
        }
    }
}

namespace Elravo.Common.Descriptor
{
    public enum PresetSettingType
    {
        PST_Factory,
        PST_Factory_Updated,
    }

    public enum ScanMode
    {
        Panel,
    }
}

namespace Elravo.Common.Descriptor.BaseFunc
{
    public enum ColorTone
    {
        BlackAndWhite,
        Gray,
        Color,
    }

    /// <summary>What a scanner offers.</summary>
    public sealed class ScanCapability
    {
        public IList<ColorTone> ColorToneList { get; set; } = new List<ColorTone>();
        public int ColorToneDefaultCount { get; set; }
        public IList<int> ResolutionList { get; set; } = new List<int>();
    }

    /// <summary>Settings of one scan.</summary>
    public sealed class ScanParam
    {
        private ScanParam()
        {
        }

        public Elravo.Common.Descriptor.PresetSettingType PresetSettingType { get; private set; }
        public Elravo.Common.Descriptor.ScanMode ScanMode { get; private set; }
        public ColorTone ColorTone { get; private set; }
        public int Resolution { get; private set; }
        public bool IsPushScan { get; private set; }

        public static Builder CreateBuilder()
        {
            return new Builder(new ScanParam());
        }

        public Builder ToBuilder()
        {
            return new Builder((ScanParam)MemberwiseClone());
        }

        public sealed class Builder
        {
            private readonly ScanParam _result;

            internal Builder(ScanParam result)
            {
                _result = result;
            }

            public Builder SetPresetSettingType(Elravo.Common.Descriptor.PresetSettingType value) { _result.PresetSettingType = value; return this; }
            public Builder SetScanMode(Elravo.Common.Descriptor.ScanMode value) { _result.ScanMode = value; return this; }
            public Builder SetColorTone(ColorTone value) { _result.ColorTone = value; return this; }
            public Builder SetResolution(int value) { _result.Resolution = value; return this; }
            public Builder SetIsPushScan(bool value) { _result.IsPushScan = value; return this; }

            public ScanParam Build()
            {
                return (ScanParam)_result.MemberwiseClone();
            }
        }
    }
}

namespace Elravo.Common.Descriptor.Element
{
    /// <summary>The scan settings of one scan key (button) of the device.</summary>
    public sealed class ScanKeySetting
    {
        public Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType ScanKeyType { get; set; }
        /// <summary>
        /// An unset ScanParam is null here, where a generated message returns the type's default
        /// instance.
        /// </summary>
        public Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam { get; set; }
    }
}

namespace Elravo.Common.Descriptor.Application
{
    using Elravo.Common.Descriptor.Element;

    /// <summary>The push-scan (scan key) settings of one device.</summary>
    public sealed class PushScanSettingInfo
    {
        private PushScanSettingInfo()
        {
        }

        public bool IsSetPushScan { get; private set; }
        public IList<ScanKeySetting> ScanKeySettingList { get; private set; } = new List<ScanKeySetting>();

        public static Builder CreateBuilder()
        {
            return new Builder(new PushScanSettingInfo());
        }

        public Builder ToBuilder()
        {
            var copy = (PushScanSettingInfo)MemberwiseClone();
            copy.ScanKeySettingList = new List<ScanKeySetting>(ScanKeySettingList);
            return new Builder(copy);
        }

        public static class Types
        {
            public enum ScanKeyType
            {
                Image,
                File,
                Ocr,
                Email,
            }
        }

        public sealed class Builder
        {
            private readonly PushScanSettingInfo _result;

            internal Builder(PushScanSettingInfo result)
            {
                _result = result;
            }

            public Builder SetIsSetPushScan(bool value) { _result.IsSetPushScan = value; return this; }

            public Builder AddScanKeySettingList(ScanKeySetting value) { _result.ScanKeySettingList.Add(value); return this; }

            public PushScanSettingInfo Build()
            {
                var built = (PushScanSettingInfo)_result.MemberwiseClone();
                built.ScanKeySettingList = new List<ScanKeySetting>(_result.ScanKeySettingList);
                return built;
            }
        }
    }
}

namespace Elravo.Common.Descriptor.Workflow
{
    /// <summary>One job of a workflow, its data serialized.</summary>
    public sealed class SerializedJob
    {
        private SerializedJob()
        {
        }

        public string JobId { get; private set; } = "";
        public ByteString JobData { get; private set; } = ByteString.Empty;

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed class Builder
        {
            private readonly SerializedJob _result = new SerializedJob();

            /// <summary>
            /// There is no null check here, while generated string and message setters throw
            /// ArgumentNullException on null.
            /// </summary>
            public Builder SetJobId(string value) { _result.JobId = value; return this; }
            public Builder SetJobData(ByteString value) { _result.JobData = value; return this; }

            public SerializedJob Build()
            {
                return _result;
            }
        }
    }

    /// <summary>A named sequence of jobs.</summary>
    public sealed class Workflow
    {
        private Workflow()
        {
        }

        public string Name { get; private set; } = "";
        public IList<SerializedJob> JobList { get; private set; } = new List<SerializedJob>();

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed class Builder
        {
            private readonly Workflow _result = new Workflow();

            public Builder SetName(string value) { _result.Name = value; return this; }
            public Builder AddJobList(SerializedJob value) { _result.JobList.Add(value); return this; }

            public Workflow Build()
            {
                return _result;
            }
        }
    }
}
