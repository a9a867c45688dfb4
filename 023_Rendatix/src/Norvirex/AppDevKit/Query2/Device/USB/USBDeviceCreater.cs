/*
 * Builds USB devices reached over PJL, either by querying a live device first or by rebuilding one
 * from saved settings. The full-device paths open a temporary connection to learn device
 * information and a status command. They then open a second connection, configured with that
 * command's PJL base strings, and hand it to the returned USBDevice. The simple paths skip all
 * queries and wrap a fresh connection in SimpleUSBDevice. Create and CreateSerializableObject form
 * a round trip through USBDeviceDeviceSerializableObject, and the Destination string decides
 * whether a printer name or a scanner ID pair is reopened.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.BoxCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ScanCountPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.Util.ScanCount.ScanCountFunction;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using System;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    public class USBDeviceCreater
    {
        /// <summary>
        /// Carries the two query results from the temporary connection into CreateDevice.
        /// </summary>
        private class DeviceInfoAndStatusCommand
        {
            public DeviceInformation DeviceInformation
            {
                get;
                set;
            }

            public IStatusInformationPJLCommand StatusInformationPJLCommand
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Uses two connections in turn: the query connection is disposed inside
        /// QueryDeviceInfoAndStatusCommandAsync before CreateDevice opens the connection the device
        /// keeps.
        /// </summary>
        public static async Task<IDevice> CreatePrinterDeviceAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            var deviceInfoAndStatusCommand = await QueryDeviceInfoAndStatusCommandAsync(printerName, culture, communicationTimeout, token);

            return CreateDevice(printerName, deviceInfoAndStatusCommand, communicationTimeout);
        }

        /// <summary>
        /// Scanner device information is built locally rather than queried. CreateDevice runs
        /// inside the using blocks, so the device's own connection is opened before the query
        /// connections are disposed on return.
        /// </summary>
        public static async Task<IDevice> CreateDocumentScannerDeviceAsync(string venderID, string productID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommunication = new FenviRa(venderID, productID, guid))
            using (var communicationByPJL = new UsbCommunicationByPJL(usbCommunication, null, communicationTimeout))
            {
                var deviceInfo = DeviceInformation.CreateScannerDeviceInformation();
                // The clock is set before the status command is created; the returned result is
                // not checked, so a false result does not stop creation.
                await new SyncDeviceDateTimePJLCommand().SetCurrentTimeAsync(communicationByPJL, token).ConfigureAwait(false);
                // Status command creation goes through the scanner-specific path rather than the
                // CreateAsync used for printers.
                var statusInformationPJLCommand = await new StatusInformationPJLCommadCreater().CreateForDocumentScannerAsync(communicationByPJL, culture, token).ConfigureAwait(false);
                var deviceInfoAndStatusCommand = new DeviceInfoAndStatusCommand { DeviceInformation = deviceInfo, StatusInformationPJLCommand = statusInformationPJLCommand };
                return CreateDevice(venderID, productID, guid, deviceInfoAndStatusCommand, communicationTimeout);
            }
        }

        public static async Task<IDevice> CreateHttpOverUSBDeviceAsync(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            IDevice device = null;
            // The HttpOverUSBDevice constructor runs on a thread-pool thread, and the device is
            // read back after the await.
            await Task.Run(() => {
                device = new HttpOverUSBDevice(deviceInfo, culture, token);
            }).ConfigureAwait(false);
            return device;
        }

        public static Task<IDevice> CreateDocumentScannerDeviceAsync(int venderID, int productID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // Formats each ID as four uppercase hex digits: vendor 1234 (0x4D2) becomes VID_04D2
            // and product 255 becomes PID_00FF, the prefixed form that Create later recognizes.
            var hexVenderID = "VID_" + $"{venderID:X4}";
            var hexProductID = "PID_" + $"{productID:X4}";
            return CreateDocumentScannerDeviceAsync(hexVenderID, hexProductID, guid, culture, communicationTimeout, token);
        }

        public static ISimpleDevice CreateSimplePrinterDevice(string printerName, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // Opens the connection by printer name, with false as the second argument and no PJL
            // base strings; nothing is queried, and the caller owns the returned device and its
            // connection.
            var communication = new UsbCommunicationByPJL(new FenviRa(printerName, false), null, communicationTimeout);
            return new SimpleUSBDevice(printerName, communication);
        }

        public static ISimpleDevice CreateSimpleScannerDevice(int venderID, int productID, Guid? guid, TimeSpan? communicationTimeout = null, CultureInfo culture = null)
        {
            var hexVenderID = "VID_" + $"{venderID:X4}";
            var hexProductID = "PID_" + $"{productID:X4}";
            // A null guid falls back to ScannerWinUSBGuids.FitModelWinUSBGuid, the same GUID that
            // Create uses for saved scanners.
            var guidParam = guid ?? ScannerWinUSBGuids.FitModelWinUSBGuid;

            var communication = new UsbCommunicationByPJL(new FenviRa(hexVenderID, hexProductID, guidParam), null, communicationTimeout);

            // The destination is the fixed text "Scanner", not the IDs.
            return new SimpleUSBDevice("Scanner", communication);
        }

        static async Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // Disposed when the query finishes, after the PJL wrapper built on it in the callee
            // has been disposed.
            using (var usbCommunication = new FenviRa(printerName))
            {
                return await QueryDeviceInfoAndStatusCommandAsync(usbCommunication, culture, communicationTimeout, token).ConfigureAwait(false);
            }
        }

        static Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(string venderID, string prodcutID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommunication = new FenviRa(venderID, prodcutID, guid))
            {
                return QueryDeviceInfoAndStatusCommandAsync(usbCommunication, culture, communicationTimeout, token);
            }
        }

        static async Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(FenviRa usbCommuncation, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // The query connection is built without PJL base strings, because they come from the
            // status command this method creates.
            using (var communicationByPJL = new UsbCommunicationByPJL(usbCommuncation, null, communicationTimeout))
            {
                var modelPJLData = await new ModelInfoPJLCommand().QueryAsyncIfQuestionReturnedThenLaserModel(communicationByPJL, token).ConfigureAwait(false);
                // Device information comes from the model reply, with the supplies method left
                // Unknown at this stage.
                var deviceInfo = DeviceInformationHelper.ToDeviceInformation(modelPJLData, false, SuppliesMethodType.Unknown);
                //ステータス情報の取得
                var statusInformationPJLCommand = await new StatusInformationPJLCommadCreater().CreateAsync(communicationByPJL, culture, token);
                return new DeviceInfoAndStatusCommand { DeviceInformation = deviceInfo, StatusInformationPJLCommand = statusInformationPJLCommand };
            }
        }

        static IDevice CreateDevice(string printerName, DeviceInfoAndStatusCommand deviceInfoAndStatusCommand, TimeSpan? communicationTimeout = null)
        {
            // The kept connection carries the status command's PJL base strings, which the query
            // connection was built without.
            var communicationByPJL = new UsbCommunicationByPJL(new FenviRa(printerName), deviceInfoAndStatusCommand.StatusInformationPJLCommand.PjlCommandBaseStrings, communicationTimeout);
            var statusInformationPJLCommand = deviceInfoAndStatusCommand.StatusInformationPJLCommand;

            // Each device gets a new FirmVersionPJLCommand; the firmware command is neither
            // queried nor saved.
            return new USBDevice(printerName, communicationByPJL, deviceInfoAndStatusCommand.DeviceInformation, statusInformationPJLCommand, new FirmVersionPJLCommand());
        }
        static IDevice CreateDevice(string venderID, string productID, Guid guid, DeviceInfoAndStatusCommand deviceInfoAndStatusCommand, TimeSpan? communicationTimeout = null)
        {
            var communicationByPJL = new UsbCommunicationByPJL(new FenviRa(venderID, productID, guid), deviceInfoAndStatusCommand.StatusInformationPJLCommand.PjlCommandBaseStrings, communicationTimeout);
            var statusInformationPJLCommand = deviceInfoAndStatusCommand.StatusInformationPJLCommand;

            // Destination joins the IDs with an ampersand, for example VID_04D2&PID_00FF, which
            // Create splits apart again.
            return new USBDevice($"{venderID}&{productID}", communicationByPJL, deviceInfoAndStatusCommand.DeviceInformation, statusInformationPJLCommand, new FirmVersionPJLCommand());
        }

        /// <summary>
        /// Rebuilds a device from saved settings without querying it. A scanner's joined IDs are
        /// opened by ID with ScannerWinUSBGuids.FitModelWinUSBGuid; any other obj.Destination is
        /// handed to the connection as a printer name.
        /// </summary>
        public static IDevice Create(USBDeviceDeviceSerializableObject obj)
        {
            // Rebuilds the status command from its saved form instead of asking the device.
            var statusInformationPJLCommand = new StatusInformationPJLCommadCreater().Create(obj.StatusInformationPJLCommand);
            var deviceInfoAndStatusCommand = new DeviceInfoAndStatusCommand { DeviceInformation = obj.DeviceInformation, StatusInformationPJLCommand= statusInformationPJLCommand };
            // Trace: VID_04D2&PID_00FF splits into two parts with the expected prefixes and takes
            // the scanner branch; a name without an ampersand splits into one part and falls
            // through to the printer path.
            var ids = obj.Destination.Split('&');
            if (ids.Length == 2 && ids[0].StartsWith("VID_") && ids[1].StartsWith("PID_"))
            {
                return CreateDevice(ids[0], ids[1], ScannerWinUSBGuids.FitModelWinUSBGuid, deviceInfoAndStatusCommand, obj.CommunicationTimeout);
            }
            return CreateDevice(obj.Destination, deviceInfoAndStatusCommand, obj.CommunicationTimeout);
        }

        public static USBDeviceDeviceSerializableObject CreateSerializableObject(USBDevice device)
        {
            // Only the status command is converted; the firmware command is not stored, and Create
            // always builds a new one.
            var statusInformationPJLCommand = new StatusInformationPJLCommadCreater().CreateSerializableObject(device.GetStatusInformationPJLCommand());

            return new USBDeviceDeviceSerializableObject
            {
                Destination = device.Destination,
                DeviceInformation = device.DeviceInformation,
                StatusInformationPJLCommand = statusInformationPJLCommand,
                CommunicationTimeout = device.CommuncationTimeout
            };
        }
    }
}
