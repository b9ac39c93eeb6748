/*
 * Code-behind for a dialog view whose DataContext is the AddStopTimeWindowOverridesViewModel
 * passed to its constructor.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	public partial class AddStopServiceWindowOverridesView : BaseDialogView
	{
		/// <summary>
		/// Initializes a new instance of the AddStopServiceWindowOverridesView class.
		/// </summary>
		public AddStopServiceWindowOverridesView(AddStopTimeWindowOverridesViewModel viewModel)
		{
			InitializeComponent();

			this.ViewModel = viewModel;
		}

		#region Properties

		public AddStopTimeWindowOverridesViewModel ViewModel
		{
			// The getter returns null if DataContext has been set to an object of any other type.
			get { return DataContext as AddStopTimeWindowOverridesViewModel; }
			set { DataContext = value; }
		}
		#endregion
	}
}
