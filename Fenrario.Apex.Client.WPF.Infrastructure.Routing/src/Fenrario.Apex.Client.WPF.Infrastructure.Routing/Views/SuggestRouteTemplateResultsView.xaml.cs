using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// Interaction logic for SuggestRouteTemplateResultsView.xaml
    /// </summary>
    public partial class SuggestRouteTemplateResultsView : BaseView
    {
        private readonly IUnityContainer _container;
        private EntityGridControl<StopTemplate> _acceptedResultsGrid;
        private SuggestRouteTemplateResultsViewSettings _settings;
            
        public SuggestRouteTemplateResultsView()
        {
            // In the designer no container is resolved, so _container and _settings stay null
            // there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var routingSettings = _container.Resolve<RoutingPersistableSettings>();
                _settings = routingSettings.SuggestRouteTemplateResultsViewSettings;
            }

            InitializeComponent();

            DataContextChanged += SuggestRouteTemplateResultsView_DataContextChanged;
        }

        /// <summary>
        /// Sets up the views after the data context is set and changes.
        /// </summary>
        void SuggestRouteTemplateResultsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a SuggestRouteTemplateViewModel triggers setup. Each such change resolves and
            // installs a new grid, and any other or null DataContext leaves the current grid in
            // place.
            if (DataContext is SuggestRouteTemplateViewModel)
            {
                InitializeControl();
            }
        }

        /// <summary>
        /// Gets called when the user control is unloaded.
        /// Either because the user switches the tab from the super tab (where the view isn't going away, but the tab is hidden)
        /// or when the main window gets closed (not closes in Silverlight's case).
        /// </summary>
        /// <param name="sender">
        /// An object containing the data for the event.
        /// </param>
        /// <param name="e">
        /// An object containing the data for the event.
        /// </param>
        void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            //save the settings (layout) with the new data
            SaveLayout();
        }

        private string GetSortColumnIdentifier()
        {
            //iterate through the collection and get the column with the sort order = 0
            var entityPropertyDescriptorList = _container.Resolve<SuggestRouteTemplateStopTemplatePropertyDescriptorList>();
            // Only the first descriptor with sort index 0 is used. If none has it, an empty string
            // is returned and no default sort is applied.
            var entityPropertyDescriptor = entityPropertyDescriptorList.FirstOrDefault(d => d.ListColumnSortIndex == 0);
            return entityPropertyDescriptor != null ? entityPropertyDescriptor.Identifier : string.Empty;
        }

        #region Private Methods
        /// <summary>
        /// Initializes the available results view.
        /// </summary>
        private void InitializeControl()
        {
            // The name must match the element declared in the XAML.
            var suggestRouteTemplateResults = FindName("SuggestRouteTemplateResults") as ContentControl;

            _acceptedResultsGrid = _container.Resolve<EntityGridControl<StopTemplate>>();
            var entityPropertyDescriptorList = _container.Resolve<SuggestRouteTemplateStopTemplatePropertyDescriptorList>();

            //initialize the grid
            _acceptedResultsGrid.DataContext = DataContext;
            _acceptedResultsGrid.EntityPropertyDescriptorList = entityPropertyDescriptorList;
            _acceptedResultsGrid.PopulateGridColumns();
            _acceptedResultsGrid.SetItemsSourceBinding("InsertionResults");
            _acceptedResultsGrid.SetDataBindings();
            _acceptedResultsGrid.ShowDefaultContextMenuItems = false;
            _acceptedResultsGrid.TableView.ShowTotalSummary = false;
            _acceptedResultsGrid.AllowDragDrop = false;

            suggestRouteTemplateResults.Content = _acceptedResultsGrid;
            // Runs after PopulateGridColumns and after the grid is placed, because both the
            // restored layout and the default sort refer to the generated columns by name.
            RestoreLayout();
        }
        #endregion

        #region persist setting
        /// <summary>
        /// A saved layout takes precedence over the default sort. The default sort applies only
        /// when no layout has been stored yet.
        /// </summary>
        private void RestoreLayout()
        {
            if (_settings.AcceptedResultsGridLayout != null)
            {
                _acceptedResultsGrid.RestoreLayoutFromXML(_settings.AcceptedResultsGridLayout, true);
            }
            else
            {
                //sort by the default sort column
                var sortIdentifier = GetSortColumnIdentifier();
                if (!string.IsNullOrEmpty(sortIdentifier))
                {
                    // Sort index 0 makes this the primary sort column. This assumes the descriptor
                    // identifier matches the name of a column built by PopulateGridColumns.
                    _acceptedResultsGrid.Columns.GetColumnByName(sortIdentifier).SortIndex = 0;
                }
            }
        }

        private void SaveLayout()
        {
            // Overwrites the stored layout on every unload, including tab switches, so the last
            // unload wins.
            _settings.AcceptedResultsGridLayout = _acceptedResultsGrid.GetLayoutXML();
        }
        #endregion
    }
}
