/*
 * An MvvmCross WPF view that lists scan actions. At run time it only loads its XAML. In the
 * designer no ViewModel is available, so it fills the ScanActionCollection list with sample
 * display objects and the layout can still be previewed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using MvvmCross.Wpf.Views;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanActionView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanActionView : MvxWpfView
    {
        public ScanActionView()
        {
            InitializeComponent();

            // Design mode is checked after InitializeComponent, so the named ScanActionCollection
            // element already exists when the stub list is assigned to it.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // This code is only executed in the Designer
                // イベントを発生させず、ViewModelにアクセスすることができない
                // なのでDesignerコントロール上ではデーザイン用のデータスタブをセットする
                SetUpDesignStub();
            }
        }

        private void SetUpDesignStub()
        {
            // The four sample entries differ only in label and image path. Every entry uses
            // ScanAction.SaveToLocalPC and null for the last argument, so the list serves the
            // layout preview and carries no real action data.
            ScanActionCollection.ItemsSource = new List<ScanActionDisplayObject>()
            {
                new ScanActionDisplayObject(
                    ScanAction.SaveToLocalPC,
                    "Save To Local",
                    "pack://application:,,,/Resources/Image/save_to_local.png",
                    null
                ),
                new ScanActionDisplayObject(
                    ScanAction.SaveToLocalPC,
                    "Save To Cloud",
                    "pack://application:,,,/Resources/Image/save_to_cloud.png",
                    null
                ),
                new ScanActionDisplayObject(
                    ScanAction.SaveToLocalPC,
                    "Send Email",
                    "pack://application:,,,/Resources/Image/save_to_local.png",
                    null
                ),
                new ScanActionDisplayObject(
                    ScanAction.SaveToLocalPC,
                    "Open in Application",
                    "pack://application:,,,/Resources/Image/save_to_local.png",
                    null
                )
            };
        }
    }
}
