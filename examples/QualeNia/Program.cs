// Example: the device launcher's part (its window is not in the repo), done with QualeNia.Model's own
// classes. It loads the devices from the .ini files beside QualeNia.Model.dll, prints each device with its
// categories in [INDEX] order and their entries, runs the entry named on the command line for the selected
// device, logs that use, and saves the selection.
// Usage: mono QualeNia.exe [/Device=<device ID>] [/OpenTab=<category>] [<entry ID to run>]
using System;
using System.Linq;
using QualeNia.Model;
using QualeNia.Model.SettingManagement;
using QualeNia.Model.SettingManagement.Entry;

namespace QualeNia
{
    static class Program
    {
        static int Main(string[] args)
        {
            var app = ApplicationService.GetInstance();
            app.AppInitialize();
            if (app.LangResource.Count == 0)
            {
                Console.WriteLine(ErrorMessageService.Get(ErrorMessageService.ErrorType.LangResourceNotFound));
                return 1;
            }
            if (app.DeviceList.Count == 0)
            {
                Console.WriteLine(ErrorMessageService.Get(ErrorMessageService.ErrorType.SettingFileNotFound));
                return 1;
            }
            // Like the launcher's window, show the first device when none is selected.
            if (app.SelectionTargetDevice == null)
            {
                app.SelectionTargetDevice = app.DeviceList[0].ID;
            }

            foreach (Device device in app.DeviceList)
            {
                bool selected = string.Equals(device.ID, app.SelectionTargetDevice, StringComparison.OrdinalIgnoreCase);
                // Device IDs match the remembered tabs without regard to case, as in AppInitialize.
                string tab = app.SelectionTargetCategories.FirstOrDefault(t => string.Equals(t.Key, device.ID, StringComparison.OrdinalIgnoreCase)).Value;
                Console.WriteLine((selected ? "* " : "  ") + device.ID);
                foreach (Category category in device.Categories.OrderBy(c => c.Index))
                {
                    Console.WriteLine("    " + category.Index + " " + category.ID + (category.ID == tab ? " (open)" : ""));
                    foreach (IEntry entry in category.Entries)
                    {
                        Console.WriteLine("      " + entry.ID + " = " + entry.GetType().Name + " " + entry.Path + " " + entry.Arguments);
                    }
                }
            }

            string entryID = args.FirstOrDefault(a => !a.StartsWith("/"));
            int exitCode = 0;
            if (entryID != null)
            {
                Device target = app.DeviceList.First(d => string.Equals(d.ID, app.SelectionTargetDevice, StringComparison.OrdinalIgnoreCase));
                IEntry toRun = target.Categories.SelectMany(c => c.Entries).FirstOrDefault(e => string.Equals(e.ID, entryID, StringComparison.OrdinalIgnoreCase));
                RunResult result = toRun != null ? toRun.Run() : new RunResult(false, new ArgumentException("No entry " + entryID));
                if (result.Succeed)
                {
                    Console.WriteLine("Started " + toRun.ID);
                    app.Logging(toRun.ID, target.ID);
                }
                else
                {
                    Console.WriteLine(ErrorMessageService.Get(ErrorMessageService.ErrorType.FailedToLaunchEntry) + Environment.NewLine + result.Ex.Message);
                    exitCode = 2;
                }
            }
            app.AppFinalize();
            return exitCode;
        }
    }
}
