using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Core.Services
{
    /// <summary>State shared by the whole application: close guards, devices, display mode.</summary>
    public class ApplicationService
    {
        private readonly object _lock = new object();
        private readonly List<Func<bool>> _canCloseFunctionList = new List<Func<bool>>();

        public static ApplicationService Instance { get; } = new ApplicationService();

        /// <summary>True when the process was started with -nodisplay and shows no main window.</summary>
        public bool IsDisplayedWithoutWindow { get; set; }

        public DeviceManager DeviceManager { get; } = new DeviceManager();

        public void AddCanCloseFunctionListWithThreadSafe(Func<bool> func)
        {
            lock (_lock)
            {
                _canCloseFunctionList.Add(func);
            }
        }

        public void RemoveCanCloseFunctionListWithThreadSafe(Func<bool> func)
        {
            lock (_lock)
            {
                _canCloseFunctionList.Remove(func);
            }
        }

        /// <summary>False as soon as one registered guard refuses the close.</summary>
        public bool CanClose()
        {
            Func<bool>[] guards;
            lock (_lock)
            {
                guards = _canCloseFunctionList.ToArray();
            }
            return guards.All(guard => guard());
        }

        /// <summary>Work done once all tasks have ended on a normal exit: the close guards and device state are dropped.</summary>
        public void CleanupApp()
        {
            lock (_lock)
            {
                _canCloseFunctionList.Clear();
            }
            DeviceManager.CurrentDevice = null;
        }
    }
}
