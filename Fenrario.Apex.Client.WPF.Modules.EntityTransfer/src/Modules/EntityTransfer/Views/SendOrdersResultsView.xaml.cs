/*
 * Dialog that lists the errors from sending orders in a DevExpress grid. It restores the grid
 * layout from persisted settings at construction, prints the grid through a print preview, and
 * writes the layout back into the same settings object when OK is pressed.
 */
using System.Windows;
using DevExpress.Xpf.Printing;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for SendOrdersResultsView.xaml
	/// </summary>
	public partial class SendOrdersResultsView : BaseDialogView
	{
		private SendOrderResultsViewSettings _settings;

		public SendOrdersResultsView(
			SendOrdersResultsViewModel viewModel,
			EntityTransferPersistableSettings entityTransferPersistableSettings)
		{
			InitializeComponent();

			this.DataContext = viewModel;
			IsResizingAllowed = true;
			// Keeps the settings object itself, so the OK handler writes the layout into that same
			// shared instance.
			_settings = entityTransferPersistableSettings.SendOrderResultsViewSettings;
			// A null layout means none has been saved yet, so the grid keeps the layout defined in
			// XAML.
			if (_settings.ErrorsGridLayoutXML != null)
			{
				ErrorsGrid.RestoreLayoutFromXML(_settings.ErrorsGridLayoutXML, true);
			}

			DefaultSize = new Size(400, 500);
		}

		public SendOrdersResultsViewModel ViewModel
		{
			get { return DataContext as SendOrdersResultsViewModel; }
			set { DataContext = value; }
		}

		private void PrintButton_Click(object sender, RoutedEventArgs e)
		{
			PrintableControlLink link = new PrintableControlLink(ErrorsGrid.View);
			link.ShowPrintPreviewDialog(Parent as Window);
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			// save the settings
			_settings.ErrorsGridLayoutXML = ErrorsGrid.GetLayoutXML();

			Close();
		}
	}
}
