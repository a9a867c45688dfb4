/*
 * Lists the devices that a DeviceSearcher finds, for the view to bind to. Start begins a search
 * over USB and network. Each new search disposes the previous searcher and clears the list, and
 * StopSearch disposes the one that is running.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Device selection (SelectDeviceView): searches devices while the view is open.</summary>
    public class SelectDeviceViewModel : MvxViewModel
    {
        private DeviceSearcher _searcher;

        public ObservableCollection<DeviceInfoCapability> Devices { get; } = new ObservableCollection<DeviceInfoCapability>();

        public override void Start()
        {
            StartSearch();
        }

        public void StartSearch()
        {
            // Stopping first means this view model holds at most one searcher at a time.
            StopSearch();
            Devices.Clear();
            var condition = DiscoverCondition.CreateBuilder()
                .AddInterface(ConnectionType.CT_USB)
                .AddInterface(ConnectionType.CT_Network)
                .Build();
            _searcher = new DeviceSearcher();
            // Found devices are added on the UI thread because the bound ObservableCollection must
            // be changed there. When Application.Current is null, the found device is not added.
            // Status reports are ignored.
            _searcher.Start(condition, status => { }, found =>
                Application.Current?.Dispatcher.Invoke(() => Devices.Add(found.DeviceInfoCapability)), true);
        }

        /// <summary>Ends a running search.</summary>
        public void StopSearch()
        {
            _searcher?.Dispose();
            _searcher = null;
        }
    }
}
