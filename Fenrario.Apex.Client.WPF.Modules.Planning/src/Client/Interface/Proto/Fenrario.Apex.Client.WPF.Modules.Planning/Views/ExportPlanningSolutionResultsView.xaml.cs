/*
 * Dialog view whose DataContext is the export-results view model supplied through the constructor.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class ExportPlanningSolutionResultsView : BaseDialogView
	{
		public ExportPlanningSolutionResultsView(ExportPlanningSolutionResultsViewModel viewModel)
		{
			InitializeComponent();
			ViewModel = viewModel;
		}

		/// <summary>
		/// Reads back the DataContext, so it returns null if the DataContext was replaced with a
		/// different type.
		/// </summary>
		public ExportPlanningSolutionResultsViewModel ViewModel
		{
			get { return DataContext as ExportPlanningSolutionResultsViewModel; }
			set { DataContext = value; }
		}
	}
}
