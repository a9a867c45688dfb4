using CommonLibrary.Models._CommandLine;
using CommonLibrary.Models.Utilities;
using System;
using System.Diagnostics;
using System.IO;

namespace CommonLibrary.Models._ApplicationRun
{
	/// <summary>
	/// Starts a program of this folder with an operation switch and the service process id, in the form
	/// that CommandLineGetter reads.
	/// </summary>
	public class ApplicationRunner
	{
		public bool RunAtCurrentFolder(string fileName, CommandLineOperationType? operation, int? serviceProcessID)
		{
			var arguments = (operation?.GetString() + " " + serviceProcessID).Trim();
			try
			{
				using (Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), arguments))
				{
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
