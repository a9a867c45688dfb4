using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using TwDsUi.ViewModels;

namespace TwDsUi.Views
{
    /// <summary>
    /// Advanced settings: a tree of the functions and the page of the selected one
    /// (AdvancedSettingsVM.CURRENTPAGE). OK closes with true; SelectedTreeItem is the entry last
    /// chosen, which the next opening starts on.
    /// </summary>
    public partial class AdvancedSettings : Window
    {
        public TreeViewItem SelectedTreeItem { get; private set; }

        public AdvancedSettings(AdvancedSettingsVM viewModel, TreeViewItem selectedTreeItem)
        {
            InitializeComponent();
            SelectedTreeItem = selectedTreeItem;
            DataContext = viewModel;
            viewModel.Initialize();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The colour-drop dialog (native) is opened as a child of this window.
            ((AdvancedSettingsVM)DataContext).HANDOL = new WindowInteropHelper(this).Handle;
        }

        private void SettingTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is TreeViewItem item)
            {
                SelectedTreeItem = item;
                ((AdvancedSettingsVM)DataContext).SelectedItemChangedCMD.Execute(item);
            }
        }

        // Pages whose view model reads the model when the page is shown (Livet's Initialize).
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            switch (((FrameworkElement)sender).DataContext)
            {
                case ViewModels.AdvControlsVM.LayoutVM page: page.Initialize(); break;
                case ViewModels.AdvControlsVM.BarcodeDetectionVM page: page.Initialize(); break;
                case ViewModels.AdvControlsVM.MoireRemovalVM page: page.Initialize(); break;
            }
        }

        // The colour-drop list's commands: reopening it on the custom entry opens the dialog again.
        private void ColorDrop_DropDownOpened(object sender, EventArgs e)
        {
            ((ViewModels.AdvControlsVM.ColorDropVM)((FrameworkElement)sender).DataContext).DropDownOpenedCmd.Execute();
        }

        private void ColorDrop_DropDownClosed(object sender, EventArgs e)
        {
            ((ViewModels.AdvControlsVM.ColorDropVM)((FrameworkElement)sender).DataContext).DropDownClodedCmd.Execute();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
