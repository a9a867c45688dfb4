/*
 * Drives the device selection step of the installer: StartProcess runs a BackgroundWorker that
 * either enumerates devices or probes one typed IP address, and each hit is added to DeviceList on
 * the UI thread. The navigation checks and the wizard, refresh and address-search commands refuse
 * to run while that worker is busy. When the user leaves, ExitPage copies the chosen entry into
 * MainViewModel.SelectedParam.deviceInfo. For network and wireless setups it first settles
 * name-resolution problems through dialogs, then reads LorlaTix values that decide bocSupport and
 * mibSet. For wireless installs an empty result opens an external wireless setup wizard
 * automatically at most once and then searches again, and the nested IPAddressSearchViewModel
 * collects and validates the four octets for a search by address.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using InstUI;
using MIB;
using Microsoft.Win32;
using SetupCommonLib;
using SearchDeviceLib;
using UiInfoLib;
using SoftwareInstallLib;
using System.Windows.Threading;
using InstUI.SoftwareInstallLibrary;
using System.Linq;

namespace InstUI.ViewModel
{
  internal class DeviceSelectViewModel : PageViewModelBase
  {
    /// <summary>
    /// Copy of SelectedParam.Interface taken in InitPage; only the USB check in InitPage reads it,
    /// every other test in this class reads SelectedParam directly.
    /// </summary>
    public int Interface { get; set; }
    /// <summary>
    /// Rows shown for selection; Index points into it, and the worker changes it only through the
    /// UI dispatcher because the view binds to it.
    /// </summary>
    public ObservableCollection<DeviceInfo> DeviceList { get; set; }
    /// <summary>
    /// Raw result of SearchDevice.EnumrateDevice; the worker replaces the whole list, and
    /// StartProcess clears it before each run.
    /// </summary>
    public List<DeviceInfo> DetectedDevices;
    public IPAddressSearchViewModel IpAddress { get; set; }
    private BackgroundWorker _worker;
    /// <summary>
    /// True until ExecuteWlanWizard first runs, whether from the button or automatically. For
    /// wireless installs it selects the last argument passed to EnumrateDevice, and it stops
    /// worker_RunWorkerCompleted from reopening the wizard after every empty search.
    /// </summary>
    private bool AutoWizard = true;

    private Visibility _animationVisibility = Visibility.Hidden;
    private Visibility _noDeviceVisibility = Visibility.Hidden;

    public DeviceSelectViewModel(Step step) : base(step)
    {
      DeviceList = new ObservableCollection<DeviceInfo>();
      IpAddress = new IPAddressSearchViewModel();

      // The worker is kept in _worker with its three handlers attached; StartProcess and every Can
      // check read its IsBusy flag.
      using (_worker = new BackgroundWorker())
      {
        this._worker.WorkerReportsProgress = true;
        this._worker.WorkerSupportsCancellation = true;
        this.DetectedDevices = new List<DeviceInfo>();
        this._worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
        this._worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
        this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
      }
    }

    /// <summary>
    /// Resets the page on entry: Index -1 leaves no row selected so CanNext stays false until the
    /// user picks one, both status texts are collapsed, and web tracking is reset with an empty
    /// DeviceInfo.
    /// </summary>
    public override void InitPage(Dictionary<string, string> settingPath)
    {
      ExportLog.ExportLogManager.WriteLog(">>>>> Device Select Page >>>>>");
      this.Interface = MainViewModel.SelectedParam.Interface;
      Index = -1;

      AnimationVisibility = Visibility.Collapsed;
      NoDeviceVisibility = Visibility.Collapsed;

      if (MainViewModel.SelectedParam.Interface == UiSelectedParameter.INTERFACE_WIRELESS)
        PreviousStepCount = 2;
      else
        PreviousStepCount = 1;

      // The web link is hidden for USB, and for network or wireless only when SelectedParam.Oem is
      // set.
      if (Interface == UiSelectedParameter.INTERFACE_USB)
      {
        ToWebVisibility = Visibility.Collapsed;
      }
      else  //ネットワーク、無線は表示
      {
        if (MainViewModel.SelectedParam.Oem)
          ToWebVisibility = Visibility.Collapsed;
        else
          ToWebVisibility = Visibility.Visible;
      }
      SetWebTrackingParam(new DeviceInfo());
    }

    /// <summary>
    /// Requires Index to be a valid position in DeviceList, which CanNext ensures by allowing Next
    /// only when Index is 0 or more. Outside the INTERFACE_DLG_LAN_WIRELESS bits the entry is
    /// stored as is; inside them the dialogs below may change the stored entry and LorlaTix values
    /// are read before the selection is logged.
    /// </summary>
    public override void ExitPage(Dictionary<string, string> settingPath)
    {
      MainViewModel.SelectedParam.deviceInfo = DeviceList[Index];

      SetWebTrackingParam(DeviceList[Index]);
      if ((MainViewModel.SelectedParam.Interface & UiSelectedParameter.INTERFACE_DLG_LAN_WIRELESS) != 0)
      {
        // An ipMethod of "7" (any case) stores the entry with an empty nodeName, so cStr below
        // falls back to the IP address.
        if (!string.IsNullOrEmpty(DeviceList[Index].ipMethod) && DeviceList[Index].ipMethod.Equals("7", StringComparison.OrdinalIgnoreCase)) //DHCP except IPだったら名前解決は確認しない
        {
          var buf = new DeviceInfo();
          buf = DeviceList[Index];
          buf.nodeName = "";
          MainViewModel.SelectedParam.deviceInfo = buf;
        }
        else if (SearchNetworkDevice.CheckNodeNameResolution(DeviceList[Index].ipAddress, DeviceList[Index].nodeName))
        {
          // Reached when CheckNodeNameResolution returns true for the entry's address and node
          // name; the entry is stored unchanged.
          MainViewModel.SelectedParam.deviceInfo = DeviceList[Index];
        }
        else
        {
          //名前解決出来ませんがインストールを継続しますか？
          string MSG_NAME_RESOLUTION = MainViewModel.ResourceProvider.GetResource()["MSG_WRN_NAME_RESOLUTION1"];
          //インストールを継続すると正しく通信できません。IPアドレスを変更しますか？
          string MSG_IPADDRESS_ERROR = MainViewModel.ResourceProvider.GetResource()["MSG_WRN_NAME_RESOLUTION2"];
          //タイトル
          string Title_NAME = MainViewModel.ResourceProvider.GetResource()["MAIN_STR_TITLE"];

          // Yes means install anyway. No leads to a second prompt where Yes asks for a recommended
          // IP, No keeps the device unchanged and Cancel aborts. The first dialog's Yes therefore
          // takes the No case below, as the second dialog's No does.
          MessageBoxResult result = MessageBox.Show(MSG_NAME_RESOLUTION, Title_NAME, MessageBoxButton.YesNo, MessageBoxImage.Warning);
          if (result == MessageBoxResult.No)
          {
            result = MessageBox.Show(MSG_IPADDRESS_ERROR, Title_NAME, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
          }
          else
          {
            result = MessageBoxResult.No;
          }

          switch (result)
          {
            case MessageBoxResult.Yes:
              {
                // On success the stored entry gets the new address and an empty nodeName, so the
                // LorlaTix queries below reach the device by that address; an empty result shows
                // the install error and cancels setup.
                var IPaddrStr = SearchNetworkDevice.SetRecommendedIP(DeviceList[Index].macAddress);  //ローカルIPの自動変更依頼
                if (!string.IsNullOrEmpty(IPaddrStr))
                {
                  DeviceInfo buf = DeviceList[Index];
                  buf.ipAddress = IPaddrStr;
                  buf.nodeName = string.Empty;
                  MainViewModel.SelectedParam.deviceInfo = buf;
                }
                else
                {
                  MessageBox.Show(MainViewModel.ResourceProvider.GetResource()["MSG_ERR_INSTALL"], Title_NAME, MessageBoxButton.OK, MessageBoxImage.Error);
                  ExecuteCancel();
                }
                break;
              }
            case MessageBoxResult.No:
              {
                MainViewModel.SelectedParam.deviceInfo = DeviceList[Index];
                break;
              }
            case MessageBoxResult.Cancel:
              {
                // ExecuteCancel runs the main window's cancel command, after which ExitPage still
                // continues with the queries and logging below.
                ExecuteCancel();
                break;
              }
          }
        }

        var cStr = string.IsNullOrEmpty(MainViewModel.SelectedParam.deviceInfo.nodeName) ? MainViewModel.SelectedParam.deviceInfo.ipAddress : MainViewModel.SelectedParam.deviceInfo.nodeName;

        // A GetRequest return of 0 is the only case taken as success; on any other return the
        // variable keeps INIT_VALUE and the matching BocParam Tuple is not set, so its true flag
        // marks values actually read.
        int boc_enable = LorlaTix.INIT_VALUE;
        int my_sora = LorlaTix.INIT_VALUE;
        int boc_ope_his = LorlaTix.INIT_VALUE;
        int result_ope = LorlaTix.INIT_VALUE;
        {
          // If the support request fails, bocSupport keeps whatever value it holds after
          // BocParamInitialize, and the decision below uses that value.
          MainViewModel.SelectedParam.BocParamInitialize();
          if (LorlaTix.GetRequest(cStr, LorlaTix.MIB_BOC_SUPPORT, ref MainViewModel.SelectedParam.bocSupport) == 0)
          {
            if (MainViewModel.SelectedParam.bocSupport == 1)
            {
              if (LorlaTix.GetRequest(cStr, LorlaTix.MIB_BOC_ENABLE, ref boc_enable) == 0)
              {
                MainViewModel.SelectedParam.BocParam.bocEnable = new Tuple<int, bool>(boc_enable, true);
              }

              if (LorlaTix.GetRequest(cStr, LorlaTix.MIB_MYSORA_ENABLE, ref my_sora) == 0)
              {
                MainViewModel.SelectedParam.BocParam.mySoraClient = new Tuple<int, bool>(my_sora, true);
              }
              // The return code is kept because the mibSet decision also tests result_ope == 2,
              // not only the fetched value.
              result_ope = LorlaTix.GetRequest(cStr, LorlaTix.MIB_BOC_OPE_ENABLE, ref boc_ope_his);
              if (0 == result_ope)
              {
                MainViewModel.SelectedParam.BocParam.bocOpeHistory = new Tuple<int, bool>(boc_ope_his, true);
              }
            }
          }

          // mibSet is false when support is not 1; with support it is true unless both enable
          // values are 1 and either boc_ope_his is 1 or the request returned 2. Example: support
          // 1, boc_enable 1, my_sora 1, boc_ope_his 0, result_ope 0 gives true; the same with
          // boc_ope_his 1 gives false; support 1 with my_sora 0 gives true.
          if (MainViewModel.SelectedParam.bocSupport == 1)
          {
            if ((boc_enable == 1) && (my_sora == 1))
            {
              if ((boc_ope_his == 1) || (result_ope == 2))
              {
                MainViewModel.SelectedParam.mibSet = false;
              }
              else
              {
                MainViewModel.SelectedParam.mibSet = true;
              }
            }
            else
            {
              MainViewModel.SelectedParam.mibSet = true;
            }
          }
          else
          {
            MainViewModel.SelectedParam.mibSet = false;
          }
        }
      }

      // Logged for every interface after any dialog-driven change, so the log shows the entry
      // actually stored.
      ExportLog.ExportLogManager.WriteLog("      === Select Device Information =============");
      ExportLog.ExportLogManager.WriteLog("        ModelName  : " + MainViewModel.SelectedParam.deviceInfo.modelName);
      ExportLog.ExportLogManager.WriteLog("        USB Port   : " + MainViewModel.SelectedParam.deviceInfo.usbPort);
      ExportLog.ExportLogManager.WriteLog("        IP Address : " + MainViewModel.SelectedParam.deviceInfo.ipAddress);
      ExportLog.ExportLogManager.WriteLog("        Node Name  : " + MainViewModel.SelectedParam.deviceInfo.nodeName);
      ExportLog.ExportLogManager.WriteLog("        MAC Address: " + MainViewModel.SelectedParam.deviceInfo.macAddress);
      ExportLog.ExportLogManager.WriteLog("        IP Method  : " + MainViewModel.SelectedParam.deviceInfo.ipMethod);
      ExportLog.ExportLogManager.WriteLog("      ===========================================");
    }

    /// <summary>
    /// No list is shown in silent mode: tracking uses the preset deviceInfo, and only easy-setup
    /// silent installs over network or wireless read bocSupport, while mibSet and the BocParam
    /// values are not set here.
    /// </summary>
    public override void SilentPage(Dictionary<string, string> settingPath)
    {
      SetWebTrackingParam(MainViewModel.SelectedParam.deviceInfo);
      if ((MainViewModel.SelectedParam.GetSilentType() == UiSelectedParameterConstants.SilentType.TYPE_EASYSETUP) && (MainViewModel.SelectedParam.Interface & UiSelectedParameter.INTERFACE_DLG_LAN_WIRELESS) != 0)
      {
        var cStr = string.IsNullOrEmpty(MainViewModel.SelectedParam.deviceInfo.nodeName) ? MainViewModel.SelectedParam.deviceInfo.ipAddress : MainViewModel.SelectedParam.deviceInfo.nodeName;

        {
          MainViewModel.SelectedParam.BocParamInitialize();
          _ = LorlaTix.GetRequest(cStr, LorlaTix.MIB_BOC_SUPPORT, ref MainViewModel.SelectedParam.bocSupport);
        }
      }
    }

    /// <summary>
    /// キャンセルボタンが押されたときに自身でPageの取消処理を行うためのメソッド
    /// </summary>
    private void ExecuteCancel()
    {
      // Runs the Cancel button's command directly after clearing UsererCancel; the cast requires
      // the main window to be a MainWindow whose Cancel command is a DelegateCommand.
      var window = (MainWindow)Application.Current.MainWindow;
      DelegateCommand cancelCommand = window.Cancel.Command as DelegateCommand;
      window.UsererCancel = false;
      cancelCommand.Execute();
    }

    #region ボタンアクションコントロール

    /// <summary>
    /// 遷移可不可の判定を行います
    /// </summary>
    public override bool CanNext()
    {
      // Next needs a selected row (Index 0 or more) and no search running; the -1 set by InitPage
      // or by a finished search keeps it disabled.
      bool result = true;
      if (Index >= 0 && !this._worker.IsBusy)
      {
        result = true;
      }
      else
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Previousボタンの活性判定を行います
    /// </summary>
    public override bool CanPrevious()
    {
      return !this._worker.IsBusy;
    }

    /// <summary>
    /// Cancelボタンの活性判定を行います
    /// </summary>
    public override bool CanCancel()
    {
      return !this._worker.IsBusy;
    }

    #endregion


    #region 装置情報検索プログレスバー

    /// <summary>
    /// Ignored while a search runs. Both lists are emptied before the worker starts so results
    /// never mix with a previous run, and the spinner stays visible until worker_RunWorkerCompleted
    /// hides it.
    /// </summary>
    public void StartProcess()
    {
      if (!this._worker.IsBusy)
      {
        if (DeviceList != null)
        {
          DeviceList.Clear();
        }
        if (DetectedDevices != null)
        {
          DetectedDevices.Clear();
        }
        this._worker.RunWorkerAsync();
        NoDeviceVisibility = Visibility.Hidden;
        AnimationVisibility = Visibility.Visible;
      }
    }

    /// <summary>
    /// 装置情報検索処理を行います
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
      var worker = (BackgroundWorker)sender;
      var result = 0;
      // Model definitions come from modellist.dat beside the running assembly; the same file is
      // used to check the recommended device below.
      var modelFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "modellist.dat");

      // An empty IPAddress means a full enumeration; an address set by the IP dialog means a
      // search of that single address instead.
      if (string.IsNullOrEmpty(IpAddress.IPAddress))
      {
        if (AutoWizard || MainViewModel.SelectedParam.Interface != UiSelectedParameter.INTERFACE_WIRELESS)
        {
          //無線インストール・Auto Wizardでない場合はWin10以上でも無線の検索。
          this.DetectedDevices = SearchDevice.EnumrateDevice(modelFile, MainViewModel.SelectedParam.IsCheckPort(), (ConnectType)MainViewModel.SelectedParam.Interface, 5, false);
        }
        else
        {
          //Auto WizardかつWifiインストールの場合はWin10の無線検索を飛ばす設定。
          this.DetectedDevices = SearchDevice.EnumrateDevice(modelFile, MainViewModel.SelectedParam.IsCheckPort(), (ConnectType)MainViewModel.SelectedParam.Interface, 5, true);
        }

        //見つかったデバイスリストを表示させるListboxに登録して行く
        for (var i = 0; i < this.DetectedDevices.Count; i++)
        {
          // Dispatcher.Invoke waits until the UI thread has added the item, so the captured i
          // still holds this iteration's index when the delegate runs.
          Application.Current.Dispatcher.Invoke(() =>
          {
            DeviceList.Add(this.DetectedDevices[i]);
          });
        }

        //「Recommended Printer」が登録されている場合は見つかったデバイスリストに追加する
        if (!string.IsNullOrEmpty(MainViewModel.SilentDevice.modelName))
        {
          // The device in MainViewModel.SilentDevice is appended only when its modelName is a
          // section of modellist.dat; a null section list adds nothing.
          var iniFile = new IniFile(modelFile);
          var sections = iniFile.EnumSections();
          if (sections != null)
          {
            if (sections.Contains(MainViewModel.SilentDevice.modelName))
            {
              Application.Current.Dispatcher.Invoke(() =>
              {
                DeviceList.Add(MainViewModel.SilentDevice);
              });
            }
          }
        }

      }
      else
      {
        // A single-address search always uses ConnectType.NETWORK, and a result with a null
        // modelName counts as not found.
        var device = SearchDevice.SearchSpecifiedDevice(modelFile, IpAddress.IPAddress, ConnectType.NETWORK);
        if (device.modelName != null)
        {
          Application.Current.Dispatcher.Invoke(() =>
          {
            DeviceList.Add(device);
          });
        }
        // Cleared so the next refresh runs a full enumeration again.
        IpAddress.IPAddress = null;
      }
      // The result is always 0, and worker_RunWorkerCompleted does not read it.
      e.Result = result;
    }

    /// <summary>
    /// プログレスが進行したときに呼び出されるメソッドです
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      //プログレスバーが不要なのでこの処理無しで実行する
    }

    /// <summary>
    /// 処理が終了したときに呼び出されるメソッドです
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Runs after the search ends and updates the refresh button's state. A non-empty list is
      // reset to no selection; an empty list shows the no-device text and, while AutoWizard is
      // still true on a wireless install, opens the wizard.
      this.RefreshCommand.RaiseCanExecuteChanged();
      AnimationVisibility = Visibility.Collapsed;
      if (DeviceList.Count > 0)
      {
        Index = -1;
      }
      else
      {
        NoDeviceVisibility = Visibility.Visible;
        if (AutoWizard && MainViewModel.SelectedParam.Interface == UiSelectedParameter.INTERFACE_WIRELESS)
        {
          ExportLog.ExportLogManager.WriteLog("      -> research using WLAN Wizard.");
          ExecuteWlanWizard();
        }
      }
    }

    #endregion

    #region Wlan-Wizard起動コマンド
    private DelegateCommand _executeWlanWizardCommand;
    /// <summary>
    /// Created on first access and enabled only while no search runs.
    /// </summary>
    public DelegateCommand ExecuteWlanWizardCommand
    {
      get
      {
        if (this._executeWlanWizardCommand == null)
        {
          this._executeWlanWizardCommand = new DelegateCommand(() =>
          {
            this.ClickExecute();
          },
          () =>
          {
            return this.CanWlanWizard;
          });
        }
        return this._executeWlanWizardCommand;
      }
    }

    /// <summary>
    /// 無線ウィザード実行ボタンが押されたときのコマンド
    /// </summary>
    private void ClickExecute()
    {
      ExportLog.ExportLogManager.WriteLog("      ->Click the [WLAN Wizard] button. >>>>>");
      this.ExecuteWlanWizard();
    }

    /// <summary>
    /// 無線ウィザードを起動する
    /// </summary>
    private void ExecuteWlanWizard()
    {
      // Blocks until the external wizard exits, then drains pending dispatcher work and starts a
      // new search through RefreshCommand.
      ExportLog.ExportLogManager.WriteLog(">>>>> WLAN Wizard Open. >>>>>");
      var window = (MainWindow)Application.Current.MainWindow;

      //アニメーション表示を綺麗にするためにメインスレッドの処理をすべて行う
      DoEvent();

      var arguments = string.Empty;
      var exePath = string.Empty;
      // Scanners use WirelessSetupWizard.exe with /Lang=<name> when a name is found.
      if (MainViewModel.SelectedParam.GetDeviceType() == UiSelectedParameterConstants.DeviceType.SCANNER)
      {
        exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "wlan_wiz", "WirelessSetupWizard.exe");
        var languageName = GetLanguageName();
        if (!string.IsNullOrEmpty(languageName))
        {
          arguments = "/Lang=" + languageName;
        }
      }
      else
      {
        try
        {
          var wlanWiz = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "wlan_wiz");
          // Other devices prefer WlanSetupWizard.exe with -lang=<decimal ID>, else BrWPrWiz.exe
          // with /Lang=<name> /inst or just /inst; if neither file exists exePath stays empty.
          if (File.Exists(Path.Combine(wlanWiz, "WlanSetupWizard.exe")) == true)
          {
            exePath = Path.Combine(wlanWiz, "WlanSetupWizard.exe");
            var language = GetLaunguageID();
            if (!String.IsNullOrEmpty(language))
            {
              arguments = "-lang=" + language;
            }
          }
          else if (File.Exists(Path.Combine(wlanWiz, "BrWPrWiz.exe")) == true)
          {
            exePath = Path.Combine(wlanWiz, "BrWPrWiz.exe");
            var languageName = GetLanguageName();
            if (!String.IsNullOrEmpty(languageName))
            {
              arguments = "/Lang=" + languageName + " /inst";
            }
            else
            {
              arguments = "/inst";
            }
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
          ExportLog.ExportLogManager.WriteLog(ex.ToString());
        }
      }

      Process process = null;
      try
      {
        ExportLog.ExportLogManager.WriteLog("ExecuteWlanWizard() exePath : " + exePath + " , arguments : " + arguments);
        // WaitForExit holds the calling thread, the UI thread when reached through a command or
        // worker_RunWorkerCompleted, until the wizard closes; any start error is shown and logged,
        // and the rescan below still happens.
        process = System.Diagnostics.Process.Start(exePath, arguments);
        process.WaitForExit();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        ExportLog.ExportLogManager.WriteLog(ex.ToString());
      }
      finally
      {
        if (process != null)
        {
          process.Close();
          process.Dispose();
        }
      }

      // With the main grid disabled and _bCloseEnable false, DoEvent processes input queued while
      // the wizard ran without it acting on the page, and both are then restored.
      _bCloseEnable = false;
      window.MainGrid.IsEnabled = false;
      DoEvent();
      _bCloseEnable = true;
      window.MainGrid.IsEnabled = true;

      // From here on, empty wireless searches no longer reopen the wizard automatically.
      AutoWizard = false;

      //もう一度装置を検索する
      RefreshCommand.Execute();

      ExportLog.ExportLogManager.WriteLog("<<<<< WLAN Wizard Closed. <<<<<");
    }

    /// <summary>
    /// 無線ウィザードを起動できるか
    /// </summary>
    private bool CanWlanWizard
    {
      get
      {
        return !this._worker.IsBusy;
      }
    }

    /// <summary>
    /// Takes the LangDat file name without extension and removes every case-sensitive "lang"; e.g.
    /// a path ending in "langfr.dat" gives "fr". A null name makes Replace throw, which is caught
    /// and yields null, so no /Lang argument is added.
    /// </summary>
    private string GetLanguageName()
    {
      string ret = null;
      String langFile = Path.GetFileNameWithoutExtension(MainViewModel.SelectedParam.datFilesInfo["LangDat"]);
      try
      {
        ret = langFile.Replace("lang", "");
      }
      catch
      {
        ret = null;
      }
      return ret;
    }

    /// <summary>
    /// Reads Lang/LangID from a config built from SelectedParam, parses it as hexadecimal and
    /// returns it in decimal; e.g. "0409" gives "1033". Any exception, such as a missing or non-hex
    /// value, yields null and the -lang argument is left out.
    /// </summary>
    private string GetLaunguageID()
    {
      string ret = null;
      ConfigFileInfo configFileInfo = new ConfigFileInfo();
      configFileInfo.AddUiSelectedParameterInfo(MainViewModel.SelectedParam);
      try
      {
        ret = Convert.ToInt32(configFileInfo["Lang", "LangID"].ToString(), 16).ToString();
      }
      catch
      {
        ret = null;
      }
      return ret;
    }

    #endregion

    #region 再検索コマンド

    private DelegateCommand _refreshCommand;
    /// <summary>
    /// Used by the refresh button and by ExecuteWlanWizard after the wizard closes;
    /// worker_RunWorkerCompleted raises its CanExecuteChanged once a search ends.
    /// </summary>
    public DelegateCommand RefreshCommand
    {
      get
      {
        if (this._refreshCommand == null)
        {
          this._refreshCommand = new DelegateCommand(() =>
          {
            this.DeviceSearchRefresh();
          },
          () =>
          {
            return this.CanRefresh();
          });
        }
        return this._refreshCommand;
      }
    }

    /// <summary>
    /// 装置を再検索する
    /// </summary>
    private void DeviceSearchRefresh()
    {
      StartProcess();

    }

    /// <summary>
    /// 装置検索できるか
    /// </summary>
    private bool CanRefresh()
    {
      return !this._worker.IsBusy;
    }

    #endregion

    #region PortSearchコマンド

    private DelegateCommand _portSearchCommand;
    public DelegateCommand PortSearchCommand
    {
      get
      {
        if (this._portSearchCommand == null)
        {
          this._portSearchCommand = new DelegateCommand(() =>
          {
            this.PortSearch();
          },
          () =>
          {
            return this.CanPortSearch();
          });
        }
        return this._portSearchCommand;
      }
    }

    /// <summary>
    /// ポートを検索する
    /// </summary>
    private void PortSearch()
    {
      // The dialog's return value is ignored; the outcome is read from IpAddress.IPAddress, which
      // SetIPAddress fills only when the user searches. An empty value is reset to null and no
      // search starts.
      IpAddress.IPSearchDialog();
      if (!string.IsNullOrEmpty(IpAddress.IPAddress))
      {
        StartProcess();
      }
      else
      {
        IpAddress.IPAddress = null;
      }
    }

    /// <summary>
    /// ポートを検索できるか
    /// </summary>
    private bool CanPortSearch()
    {
      return !this._worker.IsBusy;
    }

    #endregion

    #region WEBページで詳細確認

    private DelegateCommand _showWebCommand;

    public DelegateCommand ShowWebCommand
    {
      get
      {
        if (this._showWebCommand == null)
        {
          this._showWebCommand = new DelegateCommand(() =>
          {
            this.ShowWeb();
          },
          () =>
          {
            // Enabled only when LinkInfo yields a non-empty URL for the current selection; ShowWeb
            // checks again before passing it to Process.Start.
            return !string.IsNullOrEmpty(LinkInfo.GetDeviceSearchLinkUrl(MainViewModel.SelectedParam));
          });
        }
        return this._showWebCommand;
      }
    }

    /// <summary>
    /// WEBページで詳細確認
    /// </summary>
    private void ShowWeb()
    {
      var url = LinkInfo.GetDeviceSearchLinkUrl(MainViewModel.SelectedParam);
      if (!string.IsNullOrEmpty(url))
        System.Diagnostics.Process.Start(url);
    }
    #endregion

    #region プロパティ

    /// <summary>
    /// プログレスバーを表示するかどうか設定するプロパティ
    /// </summary>
    public Visibility AnimationVisibility
    {
      get { return _animationVisibility; }
      set
      {
        _animationVisibility = value;
        base.RaisePropertyChanged("AnimationVisibility");
      }
    }

    /// <summary>
    /// 装置が未検出時の文言を表示するかどうか設定するプロパティ
    /// </summary>
    public Visibility NoDeviceVisibility
    {
      get { return _noDeviceVisibility; }
      set
      {
        _noDeviceVisibility = value;
        base.RaisePropertyChanged("NoDeviceVisibility");
      }
    }

    private Visibility _toWebVisibility;
    public Visibility ToWebVisibility
    {
      get { return _toWebVisibility; }
      set
      {
        _toWebVisibility = value;
        base.RaisePropertyChanged("ToWebVisibility");
      }
    }

    private int _index;
    /// <summary>
    /// Selected row in DeviceList, -1 for none; the setter raises a change notification on every
    /// assignment, even an unchanged value.
    /// </summary>
    public int Index
    {
      get
      {
        return this._index;
      }

      set
      {
        this._index = value;
        base.RaisePropertyChanged("Index");
      }
    }
    #endregion

    #region メソッド

    /// <summary>
    /// ディスパッチャーフレームを作成する
    /// DispatcherFrame が Dispatcher の処理をブロック
    /// </summary>
    private void DoEvent()
    {
      // Pushes a nested message loop that ends when a Background-priority callback clears
      // frame.Continue, so queued work of higher priority runs first; if PushFrame throws, the
      // callback may still be pending and is aborted below.
      DispatcherFrame frame = new DispatcherFrame();

      // 指定された作業項目が Dispatcher に組み込まれる
      // 作業項目が処理される DispatcherPriority
      // DispatcherOperation は Dispatcher によって開始される指定されたデリゲートのラッパー
      DispatcherOperation oper =
      Dispatcher.CurrentDispatcher.BeginInvoke(
      DispatcherPriority.Background,
      new DispatcherOperationCallback((object obj) => { ((DispatcherFrame)obj).Continue = false; return null; })
      , frame);//ObjectオブジェクトでDispatcherFrameを渡す

      try
      {
        Dispatcher.PushFrame(frame);
      }
      catch
      {/* 2重呼出しで多発するException対策 */
      }

      // 指定した操作の実行ステータスを返す
      // 以上中止実行
      if (oper.Status != DispatcherOperationStatus.Completed)
      {
        oper.Abort();//操作を中止する
      }
    }

    /// <summary>
    /// InitPage resets tracking with an empty DeviceInfo, ExitPage sets the chosen device, and
    /// SilentPage sets the preset one.
    /// </summary>
    private void SetWebTrackingParam(DeviceInfo devinfo)
    {
      WebTracking.GetInstance().SetWebTrackingPrameter(devinfo.modelName, devinfo.serialNumber);
    }
    #endregion

    /// <summary>
    /// Backs the address dialog: four octet properties that keep only acceptable input, a
    /// SearchCommand enabled for a usable address, and the IPAddress field that worker_DoWork reads
    /// and then clears. IPSearchDialog and DialogClose must be assigned before PortSearch or
    /// SetIPAddress call them.
    /// </summary>
    public class IPAddressSearchViewModel : NotificationObject
    {
      /// <summary>
      /// Plain field with no change notification; null or empty means no address has been chosen.
      /// </summary>
      public string IPAddress;

      public string IPAddress1
      {
        get { return _ipAddress1; }
        set
        {
          // A value is kept only if it is empty or all digits in 0 to 255; e.g. "300" or "1a" is
          // dropped and the previous value stays.
          if (IsAvaiableInputText(value) && IsAvaiableIPAddress(value))
          {
            _ipAddress1 = value;
            base.RaisePropertyChanged("IPAddress1");
          }
        }
      }
      public string IPAddress2
      {
        get { return _ipAddress2; }
        set
        {
          if (_ipAddress2 != value && IsAvaiableInputText(value) && IsAvaiableIPAddress(value))
          {
            _ipAddress2 = value;
            base.RaisePropertyChanged("IPAddress2");
          }
        }
      }
      public string IPAddress3
      {
        get { return _ipAddress3; }
        set
        {
          if (_ipAddress3 != value && IsAvaiableInputText(value) && IsAvaiableIPAddress(value))
          {
            _ipAddress3 = value;
            base.RaisePropertyChanged("IPAddress3");
          }
        }
      }
      public string IPAddress4
      {
        get { return _ipAddress4; }
        set
        {
          if (_ipAddress4 != value && IsAvaiableInputText(value) && IsAvaiableIPAddress(value))
          {
            _ipAddress4 = value;
            base.RaisePropertyChanged("IPAddress4");
          }
        }
      }

      /// <summary>
      /// Shows the dialog; PortSearch calls it and ignores its result.
      /// </summary>
      public Func<bool?> IPSearchDialog { get; set; }
      public Action DialogClose { get; set; }

      private string _ipAddress1;
      private string _ipAddress2;
      private string _ipAddress3;
      private string _ipAddress4;


      private DelegateCommand _searchCommand;

      public DelegateCommand SearchCommand
      {
        get
        {
          if (this._searchCommand == null)
          {
            this._searchCommand = new DelegateCommand(() =>
            {
              this.SetIPAddress();
            },
            () =>
            {
              return CanIPSearch;
            });
          }
          return this._searchCommand;
        }
      }
      private void SetIPAddress()
      {
        IPAddress = string.Format("{0}.{1}.{2}.{3}", int.Parse(IPAddress1), int.Parse(IPAddress2), int.Parse(IPAddress3), int.Parse(IPAddress4));
        ExportLog.ExportLogManager.WriteLog("      Insert IP Address : " + IPAddress);
        DialogClose();
      }

      private bool CanIPSearch
      {
        get
        {
          // All four octets must be filled before IPAddressCheck runs, because it parses each of
          // them.
          if (!string.IsNullOrEmpty(IPAddress1) &&
            !string.IsNullOrEmpty(IPAddress2) &&
            !string.IsNullOrEmpty(IPAddress3) &&
            !string.IsNullOrEmpty(IPAddress4) &&
            IPAddressCheck()
            )
            return true;
          else
            return false;
        }
      }

      private bool IPAddressCheck()
      {
        var NGIPList = new List<string>();
        NGIPList.Add("0.0.0.0");
        NGIPList.Add("255.255.255.255");

        var Ret = true;
        var IPAddressStr = string.Format("{0}.{1}.{2}.{3}", int.Parse(IPAddress1), int.Parse(IPAddress2), int.Parse(IPAddress3), int.Parse(IPAddress4));
        if (NGIPList.Contains(IPAddressStr))
        {
          Ret = false;
        }
        return Ret;
      }

      private bool IsAvaiableInputText(string value)
      {
        // Matches any non-digit; an empty string has none and passes, which lets a box be cleared.
        var numb = new System.Text.RegularExpressions.Regex("[^0-9]");
        return !numb.IsMatch(value);
      }

      private bool IsAvaiableIPAddress(string value)
      {
        if (string.IsNullOrEmpty(value))
        {
          return true;
        }
        else
        {
          int number;
          // Digit strings too long for int fail TryParse and are rejected along with values above
          // 255.
          bool success = int.TryParse(value, out number);
          return success && number >= 0 && number <= 255;
        }

      }
    }

  }
}
