using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for LocationImportOptionsContentView.xaml: the options of a location import, shown by LocationImportOptionsView.
	/// </summary>
	public partial class LocationImportOptionsContentView : UserControl
	{
		/// <summary>
		/// All options are declared in XAML, so the constructor only loads them.
		/// </summary>
		public LocationImportOptionsContentView()
		{
			InitializeComponent();
		}
	}
}
