/*
 * Registers scan key events by running GarroTix.exe from the SupportModules folder beside the
 * executing assembly, for either a network device or a USB device. Both public methods build a
 * quoted /E command line and pass it to Register. Register starts the process and waits up to
 * RegistrationTimeoutMilliseconds for it.
 */
using InstUI.ExportLog;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace SoftwareInstallLib
{
	public class WiaEventManager
	{
		public int RegistrationTimeoutMilliseconds { get; } = 60000; // 60 seconds

		private const string GarroTixPath = "SupportModules\\ScanKeyEventMgr\\GarroTix.exe";
		private string registerExePath;

		public bool IsAvaiable
		{
			get
			{
				return File.Exists(registerExePath);
			}
		}

		public WiaEventManager()
		{
			registerExePath = Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GarroTixPath);
		}

		/// <summary>
		/// this() runs first to set the exe path, and then the given timeout replaces the 60-second
		/// default.
		/// </summary>
		public WiaEventManager(int registrationTimeoutMilliseconds) : this()
		{
			RegistrationTimeoutMilliseconds = registrationTimeoutMilliseconds;
		}

		public bool RegisterWithNetwork(string keyName, string nodeName, string ipAddress)
		{
			// GarroTix.exe /E /I="ipaddress" /N="nodeName" /A="shds0001" 
			string arguments = "/E "
							 + "/I=" + "\"" + StripQuotes(ipAddress) + "\" "
							 + "/N=" + "\"" + StripQuotes(nodeName) + "\" "
							 + "/A=" + "\"" + StripQuotes(keyName) + "\"";
			return Register(arguments);
		}

		public bool RegisterWithUSB(string keyName, string vendorID, string productID)
		{
			// GarroTix.exe /E /V="1273" /P="547" /A="shds0001" 
			int vid = ConvertHexToDec(vendorID.StartsWith("vid_", StringComparison.OrdinalIgnoreCase) ? vendorID.Remove(0, 4) : vendorID);
			// An optional vid_ or pid_ prefix is dropped and the rest is read as hex, so "vid_1A"
			// becomes 26. Unparsable text gives -1, and if either id is below 0 the method returns
			// false without running the exe.
			int pid = ConvertHexToDec(productID.StartsWith("pid_", StringComparison.OrdinalIgnoreCase) ? productID.Remove(0, 4) : productID);

			if (vid >= 0 && pid >= 0)
			{
				string arguments = "/E "
								 + "/V=" + "\"" + vid + "\" "
								 + "/P=" + "\"" + pid + "\" "
								 + "/A=" + "\"" + StripQuotes(keyName) + "\"";
				return Register(arguments);
			}

			return false;

		}

		private bool Register(string arguments)
		{
			bool registerSuccess = false;
			Process proc = null;

			if (IsAvaiable)
			{
				try
				{
					proc = Process.Start(registerExePath, arguments);
					proc.WaitForExit(RegistrationTimeoutMilliseconds);
					// Success means only that the process ended within the timeout. A process
					// still running after the timeout keeps running, because Close only releases
					// this handle.
					registerSuccess = proc.HasExited;
				}
				catch (Exception e)
				{
					ExportLogManager.WriteLog(registerExePath + " " + e.ToString());
				}
				finally
				{
					if (proc != null)
					{
						proc.Close();
					}
				}
			}

			return registerSuccess;
		}

		// Keeps a value inside its quoted command line argument
		private static string StripQuotes(string value)
		{
			return value == null ? null : value.Replace("\"", string.Empty);
		}

		private static int ConvertHexToDec(string val)
		{
			try
			{
				// Eight hex digits with the top bit set parse to a negative int, and longer text
				// overflows into the catch, so both end up rejected.
				return int.Parse(val, NumberStyles.HexNumber);
			}
			catch
			{
				// ignore
			}

			return -1;
		}
	}
}
