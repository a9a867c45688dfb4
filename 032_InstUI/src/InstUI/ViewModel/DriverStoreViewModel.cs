/*
 * Stores the drivers for the "series" setting path as an automatic wizard step. StartProcess runs
 * PnPDriver.StoreDrivers on a BackgroundWorker; when it finishes, the page executes the main
 * window's Next command itself and collapses, so VisibilityJudge hides it afterwards. Silent
 * installs call StoreDrivers synchronously, for USB only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UiInfoLib;
using SoftwareInstallLib;
using SetupCommonLib;
using System.Windows.Controls;
using System.Windows;

namespace InstUI.ViewModel
{
	internal class DriverStoreViewModel : PageViewModelBase
	{
		private BackgroundWorker _worker;
		public Action ViewAction { get; set; }

		public DriverStoreViewModel(Step step) : base(step)
		{
			_bCloseEnable = false;
			using (this._worker = new BackgroundWorker())
			{
				this._worker.WorkerReportsProgress = false;
				this._worker.WorkerSupportsCancellation = true;
				this._worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
				this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
			}
		}
		/// <summary>
		/// Silentインストール時の当該ページの処理
		/// </summary>
		/// <param name="settingPath"></param>
		// Silentインストール
		public override void SilentPage(Dictionary<string, string> settingPath)
		{
			if (MainViewModel.SelectedParam.Interface == UiSelectedParameter.INTERFACE_USB)
			{
				SoftwareInstallLib.PnPDriver.StoreDrivers(MainViewModel.SettingPathDictionary["series"]);
			}
		}

		public void StartProcess()
		{
			if (!this._worker.IsBusy)
			{
				this._worker.RunWorkerAsync();
			}
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			var worker = (BackgroundWorker)sender;
			var result = 0;
			SoftwareInstallLib.PnPDriver.StoreDrivers(MainViewModel.SettingPathDictionary["series"]);
			e.Result = result;

		}

		/// <summary>
		/// Runs whether or not StoreDrivers threw: both branches execute the Next button's command
		/// and collapse the page.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				var cancelCommand = ((MainWindow)Application.Current.MainWindow).Next.Command as DelegateCommand;

				cancelCommand.Execute();
				cancelCommand.RaiseCanExecuteChanged();
				Visibility = Visibility.Collapsed;
			}
			else
			{
				var cancelCommand = ((MainWindow)Application.Current.MainWindow).Next.Command as DelegateCommand;
				cancelCommand.Execute();
				cancelCommand.RaiseCanExecuteChanged();
				Visibility = Visibility.Collapsed;
			}
		}

		#region ボタンアクションコントロール

		public override bool CanNext()
		{
			return !this._worker.IsBusy;
		}

		public override bool CanPrevious()
		{
			return !this._worker.IsBusy;
		}

		/// <summary>
		/// Cancel is never offered on this page.
		/// </summary>
		public override bool CanCancel()
		{
			return false;
		}

		/// <summary>
		/// Shows the page only for USB while it is still Visible; once worker_RunWorkerCompleted
		/// collapses it, the page is skipped.
		/// </summary>
		public override bool VisibilityJudge(UiSelectedParameter selectedParam)
		{
			bool ret = true;
			if (selectedParam.Interface == UiSelectedParameter.INTERFACE_USB && Visibility == System.Windows.Visibility.Visible)
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		#endregion
	}
}
