using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
	/// <summary>
	/// OpenApplicationActionPartsView.xaml の相互作用ロジック
	/// </summary>
	public partial class OpenApplicationActionPartsView : UserControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OpenApplicationActionPartsView()
		{
			// This part view only loads its XAML and writes no trace entry.
			InitializeComponent();
		}
	}
}
