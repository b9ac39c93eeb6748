/*
 * Dialog hosting a grid of configuration views whose column layout persists between openings. The
 * constructor takes the shared presentation settings object and restores the grid layout from the
 * XML stored there. Unloading the view writes the grid's current layout XML back into the same
 * object. The order in the constructor matters: InitializeComponent must run before RestoreLayout,
 * because the named grid only exists after it.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class ConfigurationViewListContentView : PurchasableDialogView
    {
        private ConfigurationViewListContentViewSettings _settings;

        public ConfigurationViewListContentView(ConfigurationViewListContentViewModel viewModel,
            PresentationPersistableSettings presentationPersistableSettings)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
            _settings = presentationPersistableSettings.ConfigurationViewListContentViewSettings;
            // Restoring here, after InitializeComponent and the settings assignment, is needed
            // because both the grid field and _settings must be non-null.
            RestoreLayout();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        private void SaveLayout()
        {
            _settings.ConfigurationViewListContentViewLayoutManagerXml = configurationViewListContentViewGrid.GetLayoutXML();
        }

        private void RestoreLayout()
        {
            // A null entry means no layout has been saved yet. In that case the grid keeps the
            // layout defined in XAML.
            if (_settings.ConfigurationViewListContentViewLayoutManagerXml != null)
            {
                configurationViewListContentViewGrid.RestoreLayoutFromXML(_settings.ConfigurationViewListContentViewLayoutManagerXml, true);
            }
        }

        public ConfigurationViewListContentViewModel ViewModel
        {
            get { return DataContext as ConfigurationViewListContentViewModel; }
            set { DataContext = value; }
        }
    }
}
