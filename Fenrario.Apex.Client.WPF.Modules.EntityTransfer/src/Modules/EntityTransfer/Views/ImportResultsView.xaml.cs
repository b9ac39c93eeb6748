/*
 * Resizable dialog that shows import results in two DevExpress grids and keeps their column
 * layouts in the entity transfer settings. The constructor takes the ImportResultsViewSettings
 * from those settings and restores any saved layout XML. The OK button writes both layouts back
 * before closing, and the two print handlers open a print preview of each grid.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    public partial class ImportResultsView : BaseDialogView
    {
        /// <summary>
        /// Source of saved grid layouts on open and target of SaveLayout on OK.
        /// </summary>
        private ImportResultsViewSettings _settings;

        public ImportResultsView(ImportResultsViewModel viewModel, EntityTransferPersistableSettings entityTransferPersistableSettings)
        {
            InitializeComponent();
            base.DataContext = viewModel;
            base.SizeToContentMode = SizeToContent.Manual;
            base.IsResizingAllowed = true;
            // The starting size used with manual sizing, since resizing is enabled.
            base.DefaultSize = new Size(500, 600);
            _settings = entityTransferPersistableSettings.ImportResultsViewSettings;
            RestoreLayout();
        }

        public ImportResultsViewModel ViewModel
        {
            get { return DataContext as ImportResultsViewModel; }
            set { DataContext = value; }
        }

        private void RestoreLayout()
        {
            // A null layout means none has been saved yet, so the grid keeps its XAML layout.
            if (_settings.ErrorDetailsGridLayout != null)
            {
                ErrorDetailsGrid.RestoreLayoutFromXML(_settings.ErrorDetailsGridLayout, true);
            }
            if (_settings.ImportDetailsGridLayout != null)
            {
                ImportDetailsGrid.RestoreLayoutFromXML(_settings.ImportDetailsGridLayout, true);
            }
        }

        private void SaveLayout()
        {
            _settings.ErrorDetailsGridLayout = ErrorDetailsGrid.GetLayoutXML();
            _settings.ImportDetailsGridLayout = ImportDetailsGrid.GetLayoutXML();
        }

        private void PrintImportRecordsSucceededClick(object sender, RoutedEventArgs e)
        {
            // Assumes the grid uses a TableView and the dialog's Parent is a Window; either cast
            // throws otherwise.
            new PrintableControlLink((TableView)this.ImportDetailsGrid.View).ShowPrintPreviewDialog((Window)this.Parent);
        }

        private void PrintImportRecordsErrorsWarningsClick(object sender, RoutedEventArgs e)
        {
            new PrintableControlLink((TableView)this.ErrorDetailsGrid.View).ShowPrintPreviewDialog((Window)this.Parent);
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // In this class, layouts are saved only on this path.
            SaveLayout();
            this.Close();
        }
    }
}
