/*
 * Code-behind for a UserControl that only loads its XAML-defined content and holds no logic of its
 * own.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
	/// <summary>
	/// SaveCloudActionConfiguredParameterPartsPartsView.xaml の相互作用ロジック
	/// </summary>
	public partial class SaveCloudActionConfiguredParameterPartsPartsView : UserControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SaveCloudActionConfiguredParameterPartsPartsView()
		{
			InitializeComponent();
		}
	}
}
