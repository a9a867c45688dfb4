using System;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace CommonLibrary.Models._MonitorService
{
	/// <summary>
	/// Watches the service process that started a program.
	/// </summary>
	public class MonitorService
	{
		/// <summary>
		/// Signals once, on a pool thread, when the process has ended (at once if it is not running).
		/// </summary>
		public IObservable<Unit> MonitorServiceDeadAsObservable(int processID)
		{
			return Observable.Start(() =>
			{
				try
				{
					using (var process = Process.GetProcessById(processID))
					{
						process.WaitForExit();
					}
				}
				catch (ArgumentException)
				{
					// No process with that id: it has already ended.
				}
			}, TaskPoolScheduler.Default);
		}
	}
}
