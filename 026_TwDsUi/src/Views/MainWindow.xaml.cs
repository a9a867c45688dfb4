/*
 * Hosts the scanner settings dialog, with one tab per preset and one per user profile; each tab
 * holds a MainUserControl with its own view model and model. SetDialogParam builds the tabs from
 * the received parameters and must run before the window is loaded, because the static s_DlgParam
 * feeds the static properties and the tab-limit checks. Button presses arrive as property-change
 * notifications from the window's DataContext and are dispatched in MainWindow_PropertyChanged.
 * Scan, prescan and close each marshal a parameter struct and write it to PipeUiToDsClient.
 * Switching tabs and closing compare the edited settings with the saved ones and ask whether to
 * save, overwrite or discard them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using TwDsUi.Models;
using TwDsUi.ViewModels;
using System.IO;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Globalization;
using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;
using System.Xml.Serialization;
using System.Security.Policy;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Threading;
using Livet;


namespace TwDsUi.Views
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Backs CanDeleteSettings, which SettingTab_SelectionChanged sets true only when the
		/// selected tab index is at or past the preset count, that is, when a user profile is
		/// selected.
		/// </summary>
		public static readonly DependencyProperty CanDeleteSettingsProperty =
			DependencyProperty.Register("CanDeleteSettings", typeof(bool),
			typeof(MainWindow));

		/// <summary>
		/// Backs CanAddSettings, which goes false once 64 user tabs exist beyond the preset tabs.
		/// </summary>
		public static readonly DependencyProperty CanAddSettingsProperty =
			DependencyProperty.Register("CanAddSettings", typeof(bool),
			typeof(MainWindow));

		/// <summary>
		/// ダイアログメッセージおよび初期化パラメータ
		/// </summary>
		public static SHOWMAINDIALOG_PARAM s_DlgParam;

		/// <summary>
		/// プレビュー画像ファイルパス
		/// </summary>
		public string PreViewPath;

		/// <summary>
		/// プレビュー用給紙口選択状態
		/// </summary>
		public static TWDSUI_PAPERSOURCESELECT PreViewPaperSource { get; set; }

		// DS Skelトレース
		private PipeClient PipeUiToDsClient;

		// モデル名
		private string ModelName;

		// UI切替えフラグ true:ドキュメント false:フラットベッド
		public static bool IsDocumentScanner
		{
			// Compares the device's command version with two fixed values; this static getter
			// reads s_DlgParam, so it only means something after SetDialogParam has run.
			get { return s_DlgParam.deviceCap.commandVersion == 0x102 || s_DlgParam.deviceCap.commandVersion == 0x10B; }
		}

		// 選択されているタブのインデックス
		private int m_SelectIndex;

		// UI切替え　長尺紙対応
		public static bool IsSupportedLongPaper
		{
			get
			{
				var cap = s_DlgParam.deviceCap;
				// Only the first paperNum entries of paperTypes are valid, so Take limits the
				// search before checking for either long-paper type.
				return cap.paperTypes.Take((int)cap.paperNum).Contains(TWDSUI_PAPERTYPE.LONGPAPER_NARROW) ||
						cap.paperTypes.Take((int)cap.paperNum).Contains(TWDSUI_PAPERTYPE.LONGPAPER_WIDE);
			}
		}

		/// <summary>
		/// When false, SettingTab_SelectionChanged skips the unsaved-changes prompt; the Add and
		/// Delete branches clear it while they change tabs themselves and then set it again.
		/// </summary>
		public static bool ChgChkFlg = false;

		// プレビュー処理で使用
		private MainUserControlCommonVM PreScanTabVM;

		/// <summary>
		/// User Setting Tabの追加可否フラグ
		/// </summary>
		public static bool _CanAddSettings = false;

		// タブの選択されているインデックス
		private int SelectIndex;

		// ウィンドウスタイル関連の定数
		private const uint WS_EX_CONTEXTHELP = 0x00000400;
		private const uint WS_MINIMIZEBOX = 0x00020000;
		private const uint WS_MAXIMIZEBOX = 0x00010000;
		private const int GWL_STYLE = -16;
		private const int GWL_EXSTYLE = -20;
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOZORDER = 0x0004;
		private const int SWP_FRAMECHANGED = 0x0020;
		/// <summary>
		/// WM_SYSCOMMAND carrying SC_CONTEXTHELP is the message HelpHook intercepts when the
		/// title-bar help button is pressed.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_CONTEXTHELP = 0xF180;
		private const uint SC_CLOSE = 0xF060;
		private const uint MF_BYCOMMAND = 0x00000000;
		private const uint MF_GRAYED = 0x00000001;
		private const uint MF_ENABLED = 0x00000000;

		/// <summary>
		/// Only loads the XAML; no pipe, model name or property-change handler is set up on this
		/// path.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ユーザーインターフェースのメインウインドウを作成
		/// </summary>
		/// <param name="driverName">デバイスのモデル名</param>
		/// <param name="pipeUiToDs">アプリケーション-DSスケルトン間の名前付きパイプ</param>
		public MainWindow(string driverName, PipeClient pipeUiToDs)
		{
			// Mirrors the window layout for right-to-left UI cultures.
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
			}
			// The DataContext is read after this call and cast to INotifyPropertyChanged, so it
			// must be present once the XAML is loaded.
			InitializeComponent();
			this.ModelName = driverName;
			this.Title = ModelName;
			// SendUserProfile and PreScan write to this pipe, so it has to be set before any
			// button is pressed.
			this.PipeUiToDsClient = pipeUiToDs;

			// プロパティの変更通知のハンドラ登録
			((INotifyPropertyChanged)this.DataContext).PropertyChanged += new PropertyChangedEventHandler(this.MainWindow_PropertyChanged);
		}

		/// <summary>
		/// 削除ボタンの状態設定
		/// </summary>
		public bool CanDeleteSettings
		{
			get { return (bool)GetValue(CanDeleteSettingsProperty); }
			set { SetValue(CanDeleteSettingsProperty, value); }
		}

		/// <summary>
		/// 追加ボタンの状態設定
		/// </summary>
		public bool CanAddSettings
		{
			get { return (bool)GetValue(CanAddSettingsProperty); }
			// Besides setting the dependency property, the setter copies the value into the static
			// _CanAddSettings so that it can be read statically.
			set 
			{
				SetValue(CanAddSettingsProperty, value);
				_CanAddSettings = this.CanAddSettings;
			}
		}

		/// メインウィンドウで発生するイベントのハンドラ定義
		#region プロパティ変更イベント処理
		/// <summary>
		/// プロパティ変更イベント登録
		/// Addボタン押下時:タブ追加処理　Deleteボタン押下時:タブ削除処理　PreScanボタン押下時:プレスキャン処理　Scanボタン押下時:スキャン処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントのプロパティ名</param>
		private void MainWindow_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Each button press arrives as a change of a property named after that button; names
			// that no case matches are only logged.
			TwUiLog.Logger.Write("Main window property changed : " + e.PropertyName);
			switch (e.PropertyName)
			{
				// +ボタン　タブを追加
				case "Add":
					// Clearing ChgChkFlg keeps the tab switch below from raising the
					// unsaved-changes prompt for the source tab.
					ChgChkFlg = false;
					MainUserControlCommonVM model = GetUserControlVM();
					// The new tab copies the selected tab's edited param, and PutFileName gives it
					// a unique name, first converting a preset key to its display name.
					TWDSUI_SCANNER_PARAMETERS param = GetUserControlVM().model.param;

					// 読み込んだプリセット名では Preset-1などを同じ名前のプリセットがないか探してリネームする.
					param.name = PutFileName(param.name, model.IsBasic);

					//新しく追加するのはBasicではない
					AddTabItem(param, false, true);

					//追加したタブを選択
					SettingTab.SelectedIndex = this.SettingTab.Items.Count - 1;

					//設定を戻す
					model.RetunSetting();
					//pictureboxを初期化
					model.InitPreviewArea();

					// Re-enabled only after the new tab is selected and the source tab's settings
					// and preview are reset.
					ChgChkFlg = true;

					// User Settingの追加可能数をチェック
					if ((this.SettingTab.Items.Count - s_DlgParam.presetParamAry.num) >= 64)
					{
						// User tabs are counted as Items.Count minus the preset count; for
						// example, 5 presets and 69 tabs make 64 user tabs, so adding is disabled.
						this.CanAddSettings = false;
					}
					break;

				// ―ボタン　タブを削除
				case "Delete":
					// Suppresses the prompt so that removing the selected tab does not ask to save
					// the tab being deleted.
					ChgChkFlg = false;
					if (this.SettingTab.SelectedItem != null)
					{
						if (ConfirmDel())
						{
							//タブを削除
							TabItem selectedItem = (TabItem)this.SettingTab.SelectedItem;
							// The handler is detached before removal so the discarded view model
							// no longer drives the prescan button.
							MainUserControlCommonVM mainUserControlVM = ((MainUserControlCommonVM)((MainUserControl)selectedItem.Content).DataContext);
							((NotificationObject)mainUserControlVM).PropertyChanged -= new PropertyChangedEventHandler(MainUserControlCommonVM_PropertyChanged);
							this.SettingTab.Items.Remove(selectedItem);
						}
					}
					ChgChkFlg = true;

					// User Settingの追加可能数をチェック
					if ((this.SettingTab.Items.Count - s_DlgParam.presetParamAry.num) < 64)
					{
						// Runs whether or not the user confirmed; once fewer than 64 user tabs
						// remain, adding is enabled again.
						this.CanAddSettings = true;
					}
					break;

				// プレスキャン
				case "PreScan":
					// Both PreScan and Scan check CanScan on the selected tab's model first, and
					// show its error text instead of sending anything when scanning is not
					// available.
					MainUserControlCommonModel preScanModel = GetUserControlVM().model;
					// ここでプレスキャン制限を調べる
					if (preScanModel.CanScan())
					{
						PreScan();
					}
					else
					{
						MessageBox.Show(preScanModel.ErrorWordingWhenScanningIsNotAvailable(),
							App.driverName, MessageBoxButton.OK, MessageBoxImage.Error);
					}
					break;

				// スキャン
				case "Scan":
					MainUserControlCommonModel scanModel = GetUserControlVM().model;
					// ここでスキャン制限を調べる
					if (scanModel.CanScan())
					{
						// Saves the selected tab's settings before SendUserProfile collects every
						// tab's Save_param.
						scanModel.save();
						// DSUI_CMD_MAINDIALOGOKPRESSED is sent in DsUiOnlyMode and DSUI_CMD_SCANSTARTPRESSED otherwise; the data
						// source side interprets both.
						int cmdId = (s_DlgParam.DsUiOnlyMode) ? DSUI_CMD_MAINDIALOGOKPRESSED : DSUI_CMD_SCANSTARTPRESSED;
						SendUserProfile(cmdId);
					}
					else
					{
						MessageBox.Show(scanModel.ErrorWordingWhenScanningIsNotAvailable(),
							App.driverName, MessageBoxButton.OK, MessageBoxImage.Error);
					}
					break;
			}
		}

		/// <summary>
		/// タブの追加処理
		/// </summary>
		/// <param name="param">設定内容である param</param>
		/// <param name="isBasic">編集可能・編集不可能のフラグ</param>
		/// <param name="isNew">新規作成のフラグ</param>
		private void AddTabItem(TWDSUI_SCANNER_PARAMETERS param, bool isBasic, bool isNew = false)
		{
			// The current item count is the index the new tab will take, and it is passed to the
			// model.
			int itemNum = this.SettingTab.Items.Count;
			MainUserControlCommonModel model = new MainUserControlCommonModel(param, isBasic, itemNum);
			MainUserControlCommonVM mainUserControlVM = new MainUserControlCommonVM(model, isNew);
			((NotificationObject)mainUserControlVM).PropertyChanged += new PropertyChangedEventHandler(this.MainUserControlCommonVM_PropertyChanged);
			TabItem tab = new TabItem();

			//表示するコントロール
			tab.Content = new MainUserControl(mainUserControlVM);
			((MainUserControlCommonVM)((MainUserControl)tab.Content).DataContext).Initialize();
			// The tab header is bound to the control's DataContext.Title, so renaming updates the
			// header; PutFileName compares new names against these headers.
			Binding panelHeaderBinding = new Binding("DataContext.Title");
			panelHeaderBinding.Source = tab.Content;
			tab.SetBinding(HeaderedContentControl.HeaderProperty, panelHeaderBinding);
			// Tag records whether the tab is a preset.
			tab.Tag = isBasic;
			this.SettingTab.Items.Add(tab);
		}

		/// <summary>
		/// ダイアログメッセージおよび初期化パラメータの設定と表示
		/// </summary>
		/// <param name="dlgParam">ダイアログメッセージおよび初期化パラメータ</param>
		public void SetDialogParam(SHOWMAINDIALOG_PARAM dlgParam)
		{
			// Stored statically because IsDocumentScanner, IsSupportedLongPaper and the tab-limit
			// checks all read it.
			s_DlgParam = dlgParam;

			// プリセット
			TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry = s_DlgParam.presetParamAry;

			// Preset tabs are added first and user profiles after them, so every tab index below
			// presetParamAry.num is a preset; SendUserProfile and the delete-button state depend
			// on this order.
			for (int i = 0; i < presetParamAry.num; i++)
			{
				AddTabItem(presetParamAry.param[i], true);
			}

			// ユーザプロファイル
			TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry = s_DlgParam.userParamAry;

			for (int i = 0; i < userParamAry.num; i++)
			{
				AddTabItem(userParamAry.param[i], false);
			}

			// 選択されているタブのインデックス設定

			if ((int)s_DlgParam.selectParamType == (int)TWDSUI_SELECTPARAMTYPE.PRESET)
			{
				// A preset selection maps directly to a tab index.
				this.SelectIndex = s_DlgParam.presetParamAry.selectIndex;
			}
			else
			{
				// A profile selection is offset by the preset count; for example, 3 presets and a
				// user selectIndex of 1 give tab index 4.
				this.SelectIndex = s_DlgParam.presetParamAry.num + s_DlgParam.userParamAry.selectIndex;
			}

			// User Settingの追加可能数をチェック
			if ((this.SettingTab.Items.Count - s_DlgParam.presetParamAry.num) < 64)
			{
				// Enables adding only while fewer than 64 user tabs exist beyond the presets.
				this.CanAddSettings = true;
			}
			else
			{
				this.CanAddSettings = false;
			}
		}

		/// <summary>
		/// ダイアログメッセージの更新
		/// </summary>
		/// <param name="text">更新内容</param>
		public void SetText_ReceivedData(string text)
		{
			System.Windows.Application.Current.Dispatcher.CheckAccess();
		}

		/// <summary>
		/// スキャン情報をDsSkelに送信
		/// </summary>
		/// <param name="commandId">送信するコマンドID</param>
		private void SendUserProfile(int commandId)
		{
			TwDsUiSample.TwUiMarshal marshal = new TwDsUiSample.TwUiMarshal();
			// Fixed 64-slot arrays (100 for custom papers) are filled from the front, num counts
			// the used slots, and the whole struct is marshalled.
			SCANSTARTPRESSED_PARAM scanParams = new SCANSTARTPRESSED_PARAM()
			{
				//スキャン設定配列を作成する
				presetParamAry = new TWDSUI_SCANNER_PARAMETERS_ARRAY { param = new TWDSUI_SCANNER_PARAMETERS[64] },
				userParamAry = new TWDSUI_SCANNER_PARAMETERS_ARRAY { param = new TWDSUI_SCANNER_PARAMETERS[64] },
				customPaperAry = new TWDSUI_CUSTOMPAPERTYPE_ARRAY { paperType = new TWDSUI_CUSTOMPAPERTYPE[100] }
			};
			scanParams.commandId = commandId;

			// 設定画面から　プリセット、ユーザプロファイルの数を調べ　UIで使用するusercontrolからparamを逆生成し配列に入れていく
			for (int i = 0; i < this.SettingTab.Items.Count; i++)
			{
				// Tabs are walked in display order and split by IsBasic, so each array keeps the
				// order of its own kind.
				MainUserControlCommonModel uc_m = GetUserControlVM(i).model;
				if (uc_m.IsBasic)
				{
					scanParams.presetParamAry.param[scanParams.presetParamAry.num] = uc_m.Save_param;
					scanParams.presetParamAry.num++;
				}
				else
				{
					scanParams.userParamAry.param[scanParams.userParamAry.num] = uc_m.Save_param;
					scanParams.userParamAry.num++;
				}
			}
			//選択されているタブのインデックスからselectParamTypeを特定する
			if (this.SettingTab.SelectedIndex >= scanParams.presetParamAry.num)
			{
				// Because presets come first, a selected index at or past the preset count is a
				// profile; for example, with 3 presets, index 4 sends PROFILE with user index 1
				// and preset index -1.
				scanParams.selectParamType = TWDSUI_SELECTPARAMTYPE.PROFILE;
				scanParams.presetParamAry.selectIndex = -1;
				scanParams.userParamAry.selectIndex = this.SettingTab.SelectedIndex - scanParams.presetParamAry.num;
			}
			else
			{
				scanParams.selectParamType = TWDSUI_SELECTPARAMTYPE.PRESET;
				scanParams.presetParamAry.selectIndex = this.SettingTab.SelectedIndex;
				scanParams.userParamAry.selectIndex = -1;

			}
			//カスタムぺーパー情報を取得する
			scanParams.customPaperAry = s_DlgParam.customPaperAry;

			TwUiLog.Logger.Write("Send user profile. command ID:" + commandId + ", selecte index:" + this.SettingTab.SelectedIndex);

			// パイプでのデータ送信
			byte[] bSend = marshal.StructToByteArray(scanParams, typeof(SCANSTARTPRESSED_PARAM));
			// Writes the marshalled bytes of the whole struct to the pipe in one call.
			PipeUiToDsClient.Write(bSend, (uint)bSend.Length);
		}

		/// <summary>
		/// 選択されているタブのログを現在の画面の情報と比較し
		/// 違っていたら保存するか，編集を破棄するか選択させる
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントのプロパティ名</param>
		private void SettingTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged from selectors inside a tab bubbles up to here, so only changes
			// raised by SettingTab itself are handled.
			if (e.Source.Equals(this.SettingTab))
			{
				if (ChgChkFlg)
				{
					// Requires exactly one removed item and one added item, that is, a move from
					// one tab to another.
					if ((e.AddedItems.Count == 1) && (e.RemovedItems.Count == 1))
					{
						// m_SelectIndex still holds the tab being left, because it is updated only
						// after this check.
						MainUserControlCommonVM ucvm = GetUserControlVM(m_SelectIndex);
						MainUserControlCommonModel ucm = ucvm.model;

						if (ucm.IsSttingChg())
						{
							// The prompt runs as a task on the UI synchronization context, so it
							// appears after this handler returns; the left tab's index is passed
							// as state so that Cancel can return to it.
							new Task((selected_index) =>
							{
								// 上書き確認
								PresetMsgBoxVM.eMsgBoxStyle prm = PresetMsgBoxVM.eMsgBoxStyle.OVRYesNoCancel;
								if (ucm.IsBasic)
								{
									// プリセットはプリセット保存もある
									prm = PresetMsgBoxVM.eMsgBoxStyle.PresetYesNoCancel;
								}
								PresetMsgBox presetMsgBox = new PresetMsgBox(new PresetMsgBoxVM(prm));
								presetMsgBox.Owner = RecvPipeData.m_mainWnd;
								presetMsgBox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
								presetMsgBox.ShowDialog();

								switch (presetMsgBox.Reslt)
								{
									// SavePreset copies the edits into a new user tab and resets
									// the left tab, without changing which tab is selected.
									case PresetMsgBox.eBtnResult.SavePreset:
										TWDSUI_SCANNER_PARAMETERS save_param = ucm.param;

										// Basic、User settingどちらに追加するのか
										save_param.name = PutFileName(save_param.name, ucm.IsBasic);
										AddTabItem(save_param, false, true);
										if ((this.SettingTab.Items.Count - s_DlgParam.presetParamAry.num) >= 64)
										{
											this.CanAddSettings = false;
										}

										//設定を戻す
										ucvm.RetunSetting();
										//pictureboxを初期化
										ucvm.InitPreviewArea();
										break;
									case PresetMsgBox.eBtnResult.OverWrite:
										// OverWrite stores the edits in the left tab and refreshes
										// its control.
										ucm.save();
										ucvm.RefreshControl();
										break;
									// Destruction discards the edits and clears the preview.
									case PresetMsgBox.eBtnResult.Destruction:
										//設定を戻す
										ucvm.RetunSetting();
										//pictureboxを初期化
										ucvm.InitPreviewArea();
										break;
									// Cancel selects the left tab again and keeps its edits.
									case PresetMsgBox.eBtnResult.Cancel:
										{
											//タブ位置を元に戻す
											this.SettingTab.SelectedIndex = (int)selected_index;
										}
										break;
								}
							}, m_SelectIndex).Start(TaskScheduler.FromCurrentSynchronizationContext());

						}
					}
				}

				// 削除ボタンの状態の設定
				this.CanDeleteSettings = this.SettingTab.SelectedIndex >= s_DlgParam.presetParamAry.num;
				// Recorded after the prompt is queued, so the next switch compares against this
				// tab.
				m_SelectIndex = this.SettingTab.SelectedIndex;

				// 範囲外の値が設定されていた場合に処理しない
				if (this.SettingTab.SelectedIndex < 0)
				{
					// SelectedIndex is -1 when no tab is selected, and the prescan button update
					// below needs a selected tab.
					return;
				}

				ExclusiveOfPrescan();
			}
		}

		/// <summary>
		/// Builds a header panel whose icon is chosen by name, Photo or Document, with the help
		/// icon as the fallback, followed by the name as text.
		/// </summary>
		private StackPanel SetPanel(string TabName)
		{
			StackPanel panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;

			BitmapImage img = new BitmapImage();
			img.BeginInit();
			if (TabName == "Photo")
			{
				img.UriSource = new Uri(@"/Images\PhotoIcon.png", UriKind.Relative);
			}
			else if ((TabName == "Document"))
			{
				img.UriSource = new Uri(@"/Images\DocumentIcon.png", UriKind.Relative);
			}
			else
			{
				img.UriSource = new Uri(@"/Images\HelpIcon.png", UriKind.Relative);
			}
			img.EndInit();

			Image image = new Image();
			image.Source = img;

			TextBlock textBlock = new TextBlock();
			textBlock.Text = TabName;
			textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;

			panel.Children.Add(image);
			panel.Children.Add(textBlock);

			return panel;
		}
		#endregion

		/// ウインドウプロシージャ
		#region ウインドウプロシージャ
		protected override void OnSourceInitialized(EventArgs e)
		{
			// The native window handle exists only once the source is initialized, so the style
			// changes are made here.
			base.OnSourceInitialized(e);
			//ウィンドウハンドルの取得
			IntPtr hwnd = new WindowInteropHelper(this).Handle;

			//ウィンドウスタイルの取得
			uint wndStyle = NativeMethods.GetWindowLong(hwnd, GWL_STYLE);

			//ウィンドウスタイルの変更
			wndStyle &= ~WS_MINIMIZEBOX;  //最小化ボタンを非表示
			wndStyle &= ~WS_MAXIMIZEBOX;  //最大化ボタンを非表示

			//ウィンドウスタイルの変更
			NativeMethods.SetWindowLong(hwnd, GWL_STYLE, wndStyle);

			//ウィンドウ拡張スタイルの変更
			wndStyle = NativeMethods.GetWindowLong(hwnd, GWL_EXSTYLE);
			// Windows shows the context-help button only when there are no minimize or maximize
			// buttons, which is why those styles are removed first.
			wndStyle |= WS_EX_CONTEXTHELP; // ヘルプボタンを追加

			//ウィンドウスタイルの変更
			NativeMethods.SetWindowLong(hwnd, GWL_EXSTYLE, wndStyle);

			// SWP_FRAMECHANGED makes Windows apply the changed styles and redraw the frame without
			// moving, resizing or reordering the window.
			NativeMethods.SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0,
				SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED);

			// HelpHook receives this window's messages before WPF processes them.
			HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
			source.AddHook(new HwndSourceHook(HelpHook));
			WpfWindowHelper.HideSysMenu(this);
			WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);    //最大化最小化ボタンを非表示に(×ボタンはそのまま)
		}

		private IntPtr HelpHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{

			if (msg == WM_SYSCOMMAND)
			{
				// The low four bits of wParam are used by the system, so they are masked off
				// before the command is compared.
				int command = (int)wParam & 0xFFF0;
				if (command == SC_CONTEXTHELP)
				{
					HelpProvider.InitializeHelpProvider();
					// Marking the message handled opens help directly, instead of the default
					// question-mark cursor mode.
					handled = true;
				}
			}
			return IntPtr.Zero;
		}
		#endregion

		// ウィンドウを閉じる際の処理
		private void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only the selected tab is checked for unsaved edits when closing.
			TwUiLog.Logger.Write("windows_Closing");
			// スキャン以外でこのウィンドウを閉じた時
			TabItem selectedItem = (TabItem)SettingTab.SelectedItem;
			if (selectedItem != null)
			{
				TwUiLog.Logger.Write("check to change scan parameter");
				// 現在作業中の設定を保存するかどうかの確認
				MainUserControl muc = ((MainUserControl)selectedItem.Content);

				// 編集不可能か
				TwDsUi.Models.MainUserControlCommonModel nowModel = ((MainUserControlCommonVM)muc.DataContext).model;
				// For editable tabs, a title still pending in the text box is pushed to its source
				// first so that the change check sees it.
				if (nowModel.IsBasic == false)
				{
					// 編集可能な場合はテキストボックスに入力された値を反映しておく
					muc.txtTitle.GetBindingExpression(TextBox.TextProperty).UpdateSource();
				}

				// 設定に変更があるか調べる
				if (nowModel.IsSttingChg())
				{
					// 上書き確認
					var prm = PresetMsgBoxVM.eMsgBoxStyle.OVRYesNoCancel;
					if (nowModel.IsBasic)
					{
						// プリセットはプリセット保存もある
						prm = PresetMsgBoxVM.eMsgBoxStyle.PresetYesNoCancel;
					}

					PresetMsgBox dg = new PresetMsgBox(new PresetMsgBoxVM(prm));
					dg.Owner = RecvPipeData.m_mainWnd;
					dg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
					dg.ShowDialog();

					// Destruction leaves the edits unsaved, but the profile is still sent below.
					switch (dg.Reslt)
					{
						case PresetMsgBox.eBtnResult.Destruction:
							break;

						case PresetMsgBox.eBtnResult.SavePreset:
							// The new user tab gets the edited param under a unique name, and the
							// limit check is the same as for the Add button.
							TWDSUI_SCANNER_PARAMETERS save_param = GetUserControlVM().model.param;

							// Basic、User settingどちらに追加するのか
							save_param.name = PutFileName(save_param.name, GetUserControlVM().model.IsBasic);

							AddTabItem(save_param, false, true);
							if ((this.SettingTab.Items.Count - s_DlgParam.presetParamAry.num) >= 64)
							{
								this.CanAddSettings = false;
							}
							nowModel.SetDefault(); //保存時にデフォルト名に戻す
							nowModel.param = nowModel.Save_param; //変更中の設定はファイル名以外で変わることはないので反映しておく
							break;
						case PresetMsgBox.eBtnResult.OverWrite:
							nowModel.save();
							break;
						case PresetMsgBox.eBtnResult.Cancel:
							e.Cancel = true; //閉じない
							return;
					}
				}

				// DSUI_CMD_MAINDIALOGCLOSEPRESSED reports the current settings while closing; it is reached unless
				// the user cancelled.
				SendUserProfile(DSUI_CMD_MAINDIALOGCLOSEPRESSED);
			}
			// Every path that reaches here cancels the close and hides the window, so the window
			// and its tabs stay alive.
			e.Cancel = true; //閉じない

			//閉じずに非表示にする
			Hide();
			TwUiLog.Logger.Write("Finish Closing Event");

		}

		/// <summary>
		/// プレビューを表示させるメソッド
		/// </summary>
		private void PreScan()
		{
			// An empty PreViewPath is the not-ready state that worker_DoWork polls, and the cancel
			// flag is reset for this run.
			PreViewPath = "";
			App.IsPreScanCancel = false;
			// The tab is remembered so the finished preview goes to the tab that started the
			// prescan, even if another tab is selected meanwhile.
			PreScanTabVM = GetUserControlVM();
			TwDsUi.Models.MainUserControlCommonModel ucm = PreScanTabVM.model;
			//pictureboxを初期化
			PreScanTabVM.PreViewImage = null;

			//Preを送信する処理
			TwDsUiSample.TwUiMarshal marshal = new TwDsUiSample.TwUiMarshal();
			PRESCANPRESSED_PARAM prescanParam = new PRESCANPRESSED_PARAM();
			prescanParam.commandId = DSUI_CMD_PRESCANSTARTPRESSED;
			// Only the selected tab's current param is sent with the prescan command.
			prescanParam.pram = ucm.param;

			// パイプでのデータ送信
			byte[] bSend = marshal.StructToByteArray(prescanParam, typeof(PRESCANPRESSED_PARAM));
			PipeUiToDsClient.Write(bSend, (uint)bSend.Length);

			// 画像ファイルが出来るまでスレッドで待つ
			var worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted +=
				new RunWorkerCompletedEventHandler(worker_Completed);
			// The wait runs on a worker thread so the UI stays responsive, and the completion
			// handler runs back on the UI thread that started it.
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// プリスキャンの画像が出来上がるまで処理が止まるThread
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">送信パラメータ</param>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Polls every 100 ms; the loop ends only when PreViewPath becomes non-empty.
			while (true)
			{
				if (PreViewPath != "")
				{
					break;
				}
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// プリスキャンの画像が出来上がってプレビューに表示させるメソッド
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">送信パラメータ</param>
		private void worker_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			// If App.IsPreScanCancel was set while waiting, the image file is deleted instead of
			// shown, and any deletion error is ignored.
			if (!App.IsPreScanCancel)
			{
				MainUserControlCommonVM ucvm = PreScanTabVM;

				ucvm.View(PreViewPath);
				ucvm.IsPreScan = true; //プレスキャン中フラグを立てる
				ucvm.CanZoom();
			}
			else
			{
				//画像ファイルを削除する
				if (File.Exists(@PreViewPath))
				{
					try
					{
						File.Delete(@PreViewPath);
					}
					catch
					{
					}
				}
			}

			// Cleared in both branches so the next prescan starts uncancelled.
			App.IsPreScanCancel = false;
		}

		/// <summary>
		/// プリセット、ユーザプロファイルの名前を既存のタブ名と重複しない名前にして返す
		/// 重複する名前がある場合は名前の後ろに番号を付ける
		/// </summary>
		/// <param name="name">元の名前</param>
		/// <param name="IsBasic">プリセットか示すフラグ</param>
		private string PutFileName(string name, bool IsBasic)
		{
			// Numbering starts at 2, so duplicates of a name become "name 2", "name 3" and so on.
			int num = 2;
			string worker;
			bool isWhile = true;

			//プリセットの場合はリソースの表示名に変換する
			if (IsBasic)
			{
				// A preset key found in PresetMap is replaced by its resource text; any other name
				// is used unchanged.
				name = TwDsUiSample.TwUiIfDefines.PresetMap.ContainsKey(name) ? ResourceLoader.Load(TwDsUiSample.TwUiIfDefines.PresetMap[name]) : name;
			}

			worker = name;
			while (isWhile)
			{
				// A name of 32 or more characters is returned as it stands, without further
				// renaming.
				if (32 <= worker.Length)
				{
					break;
				}
				// Each pass compares against every header; a match appends the next number to the
				// original name and starts a new pass, and the loop ends after a pass with no
				// match. For example, with tabs Scan and Scan 2, Scan becomes Scan 2 and then Scan
				// 3.
				for (int i = 0; i < this.SettingTab.Items.Count; i++)
				{
					TabItem t = (TabItem)this.SettingTab.Items[i];
					if (worker == t.Header.ToString())
					{
						worker = name + " " + num;
						num++;
						isWhile = true;
						break;
					}
					else
					{
						isWhile = false;
					}
				}
			}
			return worker;

		}

		/// <summary>
		/// ユーザープロファイルタブの削除の確認
		/// </summary>
		/// <returns>削除してよい場合にはtrue、それ以外はfalseが返ってくる</returns>
		private bool ConfirmDel()
		{
			bool results = false;
			// Returns true only when the user answers Yes.
			MessageBoxResult mbRet = MessageBox.Show(ResourceLoader.Load("MB_CONFIRM_DELETE"),
				App.driverName, MessageBoxButton.YesNo);
			if (mbRet == MessageBoxResult.Yes)
			{
				results = true;
			}
			return results;
		}

		/// <summary>
		/// 編集中のタブのViewModelデータを返す
		/// </summary>
		/// <returns>MainUserControlVM</returns>
		private MainUserControlCommonVM GetUserControlVM()
		{
			// Requires a selected tab, because SelectedItem is dereferenced directly.
			return (MainUserControlCommonVM)((MainUserControl)((TabItem)SettingTab.SelectedItem).Content).DataContext;
		}

		/// <summary>
		/// タブのインデックスを指定したタブのViewModelデータを返す
		/// </summary>
		/// <param name="index">タブのインデックス</param>
		/// <returns>MainUserControlVM</returns>
		private MainUserControlCommonVM GetUserControlVM(int index)
		{
			// index must be a valid tab index.
			return (MainUserControlCommonVM)((MainUserControl)((TabItem)SettingTab.Items[index]).Content).DataContext;
		}

		private void MyWindow_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.Key == Key.F1)
			{
				// F1 opens the same help as the title-bar help button.
				HelpProvider.InitializeHelpProvider();
			}
        }

		/// <summary>
		/// ウィンドウを起動する際の処理
		/// </summary>
		private void MyWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Selecting tab 1 first means the next assignment raises SelectionChanged whenever
			// SelectIndex differs from 1, which sets the delete and prescan button states.
			this.SettingTab.SelectedIndex = 1;
			this.SettingTab.SelectedIndex = this.SelectIndex;
			// フォーカスを設定対象タブに合わせる
			((TabItem)this.SettingTab.Items[this.SelectIndex]).Focus();
		}

		/// <summary>
		/// スタックパネル内にマウスカーソルを当てた時はメニューを出さない
		/// </summary>
		private void MyContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			//メニューを出さない条件は
			//マウスカーソルがスタックパネル内にある時 かつ
			//CtrlとShiftがそれぞれ有効になっていないとき
			e.Handled = !((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) &&
							(Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)));
		}

		/// <summary>
		/// 画像補正の自動切りぬきが入力されているかどうか
		/// </summary>
		/// <returns>自動切り抜きが入力されいる場合真を返す</returns>
		private bool IsAutoCropOn()
		{
			// Reads the auto-crop state of the selected tab.
			return GetUserControlVM().AutoCropIsCk;
		}

		/// <summary>
		/// プレスキャンボタンを押した際の制御をする
		/// </summary>
		private void ExclusiveOfPrescan()
		{
			// Prescan is disabled while auto crop is on.
			btnPreScan.IsEnabled = !IsAutoCropOn();
		}

		/// <summary>
		/// タブのViewModelのプロパティ変更イベント処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントのプロパティ名</param>
		private void MainUserControlCommonVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "AutoCropIsCk":
					// AutoCropIsCkプロパティが変更されている場合、プレスキャンボタンの状態を更新する。
					MainUserControlCommonVM_autoCropIsCkPropertyChanged(sender);
					break;
			}
		}

		/// <summary>
		/// 自動切り抜きの変更に合わせてプレスキャンボタンの状態を設定する
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		private void MainUserControlCommonVM_autoCropIsCkPropertyChanged(object sender)
		{
			// sender is whichever tab's view model raised the change, since AddTabItem subscribes
			// every tab.
			var vm = sender as MainUserControlCommonVM;
			if (vm == null)
			{
				return;
			}

			this.btnPreScan.IsEnabled = !vm.AutoCropIsCk;
		}

		private void MyWindow_ContentRendered(object sender, EventArgs e)
		{
			//最前面に行って戻ってくる
			MyWindow.Topmost = true;
			// Setting Topmost and then clearing it brings the window to the front without keeping
			// it above other windows.
			MyWindow.Topmost = false;
		}

		/// <summary>
		/// user32 entry points; OnSourceInitialized uses the style and position calls to change and
		/// refresh the window frame.
		/// </summary>
		internal static class NativeMethods
		{
			[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
			public static extern uint GetWindowLong(IntPtr hwnd, int index);

			[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
			public static extern int SetWindowLong(IntPtr hwnd, int index, uint newStyle);

			[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
			public static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags);

			[DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
			public static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

			[DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
			public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		}
	}
}
