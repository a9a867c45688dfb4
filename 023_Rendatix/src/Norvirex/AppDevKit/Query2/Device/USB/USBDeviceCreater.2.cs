/*
 * Builds USB devices for printers, found by printer name, and for document scanners, found by
 * vendor ID, product ID and GUID. Full creation runs in two phases: a temporary connection wrapped
 * in UsbCommunicationByPJL yields the device information and a status PJL command, then
 * CreateDevice opens a new connection seeded with that command's PjlCommandBaseStrings and wraps
 * it in a USBDevice. Simple devices skip the queries and get a connection with no base strings.
 * Create and CreateSerializableObject convert to and from USBDeviceDeviceSerializableObject, with
 * the destination string choosing the printer or scanner path.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;

using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.Rendatix.AppDevKit.Query2.Device.USB;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    public class USBDeviceCreater
    {
        /// <summary>
        /// The query phase's connection is closed before CreateDevice opens the device's own
        /// connection to the same printer name.
        /// </summary>
        public static async Task<IDevice> CreatePrinterDeviceAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            var deviceInfoAndStatusCommand = await QueryDeviceInfoAndStatusCommandAsync(printerName, culture, communicationTimeout, token);
            return CreateDevice(printerName, deviceInfoAndStatusCommand, communicationTimeout);
        }

        public static async Task<IDevice> CreateDocumentScannerDeviceAsync(string venderID, string productID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommunication = new FenviRa(venderID, productID, guid, true))
            {
                using (var usbCommunicationByPJL = new UsbCommunicationByPJL(usbCommunication, null, communicationTimeout))
                {
                    // Scanner information is not read from the device; it comes from
                    // CreateScannerDeviceInformation.
                    var deviceInfo = DeviceInformation.CreateScannerDeviceInformation();
                    // The device clock is set over the same PJL channel before the status command
                    // is built, and a failure here stops creation before any device exists.
                    await new SyncDeviceDateTimePJLCommand().SetCurrentTimeAsync(usbCommunicationByPJL, token).ConfigureAwait(false);
                    var statusInformationPJLCommand = await new StatusInformationPJLCommadCreater().CreateForDocumentScannerAsync(usbCommunicationByPJL, culture, token).ConfigureAwait(false);
                    // CreateDevice runs while the query connection is still open; both usings
                    // dispose it only after the new device has been built.
                    return CreateDevice(venderID, productID, guid, new DeviceInfoAndStatusCommand() { DeviceInformation = deviceInfo, StatusInformationPJLCommand = statusInformationPJLCommand }, communicationTimeout);
                }
            }
        }

        public static Task<IDevice> CreateDocumentScannerDeviceAsync(int venderID, int productID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // Formats as at least four uppercase hex digits: venderID 255 gives VID_00FF,
            // productID 4096 gives PID_1000, and 70000 gives five digits, 11170.
            var vid = @"VID_" + string.Format("{0:X4}", venderID);
            var pid = @"PID_" + string.Format("{0:X4}", productID);
            return CreateDocumentScannerDeviceAsync(vid, pid, guid, culture, communicationTimeout, token);
        }


        public static ISimpleDevice CreateSimplePrinterDevice(string printerName, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // No model or status query is made and no PJL base strings are passed, so the device
            // holds only its connection.
            var fenviRa = new FenviRa(printerName, false);
            var usbCommuncationByPJL = new UsbCommunicationByPJL(fenviRa, null, communicationTimeout);

            return new SimpleUSBDevice(printerName, usbCommuncationByPJL, null, null);
        }

        /// <summary>
        /// SimpleでなければCreateDocumentScannerDeviceAsyncを使う事
        /// </summary>
        public static ISimpleDevice CreateSimpleScannerDevice(int venderID, int productID, Guid? guid, TimeSpan? communicationTimeout = null, CultureInfo culture = null)
        {
            var vid = @"VID_" + string.Format("{0:X4}", venderID);
            var pid = @"PID_" + string.Format("{0:X4}", productID);
            // A null GUID falls back to ScannerWinUSBGuids.FitModelWinUSBGuid, the same GUID
            // Create uses when restoring a scanner.
            var realGuid = guid ?? ScannerWinUSBGuids.FitModelWinUSBGuid;
            var fenviRa = new FenviRa(vid, pid, realGuid, true);
            var usbCommuncationByPJL = new UsbCommunicationByPJL(fenviRa, null, communicationTimeout);

            // The destination is the fixed text Scanner, not the VID&PID form that Create
            // recognises as a scanner.
            return new SimpleUSBDevice("Scanner", usbCommuncationByPJL, null, null);
        }

        /// <summary>
        /// The query is awaited inside the using block, so the connection is disposed only after
        /// the query has finished.
        /// </summary>
        private static async Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommuncation = new FenviRa(printerName, true))
            {
                return await QueryDeviceInfoAndStatusCommandAsync(usbCommuncation, culture, communicationTimeout, token).ConfigureAwait(false);
            }
        }

        private static Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(string venderID, string prodcutID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommuncation = new FenviRa(venderID, prodcutID, guid, true))
            {
                return QueryDeviceInfoAndStatusCommandAsync(usbCommuncation, culture, communicationTimeout, token);
            }
        }

        /// <summary>
        /// Shared query phase: the model query and the status command creation run in that order
        /// over one PJL channel built without base strings, which is disposed after both; the
        /// device information is derived from the model reply with false and an Unknown supplies
        /// method.
        /// </summary>
        private static async Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(FenviRa usbCommuncation, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            using (var usbCommunicationByPJL = new UsbCommunicationByPJL(usbCommuncation, null, communicationTimeout))
            {
                var modelInfo = await new ModelInfoPJLCommand().QueryAsyncIfQuestionReturnedThenLaserModel(usbCommunicationByPJL, token).ConfigureAwait(false);

                var deviceInfo = DeviceInformationHelper.ToDeviceInformation(modelInfo, false, SuppliesMethodType.Unknown);

                var statusInformationPJLCommand = await new StatusInformationPJLCommadCreater().CreateAsync(usbCommunicationByPJL, culture, token);

                return new DeviceInfoAndStatusCommand() { DeviceInformation = deviceInfo, StatusInformationPJLCommand = statusInformationPJLCommand };
            }
        }

        private static IDevice CreateDevice(string printerName, DeviceInfoAndStatusCommand deviceInfoAndStatusCommand, TimeSpan? communicationTimeout = null)
        {
            var fenviRa = new FenviRa(printerName, true);
            // The status command's PjlCommandBaseStrings go into the device's channel, so freshly
            // queried and restored devices use the same strings.
            var usbCommuncation = new UsbCommunicationByPJL(fenviRa, deviceInfoAndStatusCommand.StatusInformationPJLCommand.PjlCommandBaseStrings, communicationTimeout);
            // Destination is the printer name, and each device gets its own FirmVersionPJLCommand.
            return new USBDevice(printerName, usbCommuncation, deviceInfoAndStatusCommand.DeviceInformation, deviceInfoAndStatusCommand.StatusInformationPJLCommand, new FirmVersionPJLCommand());
        }

        private static IDevice CreateDevice(string venderID, string productID, Guid guid, DeviceInfoAndStatusCommand deviceInfoAndStatusCommand, TimeSpan? communicationTimeout = null)
        {
            // Same construction as the printer overload, but the connection is opened by IDs and
            // GUID.
            var btUsbCommunication = new FenviRa(venderID, productID, guid, true);
            var usbCommuncation = new UsbCommunicationByPJL(btUsbCommunication, deviceInfoAndStatusCommand.StatusInformationPJLCommand.PjlCommandBaseStrings, communicationTimeout);
            // The destination is "VID_xxxx&PID_xxxx", which Create splits back into the two IDs.
            return new USBDevice(string.Format("{0}&{1}", venderID, productID), usbCommuncation, deviceInfoAndStatusCommand.DeviceInformation, deviceInfoAndStatusCommand.StatusInformationPJLCommand, new FirmVersionPJLCommand());
        }

        /// <summary>
        /// デバイスをシリアライザブル・オブジェクトから生成する
        /// </summary>
        public static IDevice Create(USBDeviceDeviceSerializableObject obj)
        {
            // The status command is rebuilt from its serialized form rather than queried from the
            // device.
            IStatusInformationPJLCommand statusInformationPJLCommand = new StatusInformationPJLCommadCreater().Create(obj.StatusInformationPJLCommand);
            DeviceInfoAndStatusCommand deviceInfoAndStatusCommand = new DeviceInfoAndStatusCommand() { DeviceInformation = obj.DeviceInformation, StatusInformationPJLCommand = statusInformationPJLCommand };
            // A scanner's destination holds its IDs, which are opened by ID with the GUID its
            // creation through QueryServiceEx used; any other destination is a printer name.
            var ids = obj.Destination.Split('&');
            // For example VID_00FF&PID_1000 takes the scanner path, while Office&Lab or a name
            // with no ampersand takes the printer path; a printer name in VID_…&PID_… form would
            // also be treated as a scanner.
            if (ids.Length == 2 && ids[0].StartsWith("VID_") && ids[1].StartsWith("PID_"))
            {
                return CreateDevice(ids[0], ids[1], ScannerWinUSBGuids.FitModelWinUSBGuid, deviceInfoAndStatusCommand, obj.CommunicationTimeout);
            }
            return CreateDevice(obj.Destination, deviceInfoAndStatusCommand, obj.CommunicationTimeout);
        }

        public static USBDeviceDeviceSerializableObject CreateSerializableObject(USBDevice device)
        {
            // Copies the destination, device information and timeout, and stores the status
            // command in serializable form; Create reverses this, passing the stored timeout as an
            // explicit value.
            StatusInformationPJLCommandSerializableObject statusInformationPJLCommand = new StatusInformationPJLCommadCreater().CreateSerializableObject(device.GetStatusInformationPJLCommand());
            return new USBDeviceDeviceSerializableObject()
            {
                Destination = device.Destination,
                DeviceInformation = device.DeviceInformation,
                StatusInformationPJLCommand = statusInformationPJLCommand,
                CommunicationTimeout = device.CommuncationTimeout
            };
        }

        /// <summary>
        /// Carries the device information and status command from the query phase, or from a
        /// serialized object in Create, to CreateDevice.
        /// </summary>
        private class DeviceInfoAndStatusCommand
        {
            public DeviceInformation DeviceInformation { get; set; }

            public IStatusInformationPJLCommand StatusInformationPJLCommand { get; set; }
        }
    }
}
