/*
 * Builds paths next to the running assembly: a license text in a License subfolder, and an
 * installer that, if present, is passed with fixed arguments to WaitProcessForm.ShowFormLaunchApp.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LaunchApp.UI;

namespace LaunchApp.Software
{
	public class CDLabeler
	{
		private static class InConstants
		{
			public const string FILE_NAME = "Setup.exe";
			public const string EULA_FOLDER = "License";
		}

		public static string GetLicenseFilePath()
		{
		    string licensePath = null;
            const string inRelativeFile = "License.txt";
            // The path is returned whether or not the file exists.
            licensePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), InConstants.EULA_FOLDER, "Jp", inRelativeFile);
		    return licensePath;
		}

		public static void RunInstall()
		{
			string inFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), InConstants.FILE_NAME);
			
			// A missing installer is skipped silently.
			if(File.Exists(inFileName))
			{
				string inArgs = "/clone_wait /silent /l0011";
				WaitProcessForm.ShowFormLaunchApp(inFileName, inArgs);
			}
		}
	}
}
