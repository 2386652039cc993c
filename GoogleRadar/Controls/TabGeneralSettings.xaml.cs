using System.Windows.Controls;

namespace GoogleRadar.Controls {
	/// <summary>
	/// Interaction logic for TabGeneralSettings.xaml
	/// </summary>
	public partial class TabGeneralSettings : UserControl {
		public TabGeneralSettings() {
			InitializeComponent();
		}
	}
}
