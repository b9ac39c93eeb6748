using System;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// View for showing the routes in the template manifest.
    /// </summary>
    public partial class RouteTemplateManifestLocationsView : BaseView
    {
        private ICustomLogger _customLogger;
        private RouteTemplateManifestLocationsViewSettings _viewSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="RouteTemplateManifestLocationsView"/> class.
        /// </summary>
        /// <param name="listView">The list view.</param>
        /// <param name="viewModel">The view model.</param>
        /// <param name="customLogger">The custom logger.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="manifestSettings">The manifest persistable settings</param>
        public RouteTemplateManifestLocationsView(IEntityListView<ServiceLocation> listView, RouteTemplateManifestLocationsViewModel viewModel, ICustomLogger customLogger, IEventAggregator eventAggregator, ManifestPersistableSettings manifestSettings)
        {
            // The view model is assigned before InitializeComponent so bindings resolve against it
            // on first load.
            ViewModel = viewModel;
            ViewModel.TitleInfo.Title = ProjectResources.LocationsTitle;

            InitializeComponent();

            LocationsViewPlaceholder.Content = listView;
            LocationsListView = listView;
            LocationsListView.ViewModel.AllowSearch = false;

            // The unrouted-only filter is copied once, at construction, and only when the data
            // service supports it. Later changes to UnroutedLocationsOnly are not pushed here.
            var dataService = LocationsListView.ViewModel.EntityDataService as IServiceLocationDataService;
            if (dataService is null == false)
                dataService.RetrieveUnroutedLocationsOnly = ViewModel.UnroutedLocationsOnly;

            (LocationsListView as IWorkspaceView).Initialize(null);
            ViewModel.ListViewModel = LocationsListView.ViewModel;
            
            this._customLogger = customLogger;
            // The settings object is kept by reference, so configuration changes in the list are
            // written straight into the manifest settings.
            _viewSettings = manifestSettings.RouteTemplateManifestLocationsViewSettings;
            
            LocationsListView.ViewModel.ActiveViewConfigurationChanged += ListView_ActiveViewConfigurationChanged;
            // Context menu openings in the grid are forwarded to the manifest container through
            // the data store's local event aggregator.
            listView.EntityGridControl.EntityContextMenuOpening += EntityGridControl_ContextMenuOpening;
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public RouteTemplateManifestLocationsViewModel ViewModel
        {
            get { return this.DataContext as RouteTemplateManifestLocationsViewModel; }
            set { this.DataContext = value; }
        }
        
        /// <summary>
        /// Gets the locations list view.
        /// </summary>
        public IEntityListView<ServiceLocation> LocationsListView { get; set; }

        /// <summary>
        /// Closes this view, as well as any child references.
        /// </summary>
        public override void Close()
        {
            base.Close();
            // The hosted list view is closed after this view.
            LocationsListView.Close();
        }

        private void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
        {
            // publish a local event so that the manifest container gets the event
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
        }

        private void ListView_ActiveViewConfigurationChanged(object sender, EventArgs e)
        {
            // LocationsListView has a public setter and may have been set to null after
            // construction.
            if (LocationsListView == null)
            {
                return;
            }
            // The active configuration's key is stored so the chosen list layout is kept in the
            // manifest settings.
            _viewSettings.LocationsListViewConfigurationKey = LocationsListView.ViewModel.ActiveViewConfiguration.Key;
        }
    }
}
