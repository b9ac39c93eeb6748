using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// Interaction logic for SuggestRouteTemplateSelectedRouteTemplatesView.xaml
    /// </summary>
    public partial class SuggestRouteTemplateSelectedRouteTemplatesView : BaseView
    {
        /// <summary>
        /// Set only outside design mode; the designer builds the view without a service locator, so
        /// everything that uses _container or _settings assumes a running application.
        /// </summary>
        private readonly IUnityContainer _container;
        private EntityGridControl<RouteTemplate> _consideredRouteTemplatesGrid;
        private SuggestRouteTemplateSelectedRouteTemplatesViewSettings _settings;
        
        public SuggestRouteTemplateSelectedRouteTemplatesView()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var routingSettings = _container.Resolve<RoutingPersistableSettings>();
                _settings = routingSettings.SuggestRouteTemplateSelectedRouteTemplatesViewSettings;
            }

            InitializeComponent();

            // Grid setup waits for the DataContext, because the grid binds to the view model's
            // RouteTemplates.
            DataContextChanged += SuggestRouteTemplateSelectedRouteTemplatesView_DataContextChanged;
        }

        public SuggestRouteTemplateViewModel ViewModel
        {
            get { return DataContext as SuggestRouteTemplateViewModel; }
            set { DataContext = value; }
        }

        #region Active Route Templates grid
        /// <summary>
        /// Gets called when the selection changes of the route Templates grid control.
        /// </summary>
        /// <param name="sender">
        /// An object containing the data for the event.
        /// </param>
        /// <param name="e">
        /// An object containing the data for the event.
        /// </param>
        void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if (_consideredRouteTemplatesGrid != null)
            {
                // The view model list is cleared and refilled from the grid's full selection on
                // every change, so it always mirrors the grid. An empty selection leaves it empty.
                // The null check covers events that arrive before a grid exists.
                ViewModel.SelectedRouteTemplates.Clear();
                foreach (var selectedItem in _consideredRouteTemplatesGrid.SelectedItems)
                {
                    ViewModel.SelectedRouteTemplates.Add((RouteTemplate)selectedItem);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets called when the selection changes of the route template sets list.
        /// </summary>
        void RouteTemplateSetsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rebuild-from-scratch rule for the template sets list. The cast assumes the list
            // holds only RouteTemplateSet items.
            ViewModel.SelectedRouteTemplateSets.Clear();
            foreach (var selectedItem in ConsideredRouteTemplateSetsList.SelectedItems)
            {
                ViewModel.SelectedRouteTemplateSets.Add((RouteTemplateSet)selectedItem);
            }
        }

        /// <summary>
        /// Sets up the views after the data context is set and changes.
        /// </summary>
        void SuggestRouteTemplateSelectedRouteTemplatesView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Every change to a SuggestRouteTemplateViewModel resolves a new grid and puts it into
            // the placeholder.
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
        void BaseView_Unloaded(object sender, RoutedEventArgs e)
        {
            //save the settings (layout) with the new data
            SaveLayout();
        }

        private string GetSortColumnIdentifier()
        {
            //iterate through the collection and get the column with the sort order = 0
            var entityPropertyDescriptorList = _container.Resolve<RouteTemplatePropertyDescriptorList>();
            // A ListColumnSortIndex of 0 marks the default primary sort column, and the first
            // match wins. With no match, the empty string tells RestoreLayout to apply no default
            // sort.
            var entityPropertyDescriptor = entityPropertyDescriptorList.FirstOrDefault(d => d.ListColumnSortIndex == 0);
            return entityPropertyDescriptor != null ? entityPropertyDescriptor.Identifier : string.Empty;
        }

        #region Private Methods
        /// <summary>
        /// Initializes the considered route templates view.
        /// </summary>
        private void InitializeControl()
        {
            var consideredRouteTemplatesGrid = FindName("ConsideredRouteTemplatesGrid") as ContentControl;

            _consideredRouteTemplatesGrid = _container.Resolve<EntityGridControl<RouteTemplate>>();

            //initialize the grid
            _consideredRouteTemplatesGrid.DataContext = DataContext;
            // Columns must exist before RestoreLayout runs, because both the XML restore and
            // GetColumnByName work on the populated columns.
            _consideredRouteTemplatesGrid.PopulateGridColumns();
            _consideredRouteTemplatesGrid.SetItemsSourceBinding("RouteTemplates");
            _consideredRouteTemplatesGrid.SetDataBindings();
            _consideredRouteTemplatesGrid.ShowDefaultContextMenuItems = false;
            _consideredRouteTemplatesGrid.TableView.ShowTotalSummary = false;
            _consideredRouteTemplatesGrid.AllowDragDrop = false;

            _consideredRouteTemplatesGrid.SelectionChanged += SelectionChanged;

            consideredRouteTemplatesGrid.Content = _consideredRouteTemplatesGrid;
            // Runs after the grid is configured and placed. A saved layout takes precedence over
            // the descriptor default sort.
            RestoreLayout();
        }
        #endregion

        #region persist setting
        private void RestoreLayout()
        {
            // A null layout means nothing has been saved yet, so the descriptor default sort is
            // used instead.
            if (_settings.ConsideredRouteTemplatesGridLayout != null)
            {
                _consideredRouteTemplatesGrid.RestoreLayoutFromXML(_settings.ConsideredRouteTemplatesGridLayout, true);
            }
            else
            {
                //sort by the default sort column
                var sortIdentifier = GetSortColumnIdentifier();
                if (!string.IsNullOrEmpty(sortIdentifier))
                {
                    _consideredRouteTemplatesGrid.Columns.GetColumnByName(sortIdentifier).SortIndex = 0;
                }
            }
        }

        private void SaveLayout()
        {
            // Only the shared settings object is updated here. Writing it to storage is done
            // elsewhere.
            _settings.ConsideredRouteTemplatesGridLayout = _consideredRouteTemplatesGrid.GetLayoutXML();
        }
        #endregion
    }
}
