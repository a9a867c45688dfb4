/*
 * Runs the countdown shown between continuous scans. StartCountingDown replaces any running
 * CountDowner with a new one. That CountDowner reports each remaining count for display, receives
 * the finish callback, and is registered in CompositeDisposable so it is disposed along with this
 * view model. FinishScan and SpecifyCount both stop the countdown first. FinishScan then runs the
 * callback, and SpecifyCount shows a fixed starting number. The display uses whole minutes while
 * at least 60 seconds remain, and seconds below that.
 */
using System.Windows;
using Livet;
using Livet.Commands;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.InnerMsgBox
{
	internal class AutoContinuousScanVM : ViewModel
	{
		const int SecondPerMinute = 60;
		const int OneSecond = 1000; //[ms]

		#region Member variables

		/// <summary>
		/// The owner's callback. It may be null, in which case FinishScan does nothing beyond
		/// stopping the countdown.
		/// </summary>
		private System.Action FinishScanAction { get; }
		private CountDowner _CountDowner { get; set; }

		#endregion

		#region Binded properties

		private string _CurrentCountDownNumber;
		public string CurrentCountDownNumber
		{
			get
			{
				return _CurrentCountDownNumber;
			}
			set
			{
				if (_CurrentCountDownNumber == value)
					return;
				_CurrentCountDownNumber = value;
				RaisePropertyChanged("CurrentCountDownNumber");
			}
		}

		private string _TimeUnit;
		public string TimeUnit
		{
			get
			{
				return _TimeUnit;
			}
			set
			{
				if (_TimeUnit == value)
					return;
				_TimeUnit = value;
				RaisePropertyChanged("TimeUnit");
			}
		}

		private ViewModelCommand _FinishScanCommand;
		public ViewModelCommand FinishScanCommand
		{
			get
			{
				if (_FinishScanCommand == null)
					_FinishScanCommand = new ViewModelCommand(FinishScan);
				return _FinishScanCommand;
			}
		}

		/// <summary>
		/// Triiger of ScanFinish.
		/// </summary>
		public void FinishScan()
		{
			// Disposes and removes the countdown before the finish callback runs.
			FinishCountingDown();

			FinishScanAction?.Invoke();
		}

		#endregion

		#region Constructors

		public AutoContinuousScanVM(System.Action finishScanAction)
		{
			FinishScanAction = finishScanAction;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Start Timer Count Down.
		/// </summary>
		/// <param name="countDown_second"></param>
		public void StartCountingDown(int countDown_second)
		{
			// Any earlier countdown is disposed first, so at most one CountDowner is held at a
			// time.
			FinishCountingDown();

			_CountDowner = new CountDowner(currentCount =>
				RenewCureentCountDownNumber(currentCount)
				, FinishScanAction, countDown_second);
			this.CompositeDisposable.Add(_CountDowner);
		}

		/// <summary>
		/// End Timer Count Down.
		/// </summary>
		public void FinishCountingDown()
		{
			if (_CountDowner == null)
				return;

			// Removing it from CompositeDisposable first means a later disposal of the view model
			// will not touch an instance that was already disposed here.
			this.CompositeDisposable.Remove(_CountDowner);
			_CountDowner?.Dispose();
			_CountDowner = null;
		}

		/// <summary>
		/// Specify to initial Count Down number. [sec unit]
		/// </summary>
		/// <param name="countDown_second"></param>
		public void SpecifyCount(int countDown_second)
		{
			FinishCountingDown();
			// Updates the display only; no countdown runs until StartCountingDown is called.
			RenewCureentCountDownNumber(countDown_second);
		}

		/// <summary>
		/// Change count down view.
		/// </summary>
		/// <param name="remainCount_second"></param>
		private void RenewCureentCountDownNumber(int remainCount_second)
		{
			// Minutes are truncated. For example, 125 s gives minute 2 and shows "2 min."; 119 s
			// shows "1 min."; 59 s gives minute 0 and shows "59 sec.".
			int minute = remainCount_second / SecondPerMinute;
			int remainCount = (minute != 0 ? minute : remainCount_second % SecondPerMinute);
			string timeUnit = (minute != 0 ? "min." : "sec.");

			// Posts the update asynchronously to the UI dispatcher, so the bound properties change
			// on the UI thread whichever thread reports the count.
			Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
			{
				CurrentCountDownNumber = remainCount.ToString();
				TimeUnit = timeUnit;
			}));
		}

		#endregion
	}
}
