/*
 * Reads options of the form /Name=value from the process command line.
 */
using System;

namespace QualeNia.Model
{
    public class CommandLineParser
    {
        #region Constants
        private const string commandDevice = "/Device=";
        private const string commandOpenTab = "/OpenTab=";
        #endregion

        public static string GetDeviceOption()
        {
            return GetOption(commandDevice);
        }

        public static string GetOpenTabOption()
        {
            return GetOption(commandOpenTab);
        }

        /// <summary>
        /// Checks every argument, including the executable path at index 0, and the first prefix
        /// match wins, ignoring case. "/device=ABC" gives "ABC", "/Device=" gives an empty string,
        /// and an absent option gives null.
        /// </summary>
        private static string GetOption(string command)
        {
            var args = Environment.GetCommandLineArgs();
            foreach (var arg in args)
            {
                if (arg.StartsWith(command, StringComparison.OrdinalIgnoreCase))
                {
                    return arg.Substring(command.Length);
                }
            }
            return null;
        }
    }
}
