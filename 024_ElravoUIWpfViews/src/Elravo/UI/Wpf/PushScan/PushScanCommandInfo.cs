/*
 * Turns a push-scan launch command line into a scan-key event and the scanner device it names, and
 * can then build that device's default push-scan settings. The constructor splits the command into
 * tokens, takes the event GUID and device ID from the /StiEvent: and /StiDevice: options, and maps
 * the GUID to a ScanKeyType. It then looks up the device ID in the imaging class registry keys and
 * reads either USB vendor/product IDs or a network host name from the matching key. That identity
 * is matched against the device manager's history list, with a timed device search as the
 * fallback. CreateDeviceDefaultPushScanSettingInfo must be called after construction, because it
 * reads the DeviceInfo that the constructor resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.Common.DI;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.Device;
using System.Threading;
using Microsoft.Win32;
using Elravo.UI.Core;
using Elravo.Common.Log;
using System.Net.Sockets;
using System.Net;
using Elravo.Common.Descriptor.Application;
using Elravo.Functions.BaseFunc;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.UI.Wpf.PushScan
{
	public class PushScanCommandInfo
	{
		/// <summary>
		/// Option prefixes matched with StartWith against each token of the command line. The value
		/// is whatever follows the first colon.
		/// </summary>
		private const string stiEventOption = "/StiEvent:";
		private const string stiDeviceOption = "/StiDevice:";


		/// <summary>
		/// Event GUIDs compared against the lowercased event value. They must stay lowercase or the
		/// switch cases can never match.
		/// </summary>
		private const string imageGuid = "{a6c5a715-8c6e-11d2-977a-0000f87a926f}";
		private const string fileGuid = "{fc4767c1-c8b3-48a2-9cfa-2e90cb3d3590}";
		private const string ocrGuid = "{9d095b89-37d6-4877-afed-62a297dc6dbe}";
		private const string emailGuid = "{c686dcee-54f2-419e-9a27-2fc7f2e98f9e}";

		private const string registryDevicesParentKey = @"SYSTEM\CurrentControlSet\Control\Class\";
		private const string registryUsbFlags = @"SYSTEM\CurrentControlSet\Control\usbflags";
		private const string resistryValueNameMatchingDeviceId = "MatchingDeviceId";
		private const string registryKeyDeviceData = @"\DeviceData";
		private const string registryValueNameNodeName = "DeviceNodeName";
		private const string registryValueNameIpAddr = "DeviceIpAddr";

		private const string matchingDeviceIdUsb = "usb";
		private const string matchingDeviceIdVid = "vid_";
		private const string matchingDeviceIdPid = "pid_";

		private const string registryValueNameDeviceId = "DeviceID";
		private const string registryImageRootKey = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";

		private const string registryValueNameGlobalSer = "GlobalDisableSerNumGen";
		/// <summary>
		/// Composite-format pattern for the per-device usbflags value. The vendor and product IDs
		/// are written as four uppercase hex digits each, so 0x1A2B and 0x0C3D give
		/// "IgnoreHWSerNum1A2B0C3D".
		/// </summary>
		private const string registryValueNameIndivisualSerFormat = "IgnoreHWSerNum{0:X4}{1:X4}";

		public DeviceInfoCapability DeviceInfo { get; private set; }

		/// <summary>
		/// Stays null until CreateDeviceDefaultPushScanSettingInfo() is called, and also stays null
		/// if building the settings fails.
		/// </summary>
		public PushScanSettingInfo DeviceDefaultPushScanSettingInfo { get; private set; }

		public PushScanSettingInfo.Types.ScanKeyType Event { get; private set; }

		/// <summary>
		/// Throws ArgumentException if there are fewer than two tokens, if either option is
		/// missing, if the event GUID is unknown, or if the device cannot be resolved. Because
		/// ConvertStringToDeviceInfoCapability is virtual and called here, an override runs before
		/// any derived constructor body.
		/// </summary>
		public PushScanCommandInfo(string pushScanEventCommandOption)
		{
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finish, "CommandOption", 1U, null, LogOutput.ObjectContainer(new object[] { pushScanEventCommandOption })).Wait();
			// Splitting on spaces and commas lets options be separated by either character. For
			// example, "/StiDevice:abc,/StiEvent:xyz" gives two tokens.
			string[] array = pushScanEventCommandOption.Split(new char[] { ' ', ',' });
			if (array.Length < 2)
			{
				throw new ArgumentException("Bad command params.");
			}

			string eventGuid = null;
			string deviceId = null;
			// If an option appears more than once, the later token overwrites the earlier one.
			foreach (string command in array)
			{
				if (command.StartsWith(stiEventOption))
				{
					eventGuid = GetID(command, ':');
				}
				else if (command.StartsWith(stiDeviceOption))
				{
					deviceId = GetID(command, ':');
				}
			}

			if (null == eventGuid || null == deviceId)
			{
				throw new ArgumentException("Bad command params.");
			}

			LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finish, "eventGuid/deviceId", 1U, null, LogOutput.ObjectContainer(new object[] { eventGuid, deviceId })).Wait();

			// The event is converted before the device, so an unknown event GUID fails fast,
			// before any registry work or device search takes place.
			Event = this.ConvertStringToScanKeyType(eventGuid);
			DeviceInfo = this.ConvertStringToDeviceInfoCapability(deviceId);
		}

		public void CreateDeviceDefaultPushScanSettingInfo()
		{
			// Rebuilds and replaces the property on each call. It performs a blocking capability
			// query against the device resolved in the constructor.
			DeviceDefaultPushScanSettingInfo = this.CreateDeviceDefaultPushScanSettingInfo(DeviceInfo);
		}

		public static PushScanCommandInfo GetPushScanCommandInfo(string pushScanEventCommandOption)
		{
			return new PushScanCommandInfo(pushScanEventCommandOption);
		}

		/// <summary>
		/// Returns only the text between the first and second separator. For example,
		/// "/StiEvent:{g}" split on ':' gives "{g}", and "vid_1a2b" split on '_' gives "1a2b".
		/// </summary>
		private static string GetID(string param, char separator)
		{
			string[] split = param?.Split(new char[] { separator });

			if (split == null || split.Length < 2)
			{
				throw new System.ArgumentException("Bad command params.");
			}

			return split[1];
		}

		private PushScanSettingInfo.Types.ScanKeyType ConvertStringToScanKeyType(string eventGuid)
		{
			// Lowercasing first makes the match case-insensitive against the lowercase constants.
			eventGuid = eventGuid.ToLower();
			switch (eventGuid)
			{
				case imageGuid:
					return PushScanSettingInfo.Types.ScanKeyType.Image;
				case fileGuid:
					return PushScanSettingInfo.Types.ScanKeyType.File;
				case ocrGuid:
					return PushScanSettingInfo.Types.ScanKeyType.Ocr;
				case emailGuid:
					return PushScanSettingInfo.Types.ScanKeyType.Email;
				default:
					throw new ArgumentException("Unknown push scan event.");
			}
		}

		/// <summary>
		/// Returns the first subkey whose DeviceID matches, case-insensitively, and leaves it open
		/// for the caller to dispose. Subkeys that do not match are disposed as it goes. Returns
		/// null when nothing matches.
		/// </summary>
		private static RegistryKey FindRegKeyWithImagingRootQuery(string deviceId)
		{
			using (RegistryKey imagingRoot = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
			{
				foreach (string subkeyName in imagingRoot.GetSubKeyNames())
				{
					RegistryKey subkey = imagingRoot.OpenSubKey(subkeyName);
					if (null != subkey)
					{
						string value = subkey.GetValue(registryValueNameDeviceId) as string;
						if (deviceId.Equals(value, StringComparison.InvariantCultureIgnoreCase))
						{
							return subkey;
						}
						subkey.Dispose();
					}
				}
			}

			return null;

		}

		/// <summary>
		/// Collects every subkey of the imaging class key whose DeviceID equals the requested ID,
		/// ignoring case. Matching keys are returned still open, and the caller owns disposing
		/// them; non-matching keys are disposed immediately. A subkey that throws while being
		/// opened or read is silently skipped, so the list can be empty.
		/// </summary>
		private static List<RegistryKey> GetTargetCandidates(string deviceID)
		{
			List<RegistryKey> retList = new List<RegistryKey>();

			using (RegistryKey printSpoolerRootKey = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
			{
				foreach (string printQueueName in printSpoolerRootKey.GetSubKeyNames())
				{
					try
					{
						RegistryKey printerNameKey = printSpoolerRootKey.OpenSubKey(printQueueName);
						{
							if (null != printerNameKey)
							{
								string DeviceIDValue = printerNameKey.GetValue(registryValueNameDeviceId) as string;
								if (deviceID.Equals(DeviceIDValue, StringComparison.InvariantCultureIgnoreCase))
								{
									LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Registry Key for WIA Device", 2U, null, LogOutput.ObjectContainer(new object[] { printerNameKey.ToString() })).Wait();
									retList.Add(printerNameKey);
								}
								else
								{
									printerNameKey.Dispose();
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Returns true if the first byte of either GlobalDisableSerNumGen or the per-device
		/// IgnoreHWSerNum value is 1. Values that are missing, empty, or not binary count as not
		/// set, because the "as byte[]" cast gives null for them.
		/// </summary>
		private static Boolean IsHWSerialIgnoredOnEnvironment(int vendorID, int productID)
		{
			using (RegistryKey regKeyUsbFlags = Registry.LocalMachine.OpenSubKey(registryUsbFlags, false))
			{
				byte[] globalDisableValue = regKeyUsbFlags.GetValue(registryValueNameGlobalSer) as byte[];
				if (null != globalDisableValue)
				{
					if (globalDisableValue.Length != 0)
					{
						if (globalDisableValue[0] == 1)
						{
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "GlobalDisableSerNumGen is set", 2U).Wait();
							return true;
						}
					}
				}

				string IndivisualRegKeyName = string.Format(registryValueNameIndivisualSerFormat, vendorID, productID);
				byte[] indivisualDisableValue = regKeyUsbFlags.GetValue(IndivisualRegKeyName) as byte[];
				if (null != indivisualDisableValue)
				{
					if (indivisualDisableValue.Length != 0)
					{
						if (indivisualDisableValue[0] == 1)
						{
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, IndivisualRegKeyName + " is set", 2U).Wait();
							return true;
						}
					}
				}

			}

			return false;

		}

		/// <summary>
		/// Tries each registry candidate in order and returns the first one that resolves to a
		/// device. It throws if there are no candidates or none resolves. The inner finally
		/// disposes every candidate key on all paths. The outer handler logs the exception and
		/// rethrows it, and the outer finally always logs the leave event.
		/// </summary>
		protected virtual DeviceInfoCapability ConvertStringToDeviceInfoCapability(string deviceId)
		{
			try
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finish, "PushScanCommandInfo", 1U).Wait();

				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "DeviceID of WIA Device", 2U, null, LogOutput.ObjectContainer(new object[] { deviceId })).Wait();
				List<RegistryKey> TargetRegKeyList = GetTargetCandidates(deviceId);

				if (0 == TargetRegKeyList.Count)
				{
					throw new ArgumentException("Specified device has not been found in this PC. Please check if driver installation is successfully complete.");
				}
				try
				{
					foreach (RegistryKey targetRegKey in TargetRegKeyList)
					{
						string matchingDeviceId = targetRegKey.GetValue(resistryValueNameMatchingDeviceId) as string;
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Registry Value of MatchingDeviceId", 2U, null, LogOutput.ObjectContainer(new object[] { matchingDeviceId })).Wait();
						int vendorID = -1;
						int productID = -1;
						string hostname = "";

						Boolean IsUsbPushScan = false;
						Boolean IsNetworkPushScan = false;

						// The "usb" check uses case-sensitive Contains. Any other
						// MatchingDeviceId, including a null one, is treated as a network device.
						if (!string.IsNullOrEmpty(matchingDeviceId)
							&& matchingDeviceId.Contains(matchingDeviceIdUsb))
						{
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Check USB Device", 2U).Wait();
							IsUsbPushScan = true;

							// Example: "usb\vid_1a2b&pid_0c3d" splits into "usb", "vid_1a2b" and
							// "pid_0c3d". The hex parse then yields vendor 0x1A2B = 6699 and
							// product 0x0C3D = 3133.
							string[] split = matchingDeviceId.Split(new char[] { '&', '\\' });

							string vid = null;
							string pid = null;
							foreach (string text in split)
							{
								if (text.StartsWith(matchingDeviceIdVid))
								{
									vid = GetID(text, '_');
								}
								else if (text.StartsWith(matchingDeviceIdPid))
								{
									pid = GetID(text, '_');
								}
							}

							if (null == vid || null == pid)
							{
								// A USB key without both IDs cannot be matched, so the loop moves
								// on to the next candidate key.
								continue;
							}

							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Vendor ID/Product ID", 2U, null, LogOutput.ObjectContainer(new object[] { vid, pid })).Wait();
							vendorID = int.Parse(vid, System.Globalization.NumberStyles.AllowHexSpecifier);
							productID = int.Parse(pid, System.Globalization.NumberStyles.AllowHexSpecifier);
						}
						else
						{
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Check Network Device", 2U).Wait();
							IsNetworkPushScan = true;
							// Uses the node name from the DeviceData subkey and falls back to the
							// IP address. If both are empty, the candidate is skipped.
							using (RegistryKey subKey = targetRegKey.OpenSubKey("DeviceData"))
							{
								hostname = subKey.GetValue(registryValueNameNodeName) as string;
								LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Registry Value of DeviceNodeName", 2U, null, LogOutput.ObjectContainer(new object[] { hostname })).Wait();
								if (string.IsNullOrEmpty(hostname))
								{
									hostname = subKey.GetValue(registryValueNameIpAddr) as string;
									LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "Registry Value of DeviceIpAddr", 2U, null, LogOutput.ObjectContainer(new object[] { hostname })).Wait();
									if (string.IsNullOrEmpty(hostname))
									{
										continue;
									}
								}
							}
						}

						// Scans the history in order. A network entry matches when its node name
						// or IP address equals hostname. A USB entry matches when both its vendor
						// and product IDs match. Unset IDs stay -1 and the host name stays "", so
						// these values only match entries that hold the same values.
						DeviceInfoCapability retDevice = null;
						foreach (DeviceContext context in ApplicationService.Instance.DeviceManager.DeviceHistoryList)
						{
							DeviceInfoCapability tmpDeviceInfo = context.DeviceInfoCapability;
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, "DeviceInfoCapability", 2U, null, LogOutput.ObjectContainer(new object[] { tmpDeviceInfo })).Wait();
							if (tmpDeviceInfo.ConnectionInfo.Interface == ConnectionType.CT_Network)
							{
								if (string.Equals(tmpDeviceInfo.ConnectionInfo.NodeName, hostname) || string.Equals(tmpDeviceInfo.ConnectionInfo.IpAddress, hostname))
								{
									retDevice = tmpDeviceInfo;
									break;
								}
							}
							else if (tmpDeviceInfo.ConnectionInfo.Interface == ConnectionType.CT_USB)
							{
								if (tmpDeviceInfo.ConnectionInfo.VendorId == vendorID && tmpDeviceInfo.ConnectionInfo.ProductId == productID)
								{
									// When hardware serial numbers are ignored, several connected
									// units can share one VID/PID. In that case only the history
									// entry with the same UniqueId as the current device is
									// accepted. If there is no current device, every USB entry is
									// skipped.
									if (IsHWSerialIgnoredOnEnvironment(vendorID, productID) == true)
									{
										DeviceContext context1 = ApplicationService.Instance.DeviceManager.CurrentDevice;
										if (context1 != null)
										{
											DeviceInfoCapability devInfo = context1.DeviceInfoCapability;
											if (!string.Equals(tmpDeviceInfo.UniqueId, devInfo.UniqueId))
											{
												continue;
											}
											retDevice = tmpDeviceInfo;
											break;
										}
										continue;
									}
									else
									{
										retDevice = tmpDeviceInfo;
										break;
									}

								}

							}
						}

						if (null == retDevice)
						{
							// Falls back to a live search when the history has no match. A null
							// result from that search sends the loop on to the next candidate key.
							retDevice = GetDeviceInfoByDeviceSearch(vendorID, productID, hostname, IsUsbPushScan, IsNetworkPushScan);
						}

						if (null != retDevice)
						{
							return retDevice;
						}

					}

					throw new ArgumentException("Not supported device id. Cannot get the connection information.");
				}
				finally
				{
					foreach (RegistryKey TargetRegKey in TargetRegKeyList)
					{
						TargetRegKey.Dispose();
					}
				}

			}
			catch (Exception e)
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, $"Exception with Device ID : {deviceId}", 8U, null, LogOutput.ObjectContainer(new object[] { e })).Wait();
				throw e;
			}
			finally
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, "PushScanCommandInfo", 1U).Wait();
			}

		}

		/// <summary>
		/// Runs a device search and blocks for up to 10 seconds (10000 ms) until a callback reports
		/// a match. For USB requests, a found device must have the same vendor and product IDs. For
		/// network-only requests, the first device reported is accepted. Returns null on timeout or
		/// on any exception, which is logged.
		/// </summary>
		private static DeviceInfoCapability GetDeviceInfoByDeviceSearch(int vidInt, int pidInt, string hint, bool isPushScanRequestedViaUSB, bool isPushScanRequestedViaNetwork)
		{
			try
			{
				DeviceInfoCapability retDevInfo = null;
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Webapi, " No device info in history", 1U).Wait();
				// Registers the IDeviceIcon implementation before the search starts, because the
				// discovery condition enables icon fetching.
				RDI.RegisterType<Elravo.Libraries.Common.Device.IDeviceIcon, Elravo.Libraries.Shared.DeviceIcon>();

				using (DeviceSearcher controller = new DeviceSearcher())
				{
					using (ManualResetEventSlim mre = new ManualResetEventSlim(false))
					{
						controller.Start(
							CreateDiscoveryCondition(isPushScanRequestedViaUSB,
														 isPushScanRequestedViaNetwork,
														 string.IsNullOrEmpty(hint) ? null : hint, true),
							(status) =>
							{
							},
							(devInfo) =>
							{
								if (isPushScanRequestedViaUSB == true)
								{
									if (devInfo.DeviceInfoCapability.ConnectionInfo.VendorId == vidInt
										&& devInfo.DeviceInfoCapability.ConnectionInfo.ProductId == pidInt)
									{
										retDevInfo = devInfo.DeviceInfoCapability;
										mre.Set();
									}

								}
								else
								{
									retDevInfo = devInfo.DeviceInfoCapability;
									mre.Set();
								}

							},
							true);

						// The wait result is ignored. After a timeout, retDevInfo is still null
						// unless a callback set it.
						mre.Wait(10000);
					}
				}
				return retDevInfo;
			}
			catch (Exception e)
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, $"Unexpected exceptiopn {e.ToString()}", 8U).Wait();
				return null;
			}

		}

		/// <summary>
		/// Builds a discovery condition with the requested interfaces. When a node name is given,
		/// it also adds the name's IPv4 addresses as search addresses.
		/// </summary>
		private static DiscoverCondition CreateDiscoveryCondition(bool usb,
																			   bool network,
																			   string searchNodeName = null,
																			   bool enableFetchIconData = false)
		{
			DiscoverCondition.Builder retCondition = DiscoverCondition.CreateBuilder();

			retCondition.SetEnableFetchDeviceIcon(enableFetchIconData);

			if (usb)
			{
				retCondition.AddInterface(ConnectionType.CT_USB);
			}

			if (network)
			{
				retCondition.AddInterface(ConnectionType.CT_Network);
			}

			if (null != searchNodeName)
			{
				try
				{
					// Only InterNetwork (IPv4) addresses are added. A DNS lookup failure is
					// swallowed, so the search runs without explicit addresses.
					foreach (IPAddress addr in Dns.GetHostEntry(searchNodeName).AddressList)
					{
						if (addr.AddressFamily == AddressFamily.InterNetwork)
						{
							retCondition.AddSearchAddresses(addr.ToString());
						}
					}
				}
				catch
				{ }
			}
			return retCondition.Build();

		}

		/// <summary>
		/// Starts from a PushScanSettingInfo flagged as push-scan and queries the device's scan
		/// capability, blocking on .Result. It chooses factory defaults, using the updated factory
		/// preset when ColorToneDefaultCount is above 1, and attaches the result as the scan-key
		/// setting list. Returns null for a null device or a missing capability. It also returns
		/// null after logging any exception.
		/// </summary>
		private PushScanSettingInfo CreateDeviceDefaultPushScanSettingInfo(DeviceInfoCapability deviceInfo)
		{
			try
			{
				if (null != deviceInfo)
				{
					PushScanSettingInfo.Builder tmpPushScanSettingInfoBuilder = PushScanSettingInfo.CreateBuilder();
					tmpPushScanSettingInfoBuilder.SetIsSetPushScan(true);
					PushScanSettingInfo tmpPushScanSettingInfo = tmpPushScanSettingInfoBuilder.Build();
					using (ScanProvider scanProvider = new ScanProvider(deviceInfo, null))
					{
						ScanCapability scanCapability = scanProvider?.GetScanCapability()?.Result;
						if (null != scanCapability)
						{
							DefaultSettingService tmpDefaultSettingService = new DefaultSettingService();

							ScanParam.Builder scanParamBuilder;
							// A count of 2 or more selects PST_Factory_Updated. A count of 0 or 1
							// selects PST_Factory. Both use panel scan mode.
							if (1 < scanCapability.ColorToneDefaultCount)
							{
								scanParamBuilder = tmpDefaultSettingService.GetDefaultScanSettings(deviceInfo,
																																  new LocalizeService(),
																																  scanCapability,
																																  PresetSettingType.PST_Factory_Updated,
																																  ScanMode.Panel).ToBuilder();

							}
							else
							{
								scanParamBuilder = tmpDefaultSettingService.GetDefaultScanSettings(deviceInfo,
																																  new LocalizeService(),
																																  scanCapability,
																																  PresetSettingType.PST_Factory,
																																  ScanMode.Panel).ToBuilder();



							}
							// Marks the scan parameters as push-scan before they are attached to
							// the setting info.
							scanParamBuilder.SetIsPushScan(true);
							return tmpPushScanSettingInfo.SetScanKeySettingList(scanParamBuilder.Build(), scanCapability, deviceInfo);


						}

						return null;
					}

				}
				return null;
			}
			catch (Exception e)
			{
				LogOutput.LogWriteAsync(LogOutput.Event.Exception, $"Unhandled exception {e.ToString()}", 8U).Wait();
			}
			return null;

		}
	}
}
